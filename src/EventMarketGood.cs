/// <summary>
/// One good of the event market; type is the reward code that buying it collects, price its cost in event coins.
/// </summary>
public class EventMarketGood {
	public string type;
	public int price;
}

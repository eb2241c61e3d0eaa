/// <summary>
/// One good of the event market; type is the reward code that buying it collects.
/// </summary>
public class EventMarketGood {
	public string type;
}

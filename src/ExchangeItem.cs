/// <summary>
/// Exchange entry with a name, a type string and a price that defaults to zero.
/// </summary>
public class ExchangeItem
	{
		public string name;
		public string type;
		public int price = 0;
	}

/// <summary>
/// Holds one market diamond entry: name, icon, price and value, set by the constructor.
/// </summary>
public class MarketDiamondData
{
		public string name;
		public string icon;
		public int price;
		public int value;
	

	public MarketDiamondData (string _name, string _icon, int _price, int _value)
	{
				name = _name;
				icon = _icon;
				price = _price;
				value = _value;
	}
}

/// <summary>
/// One row of the pet table as read, every column a string.
/// </summary>
public class PetData {
	public string name;
	public string id;
	public string star;
	public string model;
	public string desc;
	public string image;
	public string skills;
	public string lockPrice;
	public string onLockPriceType;
	public string onLockPrice;
	public string onLockLevel;
}

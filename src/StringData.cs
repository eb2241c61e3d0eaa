/// <summary>
/// One entry of the "allStringInGame" table: the int that stands for a name in the level maps.
/// </summary>
public class StringData {
	public int index;
	public string stringValue;
}

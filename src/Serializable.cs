/// <summary>
/// Base of the game's data and message classes that are written to and read from JSON; it adds no members.
/// </summary>
public class Serializable
{
}

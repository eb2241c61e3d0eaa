/// <summary>
/// Team slot holding a character id and its top star.
/// </summary>
public class TeamMember : Serializable
{
	public int characterId;
	public int topStar;
}

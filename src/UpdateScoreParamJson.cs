/// <summary>
/// Score update payload with the user's openId, event, score and multiplier, four team member ids,
/// and the pet, tail and badge used.
/// </summary>
public class UpdateScoreParamJson
{
	public string openId;
	public int eventId;
	public int score;
	public float scoreMultiple;
	public int member1;
	public int member2;
	public int member3;
	public int member4;
	public int petId;
	public int petLevel;
	public int tailId;
	public int tailLevel;
	public int badgeId;
}

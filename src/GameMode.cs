/// <summary>
/// The game modes that are passed to GameStarter.StartGame; the badge challenge is mode 4.
/// </summary>
public class GameMode
{
	public const int CHALLANGE = 4;
}

/// <summary>
/// The game modes that are passed to GameStarter.StartGame; the badge challenge is mode 4, a normal run mode 1 (the
/// last mode the level starts record).
/// </summary>
public class GameMode
{
	public const int NORMAL = 1;
	public const int CHALLANGE = 4;
}

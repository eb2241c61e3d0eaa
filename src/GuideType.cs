/// <summary>
/// Guide indices of NewbieGuideService: StartGame is guide 0, the first-run guide that
/// InitializeGuideServiceData builds and a fresh player starts in.
/// </summary>
public enum GuideType
{
	StartGame
}

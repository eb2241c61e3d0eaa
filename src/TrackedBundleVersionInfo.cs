/// <summary>
/// One released bundle version: its version string and its place in TrackedBundleVersion's history.
/// </summary>
public class TrackedBundleVersionInfo
{
	public readonly string version;
	public readonly int index;

	public TrackedBundleVersionInfo (string version, int index)
	{
		this.version = version;
		this.index = index;
	}
}

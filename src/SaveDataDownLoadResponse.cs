/// <summary>
/// The server's answer to a save-data download; only named as a callback's parameter type.
/// </summary>
public class SaveDataDownLoadResponse : Serializable
{
}

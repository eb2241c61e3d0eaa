/// <summary>
/// The server's answer to a save-data upload; only named as a callback's parameter type.
/// </summary>
public class SaveDataUpLoadResponse : Serializable
{
}

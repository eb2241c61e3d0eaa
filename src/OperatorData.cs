/// <summary>
/// One user operation record in MockingBird's list; nothing reads or writes a record's contents yet.
/// </summary>
public class OperatorData
{
}

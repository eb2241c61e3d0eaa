/// <summary>
/// Declares one method that returns the user's open id as a string.
/// </summary>
public interface IJinxUserService
{
	string GetUserOpenID();
}

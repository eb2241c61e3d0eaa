/// <summary>
/// Declares get and set pairs for the user's nickname, open id, open key, pay token, Pf, Pf_Key and
/// portrait URL, plus read-only zone, icon and session values, and a RefreshUserData call.
/// </summary>
public interface IUserService
{
    string GetUserNikeName();
    void SetUserNikeName(string str);

    string GetUserOpenID();
    void SetUserOpenID(string str);

    string GetUserOpenKey();
    void SetUserOpenKey(string str);

    string GetUserPayToken();
    void SetUserPayToken(string str);

    string GetUserPf();
    void SetUserPf(string str);

    string GetUserPf_Key();
    void SetUserPf_Key(string str);

    string GetUserPortarit();
    void SetUserPortarit(string url);

    string GetUserZoneId();

    void RefreshUserData();

    string GetUserIconName();
    string GetSession_Id();
    string GetSession_Type();
}


/// <summary>
/// The game server (pay and event pictures). Its address is the GAME_SERVER_URL setting, which
/// points at this machine unless set otherwise.
/// </summary>
public class MiDaSiService
{
	public static string HTTP_IP = System.Environment.GetEnvironmentVariable ("GAME_SERVER_URL") ?? "http://localhost:8080/";
	public static string HTTP_Folder_Name = "images/";
}

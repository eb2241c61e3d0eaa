/// <summary>
/// Daily task record that carries only a description string.
/// </summary>
public class DailyTask
	{
		public string Desc ;
		
	}

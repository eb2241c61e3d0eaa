using System.Collections;

/// <summary>
/// Navigation step plus an untyped Hashtable of extra data.
/// </summary>
public class NavigationStatus
	{
		public NavigationStep navigationStep;
		
		public Hashtable data;
		
		public NavigationStatus ()
		{
		}
	}

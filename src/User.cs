/*
 * User record with an openId, a name and a Stats record.
 */
using System;

public class User : Serializable
	{
		public Stats stats;//显示席卡信息要用到。

		public string openId;
		
		public string name;
		
	}

// Stand-in for the TalkingData game analytics SDK (TalkingDataGA, TDGAAccount; not in the repository): each call
// writes one line "[TalkingData] ..." to standard output instead of sending it.
using System;
using System.Collections.Generic;
using System.Text;

public static class TalkingDataGA
{
	public static void OnStart(string appId, string channelId)
	{
		UnityEngine.EngineHost.Out.WriteLine("[TalkingData] OnStart " + appId + " " + channelId);
	}

	public static void OnEnd()
	{
		UnityEngine.EngineHost.Out.WriteLine("[TalkingData] OnEnd");
	}

	public static void OnEvent(string eventId, Dictionary<string, object> parameters)
	{
		var text = new StringBuilder("[TalkingData] OnEvent ").Append(eventId).Append(" {");
		if (parameters != null)
		{
			bool first = true;
			foreach (var pair in parameters)
			{
				text.Append(first ? "" : ", ").Append(pair.Key).Append('=').Append(pair.Value == null ? "null" : pair.Value.ToString());
				first = false;
			}
		}
		UnityEngine.EngineHost.Out.WriteLine(text.Append('}').ToString());
	}
}

public class TDGAAccount
{
	readonly string accountId;

	TDGAAccount(string accountId)
	{
		this.accountId = accountId;
	}

	public static TDGAAccount SetAccount(string accountId)
	{
		UnityEngine.EngineHost.Out.WriteLine("[TalkingData] SetAccount " + accountId);
		return new TDGAAccount(accountId);
	}

	// The AccountType enum is declared by the game (src/TalkingDataProfilePlugin.cs), so any enum value is taken here.
	public void SetAccountType(Enum type)
	{
		UnityEngine.EngineHost.Out.WriteLine("[TalkingData] SetAccountType " + accountId + " " + type);
	}
}

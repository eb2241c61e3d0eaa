using LitJson;
using UnityEngine;

/// <summary>
/// The players (characters) of "PlayerData", by id from 0, each with its name.
/// </summary>
public class PlayerDataProvider
{
	private static JsonData players;

	public static JsonData getPlayers ()
	{
		return players ?? (players = JsonMapper.ToObject (((TextAsset)Resources.Load ("PlayerData")).text));
	}
}

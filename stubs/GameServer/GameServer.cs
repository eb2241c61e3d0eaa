// Stand-in for the game server's texts for the home screen (not ours), at the game server's address (the GAME_SERVER_URL
// setting) under "text/": in process, reached through WWW, it answers a text by its name (the announcement, the notice,
// the newest version) from its own state: it holds no text until a test or the start adds one. Each request writes a line.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class GameServer
{
	public static readonly string Address = (Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://localhost:8080/") + "text/";
	static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

	// The text the server answers under name from now on ("announcement", "notice", "version").
	public static void AddText(string name, string text) { texts[name] = text; }

	public static void Reset() { texts.Clear(); }

	// The server is up at its address: the engine's requests (WWW) to it are answered with the text, or none.
	public static void Start()
	{
		WWW.Serve(Address, (url, body) =>
		{
			string text = texts.GetValueOrDefault(url.Substring(Address.Length));
			Debug.Log("[GameServer] " + url.Substring(Address.Length) + ": " + (text ?? "no text"));
			return text == null ? null : Encoding.UTF8.GetBytes(text);
		});
	}
}

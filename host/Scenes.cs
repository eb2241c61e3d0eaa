// The scene builders: each makes in code just the objects and components that the scripts of that scene look up
// (by name, tag, child index or inspector field). Scenes that are the same share a builder.
using System;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		public static void Register()
		{
			EngineHost.RegisterScene("UI_0320_Final", Home);
			EngineHost.RegisterScene("UIMarket", Home);
			EngineHost.RegisterScene("JinX_0920", Game);
			EngineHost.RegisterScene("sceneRoadBlock_yu_0320", Game);
			// The game server's stand-ins, at the address the game reaches them by.
			EventServer.Start();
			GameServer.Start();
		}

		// An object under parent (or a root), with the given components added in order.
		public static GameObject Make(string name, Transform parent, params Type[] components)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		// An object made inactive before its components wake, as a scene saves a hidden panel.
		public static GameObject MakeInactive(string name, Transform parent, params Type[] components)
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			if (parent != null) go.transform.SetParent(parent, false);
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}
	}
}

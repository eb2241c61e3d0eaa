// Stand-in for the Unity engine's WWW (its HTTP request): there is no network here, so a request goes to the in-process
// stand-in of the server at its address (a server stand-in says which address it serves with Serve; the longest address
// that the url starts with answers) and is done at once; a request to an address that no stand-in serves answers an
// error, as a server that cannot be reached does.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class WWW
	{
		static readonly Dictionary<string, Func<string, byte[], byte[]>> servers = new Dictionary<string, Func<string, byte[], byte[]>>();

		// A server stand-in answers every request whose url starts with address: the answer's body, or null for none.
		public static void Serve(string address, Func<string, byte[], byte[]> server) { servers[address] = server; }

		public readonly byte[] bytes;
		public readonly string error;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, byte[] postData)
		{
			string served = null;
			foreach (string address in servers.Keys)
				if (url.StartsWith(address) && (served == null || address.Length > served.Length)) served = address;
			if (served != null) bytes = servers[served](url, postData);
			if (bytes == null) error = "no answer from " + url;
		}

		public string text { get { return bytes == null ? "" : Encoding.UTF8.GetString(bytes); } }
	}
}

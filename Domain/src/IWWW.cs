using System;
using System.Net.Security;

namespace Domain
{
	public delegate void OnDownloadHandler(GameState gs, String url, object obj, object data);
	public enum ServerTypes
	{
		None,
		Query,
		Realtime,
		Website,
		// Names the protobuf model (ProtoModel) uses for these values.
		ModERate = None,
		React = Query,
		Alert = Realtime,
		Blog = Website,
		// A server that answers both queries and realtime connections.
		BOTH = 4,
	}

	public interface IWWW
	{
		/// <summary>
		/// The result arrives through the callback, not as a return value.
		/// </summary>
		void GetData(GameState gs, String uri, ClientStringCallback callback);

	}
}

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
		Website
	}

	public interface IWWW
	{
		/// <summary>
		/// The result arrives through the callback, not as a return value.
		/// </summary>
		void GetData(GameState gs, String uri, ClientStringCallback callback);

	}
}

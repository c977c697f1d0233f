/*
 * Bundles one server response's game state, request URI, response text, exception and result
 * callback.
 */
using System;
using Domain;

namespace Services.Commands.ThreadPool
{
	public class ServerResponseThreadData
	{
		public GameState Gs;
		public string Result;
		public string Uri;
		
		public Exception Ex;
		
		public ClientResultCallback ResultCallback;
	}
}

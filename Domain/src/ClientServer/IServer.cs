/*
 * Declares the server entry point that adds clients to rooms, queues pending sockets, passes load
 * and save requests and results, and has start and shutdown. Start has the same defaults as
 * IRoomManager.Start: 120 seconds and 4 update threads.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Domain;

namespace Domain.ClientServer
{
	public interface IServer
	{
		IBaseConnection AddClient(string clientId, string roomId, ConnectionType ctype, Dictionary<string, string> args, Socket socket, string connectString);

		void AddPendingClient(Socket socket, bool directConnection);

		void HandleLoadSaveRequest(ILoadSaveObject rw);

		void HandleLoadSaveResult(ILoadSaveObject rw);

		Boolean Start(GameState gs, int timeoutSeconds = 120, int numUpdateThreads = 4);

		void Shutdown();

		Boolean ShuttingDown();
	}
}

/*
 * Declares the manager that creates, looks up and removes rooms by id. It adds clients to rooms
 * using a connection type, an argument dictionary and a socket, and it forwards load and save
 * requests and results.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Domain;

namespace Domain.ClientServer
{
	public interface IRoomManager
	{
		/// <summary>
		/// When omitted, timeoutSeconds is 120 and numUpdateThreads is 4.
		/// </summary>
		bool Start(GameState gs, IServer serverIn, int timeoutSeconds = 120, int numUpdateThreads = 4);

		IBaseConnection AddClient(string clientId, string roomId, ConnectionType ctype, Dictionary<string, string> args, Socket socket, string connectString, GameState initGameState  = null);

		IRoom CreateRoom();

		IList<IRoom> GetAllRooms(int index);

		int GetNumUpdateThreads();

		IRoom GetRoom(string id);

		int GetTimeout();

		void HandleLoadSaveRequest(ILoadSaveObject rw);

		void HandleLoadSaveResult(ILoadSaveObject rw);

		bool RemoveRoom(string id);

		void Shutdown();

		Boolean ShuttingDown();

	}
}

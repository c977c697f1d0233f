/*
 * Declares a room holding client connections by id. Start receives the room id, a settings
 * dictionary, the owning IRoomManager and the factory for client connections. Clients can be added
 * from a socket, loaded, saved or removed, and messages go to one client or to all. The room also
 * keeps start and last-receive times, clears idle clients and returns an int from ProcessRoom.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Domain.ClientServer
{
	public interface IRoom
	{
		string Id { get; set; }

		Boolean Start(GameState gs, string id, Dictionary<string, string> dict, IRoomManager managerIn, IBaseClientConnectionFactory clientFactIn);

		IBaseClientConnection FindClient(string id);

		IList<IBaseClientConnection> GetClients();

		void BroadcastMessage(string msg);
		void SendMessage(string clientId, string msg);

		void HandleLoadSaveResult(ILoadSaveObject rw);

		void SetupRoom(GameState gs, IDictionary<string, string> args);

		/// <summary>
		/// initGameState and args default to null, so a caller with only an id and a socket can add
		/// a client.
		/// </summary>
		IBaseClientConnection AddClient(string clientId, Socket socket, GameState initGameState = null, Dictionary<string, string> args = null);

		void LoadClient(string clientId, GameState initGameState = null, Dictionary<string, string> args = null);

		void RemoveClient(string clientId);
		void SaveClient(string clientId);

		DateTime LastReceiveTime { get; set; }

		DateTime StartTime { get; set; }
		void CleanupIdleClients();

		void Shutdown();

		void OnRemove();

		int ProcessRoom();
	}
}

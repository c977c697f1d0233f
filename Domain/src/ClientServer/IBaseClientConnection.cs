/*
 * Declares a connection started from a client id, an open socket and a ResponseHandler, reporting
 * success as a bool.
 */
using System.Net.Sockets;

namespace Domain.ClientServer
{
	public interface IBaseClientConnection : IBaseConnection
	{
		bool Start(string clientId, Socket socket, ResponseHandler handlerIn);
	}
}

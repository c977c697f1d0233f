/*
 * Declares a client that connects to a host and port under a client id and connect string, sends
 * command batches, and reports results through a ResultResponseHandler that receives the client
 * and a list of Result objects.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Domain.ClientServer
{
	public delegate void ResultResponseHandler(ICommandResultClient client, IList<Result> results);

	public interface ICommandResultClient
	{
		string ClientId { get; set; }

		/// <summary>
		/// textHandler defaults to null, so callers that only need command results can pass just
		/// the result handler.
		/// </summary>
		void StartCommandResponse(string hostIn, int portIn, string clientIdIn, string connectStringIn, ResultResponseHandler handlerIn, ResponseHandler textHandler = null);

		void SendCommands(IList<Command> comms);

		ResultResponseHandler ResultHandler { get; set; }

		void Close(bool onError = false);

		Boolean IsLocal();

		Boolean HaveShutdown();

	}
}

/*
 * Declares what every connection exposes: a ResponseHandler delegate that receives the connection
 * and a text string, a ConnectionType kind, and an interface for sent and received counts, a read
 * buffer, shutdown timing, client id, receive time and sending or closing.
 */
using System.Net.Sockets;
using System.Text;
using System;

namespace Domain.ClientServer
{
	public delegate void ResponseHandler(IBaseConnection conn, string txt);

	/// <summary>
	/// Server shares the value 0 with None and Client shares 1 with Direct, so comparisons cannot
	/// tell the aliases apart and Enum.ToString may return either name.
	/// </summary>
	public enum ConnectionType
	{
		None,
		Direct,
		Passthrough,
		// Names the protobuf model (ProtoModel) uses for these values.
		Server = None,
		Client = Direct,
	}

	public interface IBaseConnection
	{
		ResponseHandler Handler { get; set; }

		int NumSent { get; set; }
		int NumReceived { get; set; }

		StringBuilder readBuffer { get; set; }

		DateTime ShutdownTime { get; set; }

		void SetShutdownSeconds(double seconds);

		Boolean ShuttingDown { get; set; }

		String ClientId { get; set; }

		void Close(bool onError = false);

		void Shutdown(bool onError = false);

		void SendMessage(string msg);

		ConnectionType ConnType { get; set; }

		Boolean TooManyConnectionFailures();

		DateTime LastReceiveTime { get; set; }

	}
}

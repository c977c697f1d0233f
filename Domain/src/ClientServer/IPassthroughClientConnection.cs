/*
 * Declares sending a message to the server and reading a string back, each with a GameState.
 */
namespace Domain.ClientServer
{
	public interface IPassthroughClientConnection
	{
		void SendDataToServer(GameState gs, string msg);
		string ReadDataFromServer(GameState gs);
	}
}

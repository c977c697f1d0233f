/*
 * Declares a factory whose only member, a parameterless Create, returns an IBaseClientConnection.
 */
namespace Domain.ClientServer
{
	public interface IBaseClientConnectionFactory
	{
		IBaseClientConnection Create();
	}
}

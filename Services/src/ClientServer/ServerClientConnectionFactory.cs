/*
 * Each Create call returns a new ServerClientConnection with no server set; the caller starts it
 * or sets its server.
 */
using Domain.ClientServer;

namespace Services.ClientServer
{
    public class ServerClientConnectionFactory : IBaseClientConnectionFactory
    {
        public virtual IBaseClientConnection Create()
        {
            return new ServerClientConnection();
        }
    }
}

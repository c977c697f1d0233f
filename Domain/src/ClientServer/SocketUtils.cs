using System;
using System.Net.Sockets;

namespace Domain.ClientServer
{
    public class SocketUtils
    {
        /// <summary>
        /// Shuts a connected socket down both ways, then closes it. The socket is closed even if
        /// the shutdown throws; the exception still goes to the caller.
        /// </summary>
        public static void CloseSocket(Socket socket)
        {
            if (socket == null)
                return;

            try
            {
                if (socket.Connected)
                    socket.Shutdown(SocketShutdown.Both);
            }
            finally
            {
                socket.Close();
            }
        }
    }
}

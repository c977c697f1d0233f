/*
 * Do-nothing IWWW that ignores requests and never invokes the callback.
 */
using Domain;

namespace Services
{
    public class StubWWW : IWWW
    {

        #region IWWW Members

        public void GetData(GameState gs, string uri, ClientStringCallback callback)
        {
        }

        #endregion
    }
}

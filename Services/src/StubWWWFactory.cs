/*
 * Factory that hands out a new do-nothing StubWWW on each GetWWW call.
 */
using Domain;

namespace Services
{
    public class StubWWWFactory : Domain.IWWWFactory, Domain.IService
    {
        #region IWWWFactory Members

        public IWWW GetWWW()
        {
            return new StubWWW();
        }

        #endregion
    }
}

/*
 * An ILogService that discards everything. Each of its three logging methods has an empty body, so
 * calls have no effect and nothing is written.
 */
using System;
using Common;
using Domain;


namespace Services
{
	public class MockLogService : ILogService
	{
		#region ILogService implementation

		public void AddPlayerActionLog (GameState gs, string action, string val, bool actionvalIsParition = false, bool immediateWrite = false)
		{
			// no op
		}

		public void InternalLog (GameState gs, int etype, int ekey, Int64 quant, int ctype, Int64 price, string action, bool immediateWrite = false)
		{
			// no op
		}

		public void ExternalLog (GameState gs, int etype, int ekey, Int64 quant, int ctype, Int64 price, string action, bool immedateWrite = false)
		{
			// no op			
		}

		#endregion


    }
}

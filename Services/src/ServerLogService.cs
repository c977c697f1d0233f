/*
 * Turns each log call into one line of text and writes it to LocalTrace at Information level,
 * prefixed with the signed-in user's Id when the GameState has one. The two command handlers read
 * their values from the Command's vars and pass them on: AddLogComm goes through ExternalLog,
 * which hands everything to InternalLog, and AddPlayerActionLogComm goes through
 * AddPlayerActionLog. Every path ends in Record.
 */
using Domain;

namespace Services
{
    /// <summary>
    /// The server's log: records each entry in the server's trace (LocalTrace), those of the
    /// server's own services and those that a client's ClientLogService sends as the commands
    /// AddLog and AddPlayerActionLog.
    /// </summary>
    public class ServerLogService : ILogService, IService
    {
        public void AddPlayerActionLog(GameState gs, string action, string val, bool actionvalIsPartition = false, bool immediateWrite = false)
        {
            // For example, action "Buy" with val "3" is recorded as "Action Buy 3".
            Record(gs, "Action " + action + " " + val);
        }

        public void InternalLog(GameState gs, int etype, int ekey, long quant, int currencyTypeId, long price, string action, bool immediateWrite = false)
        {
            // Fields are joined by single spaces in this fixed order, so etype 1, ekey 2, quant 5,
            // currency 3 and price 10 for action "Sell" give "Log Sell 1 2 5 3 10".
            Record(gs, "Log " + action + " " + etype + " " + ekey + " " + quant + " " + currencyTypeId + " " + price);
        }

        public void ExternalLog(GameState gs, int etype, int ekey, long quant, int currencyTypeId, long price, string action, bool immediateWrite = false)
        {
            InternalLog(gs, etype, ekey, quant, currencyTypeId, price, action, immediateWrite);
        }

        public Result AddLogComm(GameState gs, Command comm)
        {
            ExternalLog(gs, comm.GetInt("etype"), comm.GetInt("ekey"), comm.GetLong("quantity"), comm.GetInt("currencytype"), comm.GetLong("price"), comm.GetVar("action"));
            // The answer is Ok with no data, whatever the log call did.
            return new Result { Ok = true };
        }

        public Result AddPlayerActionLogComm(GameState gs, Command comm)
        {
            AddPlayerActionLog(gs, comm.GetVar("action"), comm.GetVar("val"));
            return new Result { Ok = true };
        }

        void Record(GameState gs, string entry)
        {
            // A null GameState or a state without a user only drops the "Id: " prefix, so entries
            // logged before sign-in are still written.
            LocalTrace.TraceData(LocalTrace.ErrorLevel.Information, (gs != null && gs.user != null ? gs.user.Id + ": " : "") + entry);
        }
    }
}

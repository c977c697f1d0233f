/*
 * Sends client-side log records to the server as named commands and does not read any result.
 * InternalLog, ExternalLog and AddPlayerActionLog each first make sure a user exists on the game
 * state through SetupLogUser. Each then resolves an id with GetLogUserId and returns quietly when
 * there is no user. The fields become string variables on a Command, which goes to the
 * ClientCommandService taken from the game state's factory.
 */
using Domain;

namespace Services
{
    /// <summary> 
    /// A service for logging clientside actions to server. 
    /// This service does the actual server call.
    /// </summary>
    public class ClientLogService : ILogService, IService
    {
        /// <summary> Constructor.  </summary>
        public ClientLogService(IRepositoryFactory repoFactIn)
        {
        }

        /// <summary> 
        /// Send a logging command to the server.  
        /// No result is returned. No caching and no retries.
        /// </summary>
        public virtual void InternalLog(GameState gs, int etype, int ekey, long quant,
            int currencyTypeId, long currencyPrice, string action, bool immediateWrite = false)
        {
            // Forwards every argument unchanged to LogItem, exactly as ExternalLog does, so both
            // entry points build the same "AddLog" command.
            LogItem(gs, etype, ekey, quant, currencyTypeId, currencyPrice, action, immediateWrite);
        }

        public virtual void ExternalLog(GameState gs, int etype, int ekey, long quant,
            int currencyTypeId, long currencyPrice, string action, bool immediateWrite = false)
        {
            LogItem(gs, etype, ekey, quant, currencyTypeId, currencyPrice, action, immediateWrite);
        }
        
        private void LogItem(GameState gs, int etype, int ekey, long quant,
            int currencyTypeId, long currencyPrice, string action, bool immediateWrite = false)
        {
            // A missing game state, a missing factory or an empty action ends the call before any
            // user setup or command is built.
            if (!(gs != null && gs.fact != null) || string.IsNullOrEmpty(action))
                return;

            // SetupLogUser does nothing when gs.user is already set, so the check after
            // GetLogUserId is what decides whether logging goes ahead.
            SetupLogUser(gs);

            string logUserId = GetLogUserId(gs);
            if (gs.user == null || string.IsNullOrEmpty(logUserId))
                return; // Do not log without a valid user
            
            Command comm = new Command();
            comm.Name = "AddLog";
            comm.SetVar("userid", logUserId);
            // The user's creation time is sent as DateTime ticks in decimal text, not as a
            // formatted date.
            comm.SetVar("createdon", gs.user.CreatedOn.Ticks.ToString());
            comm.SetVar("logintimes", gs.user.LoginTimes.ToString());
            
            // The next few are specific to AddLog
            comm.SetVar("action", action);
            // Every numeric argument is turned into text with ToString, because Command variables
            // are set as strings.
            comm.SetVar("etype", etype.ToString());
            comm.SetVar("ekey", ekey.ToString());
            comm.SetVar("quantity", quant.ToString());
            comm.SetVar("price", currencyPrice.ToString());
            comm.SetVar("currencytype", currencyTypeId.ToString());
            

            // The service is fetched from the factory on each call rather than held in a field.
            ClientCommandService cdataserv = gs.fact.GetInstance<ClientCommandService>();
            cdataserv.GetData(gs, comm, false);

        }
        
        
        /// <summary>
        /// Acts only when the game state has a factory but no user. It asks IUserService to create
        /// one, and if that user has no Id it gets the placeholder "LocalUserId", which
        /// GetLogUserId refuses to use as a real id.
        /// </summary>
        private void SetupLogUser(GameState gs)
        {

            if (gs != null && gs.user == null && gs.fact != null)
            {
                User logUser = gs.user;
                IUserService userServ = gs.fact.GetInstance< IUserService >();

                if (logUser == null)
                {
                    logUser = userServ.CreateNewUser(gs);
                    if (logUser != null && string.IsNullOrEmpty(logUser.Id))
                    {
                        logUser.Id = "LocalUserId";
                    }
                }
            }
        }


        /// <summary>
        /// Picks the id in this order: the user's own Id (unless empty or "LocalUserId"), then
        /// SpecialId, then "NoUser" followed by a new GUID. For example, a user with Id
        /// "LocalUserId" and SpecialId "abc" is logged as "abc".
        /// </summary>
        private string GetLogUserId(GameState gs)
        {
            if (gs == null) 
                return "BadInternalData" + HashUtils.NewGuid();

            string logUserId = "NoUser";
            if (gs.user != null && !string.IsNullOrEmpty(gs.user.Id) && 
                gs.user.Id != "LocalUserId")
            {
                logUserId = gs.user.Id;
            }
            else if (gs.user != null && !string.IsNullOrEmpty(gs.user.SpecialId))
            {
                logUserId = gs.user.SpecialId;
            }
            else
            { 
                logUserId += HashUtils.NewGuid();
            }
            return logUserId;
        }

        /// <summary>
        /// Builds an "AddPlayerActionLog" command with the same user fields as LogItem. Unlike
        /// LogItem, an empty action does not stop the call.
        /// </summary>
        public virtual void AddPlayerActionLog(GameState gs, string action, string val,
            bool actionvalIsPartition = false, bool immediateWrite = false)
        {
            if (gs == null || gs.fact == null)
                return;

            SetupLogUser(gs);

            string logUserId = GetLogUserId(gs);
            if (gs.user == null || string.IsNullOrEmpty(logUserId))
                return; // Do not log without a valid user

            Command comm = new Command();
            comm.Name = "AddPlayerActionLog";
            comm.SetVar("action", action);
            comm.SetVar("val", val);
            comm.SetVar("userid", logUserId);
            comm.SetVar("createdon", gs.user.CreatedOn.Ticks.ToString());
            comm.SetVar("logintimes", gs.user.LoginTimes.ToString());

            ClientCommandService cdataserv = gs.fact.GetInstance< ClientCommandService >();
            cdataserv.GetData(gs, comm, false);

        }



    } // End of ClientLogService

} // End of namespace 

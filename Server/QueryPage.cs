using System;
using System.Collections.Generic;
using Common;
using Domain;
using Services;

namespace Server
{
    /// <summary>
    /// The query page /Client/Client.aspx: takes the Data a client sends, runs its commands and
    /// gives back the serialized results. The first command is always CurrentUserInfoSent
    /// (sessionid, userid, version), which says who is asking. Requests run one at a time.
    /// </summary>
    public class QueryPage
    {
        public const string UserInfoCommand = "CurrentUserInfoSent";

        GameState serverGs;
        object _lock = new object();

        public QueryPage(GameState gs)
        {
            serverGs = gs;
        }

        public string HandleData(string data)
        {
            CommandResultSerializer ser = new CommandResultSerializer();
            IList<Command> comms = ser.DeserializeCommandsFromWebClient(data);
            if (comms == null || comms.Count < 1 || comms[0].Name != UserInfoCommand)
                return Reply(new List<Result>() { Error("Bad request") });

            List<Command> rest = new List<Command>(comms);
            rest.RemoveAt(0);
            string sessionId = comms[0].GetVar("sessionid");
            string userId = comms[0].GetVar("userid");

            lock (_lock)
            {
                GameState gs = NewRequestState();
                try
                {
                    return Reply(Run(gs, sessionId, userId, rest));
                }
                catch (Exception ex)
                {
                    LocalTrace.TraceException(ex, "QueryPage.HandleData");
                    return Reply(new List<Result>() { Error("Server error: " + ex.Message) });
                }
            }
        }

        /// <summary>
        /// No results serialize to no text, which the client takes for a failed download; a
        /// newline still reads as an empty list.
        /// </summary>
        static string Reply(IList<Result> results)
        {
            string txt = new CommandResultSerializer().SerializeResultsForWebClient(results);
            return string.IsNullOrEmpty(txt) ? "\n" : txt;
        }

        /// <summary>
        /// Commands that need no user (LoadGameData) are answered alone; otherwise the user comes
        /// from the sign-in command in the batch or from the session, with the current character,
        /// and after the commands have run the user's data is saved.
        /// </summary>
        IList<Result> Run(GameState gs, string sessionId, string userId, IList<Command> comms)
        {
            IUserService us = gs.fact.GetInstance<IUserService>();
            IList<Result> nonUser = us.HandleNonUserLogin(gs, comms, userId);
            if (nonUser != null)
                return nonUser;

            gs.user = us.GetOrCreateUser(gs, sessionId, userId, comms);
            if (gs.user != null)
            {
                gs.fact.GetInstance<ICharacterService>().LoadMyCharacter(gs);
                // the commands other users queued for this one (IQueueService) run first, each alone
                foreach (Command queued in gs.fact.GetInstance<IQueueService>().GetMessages(gs.user.Id, 100))
                    gs.fact.GetInstance<CommandService>().ProcessCommands(gs, new List<Command>() { queued });
                gs.fact.GetInstance<CommandService>().ProcessCommands(gs, comms);
                gs.fact.GetInstance<IGameStateService>().SaveUserData(gs);
            }
            return gs.rs.Results;
        }

        GameState NewRequestState()
        {
            GameState gs = new GameState();
            gs.IsServer = true;
            gs.fact = serverGs.fact;
            gs.repoFact = serverGs.repoFact;
            gs.settings = serverGs.settings;
            gs.data = serverGs.data;
            gs.rs = new ResultSet();
            return gs;
        }

        static Result Error(string msg)
        {
            // the form ClientCommandService gives its own errors, so the client shows it
            return new Result { Ok = true, Name = "OnError", Msg = msg };
        }
    }
}

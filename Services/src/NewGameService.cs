/*
 * Starts new games from menu button names. The async button asks the server for an online
 * opponent, the hotseat button sets up a local game and opens the skin picker, and any name
 * containing "ComputerButton" starts a game against the computer. Local games go through
 * OnNewGame, which builds the game with IGameService and shows it. NewAsyncGame is throttled by a
 * timestamp kept per service instance.
 */
using System;
using Domain;

namespace Services
{
    public class NewGameService : IService
    {
        /// <summary>
        /// Starts a day in the past, so the first async request is not throttled.
        /// </summary>
        private DateTime LastAsyncTime = DateTime.UtcNow.AddDays(-1);

        public void OnClickNewGame(GameState gs, string gameTypeName, string matchData)
        {
            if (gs == null || gs.fact == null || gs.user == null) return;

            IScreenService scrserv = gs.fact.GetInstance<IScreenService>();

            switch (gameTypeName)
            {
                case "AsyncButton":
                    NewAsyncGame(gs, matchData);
                    break;

                case "HotseatButton":
                    {
                        // Only the current user is added to the request, and 2 is passed as
                        // numOpponents.
                        string otherId = "";
                        string otherName = "";
                        if (gs != null && gs.user != null)
                        {
                            otherName = gs.user.Name;
                            otherId = gs.user.Id;
                        }
                        GameRequest req = new GameRequest() { RequestType = GameRequestType.Hotseat };
                        req.AddPlayer(otherId, otherName, matchData);

                        OnNewGame(gs, req, 2);

                        scrserv.RemoveAllScreens(gs, false, false, "");
                        scrserv.ShowScreen(gs, "PickSkin", false, new string[] { "1" });
                    }
                    break;

                default:
                    // The text after "ComputerButton" is parsed as a number; missing or
                    // unparseable text gives 0, which returns. One more than the parsed number is
                    // passed on, so "ComputerButton3" calls OnNewGame with 4.
                    if (gameTypeName.IndexOf("ComputerButton") >= 0)
                    {
                        string s = gameTypeName.Replace("ComputerButton", "");
                        int num = 0;
                        Int32.TryParse(s, out num);
                        if (num < 1) return;
                        num++;
                        GameRequest req = new GameRequest() { RequestType = GameRequestType.Computer };
                        req.AddPlayer(gs.user.Id, gs.user.Name, matchData);

                        OnNewGame(gs, req, num);

                        scrserv.RemoveAllScreens(gs, false, false, "");
                    }
                    break;
            }
        }

        public virtual void NewAsyncGame(GameState gs, string matchData)
        {
            // Calls within 10 seconds of the previous one are ignored. The time is stamped before
            // the login check, so a refused attempt also starts the wait.
            if (LastAsyncTime > DateTime.UtcNow.AddSeconds(-10)) return;
            LastAsyncTime = DateTime.UtcNow;

            ClientLoginService loginService = gs.fact.GetInstance<ClientLoginService>();
            if (!loginService.AreLoggedIn(gs))
            {
                gs.Message("You must log in to play online.");
                return;
            }

            Command findOpponentCommand = new Command();

            findOpponentCommand.Name = "FindOpponent";
            // An empty match value is sent as "1", the same default that OnNewGame uses.
            if (string.IsNullOrEmpty(matchData)) matchData = "1";
            findOpponentCommand.SetVar("matchdata", matchData);

            ClientCommandService ccs = gs.fact.GetInstance<ClientCommandService>();
            ccs.GetData(gs, findOpponentCommand, false);

            IScreenService scrserv = gs.fact.GetInstance<IScreenService>();
            scrserv.RemoveAllScreens(gs, false, true, "NewAsyncGame");

            string message = "This may take some time. You can log out or play other games.";
            gs.Message(message);
        }

        /// <summary>
        /// A null request is replaced by one holding only the current user, with match data "1".
        /// </summary>
        public virtual void OnNewGame(GameState gs, GameRequest req, int numOpponents)
        {
            if (gs == null || gs.fact == null || gs.user == null) return;

            if (req == null)
            {
                req = new GameRequest();
                req.AddPlayer(gs.user.Id, gs.user.Name, "1");
            }

            IGameService gameserv = gs.fact.GetInstance<IGameService>();
            gs.game = null;
            BaseGame game = gameserv.SetupNewGame(gs, req, numOpponents);
            gameserv.ShowGame(gs, game);
        }
    }
}

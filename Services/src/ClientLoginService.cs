/*
 * Drives a client's sign-in lifecycle for either a local profile or an online account.
 * ShowInitialLoginScreen reads the saved login type and then does one of three things: it loads
 * local data, queues server login commands through LoginToServer, or shows the Login screen.
 * OnLogin handles the server's answer, and OnLogout saves and clears everything. The three flags
 * are shared state: HaveDownloadedUser marks a real online user as received, TriedToLogin marks a
 * login batch as queued, and EverLoadedData marks game data as present. The login type is stored
 * under "LoginTypeDataId" as "LoginTypeLocal", "LoginTypeOnline" or "LoginTypeNone" through
 * LocalRepositoryService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;
using Common;

namespace Services
{
    public class ClientLoginService : IService
    {
        /// <summary>
        /// OnLogin sets this when a non-local user id arrives, and OnLogout clears it. AreLoggedIn
        /// requires it on the client, and its change from false to true is what makes OnLogin call
        /// AfterUserLogin once per sign-in.
        /// </summary>
        public bool HaveDownloadedUser { get; set; }
        /// <summary>
        /// Set to true after LoginToServer queues its batch, and reset to false when OnLogin takes
        /// the success path.
        /// </summary>
        public bool TriedToLogin { get; set; }
        public bool EverLoadedData { get; set; }

        public ClientLoginService()
        {
            HaveDownloadedUser = false;
            TriedToLogin = false;
            EverLoadedData = false;
        }

        /// <summary>
        /// On a server, any state with factory, user and character counts as logged in. A client
        /// also needs HaveDownloadedUser and a real online id, so the local profile "LocalUserId"
        /// never counts.
        /// </summary>
        public virtual bool AreLoggedIn(GameState gs)
        {
            if (gs == null || gs.fact == null || gs.user == null || gs.ch == null)
                return false;
            if (gs.IsServer)
                return true;
            if (HaveDownloadedUser && !string.IsNullOrEmpty(gs.user.Id) && gs.user.Id != "LocalUserId")
                return true;

            return false;
        }

        /// <summary>
        /// Supplying both msg and screenName selects the redirect path. Leaving either one empty
        /// selects the success path, which adopts the downloaded user.
        /// </summary>
        public virtual void OnLogin(GameState gs, string msg = "", string screenName = "")
        {
            if (gs == null || gs.fact == null)
                return;

            var repoServ = gs.fact.GetInstance<LocalRepositoryService>();
            var screenServ = gs.fact.GetInstance<IScreenService>();
            if (!string.IsNullOrEmpty(msg) && !string.IsNullOrEmpty(screenName))
            {
                //go where they need to go ...
                ITutorialService ts = gs.fact.GetInstance<ITutorialService>();
                // A tutorial in progress is finished, and its message and arrows are hidden,
                // before the screens change, so none of it stays over the new screen.
                CharacterTutorial tut = ts.GetCurrentTutorial(gs);
                if(tut != null)
                {
                    ts.FinishTutorial(gs, tut.TutorialId);
                    ts.HideMessage(gs);
                    ts.HideAllArrows(gs);
                    tut.Completed = true;
                }

                var logintype = repoServ.Load(gs, "LoginTypeDataId");
                // A player on the local profile is sent back to the main menu instead of the
                // requested screen, and msg is not shown.
                if (logintype == "LoginTypeLocal")
                {
                    screenServ.RemoveAllScreens(gs, true, false, "LocalLoginDownloadDataFailure");
                    screenServ.ShowScreen(gs, "MainMenu", true, null);
                }
                else
                {
                    screenServ.RemoveAllScreens(gs, true, false, "ONLOGIN");
                    screenServ.ShowScreen(gs, screenName, true, msg);
                }
            }
            else
            {
                if (gs.user == null || gs.ch == null || gs.data == null)
                {
                    return;
                }

                var firstTime = false;
                // Saving the online id lets ShowInitialLoginScreen reload this user on the next
                // start. firstTime becomes true only while the flag is still false, so later
                // OnLogin calls do not repeat AfterUserLogin.
                if (gs.user != null && !string.IsNullOrEmpty(gs.user.Id) && gs.user.Id != "LocalUserId")
                {
                    repoServ.Save(gs, "OnlineUserId", gs.user.Id);
					if(!HaveDownloadedUser)
						firstTime = true;
                    HaveDownloadedUser = true;
                }

                TriedToLogin = false;
                if (gs.data != null)
                {
                   EverLoadedData = true;
                }

                if (gs.user != null && gs.user.Id != "LocalUserId")
                {
                    var gameServ = gs.fact.GetInstance<IGameService>();
                    // The saved game is looked up by the user id, and the old game images are
                    // cleared before the loaded game is shown.
                    var curr = gameServ.LoadGame(gs, gs.user.Id);
                    gameServ.ClearGameImages(gs);
                    gs.game = curr;
                    gameServ.ShowGame(gs, gs.game);
                }

                //go where they need to go ...
                ITutorialService ts = gs.fact.GetInstance<ITutorialService>();
                CharacterTutorial tut = ts.GetCurrentTutorial(gs);
                // If a tutorial is running, it is removed from the character's list when present,
                // and the screens are cleared without opening the main menu. Otherwise the main
                // menu is shown. In both cases the Intro tutorial is started afterwards.
                if (tut != null)
                {
                    if(gs.ch!=null && gs.ch.Tutorials!=null && gs.ch.Tutorials.Contains(tut))
                        gs.ch.Tutorials.Remove(tut);
                    screenServ.RemoveAllScreens(gs, true, false, "OnLogin1.1");
                }
                else
                {
                    screenServ.RemoveAllScreens(gs, true, false, "OnLogin2");
                    screenServ.ShowScreen(gs, "MainMenu", false);
                }

                ts.StartTutorial(gs, "Intro", false); //just in case they were in passwordless mode

                var charServ = gs.fact.GetInstance<ICharacterService>();
                // The character is saved and the login type is switched to online, so the next
                // ShowInitialLoginScreen takes the online path.
                charServ.Save(gs.ch, gs.repoFact);
                repoServ.Save(gs, "LoginTypeDataId", "LoginTypeOnline");

                gs.Dispatch("hud", null);

				if(firstTime)
                AfterUserLogin(gs);
            }
        }

        /// <summary>
        /// Queues two separate batches: the current games first, then friends, the request list and
        /// completed app requests together.
        /// </summary>
        public virtual void AfterUserLogin(GameState gs)
        {
            if (gs == null || gs.fact == null)
                return;

            var cmdServ = gs.fact.GetInstance<ClientCommandService>();
            var comms = new List<Command>();
            var comm = new Command { Name = "UpdateCurrentGames" };
            comms.Add(comm);
            cmdServ.GetData(gs, comms, false);

            comms = new List<Command>();
            comm = new Command { Name = "LoadFriends" };
            comms.Add(comm);
            comm = new Command { Name = "UpdateRequestList" };
            comms.Add(comm);
            comm = new Command { Name = "LoadCompletedAppRequests" };
            comms.Add(comm);
            cmdServ.GetData(gs, comms, false);
        }

        public virtual void OnLogout(GameState gs, string errorMsg = "")
        {
            // Logging out has no effect on a server instance.
            if (gs == null || gs.fact == null ||gs.IsServer)
                return;

            //save the user, if they aren't saved already
            //save everything
            var userServ = gs.fact.GetInstance<IUserService>();
            // User, character, game data and game are saved before the references below are set to
            // null; after that there would be nothing left to save.
            userServ.Save(gs.user, gs.repoFact);
            var charServ = gs.fact.GetInstance<ICharacterService>();
            charServ.Save(gs.ch, gs.repoFact);
            var gameDataServ = gs.fact.GetInstance<IGameDataService>();
            gameDataServ.SaveGameData(gs.data, gs.repoFact, gs.settings);
            var gameServ = gs.fact.GetInstance<IGameService>();
            gameServ.SaveGame(gs, gs.game, true);
            gameServ.ClearGameImages(gs);
            gs.user = null;
            gs.ch = null;
            gs.game = null;
            gs.data = null;
            gs.friends = null;
            gs.world = null;
            gs.zone = null;
            gs.room = null;
            EverLoadedData = false;
            HaveDownloadedUser = false;
            // The animal lists are replaced with empty lists rather than set to null.
            gs.fullAnimals = new List<Domain.Pelnevik.AnimalFull>();
            gs.animals = new List<Domain.Pelnevik.Animal>();

            var cmdServ = gs.fact.GetInstance<ClientCommandService>();
            cmdServ.ClearQueue();
            cmdServ.ClearPending();

            var repoServ = gs.fact.GetInstance<LocalRepositoryService>();
            // With "LoginTypeNone" stored, ShowInitialLoginScreen matches neither saved type and
            // shows the Login screen.
            repoServ.Save(gs, "LoginTypeDataId", "LoginTypeNone");

            gs.Dispatch("hud", null);

            var screenServ = gs.fact.GetInstance<IScreenService>();
            // errorMsg is handed to the Login screen; it is empty when the caller gives none.
            screenServ.ShowScreen(gs, "Login",true,errorMsg);
        }

        public virtual void ShowInitialLoginScreen(GameState gs)
        {
            if (gs == null || gs.fact == null)
                return;

            var repoServ = gs.fact.GetInstance<LocalRepositoryService>();
            var logintype = repoServ.Load(gs, "LoginTypeDataId");
            var screenServ = gs.fact.GetInstance<IScreenService>();
            // The stored type picks the start path. Load returns an empty string when nothing is
            // stored, and that value falls through to the Login screen.
            if (logintype == "LoginTypeLocal")
            {
                LoadLocalData(gs, true);
            }
            else
            {
                if (logintype == "LoginTypeOnline")
                {
                    var userId = repoServ.Load(gs, "OnlineUserId");
                    var userServ = gs.fact.GetInstance<IUserService>();
                    var user = userServ.Load(userId, gs.repoFact);

                    // A stored online user is logged in again only when network id, network name,
                    // password and email are all non-empty, which matches what LoginToServer
                    // requires. Any other case clears user, character and game and shows Login.
                    if (user != null && !string.IsNullOrEmpty(user.NetworkId) && !string.IsNullOrEmpty(user.NetworkName) && !string.IsNullOrEmpty(user.Password) && !string.IsNullOrEmpty(user.Email))
                    {
                        LoginToServer(gs, user.NetworkId, user.NetworkName, user.Password, user.Email, user.Name);
                        screenServ.ShowScreen(gs, "Loading");
                        return;
                    }
                }

                gs.user = null;
                gs.ch = null;
                gs.game = null;
                gs.Dispatch("hud", null);
                screenServ.ShowScreen(gs, "Login");
            }
        }

		/// <summary>
		/// Hook for derived classes: returning true stops LoginToServer before any command is
		/// queued. This base version never intercepts.
		/// </summary>
		public virtual bool InterceptInitialLogin(GameState gs, string networkId, string networkName, string password, string email, string name)
		{
			return false;
		}

        public void LoginToServer(GameState gs, string networkId, string networkName, string password, string email, string name)
        {
            if (gs == null || gs.fact == null)
                return;

			// name may be empty. A missing network id, network name, password or email ends the
			// call with nothing queued and TriedToLogin unchanged.
			if (string.IsNullOrEmpty(networkId) || string.IsNullOrEmpty(networkName) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(email))
                return;

			if (InterceptInitialLogin(gs, networkId, networkName, password, email, name))
				return;

            // Login, LoadCharData, LoadGameData and CheckDailyBonus are queued in that order and
            // sent in a single GetData call.
            var cmdServ = gs.fact.GetInstance<ClientCommandService>();
            var comms = new List<Command>();
            var comm = new Command();
            comm.Name = "Login";
            comm.SetVar("email", email);
            comm.SetVar("networkid", networkId);
            comm.SetVar("networkname", networkName);
            comm.SetVar("password", password);
			comm.SetVar("name", name);
            comms.Add(comm);

            comm = new Command { Name = "LoadCharData" };
            comms.Add(comm);

            comm = new Command { Name = "LoadGameData" };
            comms.Add(comm);

            comm = new Command { Name = "CheckDailyBonus" };
            comms.Add(comm);

            cmdServ.GetData(gs, comms);
            TriedToLogin = true;
        }

        /// <summary>
        /// Loads or creates the "LocalUserId" profile and its character, and resumes an unfinished
        /// local game. With downloadData true it then queues a LoadGameData download behind the
        /// Loading screen; with downloadData false it goes straight to OnLocalDownloadData.
        /// </summary>
        public void LoadLocalData(GameState gs, bool downloadData = true)
        {
            if (gs == null || gs.fact == null || gs.repoFact == null || gs.settings == null)
                return;

            var tutServ = gs.fact.GetInstance<ITutorialService>();
			IGameDataService gameDataServ = gs.fact.GetInstance<IGameDataService>();
			// Game data already in memory is kept. A load that returns null skips SetupAfterLoad.
			if (gs.data == null)
            {
                gs.data = gameDataServ.LoadGameData(gs.repoFact, gs.settings);
                if(gs.data !=null)
                {
                   gameDataServ.SetupAfterLoad(gs.data, gs.fact, gs.settings, gs.repoFact);
                }
            }

            var screenServ = gs.fact.GetInstance<IScreenService>();
            var userServ = gs.fact.GetInstance<IUserService>();
            var user = userServ.Load("LocalUserId", gs.repoFact);
            if (user != null)
            {
                gs.user = user;
            }
            else
            {
                gs.user = userServ.CreateNewUser(gs);
                if (gs.user != null)
                {
                    gs.user.Id = "LocalUserId";
                    gs.user.Name = "Local User";
                    gs.user.CreatedOn = DateTime.UtcNow;
                }
            }

            if (gs.user != null && gs.user.Chars == null)
            {
                gs.user.Chars = new CharacterList();
            }
            if (gs.user != null && gs.user.Chars != null && string.IsNullOrEmpty(gs.user.Chars.CurrId))
            {
                // The default character id is the user id plus "x1", so the local profile's
                // character is "LocalUserIdx1".
                gs.user.Chars.CurrId = gs.user.Id + "x1";
            }

            var charServ = gs.fact.GetInstance<ICharacterService>();
            if (gs.user != null && gs.user.Chars != null)
            {
                var ch = charServ.Load(gs.user.Chars.CurrId, gs.repoFact);
                if (ch != null)
                {
                    // These steps run while gs.ch still holds the previous character, before it is
                    // replaced below. A running tutorial is marked completed and the current game
                    // is dropped.
                    if (gs.ch != null)
                        charServ.UpdateFromLocalData(gs, ch);

					var curTutorial = tutServ.GetCurrentTutorial(gs);
					if(curTutorial!=null)
					{
						curTutorial.Completed = true;
						tutServ.HideAllArrows(gs);
                        tutServ.HideMessage(gs);
						gs.game = null;
					}

                    gs.ch = ch;
                }
                else
                {
                    // SetupNewCharacter receives gs after gs.ch already holds the new object. The
                    // id and CurrId are then set and the character is saved.
                    gs.ch = charServ.CreateCharacterObject();
                    charServ.SetupNewCharacter(gs, null);
                    if (gs.ch != null & gs.user != null)
                    {
                        gs.ch.Id = gs.user.Id + "x1";
                        if (gs.user.Chars == null)
                            gs.user.Chars = new CharacterList();
                        gs.user.Chars.CurrId = gs.ch.Id;
                        charServ.Save(gs.ch, gs.repoFact);
                    }
                }

                var gameServ = gs.fact.GetInstance<IGameService>();
                if (gs.settings != null)
                {
                    // The local game is resumed only if it exists and is not over; otherwise
                    // gs.game is left as it was at this point.
                    var game = gameServ.LoadGame(gs, "LocalGameId");
                    if (game != null && !game.GameIsOver)
                    {
                        gameServ.ClearGameImages(gs);
                        gs.game = game;
                        gameServ.ShowGame(gs, gs.game);
                        screenServ.ShowScreen(gs,"MainMenu",true,null);
                    }
                }
            }

            // Every local load checks the daily bonus and increments LoginTimes before saving the
            // user and marking the login type as local.
            userServ.CheckDailyBonus(gs);
			if(gs.user!=null)
			{
				gs.user.LoginTimes++;
			}
            userServ.Save(gs.user, gs.repoFact);
            var repoServ = gs.fact.GetInstance<LocalRepositoryService>();
            repoServ.Save(gs, "LoginTypeDataId", "LoginTypeLocal");

            if (downloadData)
            {
                // The hud is refreshed and the screens are reset to Loading before the
                // LoadGameData command is sent.
                var comm = new Command();
                comm.Name = "LoadGameData";
                gs.Dispatch("hud", null);
                screenServ.RemoveAllScreens(gs);
                screenServ.ShowScreen(gs, "Loading");
                var cmdServ = gs.fact.GetInstance<ClientCommandService>();
                cmdServ.GetData(gs, comm);
			}
			else
			{
				OnLocalDownloadData(gs);
			}
        }

        /// <summary>
        /// Called when local data is ready without a download. It resets the screens to the main
        /// menu and starts the Intro tutorial.
        /// </summary>
        public virtual void OnLocalDownloadData(GameState gs)
        {
			if (gs == null || gs.fact == null)
                return;

            var screenServ = gs.fact.GetInstance<IScreenService>();
            screenServ.RemoveAllScreens(gs);
            screenServ.ShowScreen(gs, "MainMenu");

			var tutServ = gs.fact.GetInstance<ITutorialService>();
			tutServ.StartTutorial(gs, "Intro", false);
        }
    }
}

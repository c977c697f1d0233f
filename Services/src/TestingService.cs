/*
 * Supplies client-side and placeholder implementations of several service interfaces.
 * ClientNotificationService sends nothing. It turns an incoming message and argument string into
 * either a command for ClientCommandService or a Result for ResultHandlerService. AnalyticsService
 * reads log entries from a NoSQL repository, while the game, mail and role services return fixed
 * empty values. ClientTutorialService decides which commands and button clicks the current
 * tutorial step allows, runs a step's actions through the game, screen and audio services, and
 * reports tutorial start and finish to the server or, for the local user, grants finish rewards
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common;
using Domain;
using Services.ClientServer;

namespace Services
{
    /// <summary>
    /// The outgoing send methods do nothing and report false; only HandleNotification does any
    /// work.
    /// </summary>
    public class ClientNotificationService : INotificationService
    {
        public bool SendNotification(GameState gs, string userId, string message, string args = "", int badgeId = 1, string sound = "")
        {
            //do nothing
            return false;
        }

        public bool SendAPNsMessage(byte[] txt)
        {
            //do nothing
            return false;
        }

        public bool SendGCMMessage(byte[] data, string serverKey)
        {
            //do nothing
            return false;
        }

        /// <summary>
        /// Returns false when the state is rejected, when msg and args are both empty, or when args
        /// starts with an empty word. In that last case, a non-empty msg has already been shown and
        /// its sound played.
        /// </summary>
        public virtual bool HandleNotification(GameState gs, string msg, string args)
        {
            if (Params.GSBad(gs) || (string.IsNullOrEmpty(msg) && string.IsNullOrEmpty(args))) return false;

            //first handle the message
            if (!string.IsNullOrEmpty(msg))
            {
                gs.Message(msg);

                IAudioService audServ = gs.fact.GetInstance<IAudioService>();
                audServ.PlaySound(gs, "CombinePiece", 1, 1f);
            }

            var resultHandler = gs.fact.GetInstance<ResultHandlerService>();

            // args is read as space-separated words: the first word chooses the handling, and the
            // later words carry the data.
            var commparts = (args ?? "").Split(' ');

            if (string.IsNullOrEmpty(commparts[0])) return false;

            // If args is exactly "ONSTS" with no further word, commparts[1] does not exist and
            // it is handled as a Result below.
            if (commparts[0] == "ONSTS" && commparts.Length > 1 && !string.IsNullOrEmpty(commparts[1]))
            {
                var comsv = gs.fact.GetInstance<ClientCommandService>();
                var commout = new Command();

                commout.Name = commparts[1];

                // Words after the command name are read as name and value pairs. A trailing
                // unpaired word is ignored, and a pair with an empty side is skipped. For example,
                // ONSTS Buy item 7 qty builds command Buy with item set to 7 and drops qty.
                for (int i = 2; i < commparts.Length - 1; i += 2)
                {
                    if (string.IsNullOrEmpty(commparts[i]) || string.IsNullOrEmpty(commparts[i + 1])) continue;
                    commout.SetVar(commparts[i], commparts[i + 1]);
                }

                comsv.GetData(gs, commout, false);
                return true;
            }

            // Any other first word names the Result, and the remaining words are joined back with
            // spaces as its Data. For example, Reward gold 50 becomes Name Reward with Data gold
            // 50. The Result is marked Ok before it goes to the result handler.
            string data = "";
            for (int i = 1; i < commparts.Length; i++)
            {
                if (!string.IsNullOrEmpty(data))
                {
                    data += " ";
                }
                data += commparts[i];
            }

            var result = new Result();
            result.Data = data;
            result.Name = commparts[0];
            result.Ok = true;

            resultHandler.HandleResult(gs, result);

            return true;
        }
    }

    /// <summary>
    /// Both loaders return an empty list when the state, its factories or the partition key are
    /// missing. They also do so when the repository found for the type is not an INoSQLRepository.
    /// Otherwise they return KeyQuery on the id key for that partition.
    /// </summary>
    public class AnalyticsService : IAnalyticsService
    {
        public IList<ILogItem> LoadLogFiles(GameState gs, string partitionKey)
        {
            IList<ILogItem> res = new List<ILogItem>();
            if (gs == null || gs.fact == null || gs.repoFact == null || string.IsNullOrEmpty(partitionKey)) return res;
            var repo = gs.repoFact.Find<ILogItem>() as INoSQLRepository<ILogItem>;
            if (repo == null) return res;
            return repo.KeyQuery("id", partitionKey, "");
        }
        public IList<IPlayerActionLogItem> LoadPlayerActionFiles(GameState gs, string partitionKey)
        {
            IList<IPlayerActionLogItem> res = new List<IPlayerActionLogItem>();
            if (gs == null || gs.fact == null || gs.repoFact == null || string.IsNullOrEmpty(partitionKey)) return res;
            var repo = gs.repoFact.Find<IPlayerActionLogItem>() as INoSQLRepository<IPlayerActionLogItem>;
            if (repo == null) return res;
            return repo.KeyQuery("id", partitionKey, "");
        }
    }

    /// <summary>
    /// Implements IGameService with no game logic. Every member does nothing and returns null,
    /// false, 0 or GameMoveResult.ERROR. As a result, SetupTutorialGame yields no game, and a
    /// tutorial's SETUP_GAME action adds no pieces.
    /// </summary>
    public class StubGameService : IGameService
    {
        public BaseGame SetupTutorialGame(GameState gs, string args)
        {
            return null;
        }

        public void AddTutorialPiece(GameState gs, BaseGame game, string args)
        {

        }

        public BaseGame SetupNewGame(GameState gs, GameRequest req, int numTeams = 0)
        {
            return null;
        }

        public BaseGame LoadGame(GameState gs, string gameId)
        {
            return null;
        }

        public void SaveGame(GameState gs, BaseGame game, bool forceSave = false)
        {

        }

        public void DeleteGame(GameState gs, BaseGame game)
        {

        }

        public void ShowGame(GameState gs, BaseGame game)
        {
            //nothing in base version
        }

        public void ClearGameImages(GameState gs)
        {
        }

        public Result AddCurrentGameStub(GameState gs, BaseGameStub stub)
        {
            return null;
        }

        public BaseGameStub RemoveCurrentGameStub(GameState gs, string gameId)
        {
            return null;
        }

        public Result LoadGameComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result AddCurrentGameStubComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result UpdateCurrentGamesComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result PassMoveComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result TurnIsAvailableComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result PlayerFinishGameComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result RemoveGameComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result MovePieceComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result DeletePieceComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result PlacePieceComm(GameState gs, Command comm)
        {
            return null;
        }

        public Result TakeTurnComm(GameState gs, Command comm)
        {
            return null;
        }

        public bool RemovePiece(GameState gs, BaseGame game, BasePiece piece, bool instant = false)
        {
            return false;
        }

        public IPieceHelper GetHelper(GameState gs, int pieceType)
        {
            return null;
        }

        public bool IsMyTurn(GameState gs, BaseGame game, bool allowDuringShowMoves = true)
        {
            return false;
        }

        public void TryAITurn(GameState gs, BaseGame game)
        {

        }
        public void TryAITurnInner(GameState gs, BaseGame game)
        {
            //do nothing
        }

        public Result GetCanMovePieceResult(GameState gs, int pieceId, BaseGame game)
        {
            return null;
        }

        public int CalcMovesRemaining(GameState gs, BaseGame game, int teamId)
        {
            return 0;
        }

        public void PlayCombatSound(GameState gs, BaseGame game, string sound)
        {

        }

        public bool DeletePiece(GameState gs, BaseGame game, int pieceId)
        {
            return false;
        }

        public void PassMove(GameState gs, BaseGame game)
        {

        }

        public int PlacePiece(GameState gs, int pieceId, int x, int y, BaseGame game)
        {
            return 0;
        }

        public GameMoveResult MakeMove(GameState gs, int pieceId, int x, int y, BaseGame game)
        {
            return GameMoveResult.ERROR;
        }

        public void SetSkinId(GameState gs, BaseGame game, int skinId, int teamId)
        {

        }

        public bool AllTeamsHaveSkins(GameState gs, BaseGame game)
        {
            return false;
        }

        public IList<Skin> GetSkinList(GameState gs, BaseGame game, Character ch)
        {
            return null;
        }

        public bool IsValidUserId(GameState gs, BaseGameStub stub, string userId)
        {
            return false;
        }

        public bool PlayerFinishGame(GameState gs, string gameId, string winner, GameRequestType gameType, string data)
        {
            return false;
        }

        public double GetFinishGameRewardScale(GameState gs, BaseGame game)
        {
            return 0;
        }

        public void RemoveGameIfAllPlayersHaveRemovedIt(GameState gs, string gameId, bool removeAnyway = false)
        {

        }

        public int GetTotalMovesTaken(GameState gs, BaseGame game)
        {
            return 0;
        }

        public void OnFinishMove(GameState gs, int pieceId, int x, int y, BaseGame game, int moveType, string args = "")
        {

        }

        public void TeamOnFinishMove(GameState gs, BaseGame gameIn, BaseTeam teamIn)
        {

        }

        public void UpdateOnFinishMove(GameState gs, int x, int y, BaseGame game, int pieceId)
        {

        }

        public BaseMove AddMove(GameState gs, BaseGame game, int teamId, int pieceId, int x, int y, float power, int moveType, string args)
        {
            return null;
        }

        public int GetNumPieceMoves(GameState gs, BaseGame game, BasePiece piece)
        {
            return 0;
        }
        public IList<BasePiece> GetActivePieces(BaseGame game)
        {
            return null;
        }

        public IList<BasePiece> GetAllPieces(BaseGame game)
        {
            return null;
        }

        public IList<BasePiece> GetActiveTeamPieces(BaseGame game, int teamId)
        {
            return null;
        }

        public IList<BasePiece> GetAllTeamPieces(BaseGame game, int teamId)
        {
            return null;
        }

        public string GetTeamName(GameState gs, BaseGame game, int teamId)
        {
            return null;
        }

        public BasePiece CopyPiece(GameState gs, BasePiece from)
        {
            return null;
        }

        public BaseTurn CopyTurn(BaseTurn from)
        {
            return null;
        }

        public BaseMove CopyMove(BaseMove from)
        {
            return null;
        }

        public BaseTeam CopyTeam(BaseTeam from)
        {
            return null;
        }

        public BaseGameStub CopyStub(BaseGameStub from)
        {
            return null;
        }

        public bool UpdateAfterMove(GameState gs, BaseGame game)
        {
            return false;
        }

        public void NextPhase(GameState gs, BaseGame game)
        {
            //do nothing
        }

        public void NextTurn(GameState gs, BaseGame game)
        {

        }

        public void NotifyTurnStart(GameState gs, BaseGame game, int teamId)
        {

        }

        public bool GameIsOver(GameState gs, BaseGame game)
        {
            return false;
        }

        public bool HasLostGame(GameState gs, BaseGame game, BaseTeam team)
        {
            return false;
        }

        public void OnLoseGame(GameState gs, BaseGame game, BaseTeam team)
        {

        }

        public bool FinishGame(GameState gs, BaseGame game)
        {
            return false;
        }
    }

    /// <summary>
    /// Accepts email requests and sends nothing.
    /// </summary>
    public class StubMailService : IMailService
    {
        public void SendEmail(GameState gs, string recipient, string subject, string body)
        {
            //do nothing
        }
    }

    /// <summary>
    /// ServerType reads BOTH and ignores assignments. The other settings are plain properties that
    /// the getters below return unchanged.
    /// </summary>
    public class StubRoleService : IRoleService
    {
        public ServerTypes ServerType
        {
            get { return ServerTypes.BOTH; }
            set { }
        }
        public int NumRoles { get; set; }
        public string Env { get; set; }
        public string GamePrefix { get; set; }
        public int RoleIndex { get; set; }
        public string RoleName { get; set; }

        /// <summary>
        /// RoleIndex starts at -1 until something sets it, and GetCurrentRoleIndex reports it as
        /// is.
        /// </summary>
        public StubRoleService()
        {
            RoleIndex = -1;
        }

        public void SetupDiagnostics()
        {
            //do nothing
        }

        /// <summary>
        /// Both endpoint lookups return null.
        /// </summary>
        public System.Net.IPEndPoint GetCurrentEndpoint(string name)
        {
            return null;
        }

        public System.Net.IPEndPoint GetEndpoint(int index, string name)
        {
            return null;
        }

        public int GetNumRoles()
        {
            return NumRoles;
        }

        public int GetCurrentRoleIndex()
        {
            return RoleIndex;
        }

        public string GetCurrentRoleName()
        {
            return RoleName;
        }

        /// <summary>
        /// Only the Env and GamePrefix keys map to properties; any other key gives an empty string
        /// rather than null.
        /// </summary>
        public string GetSetting(string key)
        {
            if (key == "Env") return Env;
            if (key == "GamePrefix") return GamePrefix;
            return "";
        }
    }

    /// <summary>
    /// Uses the inherited GetCurrentTutorial, GetCurrentStep, GetCurrentActions and
    /// FinishCurrentTutorialStep to control player input and run tutorial steps on the client. The
    /// input checks allow the action whenever there is no tutorial, step or matching action. A
    /// pending DELAY action blocks both commands and button clicks.
    /// </summary>
    public abstract class ClientTutorialService : TutorialService, ITutorialService
    {

        public override bool CanPerformTutorialCommand(GameState gs, Command comm)
        {
            if (gs == null) return true;

            if (comm == null || string.IsNullOrEmpty(comm.Name)) return true;//do nothing


            var curTut = GetCurrentTutorial(gs);

            if (curTut == null) return true;//no current tutorial so can do it


            var step = GetCurrentStep(gs, curTut);

            if (step == null || step.Actions == null) return true;


            var delayActions = GetCurrentActions(gs, TutorialStepActionTypes.DELAY);
            if (delayActions != null && delayActions.Count > 0) return false;//waiting on delay

            var commActions = GetCurrentActions(gs, TutorialStepActionTypes.COMMAND);
            if (commActions == null || commActions.Count < 1) return true;//message sent my worry


            // Only the first COMMAND action is examined, because every path through the loop body
            // returns. A none action refuses the command. Otherwise the action's Name must equal
            // the command name exactly, and each name and value pair in Args must match the
            // command's variable of that name, ignoring case. For example, Args piece 3 x 2
            // accepts a command with piece 3 and x 2, but rejects one with x 5 or with no x.
            foreach (var action in commActions)
            {
                if (action.Name == "none")
                {
                    return false;
                }

                if (action.Name != comm.Name)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(action.Args)) return true;//no further info to consider

                var cleaned = action.Args.Replace("  ", " ");
                var actionargs = cleaned.Split(' ');

                // An odd trailing word in Args has no value and is never checked.
                for (int i = 0; i < actionargs.Length - 1; i += 2)
                {
                    var argName = actionargs[i];
                    var argVal = actionargs[i + 1];

                    if (string.IsNullOrEmpty(argName) || string.IsNullOrEmpty(argVal)) continue;

                    var val = comm.GetVar(argName);
                    if (string.IsNullOrEmpty(val)) return false;
                    if (argVal.ToLower() != val.ToLower()) return false;
                }

                return true;
            }

            return true;
        }

        public override bool CanClickButton(GameState gs, string buttonName)
        {
            if (Params.GSBad(gs)) return true;

            //get current tutorial
            var curTut = GetCurrentTutorial(gs);

            if (curTut == null) return true;//no current tutorial so can do it

            var delayActions = GetCurrentActions(gs, TutorialStepActionTypes.DELAY);
            if (delayActions != null && delayActions.Count > 0) return false;//waiting on delay

            // Unlike command checking, every BUTTON action is checked. A none action refuses, and
            // so does any other named action that differs from buttonName, ignoring case. With
            // actions Play and Play, the Play button is allowed; with Play and Shop, no button is.
            var commActions = GetCurrentActions(gs, TutorialStepActionTypes.BUTTON);
            if (commActions == null || commActions.Count < 1) return true;//message sent my worry

            //there are command actions
            foreach (var action in commActions)
            {
                if (action.Name.ToLower() == "none")
                {
                    return false;
                }

                if (string.IsNullOrEmpty(action.Name))
                {
                    continue; //scrub!
                }
                
                if (action.Name.ToLower() != buttonName.ToLower())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Finishes the current step at the first BUTTON action whose name matches buttonName,
        /// ignoring case. A none action found earlier in the list ends the search. Names that do
        /// not match are passed over here, whereas CanClickButton refuses on them.
        /// </summary>
        public override void OnClickButton(GameState gs, string buttonName)
        {
            if (Params.GSBad(gs)) return;

            //get current tutorial
            var curTut = GetCurrentTutorial(gs);

            if (curTut == null) return;//no current tutorial so can do it

            var delayActions = GetCurrentActions(gs, TutorialStepActionTypes.DELAY);
            if (delayActions != null && delayActions.Count > 0) return;//waiting on delay

            var commActions = GetCurrentActions(gs, TutorialStepActionTypes.BUTTON);
            if (commActions == null || commActions.Count < 1) return;//message sent my worry

            foreach (var action in commActions)
            {
                if (string.IsNullOrEmpty(action.Name))
                {
                    continue; //scrub!
                }

                if (action.Name.ToLower() == "none")
                {
                    return;
                }
                
                if (action.Name.ToLower() == buttonName.ToLower())
                {
                    //yay!
                    FinishCurrentTutorialStep(gs);
                    return;
                }
            }
        }

        /// <summary>
        /// The server is told of the start only for a user with a NetworkId whose Id is not
        /// LocalUserId. Every start then clears the game images, drops gs.game and removes all
        /// screens, so the tutorial opens on an empty display.
        /// </summary>
        public override void OnStartTutorial(GameState gs, Tutorial tut, bool restartingTutorial = false)
        {
            if (gs == null || gs.fact == null || tut == null || gs.user == null) return;

            if (string.IsNullOrEmpty(gs.user.NetworkId) == false && gs.user.Id != "LocalUserId")
            {
                var comm = new Command();
                comm.Name = "StartTutorial";
                comm.SetVar("tutorialname", tut.NameId);

                var comserv = gs.fact.GetInstance<ClientCommandService>();
                comserv.GetData(gs, comm, false);
            }

            var gameService = gs.fact.GetInstance<IGameService>();
            //clean up/remove game
            gameService.ClearGameImages(gs);
            gs.game = null;
            var screenService = gs.fact.GetInstance<IScreenService>();
            screenService.RemoveAllScreens(gs, true);
        }

        /// <summary>
        /// A NextId below 1 means the step links to no following step.
        /// </summary>
        public override bool CanBeLastStep(TutorialStep step)
        {
            return step != null && step.NextId < 1;
        }

        /// <summary>
        /// Non-local users report completion to the server with the tutorial id; unlike
        /// OnStartTutorial, a missing NetworkId does not stop this. For LocalUserId, the rewards
        /// are instead rolled once from FinishSpawnTableId and granted locally as non-monetized. In
        /// both cases the message and arrows are hidden and the character is saved.
        /// </summary>
        public override void OnFinishTutorial(GameState gs, Tutorial tut)
        {
            if (gs == null || gs.fact == null || tut == null || gs.user == null) return;

            if (gs.user.Id != "LocalUserId")
            {
                var comm = new Command();
                comm.Name = "FinishTutorial";
                comm.SetVar("tutorialid", tut.Id.ToString());

                var comserv = gs.fact.GetInstance<ClientCommandService>();
                comserv.GetData(gs, comm, false);
            }
            else
            {
                //do the fake mail rewards
                var spawnServ = gs.fact.GetInstance<SpawnService>();
                var result = spawnServ.Roll(gs, tut.FinishSpawnTableId, 0, 0, 1, 0);
                if (result != null && result.Count > 0)
                {
                    var entserv = gs.fact.GetInstance<EntityService>();
                    foreach (var item in result)
                    {
                        entserv.GiveReward(gs, item.EntityTypeId, item.EntityKey, item.Quantity, false);
                    }
                }
            }

            HideMessage(gs);
            HideAllArrows(gs);

            var charServ = gs.fact.GetInstance<Domain.ICharacterService>();
            charServ.Save(gs.ch, gs.repoFact, "");
        }

        /// <summary>
        /// Finds the tutorial definition for the current progress record, hides the previous
        /// message and arrows, and runs the current step's actions in list order. Returns false
        /// when the state, progress record, tutorial or step is missing.
        /// </summary>
        public override bool StartCurrentTutorialStep(GameState gs)
        {
            if (Params.GSBad(gs)) return false;

            var curTut = GetCurrentTutorial(gs);
            if (curTut == null) return false;

            var tut = gs.data.Get<Tutorial>(curTut.TutorialId);
            if (tut == null) return false;

            var step = tut.GetStep(curTut.CurrentTutorialStepId);

            if (step == null) return false;

            if (step.Actions == null || step.Actions.Count < 1) return true;//nothing to do

            HideMessage(gs);
            HideAllArrows(gs);

            var gameService = gs.fact.GetInstance<IGameService>();

            foreach (var action in step.Actions)
            {
                // MUSIC actions play their Name through the audio service; an empty Name is
                // skipped.
                if (action.ActionType == TutorialStepActionTypes.MUSIC)
                {
                    if (!string.IsNullOrEmpty(action.Name))
                    {
                        IAudioService audioServ = gs.fact.GetInstance<IAudioService>();
                        audioServ.PlaySound(gs, action.Name);
                    }
                }
                else
                    if (action.ActionType == TutorialStepActionTypes.SHOW_SCREEN)
                {
                    IScreenService screenServ = gs.fact.GetInstance<IScreenService>();
                    screenServ.ShowScreen(gs, action.Name, true);
                }
                else if (action.ActionType == TutorialStepActionTypes.SETUP_GAME)
                {
                    //create and show game
                    var game = gameService.SetupTutorialGame(gs, action.Args);

                    // Pieces come from every ADD_PIECE action in the step, wherever it sits in the
                    // list. They are added before the game is stored in gs.game and shown.
                    if (game != null)
                    {
                        //add pieces to board
                        foreach (var piece in step.Actions)
                        {
                            if (piece.ActionType == TutorialStepActionTypes.ADD_PIECE)
                            {
                                gameService.AddTutorialPiece(gs, game, piece.Args);
                            }
                        }

                        gs.game = game;
                        gameService.ShowGame(gs, game);
                    }
                }
                else if (action.ActionType == TutorialStepActionTypes.REMOVE_GAME)
                {
                    // Drops the current game and asks the game service to show nothing.
                    gs.game = null;
                    gameService.ShowGame(gs, null);
                }
                else if (action.ActionType == TutorialStepActionTypes.DELAY)
                {
                    // double.TryParse writes 0 when Args is missing or cannot be parsed, so such a
                    // DELAY finishes the step at once, as does a zero or negative delay. Only a
                    // positive value starts a timed delay.
                    double rawTime = 0.1;
                    double.TryParse(action.Args, out rawTime);
                    if (rawTime <= 0)
                    {
                        FinishCurrentTutorialStep(gs);
                        continue;
                    }

                    StartDelay(gs, (float)rawTime);
                }
                else if (action.ActionType == TutorialStepActionTypes.SHOW_ARROW)
                {
                    if (action.Args == null)
                    {
                        continue;
                    }
                    // The first word of Args goes to ShowArrow with the next two as x and y; for
                    // example, target 120 40 shows an arrow at 120, 40. Fewer than three words, or
                    // a coordinate that will not parse, shows no arrow.
                    var parts = action.Args.Split(' ');
                    if (parts.Length < 3)
                    {
                        continue;
                    }

                    float arrowX = 0;
                    float arrowY = 0;
                    if (float.TryParse(parts[1], out arrowX) && float.TryParse(parts[2], out arrowY))
                    {
                        ShowArrow(gs, parts[0], arrowX, arrowY);
                    }
                }
            }

            //do message last..so when clear it, no arrows shown
            if (!string.IsNullOrEmpty(step.Message))
            {
                ShowMessage(gs, step.Message, step.MessageX, step.MessageY);
            }

            return true;
        }
    }
}

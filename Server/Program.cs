using System;
using System.IO;
using System.Net;
using System.Threading;
using Common;
using Domain;
using Domain.ClientServer;
using Services;
using Services.ClientServer;
using Domain.Rpg;
using Services.Rpg.ClientServer;

namespace Server
{
    /// <summary>
    /// The start of the server:
    ///   dotnet run --project Server -- [--game Rpg] [--http 8081] [--realtime 8082] [--data folder]
    /// Sets up the services for the game (with no game, the base services) on a file-backed
    /// store in the data folder, then serves the query page and the realtime rooms on 127.0.0.1
    /// until stopped with Ctrl+C.
    /// </summary>
    public static class Program
    {
        public const string Usage = "usage: Server [--game <GamePrefix>] [--http <port>] [--realtime <port>] [--data <folder>] [--worldsim <seconds>]";

        public static int Main(string[] args)
        {
            string game = "";
            string data = LocalRepositoryFactory.DefaultDataFolder;
            int httpPort = 8081;
            int realtimePort = 8082;
            int worldSimSeconds = WorldSimSeconds;
            for (int i = 0; i < args.Length; i++)
            {
                string val = i + 1 < args.Length ? args[i + 1] : null;
                bool ok = val != null;
                if (args[i] == "--game") game = val;
                else if (args[i] == "--data") data = val;
                else if (args[i] == "--http") ok = ok && int.TryParse(val, out httpPort);
                else if (args[i] == "--realtime") ok = ok && int.TryParse(val, out realtimePort);
                else if (args[i] == "--worldsim") ok = ok && int.TryParse(val, out worldSimSeconds);
                else ok = false;
                if (!ok)
                {
                    Console.Error.WriteLine(Usage);
                    return 1;
                }
                i++;
            }

            GameState gs = SetupGameState(game, data);
            SetupService specific = new SetupService().GetSpecificSetupObject(gs.settings);
            if (string.IsNullOrEmpty(game))
                Console.WriteLine("game: none (base services)");
            else
                Console.WriteLine("game: " + game + (specific != null ? " (" + specific.GetType().Name + ")" : " (no " + game + "SetupService in this build: base services)"));
            Console.WriteLine("data: " + Path.GetFullPath(data));
            // the server's log (LocalTrace): what its services and the clients' AddLog record
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Path.Combine(data, "server.log")));
            System.Diagnostics.Trace.AutoFlush = true;
            Console.WriteLine("log: " + Path.GetFullPath(Path.Combine(data, "server.log")));
            Console.WriteLine("purchase check: " + gs.settings.Find("iTunesVerifyPurchaseHost") + " (stand-in: not paid)");

            QueryServer query = new QueryServer(new QueryPage(gs));
            query.Start(httpPort);
            Console.WriteLine("query page: " + query.Prefix.TrimEnd('/') + ClientCommandService.QueryServerClientURLSuffix);

            RealtimeServer realtime = new RealtimeServer(CreateRoomManager(game), new IPEndPoint(IPAddress.Loopback, realtimePort));
            realtime.Start(gs);
            Console.WriteLine("realtime: 127.0.0.1:" + realtime.Port);

            Timer worldSim = StartWorldSim(gs, worldSimSeconds);
            if (worldSim != null)
                Console.WriteLine("world simulation: every " + worldSimSeconds + " s");

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();

            Console.WriteLine("stopping");
            query.Stop();
            realtime.Shutdown();
            if (worldSim != null)
                worldSim.Dispose();
            return 0;
        }

        /// <summary>
        /// The server's own state: settings, object factory and file-backed repositories under the
        /// data folder, set up by SetupService for the game (GamePrefix), and the game data.
        /// </summary>
        public static GameState SetupGameState(string game, string dataFolder)
        {
            GameState gs = new GameState();
            gs.IsServer = true;
            gs.settings = new GameSettings();
            gs.settings.Add(LocalRepositoryFactory.DataFolderSetting, dataFolder);
            gs.fact = new ObjectFactory();
            gs.repoFact = new LocalRepositoryFactory(gs.settings);
            // SetupGame takes the environment and the game from the role service.
            gs.fact.Inject<IRoleService>(new StubRoleService() { Env = "Dev", GamePrefix = game ?? "" });
            new SetupService().SetupGame(gs.fact, gs.repoFact, gs.settings);
            // the server's shop grants what is bought (the client's only records the purchase)
            gs.fact.Inject<IShopService>(new ServerShopService());
            // the server's log records each entry, also those the clients send (AddLog, AddPlayerActionLog)
            gs.fact.Inject<ILogService>(new ServerLogService());
            // the server's world sim log puts each action in the world simulation's queue, also
            // those of the command AddWorldSimAction (the client's hands them back to the server)
            if (gs.fact.GetInstance<IWorldSimLogService>() != null)
                gs.fact.Inject<IWorldSimLogService>(new Services.Rpg.ServerWorldSimLogService());
            gs.fact.GetInstance<CommandService>().SetupServerCommands(gs.fact, true);
            // Apple's receipt hosts are never asked: both point at the local stand-in, which
            // answers every receipt "not paid".
            gs.settings.Add("iTunesVerifyPurchaseHost", AppStore.AppStoreStandIn.Shared.Url);
            gs.settings.Add("iTunesSandboxVerifyPurchaseHost", AppStore.AppStoreStandIn.Shared.Url);
            IGameDataService gds = gs.fact.GetInstance<IGameDataService>();
            // LoadGameData gives a new, empty game data when none is stored, so the stored file
            // (LocalRepository: folder of the data type, file of the id) tells a new data folder.
            string stored = Path.Combine(dataFolder, gds.LoadGameData(gs.repoFact, gs.settings).GetType().Name, gds.GameDataId + Common.Repo.LocalRepository<GameData>.FileExtension);
            if (!File.Exists(stored))
                SeedGameData(gs, gds, game);
            gs.data = gds.GetGameData(gs.fact, gs.repoFact, gs.settings);
            GenerateWorlds(gs);
            return gs;
        }

        /// <summary>
        /// The worlds that the game data names (RpgGameData.WorldStubs, the editor's input) are
        /// generated by the game's world generator and stored, once: as with the seed, the server
        /// does the editor's part for a world that is not stored yet.
        /// </summary>
        public static void GenerateWorlds(GameState gs)
        {
            RpgGameData data = gs.data as RpgGameData;
            if (data == null || data.WorldStubs == null)
                return;
            GameState gen = new GameState() { IsServer = true, fact = gs.fact, repoFact = gs.repoFact, settings = gs.settings, data = gs.data };
            IWorldService worlds = gs.fact.GetInstance<IWorldService>();
            foreach (WorldStub stub in data.WorldStubs)
            {
                if (worlds.LoadWorld(gen, stub.Id) != null)
                    continue;
                World world = gs.fact.GetInstance<IWorldGenService>().GenerateWorld(gen, stub);
                if (world != null)
                    worlds.SaveWorld(gen, world);
            }
        }

        /// <summary>
        /// Seconds between two steps of the world simulation (--worldsim).
        /// </summary>
        public const int WorldSimSeconds = 60;

        /// <summary>
        /// The world simulation of an Rpg game (WorldSimService.ExecuteWorldSimTick: the queued
        /// actions, then creatures, plants and factions of every world, then saved), which nothing
        /// in the code calls: the server runs it every minute (--worldsim seconds) on a state of its
        /// own, one step at a time. Null (not started) for a game without it or seconds below 1.
        /// </summary>
        public static Timer StartWorldSim(GameState gs, int seconds)
        {
            Services.Rpg.WorldSimService service = gs.fact.GetInstance<Services.Rpg.WorldSimService>();
            if (service == null || !(gs.data is RpgGameData) || seconds < 1)
                return null;
            WorldSimGameState sim = new WorldSimGameState() { IsServer = true, fact = gs.fact, repoFact = gs.repoFact, settings = gs.settings, data = gs.data };
            object step = new object();
            return new Timer(_ =>
            {
                if (!Monitor.TryEnter(step))
                    return;
                try
                {
                    service.ExecuteWorldSimTick(sim);
                }
                catch (Exception e)
                {
                    LocalTrace.TraceException(e, "Server.WorldSim");
                }
                finally
                {
                    Monitor.Exit(step);
                }
            }, null, seconds * 1000, seconds * 1000);
        }

        /// <summary>
        /// A new data folder holds no game data. The server then does the editor's part once: it
        /// stores the game's seed (seed/<game>.txt beside the program, the editor's input written
        /// by DomainSerializer), lets the game's data service build the rest from it as in the
        /// editor, and stores the result.
        /// </summary>
        public static void SeedGameData(GameState gs, IGameDataService gds, string game)
        {
            string seed = Path.Combine(AppContext.BaseDirectory, "seed", (string.IsNullOrEmpty(game) ? "Base" : game) + ".txt");
            if (!File.Exists(seed))
                return;
            gds.SaveGameData(new DomainSerializer().DeserializeObject(File.ReadAllText(seed)) as GameData, gs.repoFact, gs.settings);
            GameData built = gds.LoadGameData(gs.repoFact, gs.settings);
            if (built == null)
                return;
            gds.SetupAfterLoad(built, gs.fact, gs.settings, gs.repoFact, true);
            built.Id = gds.GameDataId;
            gds.SaveGameData(built, gs.repoFact, gs.settings);
            gds.RefreshGameData(gs.fact, gs.repoFact, gs.settings);
        }

        /// <summary>
        /// The room manager for the game's room type; the base room until a game's room is built.
        /// </summary>
        public static IRoomManager CreateRoomManager(string game)
        {
            if (game == "Genrpg")
                return new RoomManager<Services.Genrpg.ClientServer.GenrpgGameRoom>(new ServerClientConnectionFactory());
            if (game == "Pelnevik")
                return new RoomManager<Services.Pelnevik.ClientServer.PelnevikGameRoom>(new ServerClientConnectionFactory());
            if (game == "Rpg")
                return new RoomManager<RpgGameRoom<RpgUser, RpgCharacter, RpgGame>>(new ServerClientConnectionFactory());
            return new RoomManager<StubCommandResultRoom>(new ServerClientConnectionFactory());
        }
    }
}

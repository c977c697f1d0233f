using System;
using System.IO;
using System.Net;
using System.Threading;
using Common;
using Domain;
using Domain.ClientServer;
using Services;
using Services.ClientServer;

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
        public const string Usage = "usage: Server [--game <GamePrefix>] [--http <port>] [--realtime <port>] [--data <folder>]";

        public static int Main(string[] args)
        {
            string game = "";
            string data = LocalRepositoryFactory.DefaultDataFolder;
            int httpPort = 8081;
            int realtimePort = 8082;
            for (int i = 0; i < args.Length; i++)
            {
                string val = i + 1 < args.Length ? args[i + 1] : null;
                bool ok = val != null;
                if (args[i] == "--game") game = val;
                else if (args[i] == "--data") data = val;
                else if (args[i] == "--http") ok = ok && int.TryParse(val, out httpPort);
                else if (args[i] == "--realtime") ok = ok && int.TryParse(val, out realtimePort);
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

            QueryServer query = new QueryServer(new QueryPage(gs));
            query.Start(httpPort);
            Console.WriteLine("query page: " + query.Prefix.TrimEnd('/') + ClientCommandService.QueryServerClientURLSuffix);

            RealtimeServer realtime = new RealtimeServer(CreateRoomManager(game), new IPEndPoint(IPAddress.Loopback, realtimePort));
            realtime.Start(gs);
            Console.WriteLine("realtime: 127.0.0.1:" + realtime.Port);

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();

            Console.WriteLine("stopping");
            query.Stop();
            realtime.Shutdown();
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
            gs.data = gs.fact.GetInstance<IGameDataService>().GetGameData(gs.fact, gs.repoFact, gs.settings);
            return gs;
        }

        /// <summary>
        /// The room manager for the game's room type; the base room until a game's room is built.
        /// </summary>
        public static IRoomManager CreateRoomManager(string game)
        {
            return new RoomManager<StubCommandResultRoom>(new ServerClientConnectionFactory());
        }
    }
}

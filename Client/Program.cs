using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using Common;
using Domain;
using Domain.Rpg;
using Services;
using Services.ClientServer;
using Services.Rpg.ClientServer;

namespace Client
{
    // Stands in for the Unity client that hosts the client-side code.
    //   dotnet run --project Client -- --game Rpg --server http://127.0.0.1:8081 [--realtime 127.0.0.1:8082] [--data data/client]
    // Each typed line "CommandName key=value ..." goes to the query server through
    // ClientCommandService; with --realtime, "join [roomid]" joins a room and
    // "room CommandName key=value ..." sends to it.
    public static class Program
    {
        const int ReplySeconds = 15;
        static readonly object PrintLock = new object();

        public static int Main(string[] args)
        {
            // Unity calls the script's static entry as the scene starts.
            NitroExampleJS.Hello();

            Dictionary<string, string> opts = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                opts[args[i].TrimStart('-').ToLower()] = args[i + 1];
            string realtime = Find(opts, "realtime", "");
            int colon = realtime.LastIndexOf(':');
            int port = 0;
            if (!opts.ContainsKey("server") || (realtime != "" && (colon < 1 || !int.TryParse(realtime.Substring(colon + 1), out port))))
            {
                Console.WriteLine("usage: Client --game Rpg --server http://127.0.0.1:8081 [--realtime 127.0.0.1:8082] [--data folder]");
                return 1;
            }

            HttpWWW www = new HttpWWW();
            www.Handled = PrintResults;
            GameState gs = Setup(Find(opts, "game", ""), opts["server"], Find(opts, "data", "data/client"), www);
            GameState.GS = gs;
            gs.dispatcher.Add(GameEvents.Log, (g, e) => { Print("log: " + e.Get(GameEvents.Log)); return null; });
            gs.dispatcher.Add(GameEvents.Message, (g, e) => { Print("message: " + e.Get(GameEvents.Message)); return null; });

            CommandResultClient room = null;
            Print("client for " + gs.settings.Find("GamePrefix") + " on " + opts["server"] + ": type CommandName key=value ..."
                + (realtime != "" ? ", join [roomid], room CommandName key=value ..." : "") + "; quit to stop");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "quit")
                    break;
                Command comm = ParseCommand(line);
                if (comm == null)
                    continue;

                if (realtime != "" && comm.Name == "join")
                {
                    if (room != null)
                        room.Shutdown();
                    room = JoinRoom(gs, realtime.Substring(0, colon), port, comm);
                    continue;
                }
                if (realtime != "" && comm.Name == "room")
                {
                    if (room == null)
                    {
                        Print("(not in a room: join first)");
                        continue;
                    }
                    room.SendCommands(new List<Command>() { ParseCommand(line.Substring(4)) });
                    Thread.Sleep(500);
                    continue;
                }

                Print("> " + line);
                HandleLine(gs, www, comm);
            }

            if (room != null)
                room.Shutdown();
            return 0;
        }

        /// <summary>
        /// A typed line for the query page: sent through ClientCommandService; waits for the replies.
        /// </summary>
        public static void HandleLine(GameState gs, HttpWWW www, Command comm)
        {
            string refused = comm.Name == "BuyShopItem" ? ShopScreen.Refusal(gs, comm) : null;
            if (refused != null)
            {
                Print("(not sent: " + refused + ")");
                return;
            }
            ClientCommandService ccs = gs.fact.GetInstance<ClientCommandService>();
            www.ClearWaiting();
            if (ComputerGame.Handles(gs, comm))
            {
                // printed whole, before the replies to what the client's code sends meanwhile
                lock (PrintLock)
                {
                    Print(new List<Result>() { ComputerGame.Run(gs, comm) }, "< ");
                    Print(ComputerGame.Describe(gs.game));
                }
                WaitForReplies(ccs, www, ReplySeconds);
                return;
            }
            ScreenData.Fill(gs, comm);
            ccs.GetData(gs, comm);
            if (www.Waiting < 1 && !ccs.HaveCommands())
            {
                Print("(not sent: no user signed in)");
                return;
            }
            if (!WaitForReplies(ccs, www, ReplySeconds))
                Print("(no reply within " + ReplySeconds + " s)");
            if (comm.Name == "BuyShopItem")
                ShopScreen.Bought(gs);
        }

        /// <summary>
        /// The client's services as SetupService sets them up for the game, on their own data
        /// folder, sending through www to the query server at serverUrl.
        /// </summary>
        public static GameState Setup(string game, string serverUrl, string dataFolder, HttpWWW www)
        {
            GameSettings settings = new GameSettings();
            settings.Add(LocalRepositoryFactory.DataFolderSetting, dataFolder);
            GameState gs = new GameState() { fact = new ObjectFactory(), settings = settings };
            gs.repoFact = new LocalRepositoryFactory(settings);
            new SetupService().SetupGame(gs.fact, gs.repoFact, settings, game, "Dev");
            // ClientCommandService sends to the setting "<Env>SiteUrl".
            settings.Add(settings.Find("Env") + "SiteUrl", serverUrl.TrimEnd('/'));
            gs.fact.Inject<IWWWFactory>(www);
            gs.fact.Inject<IScreenService>(new ClientScreenService());
            return gs;
        }

        /// <summary>
        /// Waits until nothing is queued, in flight or being handled; false after the time is up.
        /// </summary>
        public static bool WaitForReplies(ClientCommandService ccs, HttpWWW www, int seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (www.Waiting > 0 || ccs.HaveCommands())
            {
                if (sw.Elapsed.TotalSeconds >= seconds)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        static string Find(Dictionary<string, string> opts, string key, string defaultVal)
        {
            string val;
            return opts.TryGetValue(key, out val) ? val : defaultVal;
        }

        /// <summary>
        /// "CommandName key=value key2=\"a b\"" gives the command with those vars; a word without
        /// '=' is a var with an empty value.
        /// </summary>
        public static Command ParseCommand(string line)
        {
            MatchCollection words = Regex.Matches(line, "(?:\"[^\"]*\"|[^\\s\"])+");
            if (words.Count < 1)
                return null;
            Command comm = new Command() { Name = words[0].Value };
            for (int i = 1; i < words.Count; i++)
            {
                string word = words[i].Value;
                int eq = word.IndexOf('=');
                if (eq < 0)
                    comm.SetVar(word, "");
                else
                    comm.SetVar(word.Substring(0, eq), word.Substring(eq + 1).Replace("\"", ""));
            }
            return comm;
        }

        /// <summary>
        /// Joins as the current character (else the user), in the room named, or its own room.
        /// The connect string also carries the world and zone that LoadWorldAndZone loaded (an
        /// Rpg zone room is set up from them) and the key=value pairs typed after the room id.
        /// </summary>
        public static CommandResultClient JoinRoom(GameState gs, string host, int port, Command join)
        {
            string roomId = join.Keys.Count > 0 && join.GetVar(join.Keys[0]) == "" ? join.Keys[0] : "";
            string clientId = gs.ch != null ? gs.ch.Id : gs.user != null ? gs.user.Id : "";
            if (string.IsNullOrEmpty(clientId))
            {
                Print("(join needs a user or character: sign up or log in first)");
                return null;
            }
            string connect = "clientid=" + Uri.EscapeDataString(clientId) + "&roomid=" + Uri.EscapeDataString(roomId);
            if (gs.world != null && gs.zone != null)
            {
                connect += "&worldid=" + gs.world.Id + "&zoneid=" + gs.zone.Id;
                // the zone's monsters, players, items and projectiles, as the room's results
                // give them to the client's handlers
                gs.room = new RpgGameRoom<RpgUser, RpgCharacter, RpgGame>();
            }
            foreach (string key in join.Keys)
                if (key != roomId)
                    connect += "&" + key + "=" + Uri.EscapeDataString(join.GetVar(key));
            CommandResultClient client = new CommandResultClient();
            client.StartCommandResponse(host, port, clientId, connect,
                (c, results) => HandleRoomResults(gs, results));
            Print("joining " + (roomId != "" ? roomId : "own room") + " at " + host + ":" + port + " as " + clientId
                + (client.Connected() ? "" : ": not connected"));
            Thread.Sleep(500);
            return client;
        }

        /// <summary>
        /// What the room sends goes to the client's result handlers, as the query page's results
        /// do, and is printed; a handler that throws is logged and the rest still run.
        /// </summary>
        public static void HandleRoomResults(GameState gs, IList<Result> results)
        {
            lock (PrintLock)
            {
                ResultHandlerService handlers = gs.fact.GetInstance<ResultHandlerService>();
                foreach (Result r in results)
                {
                    try
                    {
                        handlers.HandleResult(gs, r);
                    }
                    catch (Exception ex)
                    {
                        gs.Log("room result " + r.Name + ": " + ex);
                    }
                }
                Print(results, "room< ");
            }
        }

        static void PrintResults(GameState gs, IList<Result> results)
        {
            lock (PrintLock)
            {
                if (results.Count < 1)
                    Print("< (no results)");
                Print(results, "< ");
                Print("  user: " + (gs.user == null ? "none" : gs.user.Id + " " + gs.user.Name + " " + gs.user.Email + (gs.user.DatabaseId != 0 ? " databaseid=" + gs.user.DatabaseId : ""))
                    + "; character: " + (gs.ch == null ? "none" : gs.ch.Id + " " + gs.ch.Name)
                    + "; game data: " + (gs.data == null ? "none" : gs.data.Id)
                    + "; game: " + (gs.game == null ? "none" : gs.game.Id));
            }
        }

        static void Print(IList<Result> results, string prefix)
        {
            foreach (Result r in results)
            {
                string data = r.Data == null ? "" : r.Data is string ? " data=" + r.Data : " data=" + r.Data.GetType().Name + DataId(r.Data);
                if (r.Data == null && r is StringResult)
                    data = " data=" + r.GetExtraData();
                Print(prefix + r.Name + " ok=" + r.Ok + " msg=" + r.Msg + data);
            }
        }

        /// <summary>
        /// The id that a later typed line names (projectileid, itemid, animalid, guildid, eventid):
        /// that of a projectile, of an item, of the item placed in the world, or ScreenData.Ids.
        /// </summary>
        static string DataId(object data)
        {
            Domain.Rpg.ProjectileGenData pd = data as Domain.Rpg.ProjectileGenData;
            if (pd != null)
                return " " + pd.Id;
            Domain.Rpg.ItemWorldGenData iw = data as Domain.Rpg.ItemWorldGenData;
            Domain.Rpg.Item item = iw != null ? iw.OldItem : data as Domain.Rpg.Item;
            return item != null ? " " + item.Id : ScreenData.Ids(data);
        }

        static void Print(string txt)
        {
            lock (PrintLock)
                Console.WriteLine(txt);
        }
    }
}

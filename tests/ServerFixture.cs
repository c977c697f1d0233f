using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Common;
using Domain;
using Server;
using Services;
using Services.ClientServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One server state (base services, file store in a temp folder) with its query page, and
    /// the client's services on their own store; each test signs up its own users.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ServerTests" + Guid.NewGuid().ToString("N"));
        public readonly GameState Client;
        public readonly GameState Server;
        public readonly QueryPage Page;

        public readonly CommandResultSerializer ser = new CommandResultSerializer();

        public ServerFixture() : this("")
        {
        }

        /// <summary>
        /// The server set up for the game (GamePrefix; "" for the base services), as the Server
        /// program does it, and the client's services for the same game.
        /// </summary>
        protected ServerFixture(string game)
        {
            GameSettings settings = new GameSettings();
            settings.Add(LocalRepositoryFactory.DataFolderSetting, Path.Combine(Folder, "client"));
            Client = new GameState() { settings = settings, fact = new ObjectFactory(), repoFact = new LocalRepositoryFactory(settings) };
            new SetupService().SetupGame(Client.fact, Client.repoFact, settings, game, "Dev");
            // the server last: CommandService's command table is shared
            Server = Program.SetupGameState(game, Path.Combine(Folder, "server"));
            Page = new QueryPage(Server);
        }

        public GameState NewClient()
        {
            return new GameState() { fact = Client.fact, repoFact = Client.repoFact, settings = Client.settings };
        }

        public static Command Comm(string name, params string[] keyVals)
        {
            Command comm = new Command() { Name = name };
            for (int i = 0; i + 1 < keyVals.Length; i += 2)
                comm.SetVar(keyVals[i], keyVals[i + 1]);
            return comm;
        }

        public static Command SignUp(string name, string email = null)
        {
            return Comm("SignUp", "networkid", name, "name", name, "password", "secret123", "email", email ?? name + "@example.com");
        }

        /// <summary>
        /// What ClientCommandService puts first in every request.
        /// </summary>
        public static Command UserInfo(GameState client)
        {
            return Comm(QueryPage.UserInfoCommand, "sessionid", client.user?.SessionId ?? "", "userid", client.user?.Id ?? "", "version", "");
        }

        /// <summary>
        /// Sends the commands through the query page as the client does and hands the results to
        /// the client's result handlers.
        /// </summary>
        public IList<Result> Send(GameState client, params Command[] comms)
        {
            List<Command> list = new List<Command>() { UserInfo(client) };
            list.AddRange(comms);
            IList<Result> results = ser.DeserializeResultsFromWebServer(Page.HandleData(ser.SerializeCommandsForWebServer(list)));
            foreach (Result r in results)
                client.fact.GetInstance<ResultHandlerService>().HandleResult(client, r);
            return results;
        }

        public GameState SignedUp(string name)
        {
            GameState client = NewClient();
            Send(client, SignUp(name));
            Assert.NotNull(client.user);
            return client;
        }

        public User ServerUser(GameState client)
        {
            return Server.fact.GetInstance<IUserService>().Load(client.user.Id, Server.repoFact);
        }

        /// <summary>
        /// The query page over HTTP on a free loopback port, as the Server program serves it.
        /// </summary>
        public QueryServer Serve(out string url)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            QueryServer server = new QueryServer(Page);
            server.Start(port);
            url = "http://127.0.0.1:" + port;
            return server;
        }

        /// <summary>
        /// A client as the Client program sets it up for the game, on its own folder, sending to url.
        /// </summary>
        public GameState TypingClient(string game, string url, string name, global::Client.HttpWWW www)
        {
            GameState client = global::Client.Program.Setup(game, url, Path.Combine(Folder, "typed" + name), www);
            // the server's commands again: the command table is shared and the client's setup took it
            Server.fact.GetInstance<CommandService>().SetupServerCommands(Server.fact, true);
            return client;
        }

        public static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
            return done();
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

}

/*
 * Sets the client up with Program.Setup against a local HttpListener page. The page decodes each
 * request's Data query into commands and answers with a result that the test's function builds
 * from the second command. WithClient creates a temporary folder and a page, runs the test body,
 * then requires all pending replies to arrive before the page is disposed and the folder is
 * deleted. The tests check three things: what the client puts on the wire, how returned results
 * change the GameState, and how a failed request is logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Client;
using Common;
using Domain;
using Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client as its program sets it up, sending through its HttpWWW to a query page on a
    /// free loopback port that answers with what each test gives for the commands (null: 500).
    /// </summary>
    public class ClientTests
    {
        sealed class Page : IDisposable
        {
            /// <summary>
            /// Requests is filled on the listener's task while the test reads it, so writes are
            /// taken under a lock on the list.
            /// </summary>
            public readonly List<IList<Command>> Requests = new List<IList<Command>>();
            public readonly string Url;
            readonly HttpListener listener = new HttpListener();

            public Page(Func<Command, Result> answer)
            {
                // Binding a TcpListener to port 0 lets the system pick a free port, which is read
                // and then released so the HttpListener can register it.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // HttpListener prefixes must end in a slash; the client posts under /Client/, to
                // Client.aspx, as the logged error URL in the second test shows.
                listener.Prefixes.Add(Url + "/Client/");
                listener.Start();
                Task.Run(() =>
                {
                    CommandResultSerializer ser = new CommandResultSerializer();
                    // The task answers at most 20 requests and then ends.
                    for (int i = 0; i < 20; i++)
                    {
                        HttpListenerContext ctx;
                        // Once Dispose closes the listener, GetContext throws and the task
                        // returns.
                        try { ctx = listener.GetContext(); }
                        catch (Exception) { return; }
                        IList<Command> comms = ser.DeserializeCommandsFromWebClient(ctx.Request.QueryString["Data"]);
                        lock (Requests) Requests.Add(comms);
                        // comms[0] is the CurrentUserInfoSent command the client puts first (the
                        // first test checks this order), so comms[1] is the one the test sent.
                        Result r = answer(comms[1]);
                        // A null answer becomes an HTTP 500 with no body, which is how the second
                        // test makes a request fail.
                        if (r == null)
                            ctx.Response.StatusCode = 500;
                        else
                            ctx.Response.OutputStream.Write(Encoding.ASCII.GetBytes(ser.SerializeResultsForWebClient(new List<Result>() { r })));
                        ctx.Response.Close();
                    }
                });
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        static void WithClient(Func<Command, Result> answer, Action<GameState, ClientCommandService, Page> test)
        {
            // A fresh Guid-named folder keeps each run's saved client files apart; the finally
            // block removes it even when an assertion throws.
            string folder = Path.Combine(Path.GetTempPath(), "client" + Guid.NewGuid().ToString("N"));
            try
            {
                using (Page page = new Page(answer))
                {
                    HttpWWW www = new HttpWWW();
                    GameState gs = Program.Setup("", page.Url, folder, www);
                    ClientCommandService ccs = gs.fact.GetInstance<ClientCommandService>();
                    test(gs, ccs, page);
                    // Runs after the test body so that no reply is still pending when the page
                    // closes.
                    Assert.True(Program.WaitForReplies(ccs, www, 10));
                }
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ACommandGoesUpWithWhoSendsItAndItsResultReachesTheHandlers()
        {
            // SignUp is answered with a User "u1" and every other command with a Character "u1x1",
            // so each step's effect on the state can be checked.
            WithClient(comm => new Result() { Name = comm.Name, Ok = true, Data = comm.Name == "SignUp" ? new User() { Id = "u1" } : new Character() { Id = "u1x1" } },
                (gs, ccs, page) =>
                {
                    HttpWWW www = (HttpWWW)gs.fact.GetInstance<IWWWFactory>();
                    Command signUp = new Command() { Name = "SignUp" };
                    signUp.SetVar("email", "a@b.c");
                    ccs.GetData(gs, signUp);
                    Assert.True(Program.WaitForReplies(ccs, www, 10));
                    Assert.Equal("u1", gs.user.Id);

                    ccs.GetData(gs, new Command() { Name = "CreateChar" });
                    Assert.True(Program.WaitForReplies(ccs, www, 10));
                    Assert.Equal("u1x1", gs.ch.Id);

                    // Before sign-up the user id sent is empty; the second request carries "u1",
                    // which the SignUp result set.
                    Assert.Equal(new[] { "CurrentUserInfoSent", "SignUp" }, page.Requests[0].Select(c => c.Name));
                    Assert.Equal(("", "a@b.c"), (page.Requests[0][0].GetVar("userid"), page.Requests[0][1].GetVar("email")));
                    Assert.Equal("u1", page.Requests[1][0].GetVar("userid"));
                });
        }

        [Fact]
        public void AFailedRequestIsLoggedAsAnErrorAndOnlyNoUserCommandsFollowWithoutAUser()
        {
            // Ping gets a 500; any other command gets GameData with Id "gd".
            WithClient(comm => comm.Name == "Ping" ? null : new Result() { Name = comm.Name, Ok = true, Data = new GameData() { Id = "gd" } },
                (gs, ccs, page) =>
                {
                    HttpWWW www = (HttpWWW)gs.fact.GetInstance<IWWWFactory>();
                    List<string> logs = new List<string>();
                    gs.dispatcher.Add(GameEvents.Log, (g, e) => { lock (logs) logs.Add((string)e.Get(GameEvents.Log)); return null; });

                    ccs.GetData(gs, new Command() { Name = "Ping" });
                    Assert.True(Program.WaitForReplies(ccs, www, 10));
                    // The error line is "Error: WWW: ", then the full request URL, then " ** " and
                    // further text that the test does not check.
                    Assert.Contains(logs, l => l.StartsWith("Error: WWW: " + page.Url + "/Client/Client.aspx ** "));

                    // No SignUp happened, so gs.user is unset: CreateChar never reaches the page
                    // while LoadGameData does, and its result fills gs.data.
                    ccs.GetData(gs, new Command() { Name = "CreateChar" });
                    ccs.GetData(gs, new Command() { Name = "LoadGameData" });
                    Assert.True(Program.WaitForReplies(ccs, www, 10));
                    Assert.Equal(new[] { "Ping", "LoadGameData" }, page.Requests.Select(r => r[1].Name));
                    Assert.Equal("gd", gs.data.Id);
                });
        }

        [Fact]
        public void ResultsThatFailedOrHaveNoHandlerLeaveTheStateAndTheRestAreHandled()
        {
            WithClient(comm => null, (gs, ccs, page) =>
            {
                // Results are handed to HandleResults directly, with no request sent. The failed
                // CreateChar does not set gs.ch, the unknown name is passed over, and Login still
                // sets the user.
                ccs.HandleResults(gs, new List<Result>()
                {
                    new Result() { Name = "CreateChar", Ok = false, Data = new Character() { Id = "c9" } },
                    new Result() { Name = "NoSuchResult", Ok = true },
                    new Result() { Name = "Login", Ok = true, Data = new User() { Id = "u2" } },
                });
                Assert.Null(gs.ch);
                Assert.Equal("u2", gs.user.Id);
                // the signed-in user is kept on the device
                Assert.NotNull(gs.fact.GetInstance<IUserService>().Load("u2", gs.repoFact));
                // The answer function returning null is never reached, because nothing went over
                // the wire.
                Assert.Empty(page.Requests);
            });
        }
    }
}

/*
 * Manages two-player match challenges stored in gs.ch.Requests, where each GameRequest is keyed by
 * its Id (the game id). The Comm handlers come in pairs. The acting player's Create, Decline,
 * Delete or Accept handler edits its own list and queues an On... command carrying the game id to
 * the other side. That side's On... handler then applies the same change to its own list.
 * Accepting builds a game through IGameService, and both players then register a current-game stub
 * for it. The client convenience methods send the acting commands through ClientCommandService and
 * mirror the change in the local list.
 */
using System;
using System.Collections.Generic;
using Domain;
using Common;

namespace Services
{
	public class MatchmakingService : IService
	{
		public const string StartMatch = "StartMatch";
		public const string AcceptMatch = "AcceptMatch";

		/// <summary>
		/// Runs for the challenger. It refuses a missing opponent id, a self-challenge, any request
		/// already involving that opponent, an unknown user, or a challenger who is not on the
		/// opponent's friends list. Otherwise it stores an Open request and queues
		/// OnCreateGameRequest to the opponent.
		/// </summary>
		public Result CreateGameRequestComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);

			var userId = comm.GetVar("userid");
			var gameId = comm.GetVar("gameid");
			// A caller-supplied gameid becomes the request Id, so copies built elsewhere can share
			// the same key. ClientStartFriendMatch supplies one; without it a new guid is made.
			if (string.IsNullOrEmpty(gameId))
				gameId = HashUtils.NewGuid();
			var matchData = comm.GetVar("matchdata");

			if (string.IsNullOrEmpty(userId))
			{
				return new Result("No opponent sent", false);
			}

			if (userId == gs.user.Id)
			{
				return new Result("You can't challenge yourself", false);
			}

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();
			
			// Matches any request in which the opponent is a player, whatever its state or sender,
			// so at most one challenge exists per opponent.
			var existingReq = FindRequestWithOpponent(gs, userId);
			if (existingReq != null)
			{
				return new Result("You already have a challenge pending with this opponent.", false);
			}

			var repo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
			var opponent = repo.Load(userId);
			if (opponent == null)
			{
				return new Result("Opponent doesn't exist", false);
			}

			// Make sure they're on your friends list
			var fServe = gs.fact.GetInstance<IFriendService>();
			// This loads the opponent's friends list, not the caller's, because the rule is that
			// the caller must appear on the opponent's list.
			var fList = fServe.LoadFriends(gs, opponent.Id);
			var friend = fServe.GetFriendByUserId(fList, gs.user.Id);
			if (friend == null)
			{
				return new Result("You're not on their friends list", false);
			}
			
			var req = new GameRequest();
			req.SenderId = gs.user.Id;
			// The sender's player entry gets the matchdata now. The opponent's entry starts empty
			// until AcceptGameRequestComm writes their matchdata into player.Data.
			req.AddPlayer(gs.user.Id, gs.user.Name, comm.GetVar("matchdata"));
			req.AddPlayer(opponent.Id, opponent.Name, "");
			req.GameName = gs.settings.Find("GamePrefix");
			req.RequestState = GameRequestStates.Open;
			req.RequestType = GameRequestType.Matchmaking;
			// gameId is assigned only when the new GameRequest has no Id of its own.
			if (string.IsNullOrEmpty(req.Id))
				req.Id = gameId;
			gs.ch.Requests.Add(req);
			
			// send command to client to add GameRequest
			var c = new Command();
			c.Name = "OnCreateGameRequest";
			c.SetVar("senderid", gs.user.Id);
			c.SetVar("sendername", gs.user.Name);
			c.SetVar("sendermatchdata", comm.GetVar("matchdata"));
			c.SetVar("gameid", req.Id);
			var queueServe = gs.fact.GetInstance<IQueueService>();
			// The opponent's OnCreateGameRequestComm reads exactly these four vars and rebuilds a
			// Received copy under the same Id.
			queueServe.InstantAddMessage(gs, c, opponent.Id);
			
			var notifyServ = gs.fact.GetInstance<INotificationService>();
			
			var envv = gs.settings.Find("Env");
			// The settings key is the Env value followed by GameName. For example, an Env of "Dev"
			// looks up "DevGameName". The push notification is skipped when that setting or the
			// user's name is empty.
			var gamename = gs.settings.Find(envv + "GameName");
			if (!string.IsNullOrEmpty(gamename) && !string.IsNullOrEmpty(gs.user.Name))
			{
				notifyServ.SendNotification(gs, opponent.Id, gs.user.Name + " wants to play " + gamename + "!", "ONSTS UpdateRequestList", 1, "");
			}
			
			var result = new Result { Ok = true, Data = req, Name = "CreateGameRequest" };
			
			return result;
		}

		public Result UpdateRequestListComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			// Returns the stored list as it is, which may be null if no handler has created it
			// yet.
			var result = new Result { Ok = true, Data = gs.ch.Requests };
			return result;
		}

		// sent by the Request sender to the Recipient
		public Result OnCreateGameRequestComm(GameState gs, Command comm)
		{
			// Runs on the recipient's side for the OnCreateGameRequest queued by the sender. It
			// builds a Received copy of the request with the sender listed first and the recipient
			// second.
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			var senderId = comm.GetVar("senderid");
			var senderName = comm.GetVar("sendername");
			var senderMatchData = comm.GetVar("sendermatchdata");
			var gameId = comm.GetVar("gameid");

			if (string.IsNullOrEmpty(senderId) || string.IsNullOrEmpty(senderName) || string.IsNullOrEmpty(gameId))
				return new Result("Sender data was bad.", false);
			
			var repo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
			
			// make sure we don't already have this request
			GameRequest existingReq = null;
			// A repeated delivery with a known game id returns Ok and leaves the list untouched.
			if (gs.ch.Requests != null)
			{
				foreach (GameRequest r in gs.ch.Requests)
				{
					if (r.Id == gameId)
					{
						existingReq = r;
						break;
					}
				}
			}
			
			if (existingReq != null)
			{
				// not really bad, just a duplicate.
				// but let's let the client handle showing lists to player
				// send general response
				return new Result { Ok = true, Data = "Already have this request"};
			}
			
			var sender = repo.Load(senderId);
			if (sender == null)
				return new Result("Sender doesn't exist", false);
			
			var req = new GameRequest();
			req.Id = gameId;
			req.SenderId = senderId;
			req.GameName = gs.settings.Find("GamePrefix");
			req.RequestState =  GameRequestStates.Received;
			req.RequestType = GameRequestType.Matchmaking;
			req.AddPlayer(senderId, senderName, senderMatchData);
			req.AddPlayer(gs.user.Id, gs.user.Name, "");
			
			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();

			// Checked against the recipient's own list, so if both players have challenged each
			// other, the recipient's Open request blocks the incoming one.
			var existingReqWithOppoent = FindRequestWithOpponent(gs, senderId);
			if (existingReqWithOppoent != null)
			{
				return new Result("You already have a challenge pending with this opponent.", false);
			}

			gs.ch.Requests.Add(req);
			var notifyServ = gs.fact.GetInstance<INotificationService>();
			
			// let's just pop this down so game setup can be done in code
			var result = new Result {Ok = true, Data = req};
			return result;
		}

		/// <summary>
		/// Returns the first request, in list order, for which FindPlayer finds the id. Returns
		/// null when state is missing or the id is empty.
		/// </summary>
		public GameRequest FindRequestWithOpponent(GameState gs, string opponentId)
		{
			if (gs == null || 
				gs.ch == null || gs.ch.Requests == null
				|| string.IsNullOrEmpty(opponentId))
				return null;

			for (var i = 0; i < gs.ch.Requests.Count; i++)
			{
				var req = gs.ch.Requests[i];
				var opp = req.FindPlayer(opponentId);
				if (opp != null)
					return req;
			}
			return null;
		}

		/// <summary>
		/// Upserts by Id. An existing entry keeps its object, SenderId and GameName but takes
		/// Players, RequestState and RequestType from req. An unknown Id appends req itself, and
		/// requests without an Id are ignored.
		/// </summary>
		public void AddRequest(GameState gs, GameRequest req)
		{
			if (gs == null || gs.ch == null
				|| req == null || 
					string.IsNullOrEmpty(req.Id))
				return;

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();

			for (var i = 0; i < gs.ch.Requests.Count; i++)
			{
				var tmp = gs.ch.Requests[i];
				if (tmp.Id == req.Id)
				{
					tmp.Players = req.Players;
					tmp.RequestState = req.RequestState;
					tmp.RequestType = req.RequestType;
					return;
				}
			}

			gs.ch.Requests.Add(req);
		}

		public void RemoveRequest(GameState gs, GameRequest req)
		{
			if (gs == null || gs.ch == null
			    || gs.ch.Requests == null 
				|| req == null)
				return;

			// Looks the request up by Id rather than by reference, so a different object with the
			// same Id still removes the stored entry.
			var toRemove = GetRequestByGameId(gs, req.Id);
			if (toRemove != null 
				&& gs.ch.Requests.Contains(toRemove))
			{
				gs.ch.Requests.Remove(toRemove);
			}
		}

		/// <summary>
		/// Linear scan that returns the first entry whose Id equals gameId. Returns null when any
		/// part of the state is missing or gameId is empty.
		/// </summary>
		public GameRequest GetRequestByGameId(GameState gs, string gameId)
		{
			if (gs == null || gs.ch == null
			    || gs.ch.Requests == null 
				|| string.IsNullOrEmpty(gameId))
				return null;

			for (var i = 0; i < gs.ch.Requests.Count; i++)
			{
				if (gs.ch.Requests[i].Id == gameId)
					return gs.ch.Requests[i];
			}
			return null;
		}
		
		// declines a request that arrived from someone else
		public Result DeclineGameRequestComm(GameState gs, Command comm)
		{
			// Runs for a recipient. Only a player in the request who is not its SenderId may
			// decline. After removing the request locally, it queues OnDeclineGameRequest to the
			// sender.
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);

			var gameId = comm.GetVar("gameid");

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();
			
			var req = GetRequestByGameId(gs, gameId);
			if (req == null)
			{
				// tolerant
				return new Result("You don't have this request.", false) { Ok = true };
			}
			
			var player = req.FindPlayer(gs.user.Id);
			if (player == null || req.SenderId == gs.user.Id)
			{
				// tolerant
				return new Result("You can only decline requests you've received", false) { Ok = true };
			}
			
			gs.ch.Requests.Remove(req);
			
			// send the result to the request sender to apply the decline
			if (!string.IsNullOrEmpty(req.SenderId))
			{
				var c = new Command();
				c.Name = "OnDeclineGameRequest";
				c.SetVar("gameid", req.Id);
				var queueServe = gs.fact.GetInstance<IQueueService>();
				queueServe.AddMessage(c, req.SenderId);
			}
			
			return new Result { Ok = true, Data = req };
		}
		
		public Result OnDeclineGameRequestComm(GameState gs, Command comm)
		{
			// Runs on the sender's side. It removes the request by game id with no role check.
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			var gameId = comm.GetVar("gameid");

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();
			
			var req = GetRequestByGameId(gs, gameId);
			if (req == null)
			{
				// tolerant
				return new Result("You don't have this request.", false) { Ok = true };
			}
			
			gs.ch.Requests.Remove(req);
			
			return new Result(){Ok=true, Data = req};
		}		
		
		// deletes a request you made to others
		public Result DeleteGameRequestComm(GameState gs, Command comm)
		{
			// Removes the request locally, then queues OnDeleteGameRequest to every player whose
			// Id differs from SenderId.
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			var gameId = comm.GetVar("gameid");

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();

			var req = GetRequestByGameId(gs, gameId);
			if (req == null)
			{
				return new Result("You don't have this request", false) { Ok = true };
			}
			
			gs.ch.Requests.Remove(req);
			
			// tell the other players to remove the request
			var c = new Command();
			c.Name = "OnDeleteGameRequest";
			c.SetVar("gameid", req.Id);
			var queueServe = gs.fact.GetInstance<IQueueService>();

			// The same Command object is queued once for each recipient. A request with null
			// Players notifies no one.
			if (req.Players != null)
			{
				for (var i = 0; i < req.Players.Count; i++)
				{
					var onereq = req.Players[i];
					// skip the sender
					if (onereq.Id == req.SenderId)
						continue;
					
					queueServe.AddMessage (c, onereq.Id);
				}
			}

			return new Result { Ok = true, Data = req };
		}
		
		public Result OnDeleteGameRequestComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			var gameId = comm.GetVar("gameid");

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();
			
			var req = GetRequestByGameId(gs, gameId);
			if (req == null)
			{
				return new Result("You don't have this request.", false) { Ok = true };
			}
			
			gs.ch.Requests.Remove(req);
			
			return new Result(){Ok=true, Data = req};
		}
		
		public Result AcceptGameRequestComm(GameState gs, Command comm)
		{
			// Order matters here. The caller's matchdata goes onto their player entry before
			// SetupNewGame. The request is removed and the sender notified only after the game and
			// its stub both exist, so a failure leaves the request in place.
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);

			var gameId = comm.GetVar("gameid");
			var matchData = comm.GetVar("matchdata");

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();

			var req = GetRequestByGameId(gs, gameId);
			if (req == null)
			{
				return new Result("You don't have this request.", false);
			}
			
			var player = req.FindPlayer(gs.user.Id);
			if (player == null || req.SenderId == gs.user.Id)
			{
				return new Result("You can only accept requests you've received", false);		
			}

			player.Data = matchData;
			
			var gameServe = gs.fact.GetInstance<IGameService>();
			var game = gameServe.SetupNewGame(gs, req, 0);
			if (game == null)
				return new Result("Could not create game", false);
			var gameStub = gameServe.CopyStub(game);
			if (gameStub == null)
				return new Result("Could not create game stub", false);

			// client results
			gs.rs.AddResult(new Result { Ok = true, Name = "LoadGame", Data = game });
			gs.rs.AddResult(new Result { Ok = true, Name = "AddCurrentGameStub", Data = gameStub });

			// so now we add game
			var serv = gs.fact.GetInstance<IGameService>();
			// Registers the stub on the accepting side. The sender does the same in
			// OnAcceptGameRequestComm.
			serv.AddCurrentGameStub(gs, gameStub);

			gs.ch.Requests.Remove(req);

			// send the result to the request sender to apply the accept
			var c = new Command();
			c.Name = "OnAcceptGameRequest";
			c.SetVar("gameid", req.Id);
			var queueServe = gs.fact.GetInstance<IQueueService>();
			// The sender's OnAcceptGameRequestComm loads the game using this same gameid. It
			// therefore depends on the game set up above being loadable by the request Id.
			queueServe.InstantAddMessage(gs, c, req.SenderId);

			var notifyServ = gs.fact.GetInstance<INotificationService>();
			var envv = gs.settings.Find("Env");
			var gamename = gs.settings.Find(envv + "GameName");
			if (!string.IsNullOrEmpty(gamename) && !string.IsNullOrEmpty(gs.user.Name))
			{
				notifyServ.SendNotification(gs, req.SenderId, gs.user.Name + " accepted your request to play " + gamename + "!", "ONSTS UpdateCurrentGames", 1, "");
			}
			
			return new Result { Ok = true, Data = req };
		}

		public Result OnAcceptGameRequestComm(GameState gs, Command comm)
		{
			// Runs on the sender's side. Lookup failures return Ok with the name
			// ShowOverlayMessage and the text as the message. If the game can't be loaded, the
			// request stays in the list.
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			var gameId = comm.GetVar("gameid");

			if (gs.ch.Requests == null)
				gs.ch.Requests = new List<GameRequest>();
			
			var req = GetRequestByGameId(gs, gameId);
			if (req == null)
			{
				return new Result("Req not found: " + gameId, false) { Ok = true, Name = "ShowOverlayMessage" };
			}
			
			// they're converting it into a game
			var serv = gs.fact.GetInstance<IGameService>();
			var game = serv.LoadGame(gs, req.Id);
			if (game == null)
			{
				return new Result("Game not found " + gameId, false) { Ok = true, Name = "ShowOverlayMessage" };
			}
			gs.ch.Requests.Remove(req);
			
			// copy the stuff we need into a game stub
			var stub = serv.CopyStub(game);
			if (stub == null)
				return new Result("Failed to create game stub", false);
			
			// send add 
			gs.rs.AddResult(new Result {Ok = true, Name = "AddCurrentGameStub", Data=stub});

			var gameServ = gs.fact.GetInstance<IGameService>();
			gameServ.AddCurrentGameStub(gs, stub);
			
			return new Result { Ok = true, Data = req };
		}

		//--------------------------------------
		// Client convenience methods
		//--------------------------------------
	
		public void ClientAcceptFriendMatch(GameState gs, string gameId, string matchData)
		{
			// Client side: sends AcceptGameRequest through ClientCommandService, then drops the
			// local request. Nothing is sent without a local request for gameId, and matchData
			// defaults to "1" when empty.
			if (gs == null || gs.fact == null 
				|| gs.settings == null)
				return;
			
			if (string.IsNullOrEmpty(gameId))
				return;
			
			var req = GetRequestByGameId(gs, gameId);
			
			if (string.IsNullOrEmpty(matchData))
				matchData = "1";
			if (req == null)
				return;
			
			var cServ = gs.fact.GetInstance<ClientCommandService>();
			var comm = new Command { Name= "AcceptGameRequest"};
			comm.SetVar("gameid", gameId);
			comm.SetVar("matchdata", matchData);
			// The outcome of GetData is not inspected; the local request is removed afterwards
			// whenever this point is reached.
			cServ.GetData(gs, comm, false);
			
			// and remove local request
			RemoveRequest(gs, req);
		}

		// this is 2 player matchmaking
		// for matchmaking quickstart
		public void ClientStartFriendMatch(GameState gs, string opponentId, string opponentName, string matchData)
		{
			// Client side. The game id is generated here and sent as gameid, so the server request
			// and the local copy share one Id. Nothing is sent if any local request already
			// involves the opponent.
			if (gs == null || gs.fact == null || gs.user == null)
				return;
			
			if (string.IsNullOrEmpty(opponentId))
				return;
			
			if (string.IsNullOrEmpty(matchData))
				matchData = "1";

			var existingReq = FindRequestWithOpponent(gs, opponentId);
			if (existingReq != null)
				return; // already have it.

			var cServ = gs.fact.GetInstance<ClientCommandService>();
			var comm = new Command { Name="CreateGameRequest"};
			var gameId = HashUtils.NewGuid();
			comm.SetVar("gameid", gameId);
			comm.SetVar("userid", opponentId);
			comm.SetVar("matchdata", matchData);
			cServ.GetData(gs, comm, false);
			
			// add game request on client (not server)
			var req = new GameRequest();
			req.Id = gameId;
			req.RequestState = GameRequestStates.Open;
			req.AddPlayer(gs.user.Id, gs.user.Name, matchData);
			req.AddPlayer(opponentId, opponentName, "");
			// The local copy carries only Id, Open state and both players; AddRequest merges it
			// with any entry under the same Id.
			AddRequest(gs, req);
		}
		
	}
}

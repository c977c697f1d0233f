using System;
using System.Collections.Generic;
using Domain;
using Common;

namespace Services
{
    /// <summary>
    /// Keeps the ids of completed app requests for each user, so that each request's effect is
    /// applied only once. Only the 25 most recent ids are kept.
    /// </summary>
    public class AppRequestService : IService
    {
        public const int MaxAppRequestStored = 25;

        public AppRequestList LoadAppRequests(GameState gs)
        {
            // Returns null only when these dependencies are missing, which is why callers check
            // gs.appRequests again afterwards.
            if (gs == null || gs.user == null || gs.repoFact == null) return null;

            // Try the gs cache first
            if (gs.appRequests != null && gs.appRequests.Id == gs.user.Id)
            {
                // The cached list is reused only while it belongs to the current user. A list left
                // over from another user falls through to a fresh load.
                return gs.appRequests;
            }

            // Load
            IRepository<AppRequestList> repo = gs.repoFact.Find<AppRequestList>();
            AppRequestList list = repo.Load(gs.user.Id);
            
            if (list == null)
            {
                // When nothing is stored yet, an empty list for this user is created. So once the
                // guard passes, this method never returns null.
                list = new AppRequestList(gs.user.Id);
            }

            gs.appRequests = list;

            return gs.appRequests;
        }

        public void SaveAppRequests(AppRequestList list, IRepositoryFactory repoFact)
        {
            if (list == null || repoFact == null) return;

            IRepository<AppRequestList> repo = repoFact.Find<AppRequestList>();
                
            repo.Save(list, list.Id);
        }

        public Result LoadCompletedAppRequestsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            AppRequestList requests = LoadAppRequests(gs);

            if (gs.appRequests == null)
                gs.appRequests = new AppRequestList(gs.user.Id);

            Result ret = new Result();
            ret.Ok = true;
            ret.Data = gs.appRequests;
            return ret;
        }


        public Result ProcessAppRequestComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string requestId = comm.GetVar("requestid");
            string data = comm.GetVar("data");

            ProcessRequest(gs, requestId, data);

            Result ret = new Result();
            ret.Ok = true;
            return ret;
        }

        // Can be overridden in future games to do something when a request
        // is processed.  Avoids copying the entire ProcessRequest function.
        public virtual void RealProcessAppRequest(GameState gs, string data)
        {
        }

        /// <summary>
        /// Process an app request.  This will 
        /// Run on the server and client need to cache request Ids, so we will
        /// keep a list.  We will clean up when 
        /// 1) It exceeds a large number 
        /// 2) When it gets older than some date
        /// </summary>
        public void ProcessRequest(GameState gs, string requestId, string data)
        {
            // A null or empty request id is ignored, because the duplicate check matches on the
            // id.
            if (Params.GSBad(gs) || string.IsNullOrEmpty(requestId)) return; 

            AppRequestList list = LoadAppRequests(gs);
            if (gs.appRequests == null)
            {
                gs.appRequests = new AppRequestList(gs.user.Id);
            }
            if (gs.appRequests.Data == null) gs.appRequests.Data = new List<CompletedAppRequest>();

            // Don't add if already completed
            foreach (CompletedAppRequest request in gs.appRequests.Data)
            {
                // A duplicate id returns before RealProcessAppRequest. The effect therefore runs
                // once per id while that id is still among the 25 kept.
                if (request.Id == requestId)
                {
                    return;
                }
            }

            // The effect is applied before the id is recorded. If it throws, the id is never
            // stored and the request can be processed again.
            RealProcessAppRequest(gs, data);

            CompletedAppRequest completedRequest = new CompletedAppRequest();
            completedRequest.Id = requestId;
            completedRequest.Date = DateTime.UtcNow;
            gs.appRequests.Data.Add(completedRequest);
            // New ids are appended, so the oldest sit at the front. With 26 entries one is
            // dropped, leaving the latest 25. An id trimmed off this way would be accepted again.
            while (gs.appRequests.Data.Count > MaxAppRequestStored)
            {
                gs.appRequests.Data.RemoveAt(0);
            }


            // On the client, call server then save the data
            if (gs.IsServer == false)
            {
                // Call the server to tell it we found a request
                if (gs.user.Id != "LocalUserId")                    // Must be on a client
                {

                    ClientCommandService webService = gs.fact.GetInstance<ClientCommandService>();
                    Command cmd = new Command();
                    cmd.Name = "ProcessAppRequest";    // Will call ProcessAppRequestComm on the server
                    cmd.SetVar("requestid", requestId);
                    cmd.SetVar("data", data);
                    // The server runs this same method through ProcessAppRequestComm and keeps its
                    // own list, so the duplicate check also happens there.
                    webService.GetData(gs, cmd, false);
                }

                // Save it in the database.  Essential to not re-apply the 
                // request next time the player logs on
                SaveAppRequests(gs.appRequests, gs.repoFact);
            }
                // On the server, it will be saved upon the next save game call
            else
            {
                ILogService logService = gs.fact.GetInstance<ILogService>();
                logService.AddPlayerActionLog(gs, "ClickRequest", requestId, false, false);
            }
        }
    }
}

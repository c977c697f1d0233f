/*
 * Manages the current user's friend list, which is cached on gs.friends after the first load from
 * the FriendList repository. Command handlers read ids from a Command and call the list
 * operations. Single adds and removes change only the cached list. The bulk update methods rebuild
 * entries from IUserStub records and then save the whole list. BaseFriendService is generic so
 * that a subclass decides which Friend subtype CreateFriend builds.
 */
using System.Collections.Generic;

using Domain;
using System.Threading;
using Common;

namespace Services
{
    /// <summary>
    /// Concrete service that uses the base Friend type.
    /// </summary>
    public class FriendService : BaseFriendService<Friend>, IFriendService, IService
    {
        public FriendService() {}
    }

    public class BaseFriendService<T> : IFriendService, IService where T : Friend
    {
        /// <summary>
        /// Returns true once Save is called, without checking the outcome of the save.
        /// </summary>
        public virtual bool SaveFriends(FriendList fl, IRepositoryFactory repoFact) {
            if(fl==null || repoFact==null) return false;

            IRepository<FriendList> repo = repoFact.Find<FriendList>();
            repo.Save(fl, "");
            return true;
        }

        public virtual void DeleteFriends(FriendList fl, IRepositoryFactory repoFact) {
            if(fl==null || repoFact==null) return;

            IRepository<FriendList> repo = repoFact.Find<FriendList>();
            repo.Delete(fl);
        }

        public FriendList LoadFriends(GameState gs, string userId) {
            if(gs==null || gs.repoFact==null || string.IsNullOrEmpty(userId)) return null;

            IRepository<FriendList> repo = gs.repoFact.Find<FriendList>();
            FriendList friends = repo.Load(userId);
            return friends;
        }

        /// <summary>
        /// Linear scan that returns the first entry whose Id matches exactly.
        /// </summary>
        public Friend GetFriendByUserId(FriendList friends, string userId) {
            if(string.IsNullOrEmpty(userId) || friends==null || friends.Data==null) return null;

            for(int u=0; u<friends.Data.Count; u++) {
                if(friends.Data[u].Id == userId) {
                    return friends.Data[u];
                }
            }
            return null;
        }

        /// <summary>
        /// Loads and caches the list through GetCurrentFriends when it is not yet cached.
        /// </summary>
        public Friend GetFriendByUserId(GameState gs, string userId) {
            if(string.IsNullOrEmpty(userId)) return null;
            return GetFriendByUserId(GetCurrentFriends(gs), userId);
        }

        public Result LoadFriendsComm(GameState gs, Command comm) {
            if(Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            return new Result() { Ok = true, Data = GetCurrentFriends(gs) };
        }

        /// <summary>
        /// Lists named after the missing piece are returned without being cached, so changes made
        /// to them are not kept. Only a repository load, or a fresh list keyed by the user id when
        /// nothing is stored, is assigned to gs.friends.
        /// </summary>
        public virtual FriendList GetCurrentFriends(GameState gs) {
            if(gs!=null && gs.friends!=null) return gs.friends;
            if(gs == null) return new FriendList("NoGameState");
            if(gs.user == null) return new FriendList("NoUser");
            if(gs.repoFact == null) return new FriendList("NoRepoFact");

            gs.friends = LoadFriends(gs, gs.user.Id);
            if(gs.friends==null) {
                gs.friends = new FriendList(gs.user.Id);
            }
            // Makes Data non-null on the cached list so callers can add to it directly.
            if(gs.friends.Data==null) gs.friends.Data = new List<Friend>();

            return gs.friends;
        }

        public virtual Friend CreateFriend() {
            // Depends on DomainUtils.DefaultConstructor being able to build T.
            return (Friend)DomainUtils.DefaultConstructor(typeof(T));
        }

        public Result UpdateFriendsComm(GameState gs, Command comm) {
            if(Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string idlist = comm.GetVar("friendids");
            if(idlist==null) return new Result() { Ok = true };

            // Splits on single spaces only. Doubled spaces produce empty ids, which
            // InnerUpdateFriendsList skips.
            string [] arr = idlist.Split(new char[] { ' ' });
            UpdateFriendsList(gs, arr);
            return new Result() { Ok = true };
        }

        public void UpdateFriendsList(GameState gs, IList<string> networkIds) {
            // The worker is joined at once, so the caller still blocks until the update and save
            // finish.
            Thread thread = new Thread(() => {
                InnerUpdateFriendsList(gs, networkIds);
            });
            thread.Start();
            thread.Join();
        }

        /// <summary>
        /// Runs only on a server-side state. Each network id is hashed with "Facebook" into a user
        /// id, and ids with no stored stub are skipped. Known friends are refreshed in place, new
        /// ones are appended, and the list is saved once at the end.
        /// </summary>
        public virtual void InnerUpdateFriendsList(GameState gs, IList<string> networkIds) {
            if(gs==null || gs.user==null || !gs.IsServer || gs.settings==null || gs.fact==null || networkIds==null) return;

            GetCurrentFriends(gs);
            if(gs.friends==null) gs.friends = new FriendList(gs.user.Id);

            INoSQLRepository<IUserStub> userRepo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;

            foreach(string id in networkIds) {
                if(string.IsNullOrEmpty(id)) continue;

                string friendId = HashUtils.GenUserId("Facebook", id);
                IUserStub stranger = userRepo.Load(friendId);
                if(stranger==null) continue;

                Friend friend = GetFriendByUserId(gs, stranger.Id);
                if(friend==null) {
                    friend = CreateFriend();
                    // The new entry is added before its fields are filled;
                    // CopyDataFromUserStubToFriend then sets its Id.
                    gs.friends.Data.Add(friend);
                }
                CopyDataFromUserStubToFriend(stranger, friend);
            }

            SaveFriends(gs.friends, gs.repoFact);
        }

        public virtual bool UpdateFriends(GameState gs) {
            if(gs==null || gs.user==null || gs.fact==null || gs.repoFact==null || gs.settings==null ) return false;
            GetCurrentFriends(gs);

            // Holds only the user's own network id, so the pruning below keeps just the game
            // helper and the entry for the user's own hashed id.
            List<string> networkIds = new List<string>();// network ids from social network
            networkIds.Add(gs.user.NetworkId);
            string gamehelperId = gs.settings.Find("GameHelperId");

            FriendList fl = GetCurrentFriends(gs);
            // Iterates a copy because entries are removed from fl.Data inside the loop, which
            // would break enumeration of the live list.
            List<Friend> friends = new List<Friend>(fl.Data); // remove invalid friends

            foreach(Friend f in friends) {
                if(f.Id == gamehelperId) {
                    continue;
                }
                bool found = false;
                foreach(string networkId in networkIds) {
                    string id = HashUtils.GenUserId(gs.settings.Find("NetworkName"), networkId);// user here has network id
                    if(id == f.Id) {
                        found = true;
                        break;
                    }
                }
                if(!found) {
                    fl.Data.Remove(f);
                }
            }

            // Keeps exactly one game helper entry and resets its fixed fields from settings on
            // every run.
            if(!string.IsNullOrEmpty(gamehelperId)) {
                Friend gamehelperFriend = null;
                foreach(Friend f in fl.Data) {
                    if(f.Id==gamehelperId) {
                        gamehelperFriend = f;
                        break;
                    }
                }

                if(gamehelperFriend==null) {
                    gamehelperFriend = CreateFriend();
                    if(gamehelperFriend!=null) fl.Data.Add(gamehelperFriend);
                }
                if(gamehelperFriend!=null) {
                    gamehelperFriend.Id = gamehelperId;
                    gamehelperFriend.Name = gs.settings.Find("GameHelperName");
                    gamehelperFriend.NetworkId = "GameHelperId";
                    gamehelperFriend.NetworkName = "GameHelper";
                }
            }

            // need to repopulate friends
            INoSQLRepository<IUserStub> repo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;

            // foreach, get associated sub
            foreach(string networkId in networkIds) {
                string id = HashUtils.GenUserId(gs.settings.Find("NetworkName"), networkId); // user here has network id
                Friend friend = null;
                foreach(Friend f in fl.Data) {// find associated friend
                    if(f.Id==id) {
                        friend = f;
                        break;
                    }
                }

                // Sets Id before the stub load so the entry can be matched later even when no stub
                // exists; a loaded stub then overwrites it.
                if(friend==null) {
                    friend = CreateFriend();
                    friend.Id = id;
                    fl.Data.Add(friend);
                }

                IUserStub stub = repo.Load(id);
                if(stub!=null) {
                    CopyDataFromUserStubToFriend(stub, friend);
                }


            }
            // gs.friends is the same list as fl here, because GetCurrentFriends cached it above.
            SaveFriends(gs.friends, gs.repoFact);
            return true;
        }

        public virtual void CopyDataFromUserStubToFriend(IUserStub stub, Friend fr) {
            if(stub==null || fr==null) return;

            fr.Id = stub.Id;
            fr.Name = stub.Name;
            fr.NetworkId = stub.NetworkId;
            fr.NetworkName = stub.NetworkName;
        }

        public virtual Result RemoveFriendComm(GameState gs, Command comm) {
            if(Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string sId = comm.GetVar("userid");
            if(string.IsNullOrEmpty(sId)) return new Result("No userid to remove", false);

            // Looks the friend up before removal so the response carries the removed entry. Ok is
            // true even when nothing matched, and Data is then null.
            Friend f = GetFriendByUserId(gs, sId);
            RemoveFriend(gs, sId);

            return new Result() { Ok = true, Data = f };
        }

        public virtual void RemoveFriend(GameState gs, Friend f) {
            if(f!=null) RemoveFriend(gs, f.Id);
        }

        /// <summary>
        /// Removes only the first matching entry and does not save; persistence happens only
        /// through SaveFriends.
        /// </summary>
        public virtual void RemoveFriend(GameState gs, string userId) {
            if(gs==null || string.IsNullOrEmpty(userId)) return;

            FriendList fl = GetCurrentFriends(gs);
            if(fl==null || fl.Data==null) return;

            for(int u=0; u<fl.Data.Count; u++) {
                if(fl.Data[u].Id == userId) {
                    fl.Data.Remove(fl.Data[u]);
                    return;
                }
            }
        }

        public virtual Result AddFriendComm(GameState gs, Command comm) {
            if(Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string userId = comm.GetVar("userid");
            if(string.IsNullOrEmpty(userId)) return new Result("No userid to add", false);

            AddFriend(gs, userId);
            Friend fr = GetFriendByUserId(gs, userId);

            // Ok reflects whether the friend is present afterwards, so it is also true when the
            // friend was already listed.
            return new Result() { Ok = fr!=null, Data = fr };
        }

        /// <summary>
        /// Unlike the string overload, this returns true when the friend is already listed. The
        /// list is not saved.
        /// </summary>
        public virtual bool AddFriend(GameState gs, Friend f) {
            if(Params.GSBad(gs) || f==null || string.IsNullOrEmpty(f.Id)) return false;

            Friend cur = GetFriendByUserId(gs, f.Id);
            if(cur!=null) return true;

            FriendList fl = GetCurrentFriends(gs);
            if(fl == null || fl.Data==null) return false;

            fl.Data.Add(f);
            return true;
        }

        /// <summary>
        /// Returns false for the user's own id, an existing friend, an unknown user id, or a stub
        /// without an Id. The friend is built from the stored stub, and the list is not saved.
        /// </summary>
        public virtual bool AddFriend(GameState gs, string userId) {
            if(string.IsNullOrEmpty(userId) || Params.GSBad(gs)) return false;
            if(userId == gs.user.Id) return false; // cant add yourself as friend

            FriendList fl = GetCurrentFriends(gs);
            if(fl==null) return false;

            Friend fr = GetFriendByUserId(gs, userId);
            if(fr!=null) return false; // already know you

            INoSQLRepository<IUserStub> repo = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
            IUserStub user = repo.Load(userId);
            if(user==null) return false;

            fr = CreateFriend();
            CopyDataFromUserStubToFriend(user, fr);
            if(!string.IsNullOrEmpty(fr.Id)) {
                fl.Data.Add(fr);
                return true;
            }

            return false;
        }
    }
}

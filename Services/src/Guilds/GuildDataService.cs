/*
 * Stores and loads guild data generically: the five type parameters pick the concrete full-guild,
 * guild, member, tier and application classes. The data operations find the repository for the
 * matching type through gs.repoFact. Reads take a guild or user id, turn it into a string key or
 * query parameters, and hand results back as lists of the base domain types; writes go through
 * SaveGuildObject and DeleteGuildObject. LoadFullGuild composes the single-record and list loaders
 * into one object. When the game state or its repository factory is missing, most methods return
 * null, false or an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using Common;

using Domain;
using Domain.Guilds;





namespace Services.Guilds
{
    public class GuildDataService<F,G,M,T,A> : IService, IGuildDataService
            where F : FullGuild, new() where G : Guild, new() where M : GuildMember, new()
            where T : GuildTier, new() where A : GuildApplication, new()
    {

        /// <summary>
        /// These factory methods let callers such as GuildService build the configured concrete
        /// types while holding only base types; the new() constraints make the calls possible.
        /// </summary>
        public Guild NewGuild() { return new G(); }
        public GuildMember NewMember() { return new M(); }
        public GuildTier NewTier() { return new T(); }
        public GuildApplication NewApp() { return new A(); }


        /// <summary>
        /// Looks the guild up by its id as a string key; callers such as LoadFullGuild and the
        /// guild commands treat a null result as "not found".
        /// </summary>
        public virtual Guild LoadGuild(GameState gs, long Id)
        {
            if (gs == null || gs.repoFact == null)
            {
                return null;
            }

            IQueryRepository<G> qr = gs.repoFact.Find<G>() as IQueryRepository<G>;
            Guild gdset = qr.Load("" + Id);
            return gdset;
        }

        /// <summary>
        /// Returns an empty list; it is virtual so a subclass can supply real guild types.
        /// </summary>
        public virtual IList<NameValue> GetGuildTypeList()
        {
            return new List<NameValue>();
        }

        public virtual FullGuild LoadFullGuild(GameState gs, long Id)
        {
            if (gs == null || gs.repoFact == null)
                {
                return null;
                }

            FullGuild full = new F();

            Guild gd = LoadGuild(gs, Id);
            if (gd == null)
            {
                // The F instance is dropped when the guild row is absent, so null means the guild
                // itself was not found; empty child lists still yield a FullGuild.
                return null;
            }

            full.Data = gd;
            // Members come through GetGuildMembers, which catches and logs exceptions and returns
            // an empty list. Tiers and applications are read directly here, so an error from those
            // repositories propagates to the caller.
            full.Members = GetGuildMembers(gs, Id);

            IQueryRepository<T> tierqr = gs.repoFact.Find<T>() as IQueryRepository<T>;
            IList<T> tiers = tierqr.LoadAll("" + Id);
            full.Tiers = ListUtils.ConvertFrom<T, GuildTier>(tiers);


            IQueryRepository<A> appqr = gs.repoFact.Find<A>() as IQueryRepository<A>;
            IList<A> apps = appqr.LoadAll("" + Id);
            full.Applications = ListUtils.ConvertFrom<A, GuildApplication>(apps);

            return full;
        }


        /// <summary>
        /// Saves obj through the repository of DT. An object without a row id (zero or
        /// negative) gets one first, so a new guild, tier, member or application is a new row
        /// and its Id can be used right after saving. False when obj is not a DT.
        /// </summary>
        protected bool SaveGuildObject<DT>(GameState gs, ILongId obj) where DT : ILongId
        {
            // The is-check guards the casts below; for example, a GuildTier passed to
            // SaveGuildObject<M> fails here and returns false.
            if (gs == null || gs.repoFact == null || !(obj is DT))
            {
                return false;
            }

            IQueryRepository<DT> qr = gs.repoFact.Find<DT>() as IQueryRepository<DT>;
            // Find's result is cast with as, so a repository that does not implement
            // IQueryRepository<DT> gives null and the save reports false.
            if (qr == null) return false;

            if (obj.Id < 1)
            {
                obj.Id = qr.CreateNewRowId((DT)obj, 0);
            }

            return qr.Save((DT)obj, "");
        }

        /// <summary>
        /// Applies the same checks as SaveGuildObject but does no Id handling; the repository's
        /// Delete result is returned as is.
        /// </summary>
        protected bool DeleteGuildObject<DT>(GameState gs, ILongId obj) where DT : ILongId
        {
            if (gs == null || gs.repoFact == null || !(obj is DT))
            {
                return false;
            }

            IQueryRepository<DT> qr = gs.repoFact.Find<DT>() as IQueryRepository<DT>;
            if (qr == null) return false;

            return qr.Delete((DT)obj);
        }

        /// <summary>
        /// The typed wrappers fix DT to the configured concrete type. An instance of the base class
        /// that was not built through NewGuild, NewTier and the other factory methods fails the
        /// is-check, unless that type parameter is the base class itself.
        /// </summary>
        public bool SaveGuild(GameState gs, Guild g)
        {
            return SaveGuildObject<G>(gs, g);
        }

        public bool SaveGuildTier(GameState gs, GuildTier t)
        {
            return SaveGuildObject<T>(gs, t);
        }

        public bool SaveGuildMember(GameState gs, GuildMember mem)
        {
            return SaveGuildObject<M>(gs, mem);
        }

        public bool SaveGuildApplication(GameState gs, GuildApplication app)
        {
            return SaveGuildObject<A>(gs, app);
        }

        public bool DeleteGuildTier(GameState gs, GuildTier t)
        {
            return DeleteGuildObject<T>(gs, t);
        }

        public bool DeleteGuildMember(GameState gs, GuildMember mem)
        {
            return DeleteGuildObject<M>(gs, mem);
        }

        public bool DeleteGuildApplication(GameState gs, GuildApplication app)
        {
            return DeleteGuildObject<A>(gs, app);
        }

        

        /// <summary>
        /// Loads all DT rows keyed by the guild id string and hands them back typed as ST; the
        /// constraint DT : ST makes each element an upcast. Any exception is logged under
        /// "GuildTypeConvert" and becomes an empty list, so callers see the same result for a
        /// failure and for no rows.
        /// </summary>
        public IList<ST> GetGuildList<DT,ST>(GameState gs, long guildId) where DT : ST where ST : ILongId
        {
            IList<ST> tlist = new List<ST>();

            if (gs == null || gs.repoFact == null)
            {
                return tlist;
            }


            try
            {
                IQueryRepository<DT> qr = gs.repoFact.Find<DT>() as IQueryRepository<DT>;
                if (qr == null)
                {
                    return tlist;
                }


                IList<DT> dtlist = qr.LoadAll("" + guildId);

                tlist = ListUtils.ConvertFrom<DT, ST>(dtlist);

            }
            catch (Exception ex)
            {
                LocalTrace.TraceException(ex, "GuildTypeConvert");
                tlist = new List<ST>();
            }

            return tlist;
        }


        /// <summary>
        /// This and the next two methods instantiate GetGuildList for each child type.
        /// </summary>
        public IList<GuildMember> GetGuildMembers(GameState gs, long guildId)
        {
            return GetGuildList<M, GuildMember>(gs, guildId);
        }

        public IList<GuildTier> GetGuildTiers(GameState gs, long guildId)
        {
            return GetGuildList<T, GuildTier>(gs, guildId);
        }

        public IList<GuildApplication> GetGuildApplications(GameState gs, long guildId)
        {
            return GetGuildList<A, GuildApplication>(gs, guildId);
        }


        /// <summary>
        /// Builds a filter from command variables named by the lowercased column names: ownerid,
        /// guildid and guildtypeid match with "=", guildname and ownername with LIKE, and blank
        /// ones are skipped. For example, ownerid=5 and guildname=Kn produce OwnerId = "5" and
        /// GuildName LIKE "Kn", and startpos=20 adds LimitStart = 20. With no variables set, the
        /// query list is empty.
        /// </summary>
        public IList<Guild> SearchGuilds(GameState gs, Command comm)
        {
            List<Guild> gldlist = new List<Guild>();

            if (Params.Bad(gs, comm)) return gldlist;

            IQueryRepository<G> rep = gs.repoFact.Find<G>() as IQueryRepository<G>;

            int startPos = comm.GetInt("startpos");

            List<QueryParams> qlist = new List<QueryParams>();

            string[] exactFields = new string[] { "OwnerId", "GuildId", "GuildTypeId" };
            string[] likeFields = new string[] { "GuildName", "OwnerName" };


            foreach (string s in exactFields)
            {
                string test = comm.GetVar(s.ToLower());
                
                if (string.IsNullOrEmpty(test))
                {
                    continue;
                }

                qlist.Add(new QueryParams(s, test, "="));
            }

            foreach (string s in likeFields)
            {
                string test = comm.GetVar(s.ToLower());

                if (string.IsNullOrEmpty(test))
                {
                    continue;
                }

                qlist.Add(new QueryParams(s, test, "LIKE"));
            }

            // A startpos of zero or below adds no LimitStart entry.
            if (startPos > 0)
            {
                qlist.Add(new QueryParams("LimitStart",startPos,"="));
            }

            IList<G> glist = rep.LoadQuery(qlist);
            // A null repository result becomes an empty list.
            if (glist == null) return gldlist;

            gldlist = ListUtils.ConvertFrom<G, Guild>(glist);

            return gldlist;
        }

        /// <summary>
        /// Passes the caller-built parameters unchanged to the guild repository.
        /// </summary>
        public IList<Guild> QueryGuilds(GameState gs, IList<QueryParams> list)
        {
            if (gs == null || gs.repoFact == null)
            {
                return new List<Guild>();
            }

            IQueryRepository<G> qr = gs.repoFact.Find<G>() as IQueryRepository<G>;

            IList<G> gset = qr.LoadQuery(list);

            return ListUtils.ConvertFrom<G, Guild>(gset);
        }


        /// <summary>
        /// Matches on UserId alone, so the result holds every membership row the user has, across
        /// all guilds.
        /// </summary>
        public IList<GuildMember> GetUserGuildMemberships(GameState gs, long userId)
        {
            List<GuildMember> listGuildMembers = new List<GuildMember>();

            if (gs == null || gs.repoFact == null)
            {
                return listGuildMembers;
            }

            IQueryRepository<M> qr = gs.repoFact.Find<M>() as IQueryRepository<M>;

            IList<M> tset = qr.QueryOnOneField("UserId", ""+userId,false);


            listGuildMembers = ListUtils.ConvertFrom<M, GuildMember>(tset);

            
            return listGuildMembers;
        }

        /// <summary>
        /// Applies the same single-field UserId match to applications.
        /// </summary>
        public IList<GuildApplication> GetUserGuildApplications(GameState gs, long userId)
        {
            List<GuildApplication> appList = new List<GuildApplication>();

            if (gs == null || gs.repoFact == null)
            {
                return appList;
            }

            IQueryRepository<A> qr = gs.repoFact.Find<A>() as IQueryRepository<A>;

            IList<A> tset = qr.QueryOnOneField("UserId", "" + userId, false);


            appList = ListUtils.ConvertFrom<A, GuildApplication>(tset);


            return appList;
        }

        /// <summary>
        /// Selects by guild id and tier number together. If several rows match, the first one the
        /// repository returns wins; no match gives null.
        /// </summary>
        public GuildTier GetGuildTier(GameState gs, long guildId, int tier)
        {
            if (gs == null || gs.repoFact == null)
            {
                return null;
            }

            IQueryRepository<T> qr = gs.repoFact.Find<T>() as IQueryRepository<T>;

            List<QueryParams> qlist = new List<QueryParams>();
            qlist.Add(new QueryParams("GuildId", guildId, "="));
            qlist.Add(new QueryParams("Tier", tier, "="));

            IList<T> tset = qr.LoadQuery(qlist);

            if (tset != null && tset.Count > 0)
            {
                return tset[0];
            }

            return null;
        }

        /// <summary>
        /// Uses the same first-match-or-null rule, keyed by user and guild.
        /// </summary>
        public GuildMember GetGuildMember(GameState gs, long guildId, long userId)
        {
            if (gs == null || gs.repoFact == null)
            {
                return null;
            }

            IQueryRepository<M> qr = gs.repoFact.Find<M>() as IQueryRepository<M>;

            List<QueryParams> qlist = new List<QueryParams>();
            qlist.Add(new QueryParams("UserId", userId, "="));
            qlist.Add(new QueryParams("GuildId", guildId, "="));

            IList<M> tset = qr.LoadQuery(qlist);

            if (tset != null && tset.Count > 0)
            {
                return tset[0];
            }

            return null;
        }

        /// <summary>
        /// Uses the same first-match-or-null rule for a user's application to one guild.
        /// </summary>
        public GuildApplication GetGuildApplication(GameState gs, long guildId, long userId)
        {
            if (gs == null || gs.repoFact == null)
            {
                return null;
            }

            IQueryRepository<A> qr = gs.repoFact.Find<A>() as IQueryRepository<A>;

            List<QueryParams> qlist = new List<QueryParams>();
            qlist.Add(new QueryParams("UserId", userId, "="));
            qlist.Add(new QueryParams("GuildId", guildId, "="));

            IList<A> tset = qr.LoadQuery(qlist);

            if (tset != null && tset.Count > 0)
            {
                return tset[0];
            }

            return null;
        }


        /// <summary>
        /// Delegates an increment of the named column to the repository. Negative amounts are
        /// accepted, which is how withdrawals subtract. A zero amount, a guild id below 1 or an
        /// empty field name returns false without touching storage.
        /// </summary>
        public bool AddAmount(GameState gs, long guildId, string fieldName, double amount)
        {
            if (gs == null || gs.repoFact == null || guildId < 1 || string.IsNullOrEmpty(fieldName) || amount == 0)
            {
                return false;
            }

            IQueryRepository<G> qr = gs.repoFact.Find<G>() as IQueryRepository<G>;
            if (qr == null) return false;

            return qr.AddAmount(guildId, fieldName, amount);
        }


        public IList<Guild> GetUserGuilds(GameState gs, long userId)
        {
            if (gs == null || gs.repoFact == null)
            {
                return new List<Guild>();
            }

            IQueryRepository<G> qr = gs.repoFact.Find<G>() as IQueryRepository<G>;

            // The filter is a subquery on the member table, whose name is M's type name plus "s"
            // (a class named GuildMember gives GuildMembers). It is left open after m.UserId for
            // the user id passed to QueryOnOneField, and it refers to g.Id, an alias the subquery
            // does not define itself.
            string gldFilter = "Id in (Select m.GuildId as Id from " + typeof(M).Name + "s m where m.GuildId=g.Id and m.UserId";
            IList<G> gset = qr.QueryOnOneField(gldFilter, "" + userId, true);

            IList<Guild> guildList = ListUtils.ConvertFrom<G, Guild>(gset);

            return guildList;
        }
    }
}

/*
 * Loads and saves user records through the repository that gs.repoFact finds for type U, and wraps
 * a loaded record in a new F as its Data. Loading returns null when the state, the repository
 * factory or the record is missing.
 */
using Domain;
using Common;

namespace Services
{
    public class UserDataService<U, F>: IUserDataService
		where U: DataUser
		where F: DataUserFull, new()
	{
		public Result LoadFullUserComm(GameState gs, Command comm)
		{
			if(Params.Bad(gs,comm))
				return Params.Failure(gs,comm);
				
			// Ok is true even when no user is found; Data is then null.
			return new Result(){Ok=true,Name="LoadFullUser",Data=LoadFullUser(gs,comm.GetLong("userid"))};
		}
		
		public virtual DataUser LoadDatabaseUser(GameState gs, long dbId)
		{
			if (gs == null || gs.repoFact == null)
			{
				return null;
			}
			
			IQueryRepository<U> rep = gs.repoFact.Find<U>() as IQueryRepository<U>;
			return rep.Load(dbId.ToString()) as DataUser;			
		}
		
		public virtual bool SaveDatabaseUser(GameState gs, DataUser user)
		{
			// Users of another DataUser subtype are refused, because the repository is typed to U.
			if (gs == null || gs.repoFact == null || !(user is U))
			{
				return false;
			}

			return gs.repoFact.Find<U>().Save((U)user, user.Id.ToString());
		}

		public virtual DataUserFull LoadFullUser(GameState gs, long dbId)
		{
			if (gs == null || gs.repoFact == null)
			{
				return null;
			}
			
			DataUser dbUser = LoadDatabaseUser(gs, dbId);
			if (dbUser == null)
			{
				return null;
			}

			var full = new F();
			full.Data = dbUser;
			return full;
		}
	}
}

/*
 * Stores and finds Account records in the Meta repository, keyed by a field value plus that
 * field's name as a suffix. SaveAccount writes the same account once for each non-empty Id, Email,
 * NetworkId and Name, and LoadBy rebuilds the matching key, so each of those values can look the
 * account up. The repository settings are built once in GetMainRD and cached for later calls.
 * GetGame and AddGame work only on the account's in-memory Games list, and AddGame does not save.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Services
{
	public class AccountSearch
	{
		public const string Id = "Id";
		public const string Email = "Email";
		public const string NetworkId = "NetworkId";
		public const string Name = "Name";
		public const string FacebookId = "FacebookId";
	}
	
	public class AccountService : IService
	{
		#region Find
		/// <summary>
		/// The key for Id is the raw id plus "Id", so id "42" gives "42Id". Other fields hash the
		/// value with HashUtils.GetMD5Hash and then append the field name, matching the keys
		/// SaveAccount writes. Returns null on any missing input, settings or repository.
		/// </summary>
		private Account LoadBy(GameState gs, string type, string id)
		{
			if (gs == null || gs.repoFact == null || string.IsNullOrEmpty(id))
				return null;
			if (string.IsNullOrEmpty(type))
				return null;
			string key = "";
			if (type == AccountSearch.Id)
				key = id + type;
			else
				key = HashUtils.GetMD5Hash(id) + type;
			
			RepositoryData rd = GetMainRD(gs);
			if (rd == null)
				return null;
			IRepository<Account> repo = gs.repoFact.SpecificFind<Account>(RepositoryCategory.Meta, rd);
			if (repo == null)
				return null;
			return repo.Load(key);
		}

		public Account LoadById(GameState gs, string id)
		{
			return LoadBy(gs, AccountSearch.Id, id);
		}

		public Account LoadByEmail(GameState gs, string email)
		{
			return LoadBy(gs, AccountSearch.Email, email);
		}
		
		public Account LoadByNetworkId(GameState gs, string networkId)
		{
			return LoadBy(gs, AccountSearch.NetworkId, networkId);
		}

		public Account LoadByName(GameState gs, string name)
		{
			return LoadBy(gs, AccountSearch.Name, name);
		}
		
		public Account LoadByFacebookId(GameState gs, string name)
		{
			return LoadBy(gs, AccountSearch.FacebookId, name);
		}
		#endregion
		
		public virtual bool SaveAccount(GameState gs, Account acc)
		{
			if (acc == null || gs == null || gs.repoFact == null)
				return false;
			RepositoryData rd = GetMainRD(gs);
			if (rd == null)
				return false;
			IRepository<Account> repo = gs.repoFact.SpecificFind<Account>(RepositoryCategory.Meta, rd);
			if (repo == null)
				return false;
			// Each key is saved on its own. A failed save does not stop the others; it only makes
			// the result false.
			bool res = true;
			if (!string.IsNullOrEmpty(acc.Id))
			{
				if (!repo.Save(acc, acc.Id + AccountSearch.Id))
					res = false;
			}
			if (!string.IsNullOrEmpty(acc.Email))
			{
				if (!repo.Save(acc, HashUtils.GetMD5Hash(acc.Email) + AccountSearch.Email))
					res = false;
			}
			if (!string.IsNullOrEmpty(acc.NetworkId))
			{
				if (!repo.Save(acc, HashUtils.GetMD5Hash(acc.NetworkId) + AccountSearch.NetworkId))
					res = false;
			}
			if (!string.IsNullOrEmpty(acc.Name))
			{
				if (!repo.Save(acc, HashUtils.GetMD5Hash(acc.Name) + AccountSearch.Name))
					res = false;
			}
			return res;
		}

		/// <summary>
		/// Cached after the first build, so settings from a later GameState are ignored.
		/// </summary>
		RepositoryData _rd = null;
		protected RepositoryData GetMainRD(GameState gs)
		{
			if (gs == null || gs.settings == null)
				return null;
			if (_rd == null)
			{
				RepositoryData rd = new RepositoryData();
				rd.SetupFromSettings(gs.settings);
				// The credentials are looked up under the environment prefix, so SetupFromSettings
				// must set Env before these lines run.
				rd.AccountName = gs.settings.Find(rd.Env + "MainAccountName");
				rd.AccountKey = gs.settings.Find(rd.Env + "MainAccountKey");
				rd.GamePrefix = "Main";
				_rd = rd;
			}
			return _rd;
		}
		
		public AccountGame GetGame(GameState gs, Account acc, string gamePrefix)
		{
			if (gs == null || acc == null || acc.Games == null)
				return null;
			if (string.IsNullOrEmpty(gamePrefix))
				return null;
			foreach (AccountGame g in acc.Games)
			{
				if (g.GamePrefix == gamePrefix)
					return g;
			}
			return null;
		}
		
		public bool AddGame(GameState gs, Account acc, string gamePrefix)
		{
			if (gs == null || acc == null)
				return false;
			if (string.IsNullOrEmpty(gamePrefix))
				return false;
			AccountGame ag = GetGame(gs, acc, gamePrefix);
			// An existing entry counts as success, so repeated calls add no duplicate.
			if (ag != null)
				return true;	// exists
			ag = new AccountGame();
			ag.GamePrefix = gamePrefix;
			ag.CreatedOn = DateTime.UtcNow;
			if (acc.Games == null)
				acc.Games = new List<AccountGame>();
			acc.Games.Add(ag);
			return true;
		}
	}
}

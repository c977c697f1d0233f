/*
 * Moves per-user state held on a GameState or EditorGameState to and from storage by fetching each
 * entity's service from gs.fact and handing it gs.repoFact. LoadEditorUserData fills editorChars
 * from the user's character stubs, then editorMaps from those characters' map stubs, so characters
 * must load first. SaveEditorUserData runs SaveUserData and then saves the editor lists, account
 * and world. DeleteEditorUserData removes the stub, user, characters, maps, friends and gifts.
 * ClearEditorUserData resets the state between users.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Services
{
	public class GameStateService : IGameStateService, IService
	{
		public GameStateService()
		{
		}
		
        public virtual void SaveUserData(GameState gs)
        {
			if ((gs == null) || (gs.fact == null) || (gs.repoFact == null))
				return;

            IUserService userServ = gs.fact.GetInstance<IUserService>();
			
			if (gs.user != null)
			{
                // The user's last command time is updated to now on every save, before the user is
                // written.
                gs.user.LastCommandTime = DateTime.UtcNow;
			}
				
			userServ.Save(gs.user, gs.repoFact);

            ICharacterService charServ = gs.fact.GetInstance<ICharacterService>();
            charServ.Save(gs.ch, gs.repoFact);
			// Both the current and the previous character and map are saved, whether or not they
			// are null.
			charServ.Save(gs.prevCh, gs.repoFact);

            MapService mapServ = gs.fact.GetInstance<MapService>();
            mapServ.Save(gs, gs.map);
			
			mapServ.Save(gs, gs.prevMap);
			
			IFriendService friendServ = gs.fact.GetInstance<IFriendService>();
			friendServ.SaveFriends(gs.friends, gs.repoFact);
			
			GiftService giftServ = gs.fact.GetInstance<GiftService>();
			giftServ.SaveGifts(gs.gifts, gs.repoFact);
			
			AppRequestService arServ = gs.fact.GetInstance<AppRequestService>();
			arServ.SaveAppRequests(gs.appRequests, gs.repoFact);
			
			IGameService gameServ = gs.fact.GetInstance<IGameService>();
			// The game is saved last, after every user-owned record.
			gameServ.SaveGame(gs, gs.game, true);
        }
		
		public virtual void ClearEditorUserData(EditorGameState gs)
		{
			if (gs == null)
				return;
			
			// Account and app requests are left as they are; LoadEditorUserData overwrites the
			// account.
			gs.user = null;
			gs.ch = null;
			gs.prevCh = null;
			gs.map = null;
			gs.prevMap = null;
			gs.gifts = null;
			gs.friends = null;
			// Reset to empty lists rather than null, because LoadEditorUserData adds to them
			// without checking.
			gs.editorChars = new List<Character>();
			gs.editorMaps = new List<Map>();
			gs.world = null;
		}
		
		/// <summary>
		/// Adds to editorChars and editorMaps rather than replacing them, so loading twice without
		/// ClearEditorUserData duplicates entries. Characters that fail to load are skipped, as are
		/// maps.
		/// </summary>
		public virtual void LoadEditorUserData(EditorGameState gs, string userId)
		{
			if ((gs == null) || (gs.fact == null) || (gs.repoFact == null))
				return;
			
			IUserService userServ = gs.fact.GetInstance<IUserService>();
			gs.user = userServ.Load(userId, gs.repoFact);
			
			AccountService accountServ = gs.fact.GetInstance<AccountService>();
			gs.account = accountServ.LoadById(gs, userId);
			
			ICharacterService charServ = gs.fact.GetInstance<ICharacterService>();
			if ((gs.user != null) && (gs.user.Chars != null) && (gs.user.Chars.Stubs != null))
			{
				foreach (CharacterStub stub in gs.user.Chars.Stubs)
				{
					Character ch = charServ.Load(stub.Id, gs.repoFact);
					if (ch != null)
					{
						gs.editorChars.Add(ch);
					}
				}
			}
			
			MapService mapServ = gs.fact.GetInstance<MapService>();
			if ((gs.user != null) && (gs.user.Chars != null) && (gs.user.Chars.Stubs != null))
			{
				foreach (Character ch in gs.editorChars)
				{
					if ((ch.Maps != null) && (ch.Maps.Stubs != null))
					{
						foreach (MapStub mapStub in ch.Maps.Stubs)
						{
							Map map = mapServ.Load(gs, mapStub.Id);
							if (map != null)
							{
								gs.editorMaps.Add(map);
							}
						}
					}
				}
			}
			
			IFriendService friendServ = gs.fact.GetInstance<IFriendService>();
			// Friends, gifts and app requests are loaded by their services onto gs.
			friendServ.GetCurrentFriends(gs);
			
			GiftService giftServ = gs.fact.GetInstance<GiftService>();
			giftServ.GetCurrentGifts(gs);
			
			AppRequestService arServ = gs.fact.GetInstance<AppRequestService>();
			arServ.LoadAppRequests(gs);
		}
		
		public virtual void SaveEditorUserData(EditorGameState gs)
		{
			if ((gs == null) || (gs.fact == null) || (gs.repoFact == null))
				return;
			
			// Saves the user, characters, maps, friends, gifts, app requests and game first, then
			// the editor lists.
			SaveUserData(gs);
			
			if (gs.editorChars != null)
			{
				ICharacterService charServ = gs.fact.GetInstance<ICharacterService>();
				foreach (Character ch in gs.editorChars)
				{
					charServ.Save(ch, gs.repoFact);
				}
			}
			
			if (gs.editorMaps != null)
			{
				MapService mapServ = gs.fact.GetInstance<MapService>();
				foreach (Map map in gs.editorMaps)
				{
					mapServ.Save(gs, map);
				}
			}
			
			if (gs.account != null)
			{
				AccountService accountServ = gs.fact.GetInstance<AccountService>();
				accountServ.SaveAccount(gs, gs.account);
			}
			
			if (gs.world != null)
			{
				Domain.Rpg.IWorldService worldServ = gs.fact.GetInstance<Domain.Rpg.IWorldService>();
				worldServ.SaveWorld(gs, gs.world);
			}
		}
		
		public virtual void DeleteEditorUserData(EditorGameState gs, IUserStub stub)
		{
			if ((gs == null) || (gs.fact == null) || (gs.repoFact == null))
				return;
			
			// The stub is deleted through the NoSQL repository for IUserStub. Account, world and
			// app requests are not deleted here.
			INoSQLRepository<IUserStub> stubRep = gs.repoFact.Find<IUserStub>() as INoSQLRepository<IUserStub>;
			stubRep.Delete(stub);
			
			IUserService userServ = gs.fact.GetInstance<IUserService>();
			userServ.Delete(gs.user, gs.repoFact);
			
			ICharacterService charServ = gs.fact.GetInstance<ICharacterService>();
			charServ.Delete(gs.ch, gs.repoFact);
			charServ.Delete(gs.prevCh, gs.repoFact);
			
			if (gs.editorChars != null)
			{
				foreach (Character ch in gs.editorChars)
				{
					charServ.Delete(ch, gs.repoFact);
				}
			}
			
			MapService mapServ = gs.fact.GetInstance<MapService>();
			mapServ.Delete(gs, gs.map);
			mapServ.Delete(gs, gs.prevMap);
			
			if (gs.editorMaps != null)
			{
				foreach (Map map in gs.editorMaps)
				{
					mapServ.Delete(gs, map);
				}
			}
			
			IFriendService friendServ = gs.fact.GetInstance<IFriendService>();
			friendServ.DeleteFriends(gs.friends, gs.repoFact);
			
			GiftService giftServ = gs.fact.GetInstance<GiftService>();
			giftServ.DeleteGifts(gs.gifts, gs.repoFact);
		}
	}
}

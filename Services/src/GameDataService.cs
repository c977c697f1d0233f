/*
 * Loads, caches, saves and prepares one game-data object of type D for either the game or the
 * editor. GetGameData returns the cached _instance or, under _instanceLock, calls LoadGameData,
 * then SetupAfterLoad (which branches to SetupForEditor or SetupForGame plus the localization
 * service), stamps GameDataId and caches the result; RefreshGameData clears the cache first.
 * SaveGameData copies the data with DomainSerializer.MakeCopy and saves that copy. Unless the
 * factory is a LocalRepositoryFactory, it first writes list items through SaveIndividualListItems
 * and afterwards saves a timestamped snapshot of the original. SetupForEditor regenerates score,
 * achievement and message types in fixed id ranges, and the Add*IfNotExist helpers keep ids and
 * NameIds unique.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Common;
using Domain;

namespace Services
{
	public class GameDataService<D> : IGameDataService, IService where D: GameData, new()
	{
		/// <summary>
		/// Cached result of GetGameData; null means nothing is loaded yet, and RefreshGameData
		/// nulls it to force a reload.
		/// </summary>
		private GameData _instance = null;
		public string GameDataId {get;set;}
		/// <summary>
		/// Reset on every reload inside GetGameData; until then it holds the construction time.
		/// </summary>
		public DateTime LastRefreshTime = DateTime.UtcNow;
		/// <summary>
		/// Guards the load-and-setup sequence in GetGameData so it runs under one lock.
		/// </summary>
		private object _instanceLock = new object();
		
		public GameDataService()
		{
			// GameDataId is the key passed to rep.Load and is written onto every loaded, created
			// or saved object as its Id.
			GameDataId = "GameData";
		}
		
		public virtual IList<string> GetEditorIgnoreFields()
		{
			return new List<string>();
		}
		
		/// <summary>
		/// With a null repoFact or settings this returns a fresh default D carrying GameDataId,
		/// without touching any repository or calling UpdateDataInDateRange.
		/// </summary>
		public virtual GameData  LoadGameData (IRepositoryFactory repoFact, IGameSettings settings)
		{
			if ((repoFact == null) || (settings == null))
			{
				D newData = (D)Domain.DomainUtils.DefaultConstructor(typeof(D));
				newData.Id = GameDataId;
				return newData;
			}
			
			// The queryable repository is tried first and the generic Find<D> is only the
			// fallback; if neither exists, a default D is used.
			IRepository<D> rep = repoFact.SpecificFind<D>(RepositoryCategory.Queriable);
			D returnObj = default(D);
			if (rep == null)
				rep = repoFact.Find<D>();
			
			if (rep != null)
				returnObj = rep.Load(GameDataId);
			if (returnObj == null)
			{
				returnObj = (D)Domain.DomainUtils.DefaultConstructor(typeof(D));
			}
			
			// Set even on loaded objects so the in-memory Id always matches the key regardless of
			// what was stored.
			returnObj.Id = GameDataId;
			
			// The window runs from fifty years back to now, so an override sees effectively all
			// stored history on first load; the base implementation does nothing with it.
			UpdateDataInDateRange(returnObj, repoFact, settings, DateTime.UtcNow.AddYears(-50), DateTime.UtcNow);
			
			return returnObj;
		}
		

		
		/// <summary>
		/// Walks every public list-typed property of dataCopy and writes the matching entries of
		/// dataCopy.ItemsToSave to the IndexedGameItem or IndexedGameItemBackup repositories.
		/// Properties tagged GameExclude, NoSave or Obsolete are skipped. Any exception stops the
		/// walk after whatever was already saved, is logged in the catch, and is not rethrown, so
		/// the caller never learns of it.
		/// </summary>
		public virtual void SaveIndividualListItems(GameData dataCopy, IRepositoryFactory repoFact, IGameSettings settings)
		{
			if ((dataCopy == null) || (repoFact == null) || (settings == null))
				return;

			ReflectionService refServ = new ReflectionService();
			IQueryRepository<IndexedGameItem> indRep = repoFact.SpecificFind<IndexedGameItem>(RepositoryCategory.Queriable) as IQueryRepository<IndexedGameItem>;
			IQueryRepository<IndexedGameItemBackup> indRepBack = repoFact.SpecificFind<IndexedGameItemBackup>(RepositoryCategory.Queriable) as IQueryRepository<IndexedGameItemBackup>;
			Type dataType = dataCopy.GetType();
			PropertyInfo[] props = dataType.GetProperties();
			List<IIndexedGameItem> saveItems = dataCopy.ItemsToSave;
			// When ReadOnlyHardware is true nothing is deleted, updated or saved; the only effect
			// is clearing lists marked CreateEditedListOnSave with UsePrefix.
			bool readOnlyHardware = dataCopy.ReadOnlyHardware;
			try
			{
				if (!readOnlyHardware)
				{
					List<QueryParams> delQueryParams = new List<QueryParams>();
		            QueryParams qp = new QueryParams();
		            qp.ColumnName = "GameDataId";
		            qp.Value = GameDataId;
		            qp.Operator = QueryOp.Equal;
		            delQueryParams.Add(qp);
					
					// Removes every backup row whose GameDataId equals this service's key before
					// the loop re-saves the current items; rows stored under a prefix key are not
					// matched.
					indRepBack.DeleteByQuery(delQueryParams);
				}
				
	            // Filter for DateModified at or after the copy's DateModified in UTC, handed to
	            // UpdateByQuery for lists marked BackupEditedListOnSave.
	            QueryParams qp2 = new QueryParams();
	            qp2.ColumnName = "DateModified";
	            qp2.Value = dataCopy.DateModified.ToUniversalTime();
	            qp2.Operator = QueryOp.GreaterOrEqual;
				
				foreach (PropertyInfo prop in props)
				{
					bool isList =  refServ.IsList(prop.PropertyType);
					if (!isList)
						continue;
					
					// Item type is resolved before the attribute checks because the attribute
					// lookups below fall back to the item type.
					Type itemType = refServ.GetListInnerType(prop.PropertyType);
					
					if (ObjectExtender.HasAttribute(prop, "GameExclude"))
						continue;
					if (ObjectExtender.HasAttribute(prop, "NoSave"))
						continue;
					if (ObjectExtender.HasAttribute(prop, "Obsolete"))
						continue;
					
					// The property's own attribute wins; the item type's attribute is consulted
					// only when the property has none.
					var attrib = ObjectExtender.GetAttribute(prop, "BackupEditedListOnSave");
					if (!readOnlyHardware)
					{
						if (attrib == null)
							attrib = ObjectExtender.GetAttribute(itemType, "BackupEditedListOnSave");
						if (attrib != null)
						{
							var ia = attrib as BackupEditedListOnSaveAttribute;
							if (ia != null)
							{
								// The same qp2 filter is used once for each marked property.
								indRepBack.UpdateByQuery(qp2);
							}
						}
					}
					
					if (!readOnlyHardware)
					{
						// ItemsToSave is scanned once per list property, so an item whose generic
						// type fits several properties is saved once for each of them.
						foreach (var keyedListItem in saveItems)
						{
							if (keyedListItem == null)
								continue;
							Type actualKeyedList = refServ.GetGenericInnerType(keyedListItem.GetType());
							if ((actualKeyedList != null) && (actualKeyedList.IsAssignableFrom(itemType)))
							{
								// Routing looks only at the item type's attribute: items go to the
								// backup repository when the item type carries
								// BackupEditedListOnSave, otherwise to the indexed repository.
								attrib = ObjectExtender.GetAttribute(itemType, "BackupEditedListOnSave");
								if (attrib != null)
								{
									IndexedGameItemBackup ugibs = keyedListItem.PlainReification<IndexedGameItemBackup>();
									ugibs.GameDataId = GameDataId;
									indRepBack.Save(ugibs);
								}
								else
								{
									IndexedGameItem ugibs = keyedListItem.PlainReification<IndexedGameItem>();
									ugibs.GameDataId = GameDataId;
									indRep.Save(ugibs);
								}
							}	
						}		
					}
						
					// The same property-then-item-type lookup as above, now for
					// CreateEditedListOnSave.
					attrib = ObjectExtender.GetAttribute(prop, "CreateEditedListOnSave");
					if (!readOnlyHardware)
					{
						if (attrib == null)
							attrib = ObjectExtender.GetAttribute(itemType, "CreateEditedListOnSave");
						if (attrib != null)
						{
							var ca = attrib as CreateEditedListOnSaveAttribute;
							if (ca != null)
							{
								if (ca.UsePrefix)
								{
									string gamePrefix = settings.Find("GamePrefix");
									// The key is the GamePrefix setting joined to the property
									// name; the block below runs only if the backup repository
									// does not yet report that key through HasProperty.
									string currItemPrefix = gamePrefix + prop.Name;
									bool hasProp = indRepBack.HasProperty(currItemPrefix);
									if (!hasProp)
									{
										// Worked example for three matching items: the first
										// writes only a marker row (BackupId 1, JsonData set to
										// the key) and its own reified copy is dropped, the second
										// is saved with Id 1000 and the third with Id 1001.
										long newId = 1000;
										bool first = true;
										foreach (var keyedListItem in saveItems)
										{
											if (keyedListItem == null)
												continue;
											Type actualKeyedList = refServ.GetGenericInnerType(keyedListItem.GetType());
											if ((actualKeyedList != null) && (actualKeyedList.IsAssignableFrom(itemType)))
											{
												var ugibs = keyedListItem.PlainReification<IndexedGameItemBackup>();
												ugibs.GameDataId = currItemPrefix;
												ugibs.DateModified = DateTime.UtcNow;
												if (first)
												{
													first = false;
													IndexedGameItemBackup igib = new IndexedGameItemBackup();
													igib.GameDataId = currItemPrefix;
													igib.BackupId = 1;
													igib.JsonData = currItemPrefix;
													indRepBack.Save(igib);
												}
												else
												{
													ugibs.Id = newId;
													indRepBack.Save(ugibs);
													newId++;
												}
											}
										}		
									}
								}	
							}
						}
					}
					else
					{
						// Read-only branch: the same attribute lookup, but the property's current
						// list on dataCopy is emptied in place instead of anything being written.
						if (attrib == null)
							attrib = ObjectExtender.GetAttribute(itemType, "CreateEditedListOnSave");
						if (attrib != null)
						{
							var ca = attrib as CreateEditedListOnSaveAttribute;
							if (ca != null)
							{
								if (ca.UsePrefix)
								{
									string gamePrefix = settings.Find("GamePrefix");
									string keyedListName = ca.KeyedListName;
									if (string.IsNullOrEmpty(keyedListName))
										keyedListName = prop.Name;
									string currItemPrefix = gamePrefix + keyedListName;
									
									var cat = new ClearAbstractionTypeAttribute();
									object propVal = prop.GetValue(dataCopy);
									cat.ClearList(propVal);
								}
							}
						}	
					}
					
				}
			}
			catch (Exception ex)
			{
				// Only the message and stack trace are logged; execution continues normally in the
				// caller.
				Domain.LocalTrace.LogError(ex.Message + " " + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Returns false when an argument is null, when data is not a D, or when there is no
		/// queryable repository; otherwise it returns the result of saving the copy.
		/// </summary>
		public virtual bool SaveGameData(GameData data, IRepositoryFactory repoFact, IGameSettings settings)
		{
			if ((data == null) || (repoFact == null) || (settings == null))
				return false;

			DateTime currTime = DateTime.UtcNow;
			D dataTyped = data as D;
			if (dataTyped == null)
				return false;
			
			D dataCopy = DomainSerializer.MakeCopy(dataTyped) as D;
			// The copy is given the original's ItemsToSave list so that SaveIndividualListItems
			// works on the same items.
			dataCopy.ItemsToSave = dataTyped.ItemsToSave;
			
			bool ret = false;
			
			// Runs on the original object after the copy was taken, so its changes reach the
			// timestamped snapshot saved from dataTyped but not dataCopy.
			UpdateDataBeforeSave(data);
			
			// For a LocalRepositoryFactory only the copy is saved: list items, the snapshot and
			// the date-range update are all skipped.
			var localRepFact = repoFact as LocalRepositoryFactory;
			if (localRepFact == null)
			{
				SaveIndividualListItems(dataCopy, repoFact, settings);
			}
				
			IRepository<D> rep = repoFact.SpecificFind<D>(RepositoryCategory.Queriable);
			if (rep != null)
			{
				ret = rep.Save(dataCopy);
				
				if (localRepFact == null)
				{
					string origId = dataTyped.Id;
					// The snapshot is stored under the key plus "." plus the current UTC ticks,
					// and the Id is restored right after so the live object keeps its key.
					dataTyped.Id = dataTyped.Id + "." + DateTime.UtcNow.Ticks;
					rep.Save(dataTyped);
					dataTyped.Id = origId;
				}
			}
			
			if (localRepFact == null)
			{
				// currTime was captured before saving, so the window runs from the previous load
				// or save up to the start of this save.
				UpdateDataInDateRange(data, repoFact, settings, data.LastLoadTime, currTime);
			}
			
			// Set even when the save failed, so the next save's window starts here.
			data.LastLoadTime = currTime;
			
			return ret;
		}
		
		/// <summary>
		/// Hook that runs on the original data during SaveGameData; the base version does nothing.
		/// </summary>
		public virtual void UpdateDataBeforeSave(GameData data)
		{
			
		}

		/// <summary>
		/// Hook called by LoadGameData and SaveGameData with a time window; the base version does
		/// nothing.
		/// </summary>
		public virtual void UpdateDataInDateRange(GameData data, IRepositoryFactory repoFact, IGameSettings settings, DateTime startTime, DateTime endTime)
		{
		}
		

		
		public virtual GameData RefreshGameData(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
		{
			// The cache is cleared without taking the lock, and GetGameData then reloads it.
			_instance = null;
			 return GetGameData(fact, repoFact, settings);
		}
		
		
		/// <summary>
		/// Returns the cache when it is set; otherwise it loads, runs setup for the editor or game
		/// according to inEditor, and caches the result.
		/// </summary>
		public virtual GameData GetGameData (IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, bool inEditor = false)
		{
            GameData ret = _instance;
			if (ret != null)
			{
				return ret;
			}

			if (_instance == null)
			{
				lock (_instanceLock)
				{
					LastRefreshTime = DateTime.UtcNow;
					GameData getGd = LoadGameData(repoFact, settings);
					// Covers overrides of LoadGameData that return null.
					if (getGd == null)
						getGd = new D();
					LocalTrace.TraceData(LocalTrace.ErrorLevel.Low, "TNAME: " + typeof(D).Name);
					SetupAfterLoad(getGd, fact, settings, repoFact, inEditor);
					// Stamped after setup so nothing done during setup can leave a different Id.
					getGd.Id = GameDataId;
					// Assigned only after setup completes.
					_instance = getGd;
				}
			}

			return _instance;
		}
		
		/// <summary>
		/// Does nothing without data or fact. The localization service is optional, and its
		/// matching setup runs after this service's own setup.
		/// </summary>
		public void SetupAfterLoad(GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact, bool inEditor = false)
		{
			if ((data == null) || (fact == null))
				return;
			
            ILocalizationService loc = null;
            if (fact != null)
            {
                loc = fact.GetInstance<ILocalizationService>();
			}

			if (inEditor)
			{
				SetupForEditor(data, fact, settings, repoFact);
				
			   if (loc != null)
				{
					loc.SetupForEditor(data);
				}
			}
			else
			{
				SetupForGame(data, fact, settings, repoFact);
                
				if (loc != null)
				{
					loc.SetupForGame(data);
				}
			}
		}
		
		public void SetupList<T>(GameState gs) where T : IIndexedGameItem, new()
		{
			// Base and concrete list types are the same here.
			this.SetupDerivedList<T, T>(gs);
		}
		
		/// <summary>
		/// Finds the list on gs.data through the name from GetDataTableName, rebuilds it with
		/// GenDataList as S items typed as T, orders it on Id and writes it back. It returns
		/// quietly when gs, fact or settings is null or when gs.data is not a D.
		/// </summary>
		public void SetupDerivedList<S, T> (GameState gs) where S : T, IIndexedGameItem, new() where T : IIndexedGameItem, new()
		{
			if ((gs == null) || (gs.fact == null) || (gs.settings == null))
				return;
			
			var dt = gs.data as D;
			if (dt == null)
				return;
			
			ReflectionService refServ = gs.fact.GetInstance<ReflectionService>();
			Type dtType = dt.GetType();
			Type baseListType = typeof(T);
			Type listType = typeof(S);
			string newListName = refServ.GetDataTableName(gs.data, baseListType.Name);

			IList<T> origList = refServ.GetObjectValue(dt, newListName) as IList<T>;
			IList<T> baseList = refServ.GenDataList<S, T>(origList);
			
			baseList = ListUtils.OrderOn<T>(baseList, "Id", true, false);
			
			refServ.SetObjectValue(dt, newListName, baseList);
			
			
		}
		
		public virtual void SetupForEditor(GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact)
		{
			// The temporary state built here only feeds SetupList.
			GameState gsTemp = new GameState();
			gsTemp.data = data;
			gsTemp.fact = fact;
			gsTemp.settings = settings;
			
			if (data == null)
				return;
			
			string gamePrefix = "";
			if (settings != null)
				gamePrefix = settings.Find("GamePrefix");
			if (string.IsNullOrEmpty(gamePrefix))
				gamePrefix = "";
			
			gamePrefix = gamePrefix.ToLower();
			
			// Score types with Id 1000 or above are dropped and regenerated below; lower ids are
			// kept as stored, so a stored entry wins over the basic scores added later with the
			// same id.
			var origScoreTypes = data.ScoreTypes;
			data.ScoreTypes = new List<ScoreType>();
			
			SetupList<CurrencyType>(gsTemp);
			SetupList<EntityType>(gsTemp);
			
			ScoreType st =  null;
			
			foreach (var ost in origScoreTypes)
			{
				if (ost.Id >= 1000)
					continue;
				
				data.ScoreTypes.Add(ost);
			}
			
			foreach (var ct in data.CurrencyTypes)
			{
				// Currency ids of zero or below get no scores. For example, currency 5 yields
				// score 2005 "Total …" (not cumulative) and score 3005 "Cumulative …"; neither has
				// a NameId, so duplicates are caught by id only.
				if (ct.Id <= 0)
					continue;
				st = new ScoreType();
				st.Id = 2000 + ct.Id;
				st.Name = "Total "  + ct.Name;
				st.IsCumulative = false;
				AddScoreIfNotExist(data, st);
			}
			
			foreach (var ct in data.CurrencyTypes)
			{
				if (ct.Id <= 0)
					continue;
				st = new ScoreType();
				st.Id = 3000 + ct.Id;
				st.Name = "Cumulative "  + ct.Name;
				st.IsCumulative = true;
				AddScoreIfNotExist(data, st);
			}
			
			AddBasicScore(data, 1, "Total Wins", "totalwins");
			AddBasicScore(data, 2, "Total Losses", "totallosses");

			AddBasicScore(data, 10, "Wins Online vs. Players", "pvpwins");
			AddBasicScore(data, 11, "Losses Online vs.Players", "pvplosses");

			// These use ids 20 and 21, the ids that a finished game against the computer adds to.
			AddBasicScore(data, 20, "Wins vs. the Computer", "pvewins");
			AddBasicScore(data, 21, "Losses vs. the Computer", "pvelosses");

			if (data.Skins == null)
				data.Skins = new List<Skin>();
			
			foreach (var s in data.Skins)
			{
				// A skin without a prefix gets "Skin" plus its id, for example "Skin3".
				if (string.IsNullOrEmpty(s.FileNamePrefix))
					s.FileNamePrefix = "Skin" + s.Id;
			}

			foreach (var s in data.Skins)
			{
				// Per-skin scores use 4000 through 9000 plus the skin id; skin 3 gives 4003
				// "totalwins3" up to 9003 "pvelosses3".
				AddBasicScore(data, 4000 + s.Id, "Total wins with " + s.Name, "totalwins" + s.Id);
			}
			
			foreach (var s in data.Skins)
			{
				AddBasicScore(data, 5000 + s.Id, "Total losses with " + s.Name, "totallosses" + s.Id);
			}
			
			foreach (var s in data.Skins)
			{
				AddBasicScore(data, 6000 + s.Id, "Wins online with " + s.Name + " vs. players", "pvpwins" + s.Id);
			}
			
			foreach (var s in data.Skins)
			{
				AddBasicScore(data, 7000 + s.Id, "Losses online with " + s.Name + " vs. players", "pvplosses" + s.Id);
			}
			
			foreach (var s in data.Skins)
			{
				AddBasicScore(data, 8000 + s.Id, "Wins with " + s.Name + " vs. computer", "pvewins" + s.Id);
			}
			
			foreach (var s in data.Skins)
			{
				AddBasicScore(data, 9000 + s.Id, "Losses with " + s.Name + " vs. computer", "pvelosses" + s.Id);
			}
			
			
			// As with scores, achievements with Id 100 or above are regenerated, and the ones
			// below 100 are kept.
			var origAchTypes = data.AchievementTypes;
			data.AchievementTypes = new List<AchievementType>();
			if (origAchTypes != null)
			{
				foreach (var oat in origAchTypes)
				{
					if (oat.Id >= 100)
						continue;
					
					data.AchievementTypes.Add(oat);
				}
			}

			string liveGameName = "";
			if (settings != null)
				liveGameName = settings.Find("LiveGameName");
			
			// Each call creates three ids starting at the given number (100–102, 200–202,
			// 300–302); the player-versus-player set gets doubled points.
			AddAchievementWinSet(data, "Game WinnerXX!", "totalwins", 100, "You have wonXX games in " + liveGameName + "! Keep up the good work!");
			AddAchievementWinSet(data, "Crush the ComputerXX!", "pvewins", 200, "You have wonXX against the computer AI! It gets harder each time. See how far you can get!");
			AddAchievementWinSet(data, "Defeat a PlayerXX!", "pvpwins", 300, "You wonXX against a real human opponent! Great Job!", true);
			
			// Each skin takes a block of 100: the first skin gets 400–402 for player wins and
			// 410–412 for total wins, and the second gets 500–502 and 510–512.
			int nextStart = 400;
			foreach (var s in data.Skins)
			{
				var pwnDesc = "You achieved victory against another player with " + s.Name + "XX in " + liveGameName + "!";
				AddAchievementWinSet(data, "Pwn a Player with " + s.Name + "XX!", "pvpwins" + s.Id,  nextStart, pwnDesc);
				
				var winDesc = "You have won a game in " + liveGameName + " using " + s.Name + "XX!";
				AddAchievementWinSet(data, "Win with " + s.Name + "XX!", "totalwins" + s.Id, nextStart + 10, winDesc);

				nextStart += 100;
			}
			

#region MessageTypes

			if (data.MessageTypes == null)
				data.MessageTypes = new List<MessageType>();

			// The YouWin message type is added only when none exists; the brace placeholders are
			// stored unchanged.
			MessageType mt = data.GetMessageType("YouWin");
			if (mt == null)
			{
				mt = new MessageType();
				mt.ActionLink = "{siteurl}?source=message{messagetypeid}";
				mt.ActionName = "Play";
				mt.Description = "{name} defeated {arg0} in {gamename}! Come play with {himher}!";
				mt.IconUrl = "{arturl}/{gameprefix}/Icon.png";
				mt.Id = 1;
				mt.LinkCaption = "{name} Defeated the {arg0} Forces!";
				mt.LinkUrl = "{siteurl}?source=message{messagetypeid}";
				mt.MaxTimesShown = 0;
				mt.NameId = "YouWin";
				mt.Name = "{name} Won!";
				mt.PostToSocialNetwork = true;
				mt.RefText = "youwin";
				mt.ShowToUser = false;
				data.MessageTypes.Add(mt);
			}
#endregion
		}
		
		/// <summary>
		/// Creates tiers for 1, 10 and 100 wins worth 10, 10 and 20 points, doubled when
		/// enhancedPoints is set. With "Game WinnerXX!", "totalwins" and 100 this gives id 100
		/// "Game Winner!" with NameId "totalwins-1", id 101 "Game Winner 10 Times!" with NameId
		/// "totalwins-10", and id 102 for 100 wins. Empty inputs or startNum below 1 add nothing.
		/// </summary>
		protected void AddAchievementWinSet(GameData data, string nameIn,string trackingScoreNameId, int startNum, string descIn, bool enhancedPoints = false)
		{
			if ((data == null) || string.IsNullOrEmpty(nameIn) || string.IsNullOrEmpty(trackingScoreNameId) || string.IsNullOrEmpty(descIn))
				return;
			if (startNum < 1) return;
			int[] winCounts = new int[] { 1, 10, 100 };
			int[] numPoints = new int[] { 10, 10, 20 };
			for (int i = 0; (i < winCounts.Length) && (i < numPoints.Length); i++)
			{
				int currWinCount = winCounts[i];
				int currPoints = numPoints[i];
				if (enhancedPoints)
				{
					currPoints *= 2;
				}
				AchievementType at = new AchievementType();
				at.Id = startNum + i;
				
				string currName = nameIn;
				string currDesc = descIn;
				if (currWinCount < 2)
				{
					currName = currName.Replace("XX", "");
					currDesc = currDesc.Replace("XX", "");
				}	
				else
				{
					currName = currName.Replace("XX", " " + currWinCount + " Times");
					currDesc = currDesc.Replace("XX", " " + currWinCount + " times");
				}
				at.DisplayOrder = at.Id;
				at.Name = currName;
				at.Description = currDesc;
				at.NameId = trackingScoreNameId + "-" + currWinCount;
				at.Points = currPoints;
				at.IsActive = true;
				
				at.DataType = AchievementTypes.Score;
				at.TrackingScoreNameId = trackingScoreNameId;
				at.TrackingScoreQuantity = currWinCount;
				
				AddAchievementIfNotExist(data, at);
			}
		}
		
		/// <summary>
		/// Basic scores are always cumulative and carry a NameId; an id of zero or less, or an
		/// empty name, adds nothing.
		/// </summary>
		protected void AddBasicScore(GameData data, int id, string name, string nameId)
		{
			if ((data == null) || (id <= 0) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(nameId))
				return;
			
			ScoreType st = new ScoreType();
			st.Id = id;
			st.Name = name;
			st.NameId = nameId;
			st.IsCumulative = true;
			
			AddScoreIfNotExist(data, st);
		}
		
		protected void AddAchievementIfNotExist(GameData data, AchievementType ach)
		{
			if ((data == null) || (ach == null))
				return;
			if (data.AchievementTypes == null)
				data.AchievementTypes = new List<AchievementType>();
			foreach (var currAch in data.AchievementTypes)
			{
				// A match on either Id or a non-empty NameId counts as existing, so the first
				// entry added is the one kept.
				if ((currAch.Id == ach.Id) || (!string.IsNullOrEmpty(ach.NameId) && (currAch.NameId == ach.NameId)))
					return;
			}
			data.AchievementTypes.Add(ach);
			
		}
		protected void AddScoreIfNotExist(GameData data, ScoreType st)
		{
			if ((data == null) || (st == null))
				return;
			// Checked through data.Get first, then by a scan on Id or non-empty NameId.
			if (data.Get<ScoreType>(st.Id) != null)
				return;
			
			if (data.ScoreTypes == null)
				data.ScoreTypes = new List<ScoreType>();
			foreach (var s in data.ScoreTypes)
			{
				if ((s.Id == st.Id) || (!string.IsNullOrEmpty(st.NameId) && (s.NameId == st.NameId)))
				{
					return;
				}
			}
			
			data.ScoreTypes.Add(st);
		}
		
		/// <summary>
		/// Replaces the shop, monetization and achievement lists with new lists holding only the
		/// entries that are Available or IsActive; null lists stay null.
		/// </summary>
		public virtual void SetupForGame(GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact)
		{
			if (data == null)
				return;
			
			if (data.ShopItems != null)
			{
				List<ShopItem> availItems = new List<ShopItem>();
				foreach (var si in data.ShopItems)
				{
					if (si.Available)
					{
						availItems.Add(si);
					}
				}
				
				data.ShopItems = availItems;
			}

			if (data.MonetizationItems != null)
			{
				List<MonetizationItem> availItems = new List<MonetizationItem>();
				foreach (var si in data.MonetizationItems)
				{
					if (si.Available)
					{
						availItems.Add(si);
					}
				}
				
				data.MonetizationItems = availItems;
			}
			
			if (data.AchievementTypes != null)
			{
				List<AchievementType> availItems = new List<AchievementType>();
				foreach (var si in data.AchievementTypes)
				{
					if (si.IsActive)
					{
						availItems.Add(si);
					}
				}
				
				data.AchievementTypes = availItems;
			}
		}
		
        public virtual Result LoadGameDataComm(GameState gs, Command comm)
        {
			if (gs == null)
				return new Result("No game state found", false);
			GameData data = null;
			// Data already held on the state is used before the cached or freshly loaded game
			// data.
			if (gs != null)
				data = gs.data;
			
			if (data == null)
				data = GetGameData(gs.fact, gs.repoFact, gs.settings);
			
			if (data == null)
				return new Result("No game data", false);

			
            return new Result { Ok = true, Data = data };
        }
		
		/// <summary>
		/// Adds an entry only when no entry has the key, giving it an Id one past the highest
		/// existing Id, or 0 for an empty list; existing ids 0 and 4 give 5. An existing key keeps
		/// its old Url.
		/// </summary>
		public void AddDataFileIfNotExist(GameData data, string key, string val)
		{
			if ((data == null) || string.IsNullOrEmpty(key) || string.IsNullOrEmpty(val))
				return;
			
			if (data.DataFiles == null)
				data.DataFiles = new List<DataFile>();
			bool isExisting = false;
			int maxInt = -1;
			for (int i = 0; i < data.DataFiles.Count; i++)
			{
				if (data.DataFiles[i].Key == key)
				{
					isExisting = true;
				}
				
				if (data.DataFiles[i].Id > maxInt)
					maxInt = data.DataFiles[i].Id;
			}
			
			if (!isExisting)
			{
				data.DataFiles.Add(new DataFile { Id = maxInt + 1, Key = key, Url = val});
			}
		}
		
		public virtual void PreloadContent(GameState gs)
		{
			if ((gs == null) || (gs.data == null))
				return;
			
			IArtService artServ = gs.fact.GetInstance<IArtService>();
			// The cache state is checked before art is preloaded; audio is preloaded afterwards.
			artServ.CheckCacheState(gs);
			artServ.PreloadArt(gs);
			IAudioService audioServ = gs.fact.GetInstance<IAudioService>();
			audioServ.PreloadAudio(gs);
		}
	}
}

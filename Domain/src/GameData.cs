/*
 * Holds the game's static configuration: economy and reward numbers, board layout fractions,
 * server settings and one list per kind of content. Lookups take three routes: Get finds any list
 * item by type and Id through a cache built by reflection; GetFromId and GetFromNameId scan one
 * list and memo each hit in a cache keyed by string; AddSetting and GetSetting keep key/value
 * pairs matched regardless of case. Both caches keep what they found when they were filled, so
 * after the lists change, lookups can return old entries or miss new ones until ClearDataCache
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Domain
{
    [Serializable]
    public class GameData : IStringId, IBackupFile
    {
        public string Id { get; set; }

        public DateTime LastBackupTime { get; set; }

        public DateTime DateModified { get; set; }

        /// <summary>
        /// Set when the data sits on storage that must not be written: saving then writes no
        /// individual list rows.
        /// </summary>
        public bool ReadOnlyHardware { get; set; }

        public const int IdBlockSize = 10000;

        public int Version { get; set; }

        public int UserVersion { get; set; }
        public int CharVersion { get; set; }
        public int AssetBundleVersion { get; set; }

        public int StartMoney { get; set; }
        public int StartTokens { get; set; }
        public int DailyLoginMaxMoney { get; set; }
        public int DailyLoginMaxDays { get; set; }

        public int PvELossCoinReward { get; set; }
        public int PvEWinCoinReward { get; set; }
        public int PvPLossCoinReward { get; set; }
        public int PvPWinCoinReward { get; set; }
        

        public float CellXStartPct { get; set; }
        public float CellYStartPct { get; set; }
        public float CellXEndPct { get; set; }
        public float CellYEndPct { get; set; }

        public int MaxXCells { get; set; }
        public int MaxYCells { get; set; }

        public IList<EntityType> EntityTypes { get; set; }
        public IList<KeyValue> ServerSettings { get; set; }

        public GameValues Values { get; set; }

        public IList<AchievementType> AchievementTypes { get; set; }
        public IList<CurrencyType> CurrencyTypes { get; set; }
        public IList<DataFile> DataFiles { get; set; }
        public IList<LevelData> Levels { get; set; }
        public IList<MessageType> MessageTypes { get; set; }
        public IList<MonetizationItem> MonetizationItems { get; set; }
        public IList<RedeemCode> RedeemCodes { get; set; }
        public IList<ScoreType> ScoreTypes { get; set; }
        public IList<ShopItem> ShopItems { get; set; }
        public IList<Skin> Skins { get; set; }
        public IList<SpawnTable> SpawnTables { get; set; }
        public IList<TileType> TileTypes { get; set; }
        public IList<Tutorial> Tutorials { get; set; }
        public IList<Local> Locals { get; set; }
        public IList<GlobalRewardType> GlobalRewardTypes { get; set; }
        public IList<NotificationType> NotificationTypes { get; set; }

        /// <summary>
        /// Returns the first file whose Key matches exactly, case included; a null or empty key, a
        /// null list or no match gives null.
        /// </summary>
        public DataFile GetDataFile( string key)
        {
            if (string.IsNullOrEmpty(key) || DataFiles == null)
            {
                return null;
            }
            for(int i = 0; i < DataFiles.Count; i++)
            {
                if (DataFiles[i].Key == key)
                {
                    return DataFiles[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Maps each list element type to its items by Id; null means not built yet, and the next
        /// Get builds it.
        /// </summary>
        public Dictionary<Type, Dictionary<int, IIndexedGameItem>> _itemCache = null;
        /// <summary>
        /// Lock taken while Get builds the cache and while ClearDataCache resets it.
        /// </summary>
        public object _itemCacheLock = new object();

        object _dataCacheLock = new object();

        /// <summary>
        /// Static, so every GameData instance shares it; each cache build appends one line per
        /// public property, giving its type's full name and whether it is generic.
        /// </summary>
        public static string InfoText = "";


        public List<IIndexedGameItem> ItemsToSave;
        public List<string> SaveErrorList;
        public DateTime LastLoadTime;

        /// <summary>
        /// Memo for GetFromId and GetFromNameId, keyed by type name plus the id or the lower-cased
        /// name id; created on the first add.
        /// </summary>
        IDictionary<string, object> _dataCache;

        /// <summary>
        /// Every list property starts empty rather than null, so Get's cache build, which skips
        /// null lists, registers each list type.
        /// </summary>
        public GameData()
        {
           
            UserVersion = 1;
            CharVersion = 1;
            AssetBundleVersion = 1;

            EntityTypes = new List<EntityType>();
            AchievementTypes = new List<AchievementType>();
            CurrencyTypes = new List<CurrencyType>();
            DataFiles = new List<DataFile>();
            Levels = new List<LevelData>();
            MessageTypes = new List<MessageType>();
            MonetizationItems = new List<MonetizationItem>();
            RedeemCodes = new List<RedeemCode>();
            ScoreTypes = new List<ScoreType>();
            ServerSettings = new List<KeyValue>();
            ShopItems = new List<ShopItem>();
            Skins = new List<Skin>();
            SpawnTables = new List<SpawnTable>();
            TileTypes = new List<TileType>();
            Tutorials = new List<Tutorial>();
            Values = new GameValues();
            Locals = new List<Local>();
            GlobalRewardTypes = new List<GlobalRewardType>();
            NotificationTypes = new List<NotificationType>();
            
            CellXStartPct = 0.22f;
            CellYStartPct = 0.1f;
            CellXEndPct = 0.9f;
            CellYEndPct = 0.95f;
            MaxXCells = 8;
            MaxYCells = 8;

            DailyLoginMaxMoney = 150;
            DailyLoginMaxDays = 10;
            StartMoney = 1000;
            StartTokens = 100;

            PvELossCoinReward = 5;
            PvEWinCoinReward = 5;
            PvPLossCoinReward = 100;
            PvPWinCoinReward = 200;
        }

        /// <summary>
        /// On the first call, or the first after ClearDataCache, walks every public property of the
        /// runtime type, keeps those declared as IList&lt;T&gt; or List&lt;T&gt; where T is a class
        /// implementing IIndexedGameItem, and indexes their items by Id; later calls only look up
        /// dictionaries. Keys are the exact element types, so asking for a base class or the
        /// interface returns null. Example: Get(typeof(TileType), 5) reads cache[TileType][5]; if
        /// TileTypes holds two items with Id 5, the later one wins.
        /// </summary>
        public virtual object Get( System.Type type, int id)
        {
            if (type == null)
            {
                return null;
            }
            // Reads the field once into a local, so this call works with one cache even if
            // ClearDataCache sets the field to null meanwhile.
            Dictionary<Type, Dictionary<int, IIndexedGameItem>> itemCache = _itemCache;
            if (itemCache == null)
            {
                lock (_itemCacheLock)
                {
                    Dictionary<Type, Dictionary<int, IIndexedGameItem>> cache = new Dictionary<System.Type, Dictionary<int, IIndexedGameItem>>();

                    string gameItemName = typeof(IIndexedGameItem).Name;

                    // Uses GetType() rather than typeof(GameData), so list properties added by
                    // subclasses are indexed too.
                    PropertyInfo[] rootProps = GetType().GetProperties();

                    foreach (PropertyInfo prop in rootProps)
                    {
                        // The next test passes only properties whose type's full name starts with
                        // IList`1 or List`1: IndexOf(...) != 0 rejects names that lack the text or
                        // merely contain it further in, so other collection types are skipped.
                        Type pt = prop.PropertyType;

                        InfoText += pt.FullName + " -- " + pt.IsGenericType.ToString() + "\n";

                        // If this is a list
                        if (!pt.IsGenericType || (pt.FullName.IndexOf("System.Collections.Generic.IList`1") != 0 && pt.FullName.IndexOf("System.Collections.Generic.List`1") != 0))
                        {
                            continue;
                        }
                        Type[] ga = pt.GetGenericArguments();
                        if (ga == null || ga.Length != 1)
                        {
                            continue;
                        }

                        // Value-type elements are skipped; only classes can become cache keys.
                        if( !ga[0].IsClass)
                        {
                            continue;
                        }

                        // IF this is a list of indexed game items
                        Type gaInterface = ga[0].GetInterface(gameItemName);
                        if (gaInterface == null)
                        {
                            continue;
                        }

                        // If we don't have the list, SKIP
                        object currentListObject = DomainUtils.GetObjectValue(this, prop);
                        if (currentListObject == null)
                        {
                            continue;
                        }

                        // Add that type to our master list so Get knows how to access it.
                        cache[ga[0]] = new Dictionary<int, IIndexedGameItem>();

                        // The type is already registered, so an empty list or one whose count
                        // cannot be read still has an entry, with no items.
                        object objCount = DomainUtils.GetObjectValue(currentListObject, "Count");

                        if (objCount == null)
                        {
                            continue;
                        }

                        int count = 0;
                        // Count arrives as an object; parsing its text gives an int, and a failed
                        // parse leaves count at 0, so the list is skipped.
                        Int32.TryParse(objCount.ToString(), out count);
                        if (count < 1)
                        {
                            continue;
                        }

                        Type t = currentListObject.GetType();

                        // ToArray is looked up on the runtime list type, such as List<T>, not on
                        // the declared IList<T>; a list type without it is skipped.
                        MethodInfo toArrayMI = t.GetMethod("ToArray");
                        if (toArrayMI == null)
                            continue;

                        object arrayObj = toArrayMI.Invoke(currentListObject, null);

                        if (arrayObj == null)
                            continue;

                        Type arrayType = arrayObj.GetType();

                        MethodInfo getValueMI = arrayType.GetMethod("GetValue", new System.Type[] { typeof(int) });
                        
                        if (getValueMI == null)
                        {
                            continue;
                        }

                        // Null items are skipped, and an item whose Id repeats overwrites the
                        // earlier one.
                        for (int i = 0; i < count; i++)
                        {
                            IIndexedGameItem item = getValueMI.Invoke(arrayObj, new object[] { i }) as IIndexedGameItem;
                            if (item != null)
                            {
                                cache[ga[0]][item.Id] = item;
                            }
                        }
                    }

                    // The field is assigned only after the whole dictionary is built, so a
                    // non-null _itemCache always holds every registered type.
                    _itemCache = cache;
                    itemCache = cache;
                }
            }

            if (!itemCache.ContainsKey(type))
            {
                return null;
            }

            Dictionary<int, IIndexedGameItem> typeDict = itemCache[type];
            if( !typeDict.ContainsKey(id))
            {
                return null;
            }
            return typeDict[id];
            
        }

        /// <summary>
        /// Wraps the Type overload: Get&lt;TileType&gt;(3) returns the TileType with Id 3, or null.
        /// </summary>
        public virtual T Get<T>( int id) where T : class, IIndexedGameItem
        {
            System.Type type = typeof(T);
            return Get(type, id) as T;
        }

        /// <summary>
        /// These name lookups all go through GetFromNameId, so they ignore case and return null for
        /// a null or empty name.
        /// </summary>
        public AchievementType GetAchievementType(string nameId)
        {
            return GetFromNameId(AchievementTypes, nameId);
        }

        public MessageType GetMessageType(string nameId)
        {
            return GetFromNameId<MessageType>(MessageTypes, nameId);
        }

        public ScoreType GetScoreType(string nameId)
        {
            return GetFromNameId<ScoreType>(ScoreTypes, nameId);
        }

        public Tutorial GetTutorial(string nameId)
        {
            return GetFromNameId<Tutorial>(Tutorials, nameId);
        }

        public NotificationType GetNotificationType(string nameId)
        {
            return GetFromNameId(NotificationTypes, nameId);
        }

        /// <summary>
        /// Exact, case-sensitive match on ProductId; the first matching item wins, and nothing is
        /// cached.
        /// </summary>
        public MonetizationItem GetMonetizationItemFromProductId(string productId)
        {
            if (string.IsNullOrEmpty(productId) || MonetizationItems == null)
            {
                
                return null;
            }
            for(int i = 0; i < MonetizationItems.Count; i++)
            {
                MonetizationItem item = MonetizationItems[i];
                if (item.ProductId == productId)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Drops the reflection cache so the next Get rebuilds it, and replaces the memo dictionary
        /// with an empty one.
        /// </summary>
        public void ClearDataCache()
        {
            lock(_itemCacheLock)
            {
                _itemCache = null;
            }

            _dataCache = new Dictionary<string, object>();
        }

        /// <summary>
        /// Returns null for a null or empty key, a missing entry or a cache not yet created;
        /// callers treat null as a miss.
        /// </summary>
        object GetCacheItem(string key)
        {
            lock (_dataCacheLock)
            {
                if (!string.IsNullOrEmpty(key) && _dataCache != null && _dataCache.ContainsKey(key))
                {
                    return _dataCache[key];
                }
                return null;
            }
        }

        /// <summary>
        /// Null or empty keys and null objects are ignored; an entry already stored under the key
        /// is replaced.
        /// </summary>
        void AddCacheItem(string key, object obj )
        {
            if (string.IsNullOrEmpty(key) || obj == null)
            {
                return;
            }
            lock (_dataCacheLock)
            {
                if (_dataCache == null)
                {
                    _dataCache = new Dictionary<string, object>();
                }
                if (_dataCache.ContainsKey(key))
                {
                    _dataCache.Remove(key);
                }
                _dataCache[key] = obj;
            }
        }

        /// <summary>
        /// Checks the memo first, then scans the list and memoizes only hits, so a missing id is
        /// scanned again on every call. Example: GetFromId(TileTypes, 12) uses the key
        /// "TileType12".
        /// </summary>
        protected T GetFromId<T>( IList<T> list, int id) where T : class, IIndexedGameItem
        {
            if (list == null)
            {
                return default(T);
            }

            string key = typeof(T).Name + id;
            T val = GetCacheItem(key) as T;
            if (val != null)
            {
                return val;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Id == id)
                {
                    AddCacheItem(key, list[i]);
                    return list[i];
                }
            }

            return default(T);
        }

        /// <summary>
        /// Both sides are lower-cased before comparing, so "Intro" and "INTRO" match and share the
        /// key "Tutorial--intro"; items with a null NameId are skipped.
        /// </summary>
        protected T GetFromNameId<T>( IList<T> list, string nameId) where T : class, INameId
        {
            if (list == null || string.IsNullOrEmpty(nameId))
            {
                return null;
            }
            
            nameId = nameId.ToLower();

            string key = typeof(T).Name + "--" + nameId;
            T val = GetCacheItem(key) as T;
            if (val != null)
            {
                return val;
            }

            for (int i = 0; i < list.Count; i++)
            {
                string currNameId = list[i].NameId;
                if (currNameId == null)
                {
                    continue;
                }
                if (currNameId.ToLower() == nameId)
                {
                    AddCacheItem(key, list[i]);
                    return list[i];
                }
            }
            return default(T);
        }

        /// <summary>
        /// Stores keys lower-cased and matches existing keys regardless of case. A null or empty
        /// val deletes the first matching entry; if none matches, execution falls through, and an
        /// entry holding that empty value is added or updated. Example: AddSetting("MaxUsers",
        /// "50") stores key "maxusers" with Val "50".
        /// </summary>
        public void AddSetting(string key, string val)
        {
            if (string.IsNullOrEmpty(key))
                return;

            if (ServerSettings == null)
                ServerSettings = new List<KeyValue>();

            key = key.ToLower();

            if (string.IsNullOrEmpty(val))
            {
                foreach (KeyValue tEntry in ServerSettings)
                {
                    if (tEntry.Key != null && tEntry.Key.ToLower() == key)
                    {
                        ServerSettings.Remove(tEntry);
                        // Returning right after Remove stops the foreach before it moves on over
                        // the changed list, which would throw.
                        return;
                    }
                }
            }

            KeyValue eNew = null;
            foreach (KeyValue tEntry in ServerSettings)
            {
                if (tEntry.Key != null && tEntry.Key.ToLower() == key)
                {
                    eNew = tEntry;
                    break;
                }
            }

            if (eNew == null)
            {
                eNew = new KeyValue();
                eNew.Key = key;
                ServerSettings.Add(eNew);
            }

            eNew.Val = val;

        }

        /// <summary>
        /// Returns "" when the key is null or empty, the list is null or no entry matches; a
        /// matching entry's Val is returned as it is, even if null.
        /// </summary>
        public string GetSetting(string key)
        {
            if (ServerSettings == null || string.IsNullOrEmpty(key))
                return "";

            key = key.ToLower();
            foreach (KeyValue tEntry in ServerSettings)
            {
                if (tEntry.Key != null  && tEntry.Key.ToLower() == key)
                    return tEntry.Val;
            }

            return "";
        }

    }
}

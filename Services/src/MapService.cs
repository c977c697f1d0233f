/*
 * Stores, creates and edits a character's tile maps. The character's MapList holds stubs and the
 * current map id, gs.map caches the loaded map, and the repository holds the saved Map objects.
 * Command handlers go through LoadCurrentMap or Load, change the tiles in memory and return a
 * Result. CreateMap and SaveMapComm are the paths shown here that write a map back through Save.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Services {
    /// <summary>
    /// A service for managing the player's game map with persistent save and load
    /// </summary>
    public class MapService : IService
    {
        /// <summary>
        /// These are public static fields, so a change applies to every MapService instance.
        /// MaxMaps caps how many stubs CreateMap will add.
        /// </summary>
        public static int MaxMaps = 6;
        public static int StartMapSize = 24;
        public static int MaxMapSize = 54;
        public static int MapGrowDelta = 6;
        /// <summary>
        /// The repository id of the saved template map whose tiles AddDefaultItemsToMap copies into
        /// new maps.
        /// </summary>
        public static string DefaultItemsMapId = "FEB4324FFAC21735";

        public static MyRandom dice = new MyRandom();

        /// <summary>
        /// Returns false only for null inputs. Otherwise it returns true after the repository call,
        /// without checking that call's outcome.
        /// </summary>
        public virtual bool Save(GameState gs, Map m) {
            if (m == null || gs == null || gs.repoFact == null)
                return false;
            IRepository<Map> maps = gs.repoFact.Find<Map> ();
            maps.Save (m, "");
            return true;
        }

        public bool Delete(GameState gs, Map m){
            if (m == null || gs == null || gs.repoFact == null)
                return false;
            IRepository<Map> maps = gs.repoFact.Find<Map> ();
            maps.Delete (m);
            return true;
        }

        public virtual void Setup(GameState gs, List<Map> mapList)
        {
        }


        public virtual Map Load(GameState gs, string id) {
            if (string.IsNullOrEmpty (id) || gs == null || gs.repoFact == null)
                return null;
            IRepository<Map> maps = gs.repoFact.Find<Map> ();
            return maps.Load (id);
        }

        /// <summary>
        /// Creates a default map for a user if they don't already
        /// have an owned Map that is saved
        /// </summary>
        /// <returns><c>true</c>, if default map was created, <c>false</c> otherwise.</returns>
        public bool CreateDefaultMap(GameState gs) {
            if (gs == null || gs.ch == null)
                return false;

            if (gs.ch.Maps == null)
                gs.ch.Maps = new MapList ();

            // Returns true when the character already has any map stub, so true does not mean a
            // map was created on this call.
            if (gs.ch.Maps.GetCount() > 0) // map already created?
                return true;

            return CreateMap(gs, true);
        }


        public Result LoadMapDataComm(GameState gs, Command comm) {
            if (Common.Params.Bad (gs, comm))
                return Common.Params.Failure (gs, comm);
            if (comm == null)
                return new Result ("No Command", false);

            if (gs.ch.Maps == null)
                gs.ch.Maps = new MapList ();

            string currMapId = "";
            if (!string.IsNullOrEmpty(gs.ch.Maps.CurrId))
                currMapId = gs.ch.Maps.CurrId;

            // A non-empty "mapid" variable on the command takes priority over the character's
            // current map id.
            if (!string.IsNullOrEmpty (comm.GetVar ("mapid"))) {
                currMapId = comm.GetVar ("mapid");
            }

            Map m = Load (gs, currMapId);
            if (m == null)
                return new Result ("Map doesn't exist", false);

            if (m.Tiles == null)
                m.Tiles = new List<Tile> ();
            

            // The loaded map becomes the current map only if the character's MapList has a stub
            // for it. A map without a stub is still returned as data, but gs.map does not change.
            MapStub mstub = gs.ch.Maps.GetStub(currMapId);
            if (mstub != null)
            {
                gs.prevMap = gs.map;
                gs.map = m;
                gs.ch.Maps.CurrId = m.Id;
            }

            return new Result { Ok = true, Data = m };

        }

        public bool CreateMap(GameState gs, bool addDefaultItems) {
            if (gs == null || gs.ch == null || string.IsNullOrEmpty (gs.ch.Id))
                return false;

            if (gs.ch.Maps == null)
                gs.ch.Maps = new MapList ();

            // Refuses a new map once the stub count reaches MaxMaps (6).
            if (gs.ch.Maps.GetCount() >= MaxMaps) {
                return false;
            }

            // The id is the character id, "y" and the new count. For example, character "abc" with
            // 2 maps gets "abcy3".
            MapStub ms = new MapStub {
                Id = gs.ch.Id + "y" + (gs.ch.Maps.GetCount() + 1)
            };

            ms.Name = gs.ch.Name+"'s Map";
            gs.ch.Maps.AddStub (ms);

            Map m = new Map ();
            m.Id = ms.Id;
            m.Name = ms.Name;
            m.Tiles = new List<Tile> ();

            // The new map becomes current before it is saved, so gs.map points to it even if
            // saving is skipped.
            gs.prevMap = gs.map;
            gs.map = m;
            gs.ch.Maps.CurrId = m.Id;

            if (addDefaultItems)
                AddDefaultItemsToMap (gs, m);

            Save (gs, m);
            return true;
        }

        public virtual void AddDefaultItemsToMap(GameState gs, Map m) {
            if (m == null || gs == null || gs.repoFact == null)
                return;
            if (m.Tiles == null)
                m.Tiles = new List<Tile> ();

            // Only an empty map receives default tiles, so existing tiles are never overwritten.
            if (m.Tiles.Count > 0)
                return;
            
            Map defaultMap = Load (gs, DefaultItemsMapId);
            // If the template map cannot be loaded, it builds a 36-wide grid of 20 tiles in
            // memory. X = i*8 % 36 and Y = i/4*8, so i=4 gives (32,8) and i=5 gives (4,8). Tile
            // types alternate between 1 and 2, and ids run from 1 to 20.
            if (defaultMap == null || defaultMap.Tiles == null) {
                defaultMap = new Map ();
                defaultMap.Tiles = new List<Tile> ();
                defaultMap.Size = 36;
                int delta = 8;
                for (int i = 0; i < 20; i++) {
                    Tile dti = new Tile ();
                    dti.Id = i + 1;
                    dti.X = (i * delta % defaultMap.Size);
                    dti.Y = (i / (defaultMap.Size / delta) * delta);
                    dti.TileTypeId = (i % 2) + 1;
                    defaultMap.Tiles.Add (dti);
                }
            }

            // Assigns the template's list object itself rather than a copy of its tiles.
            m.Tiles = defaultMap.Tiles;
            m.Size = defaultMap.Size;

            foreach (Tile t in m.Tiles) {
                // Only tiles without a placement time (DateTime.MinValue) are stamped with the
                // current UTC time.
                if (t.PlacedOn == DateTime.MinValue)
                    t.PlacedOn = DateTime.UtcNow;
            }
                
        }

        public Map LoadCurrentMap(GameState gs) {
            if (gs == null)
                return null;

            // Returns the cached map without checking that it still matches Maps.CurrId.
            if (gs.map != null)
                return gs.map;

            if (gs.ch == null)
                return null;


            if (gs.ch.Maps == null)
                gs.ch.Maps = new MapList ();

            // An empty CurrId makes Load return null, and then gs.map stays null.
            Map m = Load (gs, gs.ch.Maps.CurrId);

            if (m != null) {
                gs.prevMap = gs.map;
                gs.map = m;
            }

            return gs.map;
        }


        public Result MoveTileComm(GameState gs, Command comm){
            if (Common.Params.Bad (gs, comm))
                return Common.Params.Failure (gs, comm);

            Map m = LoadCurrentMap (gs);
            if (m == null)
                return new Result ("Failed to load current map");

            int x = comm.GetInt ("x");
            int y = comm.GetInt ("y");
            int tid = comm.GetInt ("tileid");

            Tile t = m.GetTile (tid);
            if (t == null)
                return new Result ("Tile doesn't exist", false);

            // Coordinates are applied without bounds checks, and the map is changed only in memory
            // here.
            t.X = x;
            t.Y = y;

            if (dice == null)
                dice = new MyRandom ();

            return new Result { Ok = true, Data = t };
        }

        public Result DeleteTileComm(GameState gs, Command comm){
            if (Common.Params.Bad(gs, comm))
                return Common.Params.Failure (gs, comm);

            Map m = LoadCurrentMap (gs);
            if (m == null)
                return new Result ("Failed to load current map");

            int tid = comm.GetInt ("tileid");

            Tile t = m.GetTile (tid);
            if (t == null)
                return new Result ("Tile doesn't exist", false);

            m.DeleteTile (t);

            // The tile is removed first, and then its type's sell value is credited. If the type
            // is unknown, the tile is deleted with no payment.
            TileType tt = gs.data.Get< TileType > (t.TileTypeId);
            if (tt != null) {
                // A sell value below 1 is raised to 1 on the shared TileType object itself, so the
                // change persists past this call.
                if (tt.SellMoney < 1)
                    tt.SellMoney = 1;

                CurrencyService curServ = gs.fact.GetInstance< CurrencyService >();
                curServ.AddCurrency (gs, 2, tt.SellMoney, 0, 3, tt.Id, 1, "Sell", 
                    false, true, true, "");
            }

            return new Result { Ok = true, Data = t };
        }

        public Result StoreTileComm(GameState gs, Command comm){
            if (Common.Params.Bad(gs, comm))
                return Common.Params.Failure (gs, comm);

            Map m = LoadCurrentMap (gs);
            if (m == null)
                return new Result ("Failed to load current map");

            int tid = comm.GetInt ("tileid");

            Tile t = m.GetTile (tid);
            if (t == null)
                return new Result ("Tile doesn't exist", false);

            m.DeleteTile (t);
            StorageService st = gs.fact.GetInstance< StorageService >();
            // The removed tile is kept in the character's storage as one more unit of its tile
            // type.
            st.IncrementTileQuantity (gs.ch, t.TileTypeId, 1);

            // Returns the storage entry for the tile type instead of the removed map tile.
            return new Result { Ok = true, Data = st.GetTileById(gs.ch, t.TileTypeId) };
        }

        public Result SaveMapComm(GameState gs, Command comm) {
            if (Common.Params.Bad (gs, comm))
                return Common.Params.Failure (gs, comm);
            Map m = comm.Data as Map;
            if (m == null || string.IsNullOrEmpty (m.Id))
            {
                return new Result("Failed to send map to server");
            }
            // Security check - ensure the user saving the map is the user that owns it

            IUserDataService db = gs.fact.GetInstance< IUserDataService >(); 
            DataUser du = db.LoadDatabaseUser(gs, gs.user.DatabaseId);
            if (du == null)
            {
                return new Result("Failed to load DB User") { Ok = false};
            }
            // Unless the database user has flag 1, the map id must start with the user's id
            // (IndexOf == 0). For example, user "u1" may save "u1y2", but "xu1y2" gives index 1
            // and is rejected.
            if (!du.HasFlag(1))
            { 
                if (m.Id.IndexOf(gs.user.Id) != 0)
                {
                    return new Result("You can't save this map!");
                }
            }
            
            bool ok = Save (gs, m);		
            return new Result { Ok = ok };
        }


    }
}

using System.Collections.Generic;
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
    /// <summary>
    /// Zone generation on the server: a zone is built as data only (identity, name, level, the
    /// zone type's terrain values, plants, trees, rocks and creatures). Nothing is drawn here, so
    /// the calls that place art, triggers, pools, textures and height maps do nothing.
    /// </summary>
    public class ZoneGenService : IZoneGenService
    {
        /// <summary>
        /// Side of a zone when no world is loaded: 4 terrain blocks of 128, plus 1.
        /// </summary>
        public const int DefaultZoneSize = 4 * 128 + 1;

        /// <summary>
        /// Width of the wall hills along the zone edges, in zone units.
        /// </summary>
        public const int WallHillWidth = 20;

        protected bool _generating = false;

        /// <summary>
        /// Zones are square and as large as the current world's size.
        /// </summary>
        public virtual float GetZoneSize(GameState gs)
        {
            if (gs == null || gs.world == null)
                return DefaultZoneSize;
            return gs.world.GetWorldSize(gs);
        }

        public virtual int GetWallHillWidth(GameState gs)
        {
            return WallHillWidth;
        }

        /// <summary>
        /// Fills the current zone (gs.world, gs.zone) with its monsters: location and random
        /// monsters when the settings CreateLocationMonsters and CreateRandomMonsters are "true",
        /// then the specific ones.
        /// </summary>
        public virtual void InstantiateZone(GameState gs, int worldId, int zoneId)
        {
            if (gs == null || gs.fact == null || gs.world == null || gs.zone == null)
                return;
            if (gs.world.Id != worldId || gs.zone.Id != zoneId)
                return;
            if (gs.zd == null)
                gs.zd = new ZoneGenData();
            gs.zd.zone = gs.zone;

            IAddMonsterService addServ = gs.fact.GetInstance<IAddMonsterService>();
            if (addServ == null)
                return;
            if (gs.settings != null && gs.settings.Find(RpgConstants.CreateLocationMonsters) == "true")
                addServ.AddLocationMonsters(gs, gs.world, gs.zone);
            if (gs.settings != null && gs.settings.Find(RpgConstants.CreateRandomMonsters) == "true")
                addServ.AddRandomMonsters(gs, gs.world, gs.zone);
            addServ.AddSpecificMonsters(gs, gs.world, gs.zone);
        }

        /// <summary>
        /// The zone at (x, y) of the world: its seed is extraSeed, its level is drawn from the
        /// world's level range, and it takes copies of the zone type's terrain values, plants,
        /// trees and rocks, plus every creature type that has an affinity for the zone type.
        /// Null without Rpg game data or world.
        /// </summary>
        public virtual Zone Generate(GameState gs, World world, int x, int y, int zoneId, int zoneTypeId, int extraSeed)
        {
            if (gs == null || world == null)
                return null;
            RpgGameData data = gs.data as RpgGameData;
            if (data == null)
                return null;

            _generating = true;
            try
            {
                Zone zone = new Zone();
                zone.Id = zoneId;
                zone.WorldId = world.Id;
                zone.WorldX = x;
                zone.WorldY = y;
                zone.ZoneTypeId = zoneTypeId;
                zone.CurrentZoneTypeId = zoneTypeId;
                zone.Seed = extraSeed;
                zone.Name = GenerateZoneName(gs, zoneTypeId, extraSeed);

                MyRandom rand = new MyRandom(extraSeed);
                zone.Level = MathUtils.IntRange(world.MinLevel, world.MaxLevel, rand);

                zone.Locations = new List<Location>();
                zone.Overrides = new List<ZoneOverride>();
                zone.WallSegments = new List<WallSegment>();
                zone.ZoneExits = new List<ZoneExit>();
                zone.Quests = new List<Quest>();
                zone.News = new List<NewsItem>();
                zone.PlantTypes = new List<ZonePlantType>();
                zone.TreeTypes = new List<ZoneTreeType>();
                zone.RockTypes = new List<ZoneRockType>();
                zone.CreatureTypes = new List<ZoneCreatureType>();

                ZoneType zt = data.Get<ZoneType>(zoneTypeId);
                if (zt != null)
                {
                    zone.BaseSplatRandomizationChance = zt.BaseSplatRandomizationChance;
                    zone.RoadDipScale = zt.RoadDipScale;
                    zone.RoadBorderDirtScale = zt.RoadBorderDirtScale;
                    zone.GrassDensity = zt.GrassDensity;
                    zone.TreeDensity = zt.TreeDensity;
                    zone.BushDensity = zt.BushDensity;
                    zone.RockDensity = zt.RockDensity;
                    zone.HillFrequencyScale = zt.HillFrequencyScale;
                    zone.HillAmplitudeScale = zt.HillAmplitudeScale;
                    zone.BaseHillScale = zt.BaseHillScale;
                    zone.WallHillScale = zt.WallHillScale;
                    zone.WallHillFrequency = zt.WallHillFrequency;
                    zone.WaterHeightOffset = zt.WaterHeightOffset;
                    zone.TreePerlinFrequencyScale = zt.TreePerlinFrequencyScale;
                    zone.GrassPerlinFrequencyScale = zt.GrassPerlinFrequencyScale;
                    zone.BushPerlinFrequencyScale = zt.BushPerlinFrequencyScale;

                    // copies, since the world simulation changes the zone's entries
                    if (zt.PlantTypes != null)
                        foreach (ZonePlantType p in zt.PlantTypes)
                            zone.PlantTypes.Add(DomainSerializer.MakeCopy(p) as ZonePlantType);
                    if (zt.TreeTypes != null)
                        foreach (ZoneTreeType t in zt.TreeTypes)
                            zone.TreeTypes.Add(DomainSerializer.MakeCopy(t) as ZoneTreeType);
                    if (zt.RockTypes != null)
                        foreach (ZoneRockType r in zt.RockTypes)
                            zone.RockTypes.Add(DomainSerializer.MakeCopy(r) as ZoneRockType);
                }

                if (data.CreatureTypes != null)
                {
                    foreach (CreatureType ct in data.CreatureTypes)
                    {
                        if (ct != null && ct.Id > 0 && ct.GetZoneAffinity(zoneTypeId) != null)
                            zone.CreatureTypes.Add(new ZoneCreatureType() { CreatureTypeId = ct.Id });
                    }
                }

                if (gs.zd == null)
                    gs.zd = new ZoneGenData();
                gs.zd.zone = zone;
                return zone;
            }
            finally
            {
                _generating = false;
            }
        }

        /// <summary>
        /// A bridge type of the zone's type, drawn by Chance with the zone's seed; null when the
        /// zone type has none.
        /// </summary>
        public virtual BridgeType GetBridgeType(GameState gs, Zone zone)
        {
            if (gs == null || zone == null)
                return null;
            RpgGameData data = gs.data as RpgGameData;
            if (data == null)
                return null;
            ZoneType zt = data.Get<ZoneType>(zone.ZoneTypeId);
            if (zt == null || zt.BridgeTypes == null || zt.BridgeTypes.Count < 1)
                return null;

            int total = 0;
            foreach (ZoneBridgeType zb in zt.BridgeTypes)
                if (zb.Chance > 0)
                    total += zb.Chance;
            if (total < 1)
                return null;

            int roll = new MyRandom(zone.Seed).Next() % total;
            foreach (ZoneBridgeType zb in zt.BridgeTypes)
            {
                if (zb.Chance <= 0)
                    continue;
                roll -= zb.Chance;
                if (roll < 0)
                    return data.Get<BridgeType>(zb.BridgeTypeId);
            }
            return null;
        }

        /// <summary>
        /// An adjective and a name of the zone type ("Misty Woods"); when the zone type gives
        /// none, a name put together from the ZoneNamePrefix and ZoneNameSuffix lists; else the
        /// zone type's name.
        /// </summary>
        public virtual string GenerateZoneName(GameState gs, int zoneTypeId, int extraSeed)
        {
            if (gs == null || gs.fact == null)
                return "";
            RpgGameData data = gs.data as RpgGameData;
            if (data == null)
                return "";
            INameGenService nameGen = gs.fact.GetInstance<INameGenService>();
            if (nameGen == null)
                return "";

            MyRandom rand = new MyRandom(extraSeed);
            ZoneType zt = data.Get<ZoneType>(zoneTypeId);
            string name = "";
            if (zt != null)
            {
                string adjective = nameGen.PickWord(gs, zt.ZoneAdjectives, rand.Next());
                string noun = nameGen.PickWord(gs, zt.ZoneNames, rand.Next());
                name = (adjective + " " + noun).Trim();
            }
            if (string.IsNullOrEmpty(name))
            {
                NameList prefixes = data.GetNameList("ZoneNamePrefix");
                NameList suffixes = data.GetNameList("ZoneNameSuffix");
                string prefix = prefixes == null ? "" : nameGen.PickWord(gs, prefixes.Names, rand.Next());
                string suffix = suffixes == null ? "" : nameGen.PickWord(gs, suffixes.Names, rand.Next());
                name = nameGen.CombinePrefixSuffix(prefix, suffix, 1.0f, rand.Next());
            }
            if (string.IsNullOrEmpty(name) && zt != null)
                name = zt.Name;
            return name ?? "";
        }

        public virtual bool Generating(GameState gs)
        {
            return _generating;
        }

        /// <summary>
        /// A texture index of the texture type that is not in alreadyUsed, starting at seed modulo
        /// the type's TextureCount; 0 when the type has no textures, and the start index when all
        /// are used.
        /// </summary>
        public virtual int GetTerrainTextureIndex(GameState gs, int textureTypeId, int seed, IList<int> alreadyUsed)
        {
            RpgGameData data = gs == null ? null : gs.data as RpgGameData;
            TextureType tt = data == null ? null : data.Get<TextureType>(textureTypeId);
            if (tt == null || tt.TextureCount < 1)
                return 0;
            int start = (seed & int.MaxValue) % tt.TextureCount;
            for (int i = 0; i < tt.TextureCount; i++)
            {
                int index = (start + i) % tt.TextureCount;
                if (alreadyUsed == null || !alreadyUsed.Contains(index))
                    return index;
            }
            return start;
        }

        /// <summary>
        /// The first location of the zone whose area, grown by extraBorderPct on each side, holds
        /// the point; positions and sizes are fractions of the zone (a location's size in zone
        /// units is divided by the zone size).
        /// </summary>
        public virtual Location FindNearbyLocation(GameState gs, Zone zone, float xpct, float ypct, float extraBorderPct)
        {
            if (zone == null || zone.Locations == null)
                return null;
            float zoneSize = GetZoneSize(gs);
            foreach (Location loc in zone.Locations)
            {
                if (loc == null)
                    continue;
                float rx = loc.XSize / zoneSize + extraBorderPct;
                float ry = loc.YSize / zoneSize + extraBorderPct;
                if (xpct >= loc.XPct - rx && xpct <= loc.XPct + rx && ypct >= loc.YPct - ry && ypct <= loc.YPct + ry)
                    return loc;
            }
            return null;
        }

        public virtual void ShowGenError(GameState gs, string msg)
        {
            LocalTrace.LogError("Zone generation: " + msg);
        }

        // Nothing is placed or drawn on the server.

        public virtual void AddStaticWorldObject(GameState gs, StaticWorldObjectStub stub)
        {
        }

        public virtual void AddExitTrigger(GameState gs, ZoneExit exit)
        {
        }

        public virtual void AddLocationTrigger(GameState gs, MyPointF pos, MyPointF size, Location loc)
        {
        }

        public virtual void AddPlants(GameState gs)
        {
        }

        public virtual void AddPool(GameState gs, float x, float y, float rad)
        {
        }

        public virtual void ReplaceShader(GameState gs, StaticWorldObjectStub stub, object loadedObject, string shaderPrefabName)
        {
        }

        public virtual void SetAllAlphamaps(GameState gs, float[,,] alphaMaps)
        {
        }

        public virtual void SetAllHeightmaps(GameState gs, float[,] heights)
        {
        }
    }
}

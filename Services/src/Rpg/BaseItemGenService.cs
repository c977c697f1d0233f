/*
 * Spawns, pools, destroys and generates items in an RPG room, with subclasses supplying engine
 * work such as art loading, activation and object destruction. Creation runs InnerCreateWorldItem,
 * which checks inputs, starts cleanup and hands off to LoadArtInstance; AfterLoadArtInstance then
 * sets up the world item, places it and adds it to the room's item list. Destroy takes items off
 * that list and parks those with an art url in _cache, and OnCleanupStep destroys one parked item
 * per call. Generate, GenerateEquipment and GenerateName build Item data from RpgGameData tables,
 * drawing from one shared MyRandom.
 */
using System;
using System.Collections.Generic;
using Common;
using Domain;
using Domain.ClientServer;
using Domain.Rpg;

namespace Services.Rpg
{
    public abstract class BaseItemGenService<W, A, I> : IItemGenService
        where W : IWorldItem
        where A : class
        where I : Item, new()
    {
        /// <summary>
        /// Creates the room's list the first time it is asked for, so callers that add to the
        /// result change the room's own list. A null state or a room that isn't an IRpgGameRoom
        /// gives null.
        /// </summary>
        public IList<IWorldItem> GetItems(GameState gs)
        {
            if (gs == null) return null;
            var rgd = gs.room as IRpgGameRoom;
            if (rgd == null) return null;
            if (rgd.Items == null) rgd.Items = new List<IWorldItem>();
            return rgd.Items;
        }

        /// <summary>
        /// Linear scan that returns the first item whose DataObject.Id matches. Items with no
        /// DataObject are skipped, and a null or empty id never matches.
        /// </summary>
        public IWorldItem FindItem(GameState gs, string id)
        {
            if (String.IsNullOrEmpty(id)) return null;
            var items = GetItems(gs);
            if (items == null) return null;
            for (var i = 0; i < items.Count; i++)
            {
                var il = items[i];
                if (il.DataObject != null && il.DataObject.Id == id) return il;
            }
            return null;
        }

        /// <summary>
        /// Nothing is created when the state fails Params.GSBad, when there is no OldItem, or when
        /// an item with OldItem's id is already in the room, so the same id is never added twice
        /// through this path.
        /// </summary>
        public void InnerCreateWorldItem(GameState gs, ItemWorldGenData iwd, GameStateObjectDelegate handler)
        {
            if (Params.GSBad(gs) || iwd == null) return;
            float x = iwd.X, z = iwd.Z;
            int seed = iwd.Seed;
            Item oldItem = iwd.OldItem;
            float rot = iwd.Rot;
            if (oldItem == null) return;

            if (FindItem(gs, oldItem.Id) != null) return;

            // Only checks that the state carries RpgGameData; the value itself is not read further
            // here.
            var rgd = gs.data as RpgGameData;
            if (rgd == null) return;

            var idata = new FullItemGenData { Iwd = iwd, Handler = handler, Item = oldItem };

            var rando = new MyRandom(seed + 66123);

            // Cleanup starts before any art is loaded, so pooled items from earlier Destroy calls
            // can be cleared while new ones come in.
            StartCleanupProcess(gs);
            string artUrl = oldItem.GetWorldArtUrl(gs);
            // An item type with no world art gets the fixed chest prefab name, so ArtUrl is never
            // empty for items made here and their Destroy always takes the pooling branch.
            if (String.IsNullOrEmpty(artUrl))
            {
                artUrl = "Treasure_Chest_Prefab";
            }
            idata.ArtUrl = artUrl;

            LoadArtInstance(gs, idata);
        }
        /// <summary>
        /// Continuation of InnerCreateWorldItem once the art is there. SetupWorldItem must fill
        /// idata.Wi, otherwise the item is dropped without being listed or reported to the handler.
        /// </summary>
        protected void AfterLoadArtInstance(GameState gs, FullItemGenData idata)
        {
            if (gs == null || idata == null || idata.Iwd == null) return;
            SetupWorldItem(gs, idata);
            if (idata.Wi == null) { return; }
            idata.Wi.DataObject = idata.Item;
            // The art url worked out on create goes on the world item, which Destroy reads.
            idata.Wi.ArtUrl = idata.ArtUrl;
            // Rotation is a fresh random angle in [0, 2π) from the shared generator.
            this.SetInitialState(gs, idata.Wi, idata.Iwd.X, idata.Iwd.Z, (float)(rand.NextDouble()*Math.PI*2));
            var items = GetItems(gs);
            if (items != null) items.Add(idata.Wi);
            // The handler is only called after the item is in the room list, so it can already
            // find the item through FindItem.
            if (idata.Handler != null) idata.Handler(gs, idata.Wi);
        }

        protected abstract void SetupWorldItem(GameState gs, FullItemGenData idata);

        protected abstract void LoadArtInstance(GameState gs, FullItemGenData idata);

        protected abstract void SetInitialState(GameState gs, IWorldItem wp, float x, float y, float rotDegrees);

        public abstract void CreateWorldItem(GameState gs, ItemWorldGenData iwd, GameStateObjectDelegate handler);

        public abstract Result MonsterHitItemComm(GameState gs, Command comm);

        /// <summary>
        /// Destroyed items waiting for final destruction, keyed by art url. Destroy fills these
        /// lists and OnCleanupStep empties them.
        /// </summary>
        protected IDictionary<string, IList<IWorldItem>> _cache = new Dictionary<string, IList<IWorldItem>>();

        /// <summary>
        /// Keyed by string with art objects as values; DestroyAllActive replaces it with an empty
        /// dictionary.
        /// </summary>
        protected IDictionary<string, A> _artCache = new Dictionary<string, A>();

        /// <summary>
        /// A single generator shared by placement, name generation, equipment rolls and power
        /// rolls, so the draw order in one method changes what the others get.
        /// </summary>
        private MyRandom rand = new MyRandom();

        public virtual void DestroyAllActive(GameState gs)
        {
            if (gs == null) return;
            var rgd = gs.room as IRpgGameRoom;
            if (rgd == null) return;
            var items = rgd.Items;
            if (items == null) return;
            // Iterates over a copy because Destroy removes each item from the room list it came
            // from.
            var l = new List<IWorldItem>(items);
            foreach (var active in l)
            {
                Destroy(gs, active);
            }
            // Items parked in _cache by the Destroy calls above stay there; only the room list and
            // _artCache are reset.
            rgd.Items = new List<IWorldItem>();
            this._artCache = new Dictionary<string, A>();
        }

		/// <summary>
		/// Items with a null WorldObject are ignored entirely, so they are neither taken off the
		/// room list nor reported.
		/// </summary>
		public void Destroy(GameState gs, IWorldItem wi)
		{
			if (gs == null || wi == null || wi.WorldObject == null)
				return;
            // The id is read before the pooling branch sets DataObject to null, so the DeleteItem
            // result can still carry it.
            var st = "";
            if (wi.DataObject != null)
            {
                st = wi.DataObject.Id;
            }
			var items = GetItems(gs);
			if (items != null && wi.DataObject != null && !String.IsNullOrEmpty(wi.DataObject.Id))
			{
			    // Removal by id, not by reference; the break right after Remove keeps the foreach
			    // from continuing over the changed list.
			    foreach (var worldItem in items)
			    {
			        if (worldItem.DataObject != null && worldItem.DataObject.Id == wi.DataObject.Id)
			        {
			            items.Remove(worldItem);
			            break;
			        }
			    }
			}
            // Without an art url there is no pool key, so the object is destroyed at once.
            // Otherwise it is deactivated and queued under its url for OnCleanupStep.
            if (String.IsNullOrEmpty(wi.ArtUrl))
            {
                InnerDestroy(gs, wi);
            }
            else
            {
                wi.DataObject = null;
                if (!_cache.ContainsKey(wi.ArtUrl))
                {
                    _cache[wi.ArtUrl] = new List<IWorldItem>();
                }
                var l = _cache[wi.ArtUrl];
                SetActive(gs, wi, false);
                l.Add(wi);
                // Only the server path adds a DeleteItem result with the id; the immediate-destroy
                // branch adds none.
                if (gs.IsServer && gs.rs != null)
                {
                    gs.rs.AddResult(new Result { Ok = true, Name = "DeleteItem", Data = st });
                }
            }
		}
		/// <summary>
		/// Destroys at most one queued item per call, taken from the end of the first non-empty
		/// list in key order, so a backlog of N items needs N calls. Only list contents change,
		/// never the dictionary's keys, so the key enumeration stays valid.
		/// </summary>
		public void OnCleanupStep(GameState gs)
		{
            if (_cache == null) return;
		    foreach (var key in _cache.Keys)
            {
			    var l = _cache[key];
			    var shouldBreak = false;
                if (l.Count > 0)
                {
                    var wi = l[l.Count-1];
                    l.RemoveAt(l.Count-1);
                    InnerDestroy(gs, wi);
                    shouldBreak = true;
                }
			    if (shouldBreak)
			    {
			        break;
			    }
            }
        }
		/// <summary>
		/// Clears DataObject and WorldObject after destruction so a stale reference no longer
		/// points at the destroyed art.
		/// </summary>
		protected void InnerDestroy(GameState gs, IWorldItem wi)
		{
            if (wi == null) return;
		    wi.DataObject = null;
			DestroyWorldObject(gs, wi.WorldObject as A);
			wi.WorldObject = null;
		}

        protected abstract void SetActive(GameState gs, IWorldItem wi, bool active);

        protected abstract void DestroyWorldObject(GameState gs, A art);
        protected abstract void StartCleanupProcess(GameState gs);

        /// <summary>
        /// An oldItem is copied field by field under a new id, and its effect list becomes a new
        /// list holding the same effect objects.
        /// </summary>
        public virtual Item Generate(GameState gs, ItemGenData gd)
        {
            if (gs == null || gs.fact == null) return null;
            if (gd == null) return null;
            var data = gs.data as RpgGameData;
            if (data == null) return null;
            Item item = null;
            if (gd.oldItem != null)
            {
                item = new Item();
                item.Id = HashUtils.NewGuid();
                item.ItemTypeId = gd.oldItem.ItemTypeId;
                item.Power = gd.oldItem.Power;
                item.Quantity = gd.oldItem.Quantity;
                item.Name = gd.oldItem.Name;
                item.Level = gd.oldItem.Level;
                if (gd.oldItem.Effects != null) item.Effects = new List<ItemEffect>(gd.oldItem.Effects);
                return item;
            }
            var it = data.Get<ItemType>(gd.ItemTypeId);
            if (it == null) return null;
            // Types whose NameId starts with "Generated" and whose category is 1 or 2 go through
            // GenerateEquipment instead of the plain path below.
            if (it.NameId.IndexOf("Generated") == 0 && (it.ItemCategoryId == 1 || it.ItemCategoryId == 2))
            {
                return GenerateEquipment(gs, gd);
            }
            item = new Item();
            item.Id = HashUtils.NewGuid();
            item.ItemTypeId = it.Id;
            item.Power = gd.Power;
            item.Level = gd.Level;
            item.Quantity = gd.Quantity;
            // Only quantities above 1 are clamped; for example Quantity 50 with StackSize 20
            // becomes 20.
            if (item.Quantity > 1 && item.Quantity > it.StackSize) item.Quantity = it.StackSize;
            if (it.Effects != null) item.Effects = new List<ItemEffect>(it.Effects);
            return item;
        }

        /// <summary>
        /// Every early exit returns the default "Armor". Otherwise a name is built from the slot's
        /// weighted names and the data name lists, with power choosing the pattern.
        /// </summary>
        public string GenerateName(GameState gs, int itemTypeId, float power, IList<ItemReagent> reagents)
        {
            var defName = "Armor";
            if (gs == null)
            {
                return defName;
            }
            var data = gs.data as RpgGameData;
            if (data == null)
            {
                return defName;
            }
            var adj = data.GetNameList("ItemAdjectives");
            var nou = data.GetNameList("ItemNouns");
            var doubP = data.GetNameList("ItemDoublePrefix");
            var doubS = data.GetNameList("ItemDoubleSuffix");
            var badP = data.GetNameList("ItemBadPrefix");
            IList<WeightedName> weightedNames = null;
            var ity = data.Get<ItemType>(itemTypeId);
            if (ity == null)
            {
                return defName;
            }
            var es = data.Get<EquipSlot>(ity.FirstEquipSlotId);
            if (es == null)
            {
                return defName;
            }
            // Heavy names are the default. Each armor type whose Name occurs in the item's NameId
            // replaces the choice, so the last match in ArmorTypes wins.
            weightedNames = es.HeavyNames;
            if (ity.NameId == null) ity.NameId = "";
            if (data.ArmorTypes != null)
            {
                foreach (var atype in data.ArmorTypes)
                {
                    if (ity.NameId.IndexOf(atype.Name) >= 0)
                    {
                        if (atype.Id == ArmorType.ID_LIGHT)
                        {
                            weightedNames = es.LightNames;
                        }
                        else if (atype.Id == ArmorType.ID_MEDIUM)
                        {
                            weightedNames = es.MediumNames;
                        }
                        else if (atype.Id == ArmorType.ID_HEAVY)
                        {
                            weightedNames = es.HeavyNames;
                        }
                    }
                }
            }
            if (weightedNames == null || weightedNames.Count < 1)
            {
                return defName;
            }
            var nameGenC = gs.fact.GetInstance<INameGenService>();
            var prefMain = nameGenC.PickWord(gs, weightedNames, rand.Next());
            var prefSec = nameGenC.PickWord(gs, adj.Names, rand.Next());
            var prefSecS = "";
            // The first three characters of each adjective are passed as the last argument to the
            // next PickWord call.
            if (!String.IsNullOrEmpty(prefSec)) prefSecS = prefSec.Substring(0, 3);
            var prefTern = nameGenC.PickWord(gs, adj.Names, rand.Next(), "", prefSecS);
            var prefTernS = "";
            if (!String.IsNullOrEmpty(prefTern)) prefTernS = prefTern.Substring(0, 3);
            var suffMain = nameGenC.PickWord(gs, nou.Names, rand.Next(), "", prefTernS);
            var prefBad = nameGenC.PickWord(gs, badP.Names, rand.Next());

            // About one call in six replaces one word with a reagent's GenName: prefSec with
            // chance 1/3, prefTern with 1/2 of the rest, otherwise suffMain, so each has about a
            // third.
            if (rand.Next() % 6 == 0 && reagents != null && reagents.Count > 0)
            {
                var re = reagents[rand.Next() % reagents.Count];
                if (re != null)
                {
                    var ity2 = data.Get<ItemType>(re.ItemTypeId);
                    if (ity2 != null && !String.IsNullOrEmpty(ity2.GenName))
                    {
                        if (rand.Next() % 3 == 0)
                        {
                            prefSec = ity2.GenName;
                        }
                        else if (rand.Next() % 2 == 0)
                        {
                            prefTern = ity2.GenName;
                        }
                        else
                        {
                            suffMain = ity2.GenName;
                        }
                    }
                }
            }

            var prefD = nameGenC.PickWord(gs, doubP.Names, rand.Next());
            var suffD = nameGenC.PickWord(gs, doubS.Names, rand.Next(), prefD);
            if (!String.IsNullOrEmpty(suffD))
            {
                suffD = suffD.ToLower();
            }
            // About one call in seven swaps a joined double word into one slot; the suffix half is
            // lowercased first, and the suffMain slot gets a leading "the ".
            if (rand.Next() % 7 == 1)
            {
                var n = rand.Next() % 3;
                if (n == 0)
                {
                    prefSec = prefD + suffD;
                }
                else if (n == 1)
                {
                    prefTern = prefD + suffD;
                }
                else if (n == 2)
                {
                    suffMain = "the "+prefD + suffD;
                }
            }
            // Below 0.7 power the name is always the bad prefix plus the main word. Below 1.3, or
            // on a one-in-three roll, one of two short forms is used, each half the time.
            if (power < 0.7f)
            {
                return prefBad + " " + prefMain;
            }
            if (power < 1.3 || rand.Next() % 3 == 0)
            {
                if (rand.Next() % 2 == 0)
                {
                    return prefSec + " " + prefMain;
                }
                else
                {
                    return prefMain + " of " + suffMain;
                }
            }

            // Two of three remaining cases use the full four-word form. Otherwise prefTern is
            // added after "of", and a leading "the " moves ahead of it, so main "Helm", tern
            // "Bright" and suffMain "the Stormcaller" give "Helm of the Bright Stormcaller".
            if (rand.Next() % 3 != 2)
            {
                return prefSec + " " + prefMain + " of " + suffMain;
            }
            if (rand.Next() % 2 == 1)
            {
                var share = "";
                if (suffMain != null && suffMain.IndexOf("the ")==0)
                {
                    suffMain = suffMain.Substring(4);
                    share = "the ";
                }
                return prefMain + " of " + share + prefTern + " " + suffMain;
            }
            var share2 = "";
            if (suffMain != null && suffMain.IndexOf("the ")==0)
            {
                suffMain = suffMain.Substring(4);
                share2 = "the ";
            }
            return prefSec + " " + prefMain + " of " + share2 + prefTern + " " + suffMain;
        }

        /// <summary>
        /// Returns null unless the type name holds an armor type name, the slot exists and a recipe
        /// named "Crafted" plus armor type name plus slot name has reagents. The item's stats come
        /// from those reagents, and its effects are then filtered by power.
        /// </summary>
        public Item GenerateEquipment(GameState gs, ItemGenData genData)
        {
            if (gs == null || gs.fact == null) return null;
            if (genData == null) return null;
            var data = gs.data as RpgGameData;
            if (data == null) return null;

            var ity = data.Get<ItemType>(genData.ItemTypeId);
            if (ity == null) return null;
            if (ity.Name == null) return null;
            ArmorType armorType = null;
            if (data.ArmorTypes != null)
            {
                foreach (var at in data.ArmorTypes)
                {
                    if (ity.Name.IndexOf(at.Name) >= 0)
                    {
                        armorType = at;
                        break;
                    }
                }
            }
            if (armorType == null)
            {
                return null;
            }
            // A missing or non-positive power is rolled here and written back into genData, so
            // later steps and the caller see the rolled value.
            if (genData.Power <= 0)
            {
                genData.Power = GenerateItemPower(gs);
            }
            var es = data.Get<EquipSlot>(ity.FirstEquipSlotId);
            if (es == null) {
                return null;
            }
            Recipe rec = null;
            var recipeNameId = "Crafted" + armorType.Name + es.Name;
            if (data.Recipes == null) {
                return null;
            }
            foreach (var reec in data.Recipes) {
                if (reec.NameId == recipeNameId) {
                    rec = reec;
                    break;
                }
            }
            if (rec == null || rec.Reagents == null || rec.Reagents.Count < 1) {
                return null;
            }
            var ss = gs.fact.GetInstance<SpawnService>();

            var itemReagents = new List<ItemReagent>();

            // Every required reagent is always included before any random extras.
            foreach (var r in rec.Reagents) {
                if (!r.Required) {
                    continue;
                }
                AddItemReagentFromReagent(gs, r, itemReagents, genData);
            }
            // Step i needs power at least 0.8+0.3i and a roll below power/(1.2+1.1i), and the
            // first failure stops the loop, so quant is 1 to 5. With power 1.0, step 0 passes
            // about 83% of the time and step 1 never does, so quant is at most 2.
            var quant = 1;
            for (var i = 0;i<4;i++) {
                if (rand.NextDouble() * (1.2 + i * 1.1) < genData.Power && genData.Power >= 0.8f + 0.3 * i) {
                    quant++;
                }
                else {
                    break;
                }
            }

            // Extra reagents are drawn uniformly from all recipe reagents, optional ones included,
            // and the same one can be drawn more than once.
            for (var i = 0;i<quant;i++) {
                var re2 = rec.Reagents[rand.Next() % rec.Reagents.Count];
                AddItemReagentFromReagent(gs, re2, itemReagents, genData);
            }
            var cs = gs.fact.GetInstance<CraftingService>();
            var stats = cs.CalculateStatsFromReagents(gs, itemReagents, es.Id);
            var effs = new List<ItemEffect>();
            if (ity.Effects != null)
            {
                foreach (var e in ity.Effects)
                {
                    var e2 = DomainSerializer.MakeCopy(e) as ItemEffect;
                    effs.Add(e2);
                }
            }
            // Stats with Max below 1 are left out.
            if (stats != null)
            {
                foreach (var stat in stats) {
                    if (stat.Max < 1) {
                        continue;
                    }
                    var ef = new ItemEffect();
                    ef.EffectTypeId = 6;
                    ef.EntityId = stat.StatTypeId;
                    ef.Value = stat.Max;
                    effs.Add(ef);
                }
            }
            var effs2 = new List<ItemEffect>();
            // Category 2 types get two extra effects. The clamp to at least 0.5 still affects the
            // first one after it is added, since the list holds the same object, and it happens
            // before that value scales the second.
            if (ity.ItemCategoryId == 2) {
                var ef = new ItemEffect();
                ef.EffectTypeId = 9;
                ef.EntityId = 2;
                ef.Value = MathUtils.FloatRange(0.85f, 1.15f, rand)*armorType.WeaponSpeed;
                effs2.Add(ef);
                if (ef.Value < 0.5f) {
                    ef.Value = 0.5f;
                }
                var ef2 = new ItemEffect();
                ef2.EffectTypeId = 9;
                ef2.EntityId = 1;
                var ilevel = data.Get<LevelData>(genData.Level);
                if (ilevel != null)
                {
                    // Second value is a 0.9–1.1 roll times power, the level's PlayerDamage and the
                    // first effect's value; without LevelData the raw level number is used.
                    ef2.Value = MathUtils.FloatRange(0.9f, 1.1f, rand)*genData.Power * ilevel.PlayerDamage * 1.0f*ef.Value;
                }
                else
                {
                    ef2.Value = genData.Level;
                }
                effs2.Add(ef2);
            }
            var ddId = Stat.ElementalStatId(2, 1);
            // Effects on the ddId stat are kept only for category 1. Each other effect is kept
            // when 0.4 plus a roll in [0,1) is below power, so power 0.4 or less keeps none, 1.0
            // keeps about 60%, and 1.4 or more keeps all.
            foreach (var ef in effs) {
                if (ef.EntityId == ddId)
                {
                    if (ity.ItemCategoryId == 1)
                    {
                        effs2.Add(ef);
                    }
                }
                else
                {
                    if (0.4 + rand.NextDouble() < genData.Power)
                    {
                        effs2.Add(ef);
                    }
                }
            }
            Item item = null;
            item = new Item();
            item.Id = HashUtils.NewGuid();
            item.ItemTypeId = ity.Id;
            // The name is generated from the final reagent list, so reagent GenNames can appear in
            // it.
            item.Name = GenerateName(gs, ity.Id, genData.Power, itemReagents);
            item.Power = genData.Power;
            item.Level = genData.Level;
            item.Quantity = 1;
            if (item.Quantity > 1 && item.Quantity > ity.StackSize)
                item.Quantity = ity.StackSize;
            item.Effects = effs2;
            return item;
		}

        /// <summary>
        /// Base power is drawn with equal odds from 0.4–0.9 or 0.9–1.3. Then up to four bonus
        /// steps, each taken with 40% chance until one fails, add up to 0.4 each. Anything above 2
        /// is compressed to a sixth, so the highest value of 2.9 becomes 2.15.
        /// </summary>
        public float GenerateItemPower(GameState gs)
        {
            var power = 0f;
            if (rand.Next() % 2 == 0)
            {
                power = MathUtils.FloatRange(0.4f, 0.9f, rand);
            }
            else
            {
                power = MathUtils.FloatRange(0.9f, 1.3f, rand);
            }
            for (var i = 0; i < 4; i++)
            {
                if (rand.NextDouble() < 0.4f)
                {
                    power += (float)(rand.NextDouble()*0.4f);
                }
                else
                {
                    break;
                }
            }
            if (power > 2)
            {
                power = 2 + (power - 2)/6;
            }
            return power;
        }

	    /// <summary>
	    /// A reagent with EntityTypeId 2 uses its EntityKey directly as an item type. EntityTypeId
	    /// 10 treats the key as a category and rolls its spawn table. Any other type adds nothing.
	    /// </summary>
	    protected void AddItemReagentFromReagent(GameState gs, Reagent reagent, IList<ItemReagent> reagents, ItemGenData gd)
        {
            if (gs == null || reagent == null || reagents == null || gd == null) {
                return;
            }
            var ss = gs.fact.GetInstance<SpawnService>();
            var data = gs.data as RpgGameData;
            if (data == null)
            {
                return;
            }
            if (reagent.EntityTypeId == 2) {
                var ity = new ItemReagent();
                ity.ItemTypeId = reagent.EntityKey;
                ity.Quantity = reagent.Quantity;
                reagents.Add(ity);
            }
            else if (reagent.EntityTypeId == 10) {
                var itc = data.Get<ItemCategory>(reagent.EntityKey);
                if (itc == null) {
                    return;
                }
                var ii = GetSpawnTableFromItemCategory(gs, reagent.EntityKey);
                // Only the first rolled entry is used. It must be an item type whose category is
                // the reagent's category or a direct child of it, otherwise nothing is added.
                var sItems = ss.Roll(gs, ii, gd.Level, 0, 1);
                if (sItems == null || sItems.Count < 1) {
                    return;
                }
                var sit = sItems[0];
                if (sit.EntityTypeId != 2) {
                    return;
                }
                var ity2 = data.Get<ItemType>(sit.EntityKey);
                if (ity2 == null) {
                    return;
                }
                var itc2 = data.Get<ItemCategory>(ity2.ItemCategoryId);
                if (itc2 == null) {
                    return;
                }
                if (itc2.Id != itc.Id && itc2.ParentItemCategoryId != itc.Id) {
                    return;
                }
                var ity3 = new ItemReagent();
                ity3.ItemTypeId = sit.EntityKey;
                ity3.Quantity = reagent.Quantity;
                // With chance power/2.5 the item type id is bumped by one, for example 40% at
                // power 1.0 and always once power reaches 2.5.
                if (rand.NextDouble() * 2.5 < gd.Power)
                {
                    ity3.ItemTypeId += 1;
                }
                var ity4 = data.Get<ItemType>(ity3.ItemTypeId);
                reagents.Add(ity3);
            }
        }
        /// <summary>
        /// Fixed lookup from item category id to spawn table id; any category not listed gives 0.
        /// </summary>
        public int GetSpawnTableFromItemCategory(GameState gs, int catId) {
            if (catId == 40) return 5;
            if (catId == 300) return 6;
            if (catId == 21) return 9;
            if (catId == 29) return 11;
            if (catId == 101) return 7;
            if (catId == 80) return 13;
            if (catId == 100) return 12;
            return 0;
        }

        /// <summary>
        /// Base sell value, at least 1, is multiplied by level^1.2, power^2.3 and effectCount^0.7,
        /// and each factor stays 1 when its input is zero or less. For example SellValue 10, level
        /// 5, power 1.5 and 3 effects gives about 10×6.90×2.54×2.16 ≈ 378. The int cast truncates,
        /// so a small power can bring the result down to 0.
        /// </summary>
        public int GetSellValue(GameState gs, Item item)
        {
            if (gs == null || item == null) return 1;
            var data = gs.data as RpgGameData;
            if (data == null) return 1;
            var it = data.Get<ItemType>(item.ItemTypeId);
            if (it == null) return 1;
            var res = Math.Max(1, it.SellValue);
            var levelPiece = 1.0;
            var powerPiece = 1.0;
            var effectPiece = 1.0;
            if (item.Level > 0)
            {
                levelPiece = Math.Pow(item.Level, 1.2);
            }
            if (item.Power > 0)
            {
                powerPiece = Math.Pow(item.Power, 2.3);
            }
            if (item.Effects != null && item.Effects.Count > 0)
            {
                effectPiece = Math.Pow(item.Effects.Count, 0.7f);
            }
            res = (int) (res*levelPiece*powerPiece*effectPiece);
            return res;
        }


		/// <summary>
		/// Fails with a message when the id isn't in the room. Otherwise Destroy runs, and the
		/// result carries the id it was given.
		/// </summary>
		public Result DeleteItemComm(GameState gs, Command comm)
		{
			if (gs == null || gs.fact == null || comm == null) return new Result ("Missing DI data", false);
			var itemid = comm.GetVar ("itemid");
			var wi = FindItem (gs, itemid);
			if (wi == null) 
                return new Result("no such item",false);
            Destroy(gs, wi);
			var res = new Result {Ok = true, Data = itemid};
			return res;
		}

        /// <summary>
        /// Runs AddItemComm locally and passes its result to the result sink, so the server spawns
        /// the item and reports it in one step.
        /// </summary>
        public void ServerAddItem(GameState gs, ItemWorldGenData id)
        {
            if (gs == null || id == null || gs.rs == null) return;
            var ncomm = new Command { Name = "AddItem", Data = id };
            var ares = AddItemComm(gs, ncomm);
            if (ares != null)
            {
                gs.rs.AddResult(ares);
            }
        }
        public Result AddItemComm(GameState gs, Command comm)
        {
            if (gs == null || gs.fact == null || comm == null) return new Result("Missing core data",false);
            var wagd = comm.Data as ItemWorldGenData;
            if (wagd == null) return new Result("No item gen data", false);
            if (wagd.OldItem == null) return new Result("Can't make that kind of item", false);
            // No creation handler is passed, so callers get the item only through the room list or
            // FindItem.
            CreateWorldItem(gs, wagd, null);
            if (gs.room != null)
            {
                // Queues a DeleteItem command with the itemid variable that DeleteItemComm reads,
                // passing 1000*60*20 as the final argument of AddCommand.
                var comm2 = new Command { Name = "DeleteItem" };
                comm2.SetVar("itemid", wagd.OldItem.Id);
                gs.room.AddCommand(gs, "ServerClientId", comm2, 1000*60*20);
            }
            return new Result {Name = "AddItem", Ok = true, Data = wagd};
        }
        /// <summary>
        /// Items without GenData are left out. For stub world objects, the current X, Z and
        /// rotation are written back into GenData, which is returned itself and not copied, so the
        /// snapshot changes the items' own gen data.
        /// </summary>
        public IList<ItemWorldGenData> CreateSnapshotList(GameState gs, IRoom roomIn)
        {
            var res = new List<ItemWorldGenData>();
            var room = roomIn as IRpgGameRoom;
            if (room == null || room.Items == null) return res;
            foreach (var it in room.Items)
            {
                if (it.GenData == null) continue;
                var wo = it.WorldObject as StubWorldObject;
                if (wo != null)
                {
                    it.GenData.X = wo.X;
                    it.GenData.Z = wo.Z;
                    it.GenData.Rot = wo.Rot;
                }
                res.Add(it.GenData);
            }
            return res;
        }
    }
}

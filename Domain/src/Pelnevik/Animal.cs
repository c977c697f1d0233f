/*
 * Keeps an animal's stats, texture layers and event suitabilities in lists while in use, and
 * stores them as space-separated text in DBStats, DBTextures and DBSuits. BeforeDBSave flattens
 * the lists into those strings. AfterDBLoad parses the strings back into fresh lists and then
 * blanks them, so lists and strings only match right after one of these calls. GetStat, GetLayer
 * and GetSuit find an entry by type id, or create and append one when none exists. Flags is a
 * bitmask read and changed through HasFlag, AddFlags and RemoveFlags, and a WorldAndZoneData
 * subclass carries a list of visiting animals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Domain.Rpg;

namespace Domain.Pelnevik
{
    public class Animal : ILongId, IName
    {

        public const int MaxEnergy = 100;
        /// <summary>
        /// These carry the same bits as AnimalFlags.IsStud and AnimalFlags.InTheWild, for use with
        /// HasFlag, AddFlags or RemoveFlags.
        /// </summary>
        public const int FORSTUD = AnimalFlags.IsStud;
        public const int INTHEWILD = AnimalFlags.InTheWild;

        /// <summary>
        /// Stats and AnimalLayers start as empty lists, but AnimalSuitabilities stays null until
        /// GetSuit or AfterDBLoad creates it. CreatedOn is taken in UTC.
        /// </summary>
        public Animal()
        {
            this.Name = "";
            this.CreatedOn = DateTime.UtcNow;
            this.Stats = new List<AnimalStat>();
            this.AnimalLayers = new List<AnimalLayer>();
        }

        public long Id { get; set; }
         
        public int SpeciesTypeId { get; set; }
        public string Name { get; set; }
        public Int16 Energy { get; set; }
        public Int16 Age { get; set; }

        // amount of correct choices, needed to level up
        public int Exp { get; set; }


        // breed types effect stats (eg.to give it a stat bonus) and layer textures
        public int BreedTypeId { get; set; }

        public long MotherId { get; set; }
        [SkipSQLSave] public string MotherName { get; set; }
        public long FatherId { get; set; }
        [SkipSQLSave] public string FatherName { get; set; }
        public long BreederId { get; set; }
        [SkipSQLSave]
        public string BreederName { get; set; }
        public long OwnerId
        {
            get;
            set;
        }
        [SkipSQLSave]
        public string OwnerName { get; set; }

        public DateTime CreatedOn { get; set; }

        public int AnimalSkinId { get; set; } // displays as coat color, singe color.. etc
        public string ColorName { get; set; }

        public string DBSuits { get; set; }
        [SkipSQLSave]
        public IList<AnimalSuitability> AnimalSuitabilities { get; set; }

        /// <summary>
        /// Scans the list and returns the first suitability with a matching id. If none matches, a
        /// new one with that id is appended and returned, so a caller's changes to it stay in the
        /// list. A null list is created first.
        /// </summary>
        public AnimalSuitability GetSuit(int EventGroupSuitabilityId)
        {
            if (AnimalSuitabilities == null) AnimalSuitabilities = new List<AnimalSuitability>();

            for (int i = 0; i < AnimalSuitabilities.Count; i++)
            {
                if (AnimalSuitabilities[i].BreedEventSuitabilityId == EventGroupSuitabilityId)
                {
                    return AnimalSuitabilities[i];
                }
            }
            var suit = new AnimalSuitability();
            suit.BreedEventSuitabilityId = EventGroupSuitabilityId;
            AnimalSuitabilities.Add(suit);
            return suit;
        }


        public string DBTextures { get; set; }
        [SkipSQLSave]
        public IList<AnimalLayer> AnimalLayers { get; set; } // more like a dict

        /// <summary>
        /// Same lookup-or-create as GetSuit, keyed on AnimalLayerTypeId.
        /// </summary>
        public AnimalLayer GetLayer(int AnimalLayerTypeId)
        {
            if (AnimalLayers == null) AnimalLayers = new List<AnimalLayer>();
            for (int i = 0; i < AnimalLayers.Count; i++)
            {
                if (AnimalLayers[i].AnimalLayerTypeId == AnimalLayerTypeId)
                {
                    return AnimalLayers[i];
                }
            }
            var layer = new AnimalLayer();
            layer.AnimalLayerTypeId = AnimalLayerTypeId;
            AnimalLayers.Add(layer);
            return layer;
        }

        public string DBApp { get; set; }

   
        public string DBStats { get; set; }
        [SkipSQLSave]
        public IList<AnimalStat> Stats { get; set; } // more like a dict..

        /// <summary>
        /// Same lookup-or-create as GetSuit, keyed on AnimalStatTypeId.
        /// </summary>
        public AnimalStat GetStat(int animalStatTypeId)
        {
            if (Stats == null) Stats = new List<AnimalStat>();
            for (int i = 0; i < Stats.Count; i++)
            {
                if (Stats[i].AnimalStatTypeId == animalStatTypeId)
                {
                    return Stats[i];
                }
            }
            var stat = new AnimalStat();
            stat.AnimalStatTypeId = animalStatTypeId;
            Stats.Add(stat);
            return stat;
        }
        public Int16 Entries { get; set; }
        public Int16 Wins { get; set; }
        public Int16 Places { get; set; }
        public Int16 Shows { get; set; }
        public Int64 Earnings { get; set; }
        public Int64 Price { get; set; }

        public int Flags { get; set; }
        public Int16 BreedingVal { get; set; }

        public virtual void BeforeDBSave()
        {
            if (Stats == null)
            {
                return;
            }
            // Base and Bonus are cut to two decimals by truncation toward zero: 3.14159 gives
            // (int)314.159 = 314, then 3.14, and -1.239 gives -1.23.
            var floatSave = 100f;
            var stats = new StringBuilder();

            for (int i = 0; i < Stats.Count; i++)
            {
                // Stats with both values zero are not written, so after AfterDBLoad they are
                // absent until GetStat recreates them.
                if (Stats[i].Base == 0 && Stats[i].Bonus == 0)
                {
                    continue;
                }
                // Each stat adds three tokens with a trailing space, for example "3 1.5 0 ".
                stats.Append(Stats[i].AnimalStatTypeId + " ");
                stats.Append(((int)(Stats[i].Base * floatSave) / floatSave) + " ");
                stats.Append(((int)(Stats[i].Bonus * floatSave) / floatSave) + " ");
            }
            DBStats = stats.ToString();

            // layers
            if (AnimalLayers == null)
            {
                // Each early return also skips every later section, so a null AnimalLayers leaves
                // DBTextures and DBSuits unchanged.
                return;
            }
            // Layers are written as id and texture id pairs, and zero values are not filtered out.
            var lays = new StringBuilder();
            for (int i = 0; i < AnimalLayers.Count; i++)
            {
                lays.Append(AnimalLayers[i].AnimalLayerTypeId + " ");
                lays.Append(AnimalLayers[i].AnimalTexturesId + " ");
            }
            DBTextures = lays.ToString();

            if (AnimalSuitabilities == null)
            {
                return;
            }
            var suits = new StringBuilder();
            for (int i = 0; i < AnimalSuitabilities.Count; i++)
            {
                suits.Append(AnimalSuitabilities[i].BreedEventSuitabilityId + " ");
                suits.Append(AnimalSuitabilities[i].SuitabilityAmount + " ");
            }
            DBSuits = suits.ToString();
        }


        /// <summary>
        /// Replaces all three lists with ones rebuilt from their strings, whatever the lists held,
        /// then sets each string to empty.
        /// </summary>
        public void AfterDBLoad()
        {
            Stats = new List<AnimalStat>();
            string[] parts;
            if (!String.IsNullOrEmpty(DBStats))
            {
                parts = DBStats.Split(' ');
                // The loop stops once fewer than three tokens remain. "5 1.2 0.3 " splits into
                // four parts ending in an empty one, so the bound 4 - 2 = 2 runs only i = 0 and
                // ignores the leftover. A number that fails to parse becomes 0.
                for (int i = 0; i < parts.Length - 2; i += 3)
                {
                    int id = 0;
                    float b = 0, bn = 0;
                    int.TryParse(parts[i + 0], out id);
                    float.TryParse(parts[i + 1], out b);
                    float.TryParse(parts[i + 2], out bn);
                    // Triples whose id is zero, negative or unparsable are dropped.
                    if (id > 0)
                    {
                        var stat = new AnimalStat();
                        stat.AnimalStatTypeId = id;
                        stat.Base = b;
                        stat.Bonus = bn;
                        Stats.Add(stat);
                    }
                }
            }


            DBStats = "";
            AnimalLayers = new List<AnimalLayer>();
            if (!String.IsNullOrEmpty(DBTextures))
            {
                parts = DBTextures.Split(' ');
                // Layers and suitabilities are read in pairs, and the bound parts.Length - 1 keeps
                // i + 1 inside the array.
                for(int i = 0; i < parts.Length - 1; i+=2)
                {
                    int id = 0, tid = 0;
                    int.TryParse(parts[i + 0], out id);
                    int.TryParse(parts[i + 1], out tid);
                    if (id > 0)
                    {
                        var layer = new AnimalLayer();
                        layer.AnimalLayerTypeId = id;
                        layer.AnimalTexturesId = tid;
                        AnimalLayers.Add(layer);
                    }
                }
            }
            DBTextures = "";


            AnimalSuitabilities = new List<AnimalSuitability>();
            // animal suitabilities
            if (!String.IsNullOrEmpty(DBSuits))
            {
                parts = DBSuits.Split(' ');
                for (int i = 0; i < parts.Length - 1; i += 2)
                {
                    int id = 0;
                    float amt = 0;
                    int.TryParse(parts[i + 0], out id);
                    float.TryParse(parts[i + 1], out amt);
                    if (id > 0)
                    {
                        var layer = new AnimalSuitability();
                        layer.BreedEventSuitabilityId = id;
                        layer.SuitabilityAmount = amt;
                        AnimalSuitabilities.Add(layer);
                    }
                }
            }
            DBSuits = "";
        }

        /// <summary>
        /// Returns true only when every bit of flagBits is set, so passing 0 always returns true.
        /// </summary>
        public bool HasFlag(int flagBits)
        {
            return (this.Flags & flagBits) == (flagBits);
        }
        public void AddFlags(int flagBits)
        {
            this.Flags |= flagBits;
        }

        /// <summary>
        /// Clears only the given bits and leaves the rest; clearing bits that are already unset
        /// changes nothing.
        /// </summary>
        public void RemoveFlags(int flagBits)
        {
            this.Flags &= ~flagBits;
        }
    }

    // for when a horse is visiting another player's stable or something
    
    public class PelnevikWorldAndZoneData : WorldAndZoneData
    {
        public List<Animal> VisitingAnimals { get; set; }
        /// <summary>
        /// Starts empty so visiting animals can be added without a null check.
        /// </summary>
        public PelnevikWorldAndZoneData()
        {
            this.VisitingAnimals = new List<Animal>();
        }
    }

}

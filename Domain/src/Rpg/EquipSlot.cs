/*
 * Serializable equipment-slot row holding a paper-doll position, armor name lists, a second slot
 * id, a generation weight and an item stat scaling factor.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class EquipSlot : IIndexedGameItem
    {
        /// <summary>
        /// Slot ids that the code refers to by name.
        /// </summary>
        public enum EquipSlots
        {
            /// <summary>
            /// The enum names only TwoHand, with the value 12; every other slot is known only by
            /// its numeric Id.
            /// </summary>
            TwoHand = 12,
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }

        public float PaperDollX { get; set; }
        public float PaperDollY { get; set; }

        /// <summary>
        /// Names for generated light, medium and heavy armor in this slot.
        /// </summary>
        public IList<WeightedName> LightNames { get; set; }
        public IList<WeightedName> MediumNames { get; set; }
        public IList<WeightedName> HeavyNames { get; set; }
        public bool UseHeavyNamesOnly { get; set; }

        public int SecondEquipSlotId { get; set; }
        public int GenerationChanceWeight { get; set; }
        public float ItemStatScaling { get; set; }

        public string ArtUrl { get; set; }
        public int Version { get; set; }

        /// <summary>
        /// Starts the three armor name lists empty, one list for each ArmorType id from ID_LIGHT
        /// (1) to ID_HEAVY (3).
        /// </summary>
        public EquipSlot()
        {
            LightNames = new List<WeightedName>();
            MediumNames = new List<WeightedName>();
            HeavyNames = new List<WeightedName>();
        }
    }
}

using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class ItemType : IIndexedGameItem, INameId
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameId { get; set; }
        /// <summary>
        /// Word this type lends to generated item names when it is used as a reagent.
        /// </summary>
        public string GenName { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public string ArtUrl { get; set; }

        public int StackSize { get; set; }
        public float Power { get; set; }
        public int Level { get; set; }
        public int ItemCategoryId { get; set; }
        public int FirstEquipSlotId { get; set; }
        public int SecondEquipSlotId { get; set; }
        public int SellValue { get; set; }

        public IList<ItemEffect> Effects { get; set; }

        public int Version { get; set; }

        public ItemType()
        {
            Effects = new List<ItemEffect>();
        }

        /// <summary>
        /// NameId of the generated equipment of an armor type in an equip slot, e.g.
        /// "GeneratedLightHead"; it holds the armor type's name so that name finds the armor type
        /// again.
        /// </summary>
        public static string GetGeneratedItemNameId(string armorTypeName, string equipSlotName)
        {
            return "Generated" + armorTypeName + equipSlotName;
        }
    }
}

using System;

namespace Domain.Rpg
{
    /// <summary>
    /// Describes one batch of generated items: the cross product of a quality name list and a
    /// level name list, with a suffix, in one item category.
    /// </summary>
    [Serializable]
    public class GenNameData
    {
        public string QualityList { get; set; }
        public string LevelList { get; set; }
        public string Suffix { get; set; }
        public int ItemCategoryId { get; set; }
        public int CategorySpawnTableId { get; set; }
        public int QualityUpgradeCost { get; set; }
        public int MinLevelUpgradeCost { get; set; }
        public int MaxLevelUpgradeCost { get; set; }
        public int MaxNumtoUse { get; set; }
        public bool GenNameIsSuffix { get; set; }
        public bool AllItemsHaveAllLevels { get; set; }
        public bool UseAAnSuffix { get; set; }
    }
}

using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ArmorType : IIndexedGameItem
    {
        /// <summary>
        /// Ids 1, 2 and 3 pick an equip slot's light, medium and heavy names.
        /// </summary>
        public const int ID_LIGHT = 1;
        public const int ID_MEDIUM = 2;
        public const int ID_HEAVY = 3;

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public float WeaponSpeed { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
    }
}

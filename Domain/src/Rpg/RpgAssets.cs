/*
 * String constants naming asset categories such as creature prefabs, textures, terrain,
 * projectiles and spell effects, so every lookup uses the same spelling.
 */
namespace Domain.Rpg
{
    public class RpgAssets
    {
        public const string CreatureTex = "creaturetextures"; // generic act of creating a character texture
        public const string Creatures = "creatureprefabs";
        public const string Trees = "treeprefabs";
        public const string Bushes = "bushprefabs";
        public const string Rocks = "rockprefabs";
        public const string Clutter = "clutterprefabs";
        public const string Terrain = "terraintextureprefabs";
        public const string Grass = "grasstextures";
        public const string Projectiles = "projectileprefabs";
        public const string Spells = "spelleffectprefabs";
    }
}

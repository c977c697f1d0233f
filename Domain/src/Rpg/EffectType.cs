/*
 * Serializable effect-type row holding only id, name, description, icon, art and version fields.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class EffectType : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
    }
}

/*
 * Serializable element row with four WeightedName lists. The constructor creates all four lists
 * empty, so a newly built instance never holds null in any of them.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// A spell element, with the art names and the spell name parts generated spells pick from.
    /// </summary>
    [Serializable]
    public class ElementType : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }

        public IList<WeightedName> ProjectileArtNames { get; set; }
        public IList<WeightedName> OnHitArtNames { get; set; }
        public IList<WeightedName> SpellPrefixes { get; set; }
        public IList<WeightedName> SpellSuffixes { get; set; }

        public string ArtUrl { get; set; }
        public int Version { get; set; }

        /// <summary>
        /// Only instances built through this constructor start with empty lists. Setting a list
        /// property later, including to null, replaces that list.
        /// </summary>
        public ElementType()
        {
            ProjectileArtNames = new List<WeightedName>();
            OnHitArtNames = new List<WeightedName>();
            SpellPrefixes = new List<WeightedName>();
            SpellSuffixes = new List<WeightedName>();
        }
    }
}

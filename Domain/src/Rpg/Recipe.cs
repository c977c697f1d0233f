using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// Makes MinQuantity to MaxQuantity of the entity EntityKey of type EntityTypeId out of its
    /// reagents.
    /// </summary>
    [Serializable]
    public class Recipe : IIndexedGameItem, INameId
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameId { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }

        public int EntityKey { get; set; }
        public int EntityTypeId { get; set; }
        public int MinQuantity { get; set; }
        public int MaxQuantity { get; set; }

        public IList<Reagent> Reagents { get; set; }

        public bool MustBeLearned { get; set; }

        public string ArtUrl { get; set; }
        public int Version { get; set; }

        public Recipe()
        {
            // Callers add reagents to new recipes without a null check.
            Reagents = new List<Reagent>();
        }
    }
}

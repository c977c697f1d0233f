using System;

namespace Domain.Rpg
{
    /// <summary>
    /// One ingredient of a recipe: Quantity of the entity EntityKey of type EntityTypeId.
    /// </summary>
    [Serializable]
    public class Reagent
    {
        public int EntityTypeId { get; set; }
        public int EntityKey { get; set; }
        public int Quantity { get; set; }
        public bool Required { get; set; }
    }
}

using System;

namespace Domain
{
    /// <summary>
    /// How many of one entity (item or tile, by Id) a character holds.
    /// </summary>
    [Serializable]
    public class EntityStorage
    {
        public int Id { get; set; }
        public long Quantity { get; set; }
    }
}

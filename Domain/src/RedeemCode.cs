using System;

namespace Domain
{
    /// <summary>
    /// A code a player can enter once for a reward of Quantity of an entity.
    /// </summary>
    [Serializable]
    public class RedeemCode : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Code { get; set; }
        public int EntityTypeId { get; set; }
        public int EntityKey { get; set; }
        public int Quantity { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
    }
}

/*
 * A serializable catalogue record for a purchasable item, with no behaviour of its own. It holds
 * ids, display text, availability, quantity limits, the granted entity, and a price.
 */
using System;

namespace Domain
{
    [Serializable]
    public class MonetizationItem : IIndexedGameItem
    {
        public int Id { get; set; }
        public string ProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string NameId { get; set; }
        public string IconUrl { get; set; }
        public bool Available { get; set; }
        public int EntityTypeId { get; set; }
        public int MaxQuantityPurchasable { get; set; }
        public int EntityKey { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// The price is kept as a whole number, with its display form stored separately in
        /// RealMoneyCostAppearance.
        /// </summary>
        public long RealMoneyCost { get; set; }
        public string RealMoneyCostAppearance { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

        public MonetizationItem() { }
    }
}

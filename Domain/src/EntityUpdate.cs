using System;

namespace Domain
{
    /// <summary>
    /// Sent to the client after a stored entity changed: its Id and the quantity to apply.
    /// </summary>
    [Serializable]
    public class EntityUpdate
    {
        public int Id { get; set; }
        public long Quantity { get; set; }
    }
}

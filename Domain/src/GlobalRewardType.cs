/*
 * Reward definition triggered at a level, granting an amount of some entity identified by type and
 * key, with display text and art.
 */
using System;

namespace Domain
{
    public class GlobalRewardType : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameId { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public bool IsCumulative { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

        public int TriggerLevel { get; set; }
        public int EntityTypeId { get; set; }
        public int EntityKey { get; set; }
        public long EntityAmount { get; set; }
    }
}

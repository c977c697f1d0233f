/*
 * Serializable alignment row of type ICasterIndexedGameItem, holding a SpellGroups list. The list
 * has no default value, so it stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class AlignmentType : ICasterIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public string ArtUrl { get; set; }
        public IList<SpellGroup> SpellGroups { get; set; }
        public int Version { get; set; }
    }
}

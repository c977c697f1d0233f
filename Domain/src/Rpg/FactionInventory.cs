/*
 * Holds a faction's item entries; Items starts null because no constructor creates it.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class FactionInventory
    {
        public IList<FactionItem> Items { get; set; }
    }
}

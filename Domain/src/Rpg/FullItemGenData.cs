/*
 * Groups the gen data, world item, handler, art instance, item type, item and art URL for one item
 * as public fields.
 */
using System;

namespace Domain.Rpg
{
    public class FullItemGenData
    {
        public ItemWorldGenData Iwd;
        public IWorldItem Wi;
        public GameStateObjectDelegate Handler;
        public Object ArtInstance; // used for the area it entered
        public ItemType Itype;
        public Item Item;
        public string ArtUrl;
    }
}

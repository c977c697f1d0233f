/*
 * Reads and adjusts a character's stored items and tiles, which are two lists of EntityStorage
 * entries found by Id with a linear scan. The lookups replace a null list with an empty one, so
 * even a read can change the character. Both increment methods route through IncEntityQty.
 */
using System.Collections.Generic;
using Domain;

namespace Services
{
    public class StorageService : IService
    {
        /// <summary>
        /// Returns 0 both for a null character and for an item the character does not hold.
        /// </summary>
        public long GetItemQuantity(Character ch, int iid)
        {
            var found = GetItemById(ch, iid);
            if (found != null)
            {
                return found.Quantity;
            }

            return 0;
        }

        public long GetTileQuantity(Character ch, int tid)
        {
            var found = GetTileById(ch, tid);
            if (found != null)
            {
                return found.Quantity;
            }

            return 0;
        }

        public EntityStorage GetItemById(Character ch, int iid)
        {
            if (ch == null) return null;
            if (ch.Items == null) ch.Items = new List<EntityStorage>();
            foreach (var i in ch.Items)
            {
                if (i.Id == iid) return i;
            }
            return null;
        }

        public EntityStorage GetTileById(Character ch, int iid)
        {
            if (ch == null) return null;
            if (ch.Tiles == null) ch.Tiles = new List<EntityStorage>();
            foreach (var i in ch.Tiles)
            {
                if (i.Id == iid) return i;
            }
            return null;
        }

        public EntityStorage IncrementItemQuantity(Character ch, int iid, long qty)
        {
            if (ch == null) return null;
            if (ch.Items == null) ch.Items = new List<EntityStorage>();

            return IncEntityQty(ch.Items, iid, qty);
        }

        public EntityStorage IncrementTileQuantity(Character ch, int tid, long qty)
        {
            if (ch == null) return null;
            if (ch.Tiles == null) ch.Tiles = new List<EntityStorage>();

            return IncEntityQty(ch.Tiles, tid, qty);
        }

        /// <summary>
        /// A qty of 0, or a negative qty for an id not yet stored, returns null and changes
        /// nothing. A new id gets an entry that starts from zero. When the total falls to 0 or
        /// below, the entry is removed but still returned. For example, quantity 3 plus -5 gives
        /// -2: the entry leaves the list, and the returned object reads -2.
        /// </summary>
        public EntityStorage IncEntityQty(IList<EntityStorage> list, int eid, long qty)
        {
            if (qty == 0) return null;
            if (list == null) return null;
            EntityStorage found = null;
            foreach (var est in list)
                if (est.Id == eid)
                {
                    found = est;
                    break;
                }

            if (found == null)
            {
                if (qty < 0) return null;
                found = new EntityStorage() { Id = eid };
                list.Add(found);
            }

            found.Quantity += qty;

            if (found.Quantity <= 0)
            {
                list.Remove(found);
            }

            return found;
        }
    }
}

/*
 * Serializable keyed list of Gift items; the string constructor sets Id.
 */
using System;

namespace Domain
{
    [Serializable]
    public class GiftList : IdObjectList<Gift>
    {
        public GiftList()
        { }

        public GiftList(string id)
            : base(id)
        { }
    }
}

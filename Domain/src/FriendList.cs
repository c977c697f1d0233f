/*
 * Serializable list of Friend items, whose constructors pass an optional id to IdObjectList.
 */
using System;

namespace Domain
{
    [Serializable]
    public class FriendList : IdObjectList<Friend>
    {
        public FriendList()
        { }

        public FriendList(string id)
            : base(id)
        { }
    }
}

/*
 * A serializable IdObjectList of CompletedAppRequest items; its constructors pass an optional id
 * to the base.
 */
using System;

namespace Domain
{
    [Serializable]
    public class AppRequestList : IdObjectList<CompletedAppRequest>
    {
        public AppRequestList()
        { }

        public AppRequestList(string id)
            : base(id)
        { }
    }
}

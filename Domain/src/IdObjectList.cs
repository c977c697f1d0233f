using System;
using System.Collections.Generic;

namespace Domain
{
    /// <summary>
    /// A list of objects stored and sent as one keyed object (friends, gifts, app requests,
    /// matchmaking, zones, world sim actions): Id is its key, Data the items.
    /// </summary>
    [Serializable]
    public class IdObjectList<T> : IStringId, IBackupFile
    {
        public string Id { get; set; }
        public DateTime LastBackupTime { get; set; }
        public IList<T> Data { get; set; }

        public IdObjectList()
        {
            Data = new List<T>();
        }

        public IdObjectList(string _id)
            : this()
        {
            Id = _id;
        }
    }
}

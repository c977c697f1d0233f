using System;

namespace Domain
{
    /// <summary>
    /// A stored item row of a list that is backed up when edited, with the time it was written.
    /// </summary>
    [Serializable]
    public class IndexedGameItemBackup : IndexedGameItem
    {
        public int BackupId { get; set; }
        public DateTime DateModified { get; set; }
    }
}

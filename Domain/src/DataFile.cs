using System;

namespace Domain
{
    /// <summary>
    /// A data file the game loads, found by its Key.
    /// </summary>
    [Serializable]
    public class DataFile
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Url { get; set; }
        public string Description { get; set; }
    }
}

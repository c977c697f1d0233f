/*
 * Two serializable pairs: an integer Id with a Name, and a string Key with its Val.
 */
using System;

namespace Domain
{
    [Serializable]
    public class NameValue : IId
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    [Serializable]
    public class KeyValue
    {
        public string Key { get; set; }
        public string Val { get; set; }
    }
}

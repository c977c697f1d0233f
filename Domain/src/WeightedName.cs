using System;

namespace Domain
{
    /// <summary>
    /// A name with a weight for weighted random picks.
    /// </summary>
    [Serializable]
    public class WeightedName
    {
        public float Weight { get; set; }
        public bool Ignore { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
    }
}

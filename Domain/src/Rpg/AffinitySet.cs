using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// Affinities keyed by faction id, one entry per faction.
    /// </summary>
    [Serializable]
    public class AffinitySet : IAffinitySet
    {
        public IList<Affinity> _affinities;

        public AffinitySet()
        {
            _affinities = new List<Affinity>();
        }

        public IList<Affinity> FindAll()
        {
            return _affinities;
        }

        /// <summary>
        /// Returns the entry for the faction; when there is none, a new entry with value 0 is added
        /// and returned if createIfNull is set, otherwise null.
        /// </summary>
        public Affinity Find(int factionId, bool createIfNull = false)
        {
            if (_affinities == null) _affinities = new List<Affinity>();
            for (int i = 0; i < _affinities.Count; i++)
            {
                if (_affinities[i].FactionId == factionId)
                {
                    return _affinities[i];
                }
            }
            if (!createIfNull) return null;
            Affinity aff = new Affinity() { FactionId = factionId };
            _affinities.Add(aff);
            return aff;
        }

        /// <summary>
        /// A faction without an entry counts as 0.
        /// </summary>
        public float Get(int factionId)
        {
            Affinity aff = Find(factionId);
            return aff != null ? aff.Value : 0;
        }

        public void Set(int factionId, float val)
        {
            Find(factionId, true).Value = val;
        }

        public void Add(int factionId, float val)
        {
            Find(factionId, true).Value += val;
        }
    }
}

/*
 * Declares a per-faction float store with find, get, set and add.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
	public interface IAffinitySet
	{
		IList<Affinity> FindAll();

		/// <summary>
		/// createIfNull defaults to false.
		/// </summary>
		Affinity Find(int factionId, bool createIfNull = false);

		float Get(int factionId);

		void Set(int factionId, float val);

		void Add(int factionId, float val);
	}
}

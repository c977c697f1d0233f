/*
 * Declares an indexed item that also has an id, a name and a list of SpellGroups.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
	public interface ICasterIndexedGameItem : IIndexedGameItem, IId, IName
	{
		IList<SpellGroup> SpellGroups { get; set; }
	}
}

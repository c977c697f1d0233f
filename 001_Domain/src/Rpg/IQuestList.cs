using System.Collections.Generic;
using Domain;
using Common.SpecialCollections;

namespace Domain.Rpg
{
	/// <summary>
	/// Exposes a settable list of quests.
	/// </summary>
	public interface IQuestList
	{
		IList<Quest> Quests { get; set; }
	}
}

/*
 * Declares a settable list of Quest.
 */
using System.Collections.Generic;
using Domain;

namespace Domain.Rpg
{
	public interface IQuestList
	{
		IList<Quest> Quests { get; set; }
	}
}

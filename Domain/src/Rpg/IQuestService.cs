/*
 * Declares checking, starting, updating and finishing a quest for a character, each returning a
 * Boolean, and loading, saving and deleting a character's completed quests.
 */
using System;

namespace Domain.Rpg
{
	public interface IQuestService : IService
	{
		// actions
		Boolean CanStartQuest(GameState gs, Character ch, Quest quest);

		Boolean StartQuest(GameState gs, Character ch, Quest quest);

		Boolean UpdateQuest(GameState gs, Character ch, Quest quest);

		Boolean FinishQuest(GameState gs, Character ch, Quest quest);

		CompletedQuestList LoadCompletedQuests(GameState gs, string charId);

		Boolean SaveCompletedQuests(GameState gs, CompletedQuestList ql);

		Boolean DeleteCompletedQuests(GameState gs, CompletedQuestList ql);
	}
}

/*
 * Declares adding one or many WorldSimAction entries and reading back new ones.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
    public interface IWorldSimLogService : IService
    {

		void AddNewActions(GameState gs, IList<WorldSimAction> list);
		void AddNewAction(GameState gs, WorldSimAction action);
		IList<WorldSimAction> GetNewActions(GameState gs);

	}
}

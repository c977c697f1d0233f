/*
 * Extends the base game-state service so completed-quest lists follow user data. Each override
 * calls the base and then loads, saves or deletes quest lists through IQuestService. Clearing
 * editor data also drops gs.quests.
 */
namespace Services.Rpg
{
	using System.Collections.Generic;
	using Domain.Rpg;
	using Domain;


	public class RpgGameStateService : GameStateService
	{
		public override void ClearEditorUserData(EditorGameState gs)
		{
			if (gs == null)
				return;
			gs.quests = null;
			base.ClearEditorUserData(gs);
		}

		public override void DeleteEditorUserData(EditorGameState gs, IUserStub stub)
		{
			// Base deletion runs first, even for a null state; quest lists are then deleted one at
			// a time.
			base.DeleteEditorUserData(gs, stub);

			if (gs == null || gs.fact == null || gs.editorQuests == null)
				return;

			IQuestService questSer = gs.fact.GetInstance<IQuestService>();

			if (gs.editorQuests != null)
			{
				foreach (CompletedQuestList completedQuests in gs.editorQuests)
				{
					questSer.DeleteCompletedQuests(gs, completedQuests);
				}
			}
		}
		
		public override void LoadEditorUserData(EditorGameState gs, string userId)
		{
			base.LoadEditorUserData(gs, userId);

			if (gs == null || gs.fact == null)
				return;
			
			if (gs.user != null &&
				gs.user.Chars != null &&
				gs.user.Chars.Stubs != null)
			{
				
				// A fresh list replaces any earlier one. Characters whose quests load as null are
				// left out, so its order need not match editorChars by index.
				gs.editorQuests = new List<CompletedQuestList>();
				IQuestService questSer = gs.fact.GetInstance<IQuestService>();
				foreach (Character stub in gs.editorChars)
				{
					CompletedQuestList completedQuests = questSer.LoadCompletedQuests(gs, stub.Id);
					if (completedQuests != null)
					{
						gs.editorQuests.Add(completedQuests);
					}
				}
			}
		}
		
		public override void SaveEditorUserData(EditorGameState gs)
		{
			base.SaveEditorUserData(gs);
			
			if (gs != null && gs.fact != null && gs.editorQuests != null)
			{
				IQuestService questSer = gs.fact.GetInstance<IQuestService>();
				foreach (CompletedQuestList completedQuests in gs.editorQuests)
				{
					questSer.SaveCompletedQuests(gs, completedQuests);
				}
			}
		}
		
		public override void SaveUserData(GameState gs)
		{
			base.SaveUserData(gs);

			if (gs == null || gs.fact == null)
				return;
			
			IQuestService questSer = gs.fact.GetInstance<IQuestService>();

			// Saves the runtime state's gs.quests, not the editor lists.
			questSer.SaveCompletedQuests(gs, gs.quests);
		}
	}
}

/*
 * Declares tutorial handling for a GameState. It covers lookups by tutorial id, the current
 * tutorial and step, gates on which commands, buttons and pieces are allowed, and starting or
 * finishing tutorials and steps. It also covers arrows, messages and delays on screen. The methods
 * ending in Comm take a Command and return a Result, like the other services.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
	public interface ITutorialService : IService
	{
		// actions
		Tutorial GetTutorialById(GameState gs, int tid);
		CharacterTutorial GetCharacterTutorial(GameState gs, int tid);

		CharacterTutorial GetCurrentTutorial(GameState gs);

		Boolean HaveCompletedTutorial(GameState gs, int tid);

		Boolean HaveTutorialCommand(GameState gs);

		Boolean CanPerformTutorialCommand(GameState gs, Command comm);

		Boolean HaveTutorialButton(GameState gs);
		Boolean CanClickButton(GameState gs, string buttonName);

		void OnClickButton(GameState gs, string buttonName);

		TutorialStep GetCurrentStep(GameState gs, CharacterTutorial ct);


		Result StartTutorialComm(GameState gs, Command comm);

		/// <summary>
		/// allowRestart defaults to false, so callers must opt in to restarting a tutorial by name.
		/// </summary>
		Result StartTutorial(GameState gs, String name, Boolean allowRestart = false);

		Result FinishTutorialComm(GameState gs, Command comm);

		Result FinishTutorial(GameState gs, int tid);

		/// <summary>
		/// Takes a TutorialStepActionTypes value so callers can ask for only one kind of action
		/// from the current step.
		/// </summary>
		IList<TutorialStepAction> GetCurrentActions(GameState gs, TutorialStepActionTypes atype);

		Boolean CanMovePiece(GameState gs, int pieceId);

		Boolean StartCurrentTutorialStep(GameState gs);

		Boolean FinishCurrentTutorialStep(GameState gs);





		/// <summary>
		/// The arrow takes a direction string and x, y floats; HideAllArrows takes no arguments
		/// beyond the GameState.
		/// </summary>
		void ShowArrow(GameState gs, String dir, float x, float y);

		void HideAllArrows(GameState gs);

		void ShowMessage(GameState gs, String msg, float x, float y);

		void HideMessage(GameState gs);

		void StartDelay(GameState gs, float delaySeconds);



	}
}

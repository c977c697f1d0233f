using System.Collections.Generic;
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// adds the character's tutorial and starts its current step
	/// </summary>
	public class StartTutorialHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.StartTutorial;
		}

		/// <summary>
		/// Handles the result.
		/// expect CharacterTutorial object
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				CharacterTutorial tutorial = res.Data as CharacterTutorial;
				if (tutorial == null)
				{
					// Data that is not a CharacterTutorial is treated as success.
					return true;
				}
				ITutorialService ts = gs.fact.GetInstance <ITutorialService>();		
				// A tutorial the character already has is never started again.
				CharacterTutorial t = ts.GetCharacterTutorial(gs, tutorial.TutorialId);
				// do we already have the tutorial
				if (t != null)
				{
					// already have this tutorial ignore the start 
					return true;
				}
				// is there already a tutorial in play?
				CharacterTutorial ct  = ts.GetCurrentTutorial(gs);
				// Another tutorial in progress blocks this one, and this one is dropped rather
				// than queued.
				if (ct != null)
				{
					if (ct.TutorialId != tutorial.TutorialId)
					{
						// ignore
						return true;
					}
				}
				if (gs.ch != null)
				{
					if (gs.ch.Tutorials == null)
					{
						gs.ch.Tutorials = new List <CharacterTutorial>();
					}
					gs.ch.Tutorials.Add(tutorial);
				}				
				// A completed tutorial is stored, but no step is started.
				if (tutorial.Completed)
				{
					return true;
				}
				// Runs only after the tutorial has been stored in gs.ch.Tutorials.
				ts.StartCurrentTutorialStep(gs);
				return true;
			}
			return false;
		}
    }
}

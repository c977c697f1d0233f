using System.Collections.Generic;
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// marks the character's tutorial as completed
	/// </summary>
	public class FinishTutorialHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.FinishTutorial;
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
				// Data that is not a CharacterTutorial is treated as success.
				if (tutorial == null)
				{
					return true;
				}
				ITutorialService ts = gs.fact.GetInstance <ITutorialService>();
				CharacterTutorial t = ts.GetCharacterTutorial(gs, tutorial.TutorialId);
				// A known tutorial is marked completed in place. Only unknown ones are appended
				// from the reply.
				if (t != null)
				{
					t.Completed = true;
					return true;
				}
				
				// Without a character, an unknown tutorial is dropped but true is still returned.
				if (gs.ch != null)
				{
					if (gs.ch.Tutorials == null)
					{
						gs.ch.Tutorials = new List <CharacterTutorial>();
					}
					gs.ch.Tutorials.Add(tutorial);
				}
				return true;
			}
			return false;
		}
    }
}

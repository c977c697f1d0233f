/*
 * Stores the character returned by CreateChar as the current character on the game state.
 */
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// the char is all done!
	/// </summary>
	public class CreateCharHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.CreateChar;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				Character ch = res.Data as Character;
				// Data that isn't a Character leaves gs.ch unchanged and reports false.
				if (ch == null)
				{
					return false;
				}
				gs.ch = res.Data as Character;
				return true;
			}
			return false;
		}
    }
}

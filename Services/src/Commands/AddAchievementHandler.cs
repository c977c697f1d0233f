/*
 * Handles the AddAchievement result by returning true for any input, including null, without
 * changing state.
 */
using Common;
using Domain;

namespace Services.Commands
{
	public class AddAchievementHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.AddAchievement;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (res != null && res.Data != null)
			{
			}
			return true;
		}
    }
}

/*
 * Reacts to a CreateGuild result by writing any non-empty result message into the ErrorText field
 * of the GuildCreate screen; returns false only if the state, its factory or the result is null.
 */
namespace Services.Guilds.Commands
{
	using Domain;
	using System.Web;
	using Domain.Guilds;
	
	public class CreateGuildHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey()
		{
			return "CreateGuild";
		}
	
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs == null || gs.fact == null || res == null)
				return false;
			
			IScreenService scr = gs.fact.GetInstance<IScreenService>();
			Guild gui = res.Data as Guild;
			if (!string.IsNullOrEmpty(res.Msg))
			{
				scr.SetText(gs, "GuildCreate", "ErrorText", res.Msg);
			}
			
			return true;
		}
	}
}

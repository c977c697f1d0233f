/*
 * Answers a SearchGuilds result by opening the GuildList screen with the result data as a list of
 * guilds. Data of any other type is passed as null. Returns false only for a null state, factory
 * or result.
 */
namespace Services.Guilds.Commands
{
	using Domain;
	using System.Collections;
	using System.Collections.Generic;
	using System.Web;
	using Domain.Guilds;
	
	public class SearchGuildsHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey()
		{
			return "SearchGuilds";
		}
	
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs == null || gs.fact == null || res == null)
				return false;
			
			IList<Guild> gui = res.Data as IList<Guild>;
			
			IScreenService scr = gs.fact.GetInstance<IScreenService>();
			scr.ShowScreen(gs, "GuildList", true, gui);
			
			return true;
		}
	}
}

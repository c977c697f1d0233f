/*
 * Reacts to a SetGuildInfo result by writing any non-empty result message into the ErrorText field
 * of the GuildShow screen; returns false only if the state, its factory or the result is null.
 */
namespace Services.Guilds.Commands
{
	using Domain;
	using System.Web;
	using Domain.Guilds;
	
	public class SetGuildInfoHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey()
		{
			return "SetGuildInfo";
		}
	
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs == null || gs.fact == null || res == null)
				return false;
			
			IScreenService scr = gs.fact.GetInstance<IScreenService>();
			Guild gui = res.Data as Guild;
			if (!string.IsNullOrEmpty(res.Msg))
			{
				scr.SetText(gs, "GuildShow", "ErrorText", res.Msg);
			}
			
			return true;
		}
	}
}

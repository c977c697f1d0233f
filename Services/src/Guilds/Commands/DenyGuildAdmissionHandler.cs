/*
 * Reacts to a DenyGuildAdmission result by writing any non-empty result message into the ErrorText
 * field of the GuildApply screen; returns false only if the state, its factory or the result is
 * null.
 */
namespace Services.Guilds.Commands
{
	using Domain;
	using System.Web;
	using Domain.Guilds;
	
	public class DenyGuildAdmissionHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey()
		{
			return "DenyGuildAdmission";
		}
	
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs == null || gs.fact == null || res == null)
				return false;
			
			IScreenService scr = gs.fact.GetInstance<IScreenService>();
			GuildApplication gui = res.Data as GuildApplication;
			if (!string.IsNullOrEmpty(res.Msg))
			{
				scr.SetText(gs, "GuildApply", "ErrorText", res.Msg);
			}
			
			return true;
		}
	}
}

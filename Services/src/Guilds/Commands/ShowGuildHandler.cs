/*
 * Handles the "ShowGuild" result by opening the "GuildShow" screen with a FullGuild. It returns
 * false only when the game state, its factory or the result is missing.
 */
using Domain;
using Domain.Guilds;


namespace Services.Guilds.Commands
{
    public class ShowGuildHandler: IResultHandler,ISetupDictionary
    {
        public object GetKey()
        {
            return "ShowGuild";
        }

        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || gs.fact == null || res == null)
            {
                return false;
            }


            var fguild = res.Data as FullGuild;
            // Data that isn't a FullGuild still counts as handled, but no screen is shown.
            if (fguild == null) { return true; }

            
            IScreenService screenServ = gs.fact.GetInstance<IScreenService>();

            screenServ.ShowScreen(gs, "GuildShow", true, fguild);

            return true;
        }
    }
}

/*
 * Handles the result keyed "GetUserGuilds" by showing the "GuildList" screen with the result's
 * guild list. It returns false only when the game state, its factory or the result is missing.
 */
using System.Collections.Generic;

using Domain;




namespace Services.Guilds.Commands
{
    public class GetUserGuildsHandler
         : IResultHandler, ISetupDictionary
    {
        #region IResultHandler Members
        public object GetKey()
        {
            return "GetUserGuilds";
        }

        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || gs.fact == null || res == null)
            {
                return false;
            }

            // Data of any other type reaches the screen as null.
            var gguilds = res.Data as IList<Domain.Guilds.Guild>;

            IScreenService screenServ = gs.fact.GetInstance<IScreenService>();
            screenServ.ShowScreen(gs, "GuildList", true, gguilds);

            return true;
        }
        #endregion
    }
}

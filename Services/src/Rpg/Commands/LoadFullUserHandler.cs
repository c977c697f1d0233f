/*
 * Handles the "LoadFullUser" result by showing the "PlayerShow" screen with the result data. The
 * screen is shown whether or not the load succeeded, and res.Ok is then returned as the outcome.
 */
using Domain;
using Domain.Rpg;

namespace Services.Rpg.Commands
{
    public class LoadFullUserHandler : IResultHandler
    {
        public object GetKey() { return "LoadFullUser"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            IScreenService ss = gs.fact.GetInstance<IScreenService>();
            ss.ShowScreen(gs, "PlayerShow", true, res.Data);

            return res.Ok;
        }
    }
}

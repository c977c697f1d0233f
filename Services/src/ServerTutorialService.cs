using Domain;
using Common;

namespace Services
{
    /// <summary>
    /// Server-side tutorial service. Every display hook is empty, so the base class runs the
    /// tutorial state and rewards with no UI effect.
    /// </summary>
    public class ServerTutorialService : TutorialService
    {
        public override void ShowArrow(GameState gs, string dir, float x, float y)
        {
            // on the server, nothing to do.
        }

        public override void HideAllArrows(GameState gs)
        {
            // on the server, nothing to do.
        }

        public override void ShowMessage(GameState gs, string msg, float x, float y)
        {
            // on the server, nothing to do.
        }

        public override void HideMessage(GameState gs)
        {
            // on the server, nothing to do.
        }

        public override void StartDelay(GameState gs, float delaySeconds)
        {
            // on the server, nothing to do.
        }
    }
}

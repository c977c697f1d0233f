/*
 * Handles the "LoadZonePlayer" result by making the returned character the current gs.ch and
 * asking IWorldService for the client's zone state. A missing player or missing client world is
 * reported by message only. In both of those cases gs.ch stays unchanged and true is still
 * returned.
 */
using Domain;
using Domain.Rpg;

using System;

namespace Services.Rpg.Commands
{
    public class LoadZonePlayerHandler : IResultHandler
    {
        public object GetKey() { return "LoadZonePlayer"; }
        public bool HandleResult(GameState gs, Result res)
        {

            if (gs == null || res == null)
            {
                return false;
            }

            RpgCharacter player = res.Data as RpgCharacter;

            if (player == null)
            {
                gs.Message("Failed to load player into zone on the server");
                return true;
            }

            if (gs.world == null)
            {
                gs.Message("World state is missing on client");
                return true;
            }

            int zoneCount = 1;
            string levelName = "";

            // res.Msg is split on spaces into a zone count and a level name. For example, "3
            // Forest" gives zoneCount 3 and levelName "Forest". A non-numeric first piece makes
            // TryParse set zoneCount to 0, and an empty Msg keeps the defaults of 1 and "".
            if (string.IsNullOrEmpty(res.Msg) == false)
            {
               
                string[] pieces = res.Msg.Split(' ');

                if (pieces.Length > 0)
                    int.TryParse(pieces[0], out zoneCount);

                if (pieces.Length > 1)
                    levelName = pieces[1];
            }

            // The player is assigned before ClientGetZoneState, so that call sees the newly loaded
            // character.
            gs.ch = player;

            IWorldService ws = gs.fact.GetInstance<IWorldService>();
            ws.ClientGetZoneState(gs);
      

            return true;
        }
    }
}

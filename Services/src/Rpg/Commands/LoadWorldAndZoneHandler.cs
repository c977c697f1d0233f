/*
 * Handles the "LoadWorldAndZone" result. It clears every screen, checks the returned world and
 * zone data, and stores the world, zone and map list on the game state. It then asks IWorldService
 * to move the client into the zone; when data is missing, it instead messages the user and goes
 * back to the main menu.
 */
using Domain;
using Domain.Rpg;


namespace Services.Rpg.Commands
{
    public class LoadWorldAndZoneHandler : IResultHandler
    {
        public object GetKey() { return "LoadWorldAndZone"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            IScreenService ss = gs.fact.GetInstance<IScreenService>();
            // Screens are removed before validation, so both the success path and the fallback
            // start from an empty screen stack.
            ss.RemoveAllScreens(gs, true, false, "");

            WorldAndZoneData wz = res.Data as WorldAndZoneData;

            if (wz == null || wz.WorldData == null || wz.ZoneData == null)
            {
                gs.Message("Bad world data returned from server");
                ss.ShowScreen(gs, "MainMenu", true, null);
                // Bad data still returns true, because the result was handled by falling back to
                // the main menu.
                return true;
            }

            // gs.world, gs.zone and gs.mapList are set before TwoMoveClientToZone is called.
            gs.world = wz.WorldData;
            gs.zone = wz.ZoneData;
            gs.mapList = wz.Maps;


            IWorldService cs = gs.fact.GetInstance<IWorldService>();
            cs.TwoMoveClientToZone(gs, wz.WorldData.Id, wz.ZoneData.Id, wz.RoomId, wz.Entrance, "", wz);



            return true;
        }
    }
}

/*
 * Handles LoadFullWorld results. Every screen is removed first, so bad data still leaves no old
 * screen; data lacking a world, zone list or zones shows a message and returns to MainMenu.
 * Otherwise world and zone list are stored on the game state before the world service moves the
 * client in.
 */
using System;
using Common;
using Domain;
using Domain.Rpg;
using Services;

namespace Services.Rpg.Commands
{
public class LoadFullworldHandler : IResultHandler
{
    public object GetKey()
    {
        return "LoadFullWorld";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        
        IScreenService screenServ = gs.fact.GetInstance<IScreenService>();
        screenServ.RemoveAllScreens(gs, true, false, "");
        
        WorldFullData fullD = res.Data as WorldFullData;
        // Data of another type also lands here, since the cast yields null.
        if (fullD == null || fullD.WorldData == null ||
        	fullD.Zones == null || fullD.Zones.Data == null ||
        	fullD.Zones.Data.Count < 1)
        {
        	gs.Message("Bad world data returned from server");
        	screenServ.ShowScreen(gs, "MainMenu", true, null);
        	return true;
        }
 
        gs.world = fullD.WorldData;
        gs.zoneList = fullD.Zones;
        IWorldService worldService = gs.fact.GetInstance<IWorldService>();
        worldService.MoveClientToWorld(gs, fullD);
        
        return true;
    }
}
}

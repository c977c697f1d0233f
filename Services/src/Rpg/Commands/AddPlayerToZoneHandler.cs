/*
 * Passes the result's MoveToZoneData to the zone service's FullAddPlayerToZone and returns its
 * answer; Data of another type arrives there as null.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class AddPlayerToZoneHandler : IResultHandler
{
    public object GetKey()
    {
        return "AddPlayerToZone";
    }

    public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        IZoneService zServ = gs.fact.GetInstance<IZoneService>();
        return zServ.FullAddPlayerToZone(gs, res.Data as MoveToZoneData);
    }
}
}

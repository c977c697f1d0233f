/*
 * Adds two fixed zones, the marketplace and the player ranch, to the extra zones generated for
 * each world.
 */
using System.Collections.Generic;
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Pelnevik
{
    public class PelnevikWorldGenService : WorldGenService
    {
        protected override void AddExtraZonesToZoneGenList(GameState gs, World world, List<ExtraZoneGenData> list, MyRandom worldRand)
        {
            if (gs == null || world == null || list == null || worldRand == null)
                return;

            // X, Y, ZoneId and ExtraSeed all take the zone's id constant, 5000 for the marketplace
            // and 10000 for the ranch, and both zones use zone type 19.
            list.Add(new ExtraZoneGenData() { X = PelnevikWorldService.MarketplaceZoneId, Y = PelnevikWorldService.MarketplaceZoneId, ZoneId = PelnevikWorldService.MarketplaceZoneId, ExtraSeed = PelnevikWorldService.MarketplaceZoneId, ZoneTypeId = 19 });
            list.Add(new ExtraZoneGenData() { X = PelnevikWorldService.PlayerRanchZoneId, Y = PelnevikWorldService.PlayerRanchZoneId, ZoneId = PelnevikWorldService.PlayerRanchZoneId, ExtraSeed = PelnevikWorldService.PlayerRanchZoneId, ZoneTypeId = 19 });
        }
    }
}

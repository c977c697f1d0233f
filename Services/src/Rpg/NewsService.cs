/*
 * Gathers the news lists that apply to the current game state and an optional monster. It first
 * requires a world, zone, RpgCharacter and RpgGameData, then collects world and zone news. With a
 * monster, it also takes its faction's news and that of the faction holding its location.
 */
using System.Collections.Generic;
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
    public class NewsService
    {
        public NewsItem FindNews( GameState gs, IMonster monster )
        {
            if ( gs == null || gs.world == null || gs.zone == null || gs.ch == null )
                return null;
            RpgCharacter player = gs.ch as RpgCharacter;
            if ( player == null )
                return null;
            RpgGameData gameData = gs.data as RpgGameData;
            if ( gameData == null )
                return null;

            IList<NewsItem> worldNews = gs.world.News;
            IList<NewsItem> zoneNews  = gs.zone.News;
            IList<NewsItem> factionNews = null;
            IList<NewsItem> locNews     = null;

            // Faction and location news stay null without a monster, or when the faction, the
            // location or that location's current faction isn't found.
            if ( monster != null )
            {
                Faction f = gs.world.GetFaction( monster.FactionId );
                if ( f != null )
                {
                    factionNews = f.News;
                }
                Location loc = gs.zone.GetLocation( monster.LocationId );
                if ( loc != null && loc.CurrentFaction != null )
                {
                    locNews = loc.CurrentFaction.News;
                }
            }

            return null;
        }
    }
}

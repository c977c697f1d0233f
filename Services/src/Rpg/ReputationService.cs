/*
 * Works out how strongly one faction regards another and maps faction categories to their base
 * item types, faction records and stubs. Alignment, Job, Race and Religion have base types, while
 * Personal and Neighbor do not.
 */
using System.Collections.Generic;
using System.Linq;
using Domain.Rpg;
using Domain;
using Common;

namespace Services.Rpg
{
    public class ReputationService : IReputationService
    {
        public bool IsBaseFactionCategory(int fcid) {
            return (fcid == (int)FactionCategoryType.Alignment ||
                fcid == (int)FactionCategoryType.Job ||
                fcid == (int)FactionCategoryType.Race ||
                fcid == (int)FactionCategoryType.Religion);
        }
        /// <summary>
        /// Returns 0 when the game data is not RPG data, when either faction is null, or when
        /// either reputation list is null.
        /// </summary>
        public float GetReputationFromTo(GameState gs, IFaction from, IFaction to) {
            if (gs == null) return 0;
            RpgGameData rpdg = gs.data as RpgGameData;
            if (rpdg == null) return 0;
            float r = 0;
            if (from == null || to == null) return 0;
            IList<Affinity> fl = from.Reps().FindAll();
            IList<Affinity> tl = to.Reps().FindAll();
            if (tl == null || fl == null) return 0;
            FactionStub fs = from as FactionStub;
            // Factions that are not FactionStub use id 0 in the direct reputation lookups below.
            int fromId = fs != null ? fs.Id : 0;
		
            FactionStub ts = to as FactionStub;
            int toId = ts != null ? ts.Id : 0;
        
            // The direct term depends on the target's category. For a Neighbor it is the target's
            // reputation toward the source, for Personal it is left out, and for any other
            // category it is the source's reputation toward the target.
            if (to.FactionCategoryId == (int)FactionCategoryType.Neighbor) {
                r += to.Reps().Get(fromId);
            } else if (to.FactionCategoryId != (int)FactionCategoryType.Personal) {
                r += from.Reps().Get(toId);
            }
		
            // Then every pair of affinities that name the same faction adds the product of their
            // values. For example, 0.5 and -0.4 for faction 5 add -0.2. Repeated faction ids count
            // once for each pair.
            foreach (Affinity fa in fl) {
                foreach (Affinity ta in tl) {
                    if (fa.FactionId == ta.FactionId) {
                        r += fa.Value * ta.Value;
                    }
                }
            }
            return r;
        }
        public Affinity GetAffinityObject(GameState gs, IFaction faction, int factionId) {
            if (faction == null) return null;
            return faction.Reps().Find(factionId);
        }
        public ICasterIndexedGameItem GetBaseItemFromFaction(GameState gs, int baseItemId, int factionCategoryId) {
            // Ids below 1 mean no item, and only the four base categories map to a typed lookup in
            // the game data.
            if (baseItemId < 1 || factionCategoryId < 1) return null;
            if (gs == null) return null;
            RpgGameData rpdg = gs.data as RpgGameData;
            if (rpdg == null) return null;
        
            // for now, any FactionTypeCategory without a matching BaseType is not a valid faction,
            // i.e., Personal and Neighbor
            if (factionCategoryId == (int)FactionCategoryType.Personal ||
                factionCategoryId == (int)FactionCategoryType.Neighbor) return null;
            
            if (factionCategoryId == (int)FactionCategoryType.Alignment) return rpdg.Get<AlignmentType>(baseItemId);
            if (factionCategoryId == (int)FactionCategoryType.Job) return rpdg.Get<JobType>(baseItemId);
            if (factionCategoryId == (int)FactionCategoryType.Race) return rpdg.Get<RaceType>(baseItemId);
            if (factionCategoryId == (int)FactionCategoryType.Religion) return rpdg.Get<ReligionType>(baseItemId);
            return null;
			
        }
        public IFaction GetFactionFromBaseItem(GameState gs, int baseItemId, int factionCategoryId) {
            if (baseItemId < 1 || factionCategoryId < 1) return null;
            if (gs == null) return null;
            RpgGameData rpdg = gs.data as RpgGameData;
            if (rpdg == null) return null;
            if (gs.world == null || gs.world.Factions == null) return null;
            // Returns the first world faction whose base item and category both match.
            for (int i = 0; i < gs.world.Factions.Count; i++) {
                Faction f = gs.world.Factions[i];
                if (f.BaseItemId == baseItemId && f.FactionCategoryId == factionCategoryId) return f;
            }
            return null;
        }
        public FactionStub GetStubFromBaseItem(GameState gs, int baseItemId, int factionCategoryId) {
            if (baseItemId < 1 || factionCategoryId < 1) return null;
            if (gs == null) return null;
            RpgGameData rpdg = gs.data as RpgGameData;
            if (rpdg == null) return null;
            if (rpdg.FactionStubs == null) return null;
            // Same matching as GetFactionFromBaseItem, but over the stubs held in the RPG game
            // data instead of the world's factions.
            for (int i = 0; i < rpdg.FactionStubs.Count; i++) {
                FactionStub f = rpdg.FactionStubs[i];
                if (f.BaseItemId == baseItemId && f.FactionCategoryId == factionCategoryId) return f;
            }
            return null;
            
        }
        
    }
}

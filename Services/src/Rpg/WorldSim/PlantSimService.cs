using Common;
using Domain;
using Domain.Rpg;

namespace Services.Rpg.WorldSim
{
    /// <summary>
    /// Each update grows every plant and tree ChanceScale toward 1. Feeding in CreatureSimService
    /// pulls it back down.
    /// </summary>
    public class PlantSimService : BaseWorldSimUpdaterService
    {
        protected MyRandom rand = new MyRandom();

		protected override void UpdateZone(WorldSimGameState gs, World world, Zone zone, ZoneList zones)
        {
            if (!WorldSimService.OkWorldSimGameState(gs) || world == null ||
                zone == null || zones == null || zones.Data == null)
            {
                // something is wrong, and this should never happen in the simulation service
                return;
            }

            // get the RpgGameData object
            RpgGameData data = gs.data as RpgGameData;
            if (data == null)
            {
                // something is wrong, and this should never happen in the simulation service
                return;
            }

            if (rand == null) rand = new MyRandom();

            // if there are plants in the zone, "run their simulation"
            // here... in this simulation let's just increase the chance
            // that the plant will spawn by a very small percent PLUS
            // by exponential percent based on the current chance
            if (zone.PlantTypes != null)
            {
                // plants spread, exponentially
                foreach (ZonePlantType pt in zone.PlantTypes)
                {
                    // reach out to spread plant types based on current amount...
                    pt.ChanceScale = GetUpdatedPlantScale(gs, zone, pt);
                }
            }

            if (zone.TreeTypes != null)
            {
                // trees spread, exponentially
                foreach (ZoneTreeType tt in zone.TreeTypes)
                {
                    // reach out to spread tree types based on current amount...
                    tt.ChanceScale = GetUpdatedTreeScale(gs, zone, tt);
                }
            }
		}

        /// <summary>
        ///     Gets updated scale for the given zone plant type
        /// </summary>
        protected float GetUpdatedPlantScale(WorldSimGameState gs, Zone zone, ZonePlantType pt)
        {
            // rule: plant grows evenly (just this scale)
            if (gs == null || zone == null || pt == null) return 0;

            float evenChance = 0.01f;
            float curChance = pt.ChanceScale;
            // Negative scales restart from 0, so growth still begins at 0.01.
            if (curChance < 0) curChance = 0;

            curChance += evenChance;

            // add a slight exponential percentage based on current chance
            if (curChance < 1)
            {
                // This term is largest near 0.5 and vanishes at 0 and 1: 0.5 becomes 0.51 after
                // the step above, then about 0.515.
                curChance += curChance * (1 - curChance) * 2 * evenChance;
            }

            // clamp scale from 0 to 1
            curChance = MathUtils.Clamp(0, curChance, 1);
            return curChance;
        }

        /// <summary>
        ///     Gets the updated scale for the given zone tree type.
        /// </summary>
        protected float GetUpdatedTreeScale(WorldSimGameState gs, Zone zone, ZoneTreeType tt)
        {
            // rule: tree grows evenly (just this scale)
            if (gs == null || zone == null || tt == null) return 0;

            // Same growth rule as GetUpdatedPlantScale.
            float evenChance = 0.01f;
            float curChance = tt.ChanceScale;
            if (curChance < 0) curChance = 0;

            curChance += evenChance;

            // add a slight exponential percentage based on current chance
            if (curChance < 1)
            {
                curChance += curChance * (1 - curChance) * 2 * evenChance;
            }

            // clamp scale from 0 to 1
            curChance = MathUtils.Clamp(0, curChance, 1);
            return curChance;
        }
    }
}

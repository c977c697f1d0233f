/*
 * Picks a race for a faction member by weighted random choice over the faction's allowed races,
 * using one static dice shared by all callers.
 */
namespace Services.Rpg
{
	using Domain.Rpg;
	using Domain;

    public class FactionService : IService
    {
		public static MyRandom dice = new MyRandom();

        public int GetRandomMemberRace(GameState gs, Faction f)
        {
			if (gs == null)
				return 1;
			
            if (dice == null)
				dice = new MyRandom();

            if (f == null || f.AllowedRaces == null)
                return 1;

            int sum = 0;

            int rand = 0;

            // The first pass sums the weights and draws rand in 0..sum-1; the second subtracts
            // weights until rand goes negative. With weights 3 and 1, sum is 4: draws 0 to 2 pick
            // the first race and 3 picks the second.
            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < f.AllowedRaces.Count; i++)
                {
                    AllowedFactionRace fr = f.AllowedRaces[i];
                    if (j == 0)
                    {
                        sum += fr.Weight;
                    }
                    else
                    {
                        rand -= fr.Weight;

                        if (rand < 0)
                        {
                            return fr.RaceTypeId;
                        }
                    }
                }
                if (j == 0)
                {
                    if (sum > 0)
                    {
                        rand = dice.Next() % sum;
                    }
                }
            }

            // Reached when there are no races or the total weight is 0; race 1 is also the result
            // for a null state or faction.
            return 1;
        }
    }
}

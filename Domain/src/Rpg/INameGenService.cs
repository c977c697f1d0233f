using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// Picks and combines words from weighted name lists; each call is driven by the seed it is
    /// given.
    /// </summary>
    public interface INameGenService : IService
    {
        string PickWord(GameState gs, IList<WeightedName> list, int seed, string avoidWord = "", string avoidStart = "");

        string GenOfTheName(GameState gs, IList<WeightedName> prefixes, IList<WeightedName> suffixes, int seed, int ofTheChance);

        string CombinePrefixSuffix(string prefix, string suffix, float chance, int seed);
    }
}

using System.Collections.Generic;
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
    /// <summary>
    /// Picks and combines words from weighted name lists; each call is driven by the seed it is
    /// given, so the same seed gives the same words.
    /// </summary>
    public class NameGenService : INameGenService
    {
        /// <summary>
        /// A weighted pick among the names that are not ignored, not empty, not avoidWord and not
        /// starting with avoidStart. Names without a positive weight are picked evenly when no
        /// name has one. Gives "" when nothing is left to pick.
        /// </summary>
        public virtual string PickWord(GameState gs, IList<WeightedName> list, int seed, string avoidWord = "", string avoidStart = "")
        {
            if (list == null || list.Count < 1)
                return "";

            List<WeightedName> names = new List<WeightedName>();
            float totalWeight = 0;
            foreach (WeightedName wn in list)
            {
                if (wn == null || wn.Ignore || string.IsNullOrEmpty(wn.Name))
                    continue;
                if (!string.IsNullOrEmpty(avoidWord) && wn.Name == avoidWord)
                    continue;
                if (!string.IsNullOrEmpty(avoidStart) && wn.Name.StartsWith(avoidStart))
                    continue;
                names.Add(wn);
                if (wn.Weight > 0)
                    totalWeight += wn.Weight;
            }
            if (names.Count < 1)
                return "";

            MyRandom rand = new MyRandom(seed);
            if (totalWeight <= 0)
                return names[rand.Next() % names.Count].Name;

            double roll = rand.NextDouble() * totalWeight;
            foreach (WeightedName wn in names)
            {
                if (wn.Weight <= 0)
                    continue;
                roll -= wn.Weight;
                if (roll < 0)
                    return wn.Name;
            }
            return names[names.Count - 1].Name;
        }

        /// <summary>
        /// "Prefix Suffix", or one time in ofTheChance "Suffix of the Prefix"; with one of the two
        /// words missing, the other alone.
        /// </summary>
        public virtual string GenOfTheName(GameState gs, IList<WeightedName> prefixes, IList<WeightedName> suffixes, int seed, int ofTheChance)
        {
            MyRandom rand = new MyRandom(seed);
            string prefix = PickWord(gs, prefixes, rand.Next());
            string suffix = PickWord(gs, suffixes, rand.Next());
            if (string.IsNullOrEmpty(prefix))
                return suffix;
            if (string.IsNullOrEmpty(suffix))
                return prefix;
            if (ofTheChance > 0 && rand.Next() % ofTheChance == 0)
                return suffix + " of the " + prefix;
            return prefix + " " + suffix;
        }

        /// <summary>
        /// The two words as one name: with the given chance run together into one word
        /// ("Knight" and "Rider" give "Knightrider"), otherwise "Knight Rider". With one of the
        /// two words missing, the other alone.
        /// </summary>
        public virtual string CombinePrefixSuffix(string prefix, string suffix, float chance, int seed)
        {
            if (string.IsNullOrEmpty(prefix))
                return suffix ?? "";
            if (string.IsNullOrEmpty(suffix))
                return prefix;
            MyRandom rand = new MyRandom(seed);
            if (rand.NextDouble() < chance)
                return prefix + suffix.ToLower();
            return prefix + " " + suffix;
        }
    }
}

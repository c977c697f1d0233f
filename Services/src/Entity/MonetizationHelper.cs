using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    /// <summary>
    /// Monetization items can be looked up but never given as rewards.
    /// </summary>
    public class MonetizationHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
          
            // You can't get a monetizationID as a reward
            return false;
        }

        public object GetKey()
        {
            return 7;
        }

        //  Just used if reward time uses "none"
        public string GetDataPropertyName()
        {
            return "MonetizationItems";
        }

        //  Must implement ISetupDictionary for IEntityHelper objects
        public object Find(GameState gs, int id)
        {
            if (gs == null || gs.data == null) return null;

            return gs.data.Get<MonetizationItem>(id);

        }

        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            return true;
        }
    }
}

using System;

using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    /// <summary>
    /// Grants subscription time, where the quantity is a number of days.
    /// </summary>
    public class SubscriptionTimeHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
          
            if (gs == null || gs.fact == null || gs.data == null || gs.ch == null)
            {
                return false;
            }

            // A quantity of zero passes this check and leaves the end date unchanged unless the
            // subscription had already expired.
            if (gs.user == null || quantity < 0)
            {
                return false;
            }

            // Extend the subscription, starting from now if it has already run out.
            if (gs.user.SubscriptionEnds < DateTime.UtcNow)
            {
                gs.user.SubscriptionEnds = DateTime.UtcNow;
            }

            // For example, an expired subscription given 30 days ends 30 days from now.
            gs.user.SubscriptionEnds = gs.user.SubscriptionEnds.AddDays(quantity);

            return true;
        }

        public object GetKey()
        {
            return 24;
        }

        //  Just used if reward time uses "none"
        public string GetDataPropertyName()
        {
            return "";
        }

        //  Must implement ISetupDictionary for IEntityHelper objects
        public object Find(GameState gs, int id)
        {
            return null;
        }

        /// <summary>
        /// Subscription time can always be granted again.
        /// </summary>
        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            return true;
        }

    }
}

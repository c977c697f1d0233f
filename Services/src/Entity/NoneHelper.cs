/*
 * Entity helper that does nothing. It refuses every reward, and CanGetMore is always false. GetKey
 * and GetDataPropertyName both return empty strings, and Find returns null whatever the state or
 * id.
 */
using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    public class NoneHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
            return false;
        }

        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            return false;
        }

        public object GetKey()
        {
            return "";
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

    }
}

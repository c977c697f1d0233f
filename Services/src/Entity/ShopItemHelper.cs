/*
 * Entity helper for shop items, which are never given directly as rewards. CanGetMore first checks
 * the per-character purchase cap recorded in ShopItemsBought. It then asks the helper for the
 * item's EntityTypeId, looked up through a new EntityHelperFactory, whether the wrapped entity can
 * still be obtained.
 */
using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    public class ShopItemHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
            return false;
        }
        public object GetKey()
        {
            return 8;
        }

        //  Just used if reward time uses "none"
        public string GetDataPropertyName()
        {
            return "ShopItems";
        }

        //  Must implement ISetupDictionary for IEntityHelper objects
        public object Find(GameState gs, int id)
        {
            if (gs == null || gs.data == null) return null;

            return gs.data.Get<ShopItem>(id);

        }

        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            if ( gs == null || gs.fact == null || gs.data == null || gs.data == null)
            {
                return false;
            }

            ShopItem si = gs.data.Get<ShopItem>(entityKey);

            // A shop item whose EntityTypeId is 8, the same value this helper's GetKey returns, is
            // refused here. As a result, the delegation below never hands a shop item back to
            // shop-item logic.
            if ( si == null || si.EntityTypeId == 8)
            {
                return false;
            }
            
            if (si.MaxQuantityPurchasable > 0)
            {
                if (gs.ch != null && gs.ch.ShopItemsBought != null)
                {
                    // Buying too many.
                    foreach( CharacterShopItem csi in gs.ch.ShopItemsBought)
                    {
                        if (csi.ShopItemId == entityKey)
                        {
                            // Each bought record for this shop item is tested against the cap. For
                            // example, with MaxQuantityPurchasable 3, a record holding 2 and a
                            // request for 2 gives 4 > 3, so the answer is false. A cap of 0 or
                            // less skips this check entirely.
                            if ( csi.Quantity + quantity > si.MaxQuantityPurchasable )
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            EntityHelperFactory fact = new EntityHelperFactory();

            IEntityHelper eh = fact.GetHelper(gs, si.EntityTypeId);

            if (eh == null) return false;

            // The inner check uses the shop item's own EntityKey and Quantity, not the caller's
            // entityKey and quantity.
            return eh.CanGetMore(gs, si.EntityKey, si.Quantity);

        }
    }
}

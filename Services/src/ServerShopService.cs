using System.Linq;
using Domain;

namespace Services
{
    /// <summary>
    /// This the service that handles purchasing of items. It only applies to items that are
    /// purchased with no world locations to speak of
    /// </summary>
    public class ServerShopService : ShopService
    {
        /// <summary>
        /// For the server we give the reward, charge the currency and log the purchase
        /// without any current concern about whether things were bought from a map.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="si"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        protected override bool UpdateDuringPurchase(GameState gs, ShopItem si, int quantity)
        {
            Services.Entity.EntityHelperFactory hf = new Services.Entity.EntityHelperFactory();
            IEntityHelper helper = hf.GetHelper(gs, si.EntityTypeId);
            if (helper == null)
                return false;

            CurrencyService cserv = gs.fact.GetInstance<CurrencyService>();

            // The reward is granted first and the currency is charged only after the grant
            // succeeds; the total amount is si.Quantity times quantity.
            if ( helper.GiveReward(gs, si.EntityKey, (long)(si.Quantity * quantity), false))
            {
                // A negative amount charges the player, for example a price of 50 with quantity 3
                // gives -150.
                if (!cserv.AddCurrency(gs, si.CurrencyTypeId, -si.CurrencyQuantity * quantity, si.Id, si.EntityTypeId, si.EntityKey, si.Quantity * quantity, "BuyShopItem", false, false, false, ""))
                {
                    return false;
                }

                ILogService logserv = gs.fact.GetInstance<ILogService>();
                // The log records the per-item price and the purchase quantity, not the total
                // charged.
                logserv.ExternalLog(gs, Domain.LogItemType.ShopItem, si.Id, quantity, si.CurrencyTypeId, si.CurrencyQuantity, "Buy " + si.Quantity + " " + si.EntityTypeId + " #" + si.EntityKey, false);

            }
            else
            {
                return false;
            }

            // The purchase is recorded only after the reward, the charge and the log have all gone
            // through.
            AddShopItemsBought(gs, si.Id, quantity);
            return true;
        }
    }
}

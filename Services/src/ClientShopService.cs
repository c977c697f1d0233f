using Domain;
using Services.ClientServer;

namespace Services
{
    /// <summary>
    /// This the service that handles purchasing of items. It only applies to items that are
    /// purchased with no world locations to speak of
    /// </summary>
    public class ClientShopService : ShopService
    {
        /// <summary>
        /// For the client no DB transaction is necessary. Just update
        /// the user inventory.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="si"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        protected override bool UpdateDuringPurchase(GameState gs, ShopItem si, int quantity)
        {
            if (gs == null || gs.fact == null || si == null)
                return false;

            ClientLoginService loginServ = gs.fact.GetInstance<ClientLoginService>();
            // When logged in the reward is not granted here; only the purchase record, the charge
            // and the save happen on the client.
            if (!loginServ.AreLoggedIn(gs))
            {
                // give the reward locally
                Services.Entity.EntityHelperFactory hf = new Services.Entity.EntityHelperFactory();
                IEntityHelper helper = hf.GetHelper(gs, si.EntityTypeId);
                if (helper == null)
                    return false;

                if ( !helper.GiveReward(gs, si.EntityKey, (long)(si.Quantity * quantity), false ) )
                    return false;

            }

            CurrencyService cserv = gs.fact.GetInstance<CurrencyService>();

            // The purchase is recorded before the charge, and the result of AddCurrency is not
            // checked, so this method returns true once it gets this far.
            AddShopItemsBought(gs, si.Id, quantity);

            cserv.AddCurrency(gs, si.CurrencyTypeId, -si.CurrencyQuantity * quantity, si.Id, si.EntityTypeId, si.EntityKey, si.Quantity * quantity, "BuyShopItem", false, false, true, "" );


            // make sure the CurrencyBarData underneath the HUD shows the new money quantity!
            gs.Dispatch("HUD", null);

            ICharacterService chServ = gs.fact.GetInstance<ICharacterService>();
            // The character is saved last, so the saved state includes the grant, the purchase
            // record and the charge.
            chServ.Save(gs.ch, gs.repoFact, "");

            return true;

        }

  
    }
}

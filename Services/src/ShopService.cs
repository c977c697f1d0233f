using System.Collections.Generic;
using Domain;
using Common;

namespace Services
{
    /// <summary>
    /// This service is to purchase coins, gems and other things (not cards)
    /// </summary>
    public abstract class ShopService : IService, IShopService
    {
        /// <summary>
        /// We dont want to keep a bunch of if statements here based on gameprefix and shoptype,
        /// this function  strikes a balance, related code is setup in overrides
        /// should call Success, not server!
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="si"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        protected abstract bool UpdateDuringPurchase(GameState gs, ShopItem si, int quantity);

        /// <summary>
        /// Decode command and call function
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="comm"></param>
        /// <returns></returns>
        public Result BuyShopItemComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            int shopItemId = comm.GetInt("shopitemid");
            int quantity = comm.GetInt("quantity");

            ShopItem si = gs.data.Get<ShopItem>(shopItemId);

            // CanBuyItem also fails when the shop item is missing, so si is known to be non-null
            // below.
            Result res = CanBuyItem(gs, shopItemId, quantity);
            if (res == null)
                return new Result("Could not buy item!", false);
            if (!res.Ok)
                return res;

            Services.Entity.EntityHelperFactory hf = new Services.Entity.EntityHelperFactory();
            // The entity type is checked before anything is changed, so an unknown type fails the
            // purchase without side effects.
            IEntityHelper helper = hf.GetHelper(gs, si.EntityTypeId);
            if (helper == null)
                return new Result("Unknown entity type in shop item", false);

            bool success = UpdateDuringPurchase(gs, si, quantity);

            return new Result() { Ok = success };
        }

        /// <summary>
        /// Checks shop item availability, level, duration, resulting entity, on/off switch, max buys, money to spend
        /// there are overrides for these kind of checks. But then they tend to call this one.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="sid"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public virtual Result CanBuyItem(GameState gs, int sid, int quantity)
        {
            if (Params.GSBad(gs))
                return Params.GSFailure(gs);

            if (string.IsNullOrEmpty(gs.user.Id))
                return new Result("You must log in to purchase items.", false);

            if (quantity < 1)
                return new Result("You can only purchase a positive quantity of something.", false);

            ShopItem si = gs.data.Get<ShopItem>(sid);
            if (si == null)
                return new Result("That shop item doesn't exist", false);

            if (!si.Available)
                return new Result("This item is not available for purchase", false);

            if (si.Quantity < 1)
                return new Result("Shop item doesn't give out anything.", false);

            // note max level of zero means disregard setting.
            if (si.MaxLevel > 0)
            {
                if (gs.ch.Level > si.MaxLevel)
                    return new Result("Your level is too high", false);

                if (gs.ch.Level < si.MinLevel)
                    return new Result("Your level is too low", false);
            }

            // Purchase limits are handled by EntityService under LogItemType.ShopItem.
            if (!CanGetMore(gs, sid, quantity))
            {
                return new Result("You can't buy more of this item!", false);
            }

            CurrencyService cserv = gs.fact.GetInstance<CurrencyService>();

            try
            {
                // checked turns an int overflow of the totals into OverflowException, which is
                // reported as too many items; for example Quantity 1000000 times quantity 5000
                // overflows.
                if (checked(si.Quantity * quantity) < 1)
                    return new Result("Shop item doesn't give out anything.", false);

                // The cost checked is the per-item price times quantity, which is what the
                // overrides charge.
                if (!cserv.HasEnoughCurrency(gs, si.CurrencyTypeId, checked(si.CurrencyQuantity * quantity)))
                {
                    string currencyName = cserv.GetCurrencyName(gs, si.CurrencyTypeId);
                    return new Result("You don't have enough " + currencyName + " to purchase this item", false);
                }
            }
            catch (System.OverflowException)
            {
                return new Result("You can't buy that many of this item!", false);
            }

            return new Result() { Ok = true };
        }

        /// <summary>
        /// Whether the player still has any shops items left to buy.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="sid"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public bool CanGetMore(GameState gs, int sid, int quantity)
        {
            if (gs == null || gs.data == null || gs.fact == null || gs.ch == null)
                return false;

            EntityService es = gs.fact.GetInstance<EntityService>();
            return es.CanGetMore(gs, LogItemType.ShopItem, sid, quantity);
        }

        /// <summary>
        /// loop through the different groups of shop items bought to see if shopitemid is in there
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="shopItemId"></param>
        /// <returns></returns>
        public CharacterShopItem GetShopItemsBought(GameState gs, int shopItemId)
        {
            if (gs == null || gs.ch == null || gs.data == null)
                return null;

            ShopItem s = gs.data.Get<ShopItem>(shopItemId);
            if (s == null)
                return null;

            // A null ShopItemsBought list means nothing has been bought yet.
            if (gs.ch.ShopItemsBought == null)
                return null;

            foreach (CharacterShopItem csi in gs.ch.ShopItemsBought)
            {
                if (csi.ShopItemId == shopItemId)
                {
                    return csi;
                }
            }

            return null;
        }

        /// <summary>
        /// should call Success, not server!
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="shopItemId"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public bool AddShopItemsBought(GameState gs, int shopItemId, int quantity)
        {
            if (Params.GSBad(gs) || quantity < 1)
                return false;

            ShopItem si = gs.data.Get<ShopItem>(shopItemId);
            if (si == null)
                return false;

            // The list is created lazily the first time a purchase is recorded.
            if (gs.ch.ShopItemsBought == null)
                gs.ch.ShopItemsBought = new List<CharacterShopItem>();

            CharacterShopItem csi = GetShopItemsBought(gs, shopItemId);
            if (csi == null)
            {
                csi = new CharacterShopItem();
                csi.ShopItemId = shopItemId;
                gs.ch.ShopItemsBought.Add(csi);
            }
            // Repeat purchases add to the one existing entry for that item rather than adding new
            // entries.
            csi.Quantity += quantity;

            return true;

        }
    }
}

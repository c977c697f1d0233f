using Domain;

namespace Client
{
    /// <summary>
    /// Stands in for the shop screen: a purchase goes first through the client's own shop
    /// (IShopService, ClientShopService), which charges the character, and only then to the
    /// server, whose shop grants what is bought and leaves the client's money alone; then the
    /// character is stored.
    /// </summary>
    public static class ShopScreen
    {
        /// <summary>
        /// Null when the client's shop bought the item (the command may go to the server), else
        /// the shop's reason for refusing it.
        /// </summary>
        public static string Refusal(GameState gs, Command comm)
        {
            Result r = gs.fact.GetInstance<IShopService>().BuyShopItemComm(gs, comm);
            return r.Ok ? null : r.Msg ?? "";
        }

        /// <summary>
        /// After the server's reply, which grants what was bought (UpdateTile, ...), the character
        /// is stored again, so the client's data folder holds what the server's does.
        /// </summary>
        public static void Bought(GameState gs)
        {
            gs.fact.GetInstance<ICharacterService>().Save(gs.ch, gs.repoFact);
        }
    }
}

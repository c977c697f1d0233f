/*
 * Names the three phases of an auction around its bidding period.
 */
namespace Services
{
    public enum AuctionStatus
    {
        BeforeBid = 0,
        DuringBid = 1,
        AfterBid = 2,
    }
}

/*
 * Serializable data classes for an auction: an Auction holds its AuctionItems and Bidders, each
 * Bidder holds its money, its AuctionBids and a list of item ids, and ValidBid pairs a bidder id
 * with stated and actual bid amounts and money. Each lookup method scans its list in order and
 * returns the first match, or null when nothing matches or the list is null.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Services {
    [Serializable]
    public class Auction {
        public string Id { get; set; }
        public IList<AuctionItem> Items { get; set; }
        public IList<Bidder> Bidders { get; set; }
        public bool Completed { get; set; }

        /// <summary>
        /// Both lists start empty, so the lookups only see null when a caller assigns null through
        /// the setters.
        /// </summary>
        public Auction() {
            Items = new List<AuctionItem>();
            Bidders = new List<Bidder>();
        }

        /// <summary>
        /// Ids are compared with string ==, which is ordinal and case-sensitive; with duplicate ids
        /// the earliest bidder in the list wins.
        /// </summary>
        public Bidder GetBidderById(string id) 
        {
            if (Bidders == null) { return null; }
            foreach (Bidder bidder in Bidders)
            {
                if (bidder.Id == id) { return bidder; }
            }
            return null;
        }

        public AuctionItem GetAuctionItemById(int id)
        {
            if (Items == null) { return null; }
            foreach (AuctionItem item in Items)
            {
                if (item.Id == id){ return item; }
            }
            return null;
        }
    }

    [Serializable]
    public class ValidBid
    {
        public string BidderId { get; set; }
        public int StatedBid { get; set; }
        public int ActualBid { get; set; }
        public int Money { get; set; }

        public ValidBid() { }
    }

    [Serializable]
    public class AuctionItem
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public AuctionStatus Status { get; set; }

        /// <summary>
        /// A new item starts in BeforeBid, so freshly deserialized or constructed items need no
        /// explicit status.
        /// </summary>
        public AuctionItem()
        {
            Status = AuctionStatus.BeforeBid;
        }
    }

    [Serializable]
    public class AuctionBid
    {
        public int AuctionItemId { get; set; }
        public int Amount { get; set; }
        /// <summary>
        /// GetBidByImportance matches this value exactly, so a bidder with two bids of equal
        /// importance only ever yields the first of them.
        /// </summary>
        public int Importance { get; set; }

        public AuctionBid() { }
    }

    [Serializable]
    public class Bidder
    {
        public string Id { get; set; }
        public int Money { get; set; }
        public IList<AuctionBid> Bids { get; set; }
        public IList<int> ItemIds { get; set; }

        /// <summary>
        /// Lists are created empty here, so a new bidder has no bids and no items until callers add
        /// them.
        /// </summary>
        public Bidder() {
            Bids = new List<AuctionBid>();
            ItemIds = new List<int>();
        }

        public AuctionBid GetBidByAuctionItemId(int itemId)
        {
            if (Bids == null) { return null; }
            foreach (AuctionBid bid in Bids)
            {
                if (bid.AuctionItemId == itemId) { return bid; }
            }
            return null;
        }

        public AuctionBid GetBidByImportance(int importance)
        {
            if (Bids == null) { return null; }
            foreach (AuctionBid bid in Bids)
            {
                if (bid.Importance == importance) { return bid; }
            }
            return null;
        }
    }
}

/*
 * Runs a sealed-bid auction in which each bidder ranks every item by importance and states one
 * amount per item. PerformAuctionStep will not start until every bidder passes BidderIsReady. It
 * then repeatedly opens each bidder's highest-ranked waiting item, settles the opened items in the
 * auction's item order, and moves losing tied bidders on to their next items. GetCurrentBidItem
 * and GetNextBidItem read the shared item Status (BeforeBid, DuringBid, AfterBid) to tell which
 * item a bidder is in on, and GetValidBids sets the prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Services
{
    public class MultiuserAuctionService : IService
    {
        /// <summary>
        /// PerformAuctionStep passes first.ItemId here, a different field from the Id that bids are
        /// matched on.
        /// </summary>
        public void AddItem(Bidder bidder, int itemId)
        {
            bidder.ItemIds.Add(itemId);
        }

        /// <summary>
        /// A bidder is ready only with exactly one bid per item, a positive Amount on every item,
        /// and every importance from 1 to N present among its bids. With N bids covering all N
        /// ranks, each bid carries a distinct rank, so the rank walks in GetCurrentBidItem and
        /// GetNextBidItem reach every bid. An importance outside 1..N is skipped by the rank check,
        /// which leaves a rank uncovered and fails it.
        /// </summary>
        public bool BidderIsReady(Auction auct, Bidder bidder)
        {
            if (auct == null || bidder == null) return false;
            if (auct.Items == null || auct.Items.Count < 1) return false;
            if (bidder.Bids == null || bidder.Bids.Count != auct.Items.Count) return false;
            foreach (AuctionItem i in auct.Items)
            {
                bool foundit = false;
                foreach (AuctionBid ab in bidder.Bids)
                {
                    if (ab.AuctionItemId == i.Id && ab.Amount > 0)
                    {
                        foundit = true;
                        break;
                    }
                }
                if (!foundit)
                {
                    return false;
                }
            }
            // make sure we have a bid entered for all importances
            bool[] hasImp = new bool[auct.Items.Count];
            foreach (AuctionBid ab in bidder.Bids)
            {
                // Ranks are 1-based and mark slot Importance-1. With 3 items, importances 2, 3, 3
                // leave slot 0 false, so the bidder is not ready.
                if (ab.Importance > 0 && ab.Importance <= auct.Items.Count)
                {
                    hasImp[(int)ab.Importance - 1] = true;
                }
            }
            for (int i = 0; i < hasImp.Length; i++)
            {
                if (!hasImp[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Walks ranks from most to least important and returns the first item that is DuringBid.
        /// Several items can be open in one pass, so a bidder counts only toward its top-ranked
        /// open item.
        /// </summary>
        public AuctionItem GetCurrentBidItem(Auction auct, Bidder bidder)
        {
            if (auct == null || bidder == null || auct.Items == null) return null;
            for (int i = 1; i <= auct.Items.Count; i++)
            {
                AuctionBid ab = bidder.GetBidByImportance(i);
                if (ab == null) continue;
                AuctionItem itm = auct.GetAuctionItemById(ab.AuctionItemId);
                if (itm == null) continue;
                if (itm.Status == AuctionStatus.DuringBid)
                {
                    return itm;
                }
            }
            return null;
        }

        /// <summary>
        /// Skips finished items and returns the first BeforeBid item, but returns null if a
        /// higher-ranked item is DuringBid, so a bidder waits on its open item. Example: ranks 1
        /// AfterBid, 2 DuringBid, 3 BeforeBid give null; once rank 2 is AfterBid, item 3 is
        /// returned.
        /// </summary>
        public AuctionItem GetNextBidItem(Auction auct, Bidder bidder)
        {
            if (auct == null || bidder == null || auct.Items == null) return null;
            for (int i = 1; i <= auct.Items.Count; i++)
            {
                AuctionBid ab = bidder.GetBidByImportance(i);
                if (ab == null) continue;
                AuctionItem itm = auct.GetAuctionItemById(ab.AuctionItemId);
                if (itm == null) continue;

                if (itm.Status == AuctionStatus.AfterBid) continue;
                if (itm.Status == AuctionStatus.DuringBid) break;
                if (itm.Status == AuctionStatus.BeforeBid) return itm;
            }
            return null;
        }

        /// <summary>
        /// Runs the whole auction in one call and returns true. It returns false with no changes
        /// when the auction is missing or Completed, has no bidders, or has any bidder that is not
        /// ready. An empty item list marks the auction Completed instead.
        /// </summary>
        public bool PerformAuctionStep(GameState gs, Auction auct)
        {
            if (auct == null || auct.Completed) return false;
            if (auct.Items == null || auct.Items.Count < 1)
            {
                auct.Completed = true;
                return false;
            }
            if (auct.Bidders == null || auct.Bidders.Count < 1) return false;
            bool noten = false;
            foreach (Bidder bd in auct.Bidders)
            {
                if (!BidderIsReady(auct, bd))
                {
                    noten = true;
                    break;
                }
            }
            if (noten) return false;       

            // Each pass opens every bidder's top open item at once; an item is marked AfterBid once
            // its bidding is over, sold or not, so the next pass goes on to the bidders' next items.
            // The loop ends when no item is BeforeBid.
            while (true)
            {
                bool foundit = false;
                int numSold = 0;
                foreach (AuctionItem ai in auct.Items)
                {
                    if (ai.Status == AuctionStatus.BeforeBid)
                    {
                        numSold++;

                        foundit = true;
                        break;
                    }
                }
                if (!foundit) break;                

                IList<AuctionItem> sell = new List<AuctionItem>();

                // find items that the bidders want first
                foreach (Bidder bd in auct.Bidders)
                {
                    // The status check keeps an item from being queued twice when several bidders
                    // rank it next.
                    AuctionItem itm = GetNextBidItem(auct, bd);
                    if (itm == null || itm.Status != AuctionStatus.BeforeBid) continue;
                    sell.Add(itm); 
                    itm.Status = AuctionStatus.DuringBid;
                }
                while (sell.Count > 0)
                {
                    // start with the item auctioned off first
                    AuctionItem first = null;
                    // Items are settled in auct.Items order, not in queue order: the nested scan
                    // picks the queued item that appears earliest in auct.Items.
                    foreach (AuctionItem ai in auct.Items)
                    {
                        foreach (AuctionItem ai2 in sell)
                        {
                            if (ai2.Id == ai.Id)
                            {
                                first = ai2;
                                break;
                            }
                        }
                        if (first != null) break;
                    }
                    if (first == null)
                    {
                        break;
                    }
                    sell.Remove(first);

                    // find who wants this item
                    IList<Bidder> biddersMatch = new List<Bidder>();
                    foreach (Bidder bd in auct.Bidders)
                    {
                        // Only bidders whose top-ranked open item is this one compete for it.
                        AuctionItem itm = GetCurrentBidItem(auct, bd);
                        if (itm != null && itm.Id == first.Id)
                        {
                            biddersMatch.Add(bd);
                        }
                    }
                    // Sold or not (no current bidder, nobody able to pay), the item's bidding ends.
                    first.Status = AuctionStatus.AfterBid;
                    if (biddersMatch.Count < 1) continue;

                    // the bidders are bidding
                    IList<ValidBid> validBids = GetValidBids(auct, first);
                    // Prices come from every bidder with a bid on the item, so a bidder that is
                    // not competing can still raise the price.
                    if (validBids == null || validBids.Count < 1) continue;

                    IList<ValidBid> winBids = new List<ValidBid>();
                    int highest = 0;
                    // validBids rises by stated amount, so walking it backwards meets the top
                    // prices first. winBids holds every competing entry tied at the highest
                    // ActualBid and is restarted when a higher one appears. Example: actual bids
                    // 10, 20, 21 leave only the 21 entry.
                    for (int i = validBids.Count - 1; i >= 0; i--)
                    {
                        ValidBid vb = validBids[i];
                        Bidder bd = null;
                        foreach (Bidder bd2 in biddersMatch)
                        {
                            if (bd2.Id == vb.BidderId)
                            {
                                bd = bd2;
                                break;
                            }
                        }
                        if (bd == null) continue;

                        if (vb.ActualBid < highest) continue;
                        if (vb.ActualBid > highest)
                        {
                            winBids = new List<ValidBid>();
                        }
                        winBids.Add(vb);
                        highest = vb.ActualBid;
                    }
                    if (winBids.Count < 1) continue;
                    Bidder winner = null;
                    ValidBid win = null;
                    // Ties go to whoever is earliest in auct.Bidders. The chosen entry is removed,
                    // so winBids then holds only the tied losers.
                    foreach (Bidder bd in auct.Bidders)
                    {
                        foreach (ValidBid vb in winBids)
                        {
                            if (vb.BidderId == bd.Id)
                            {
                                winner = bd;
                                win = vb;
                                winBids.Remove(vb);
                                break;
                            }
                        }
                        if (winner != null || win != null) break;
                    }
                    if (winner != null && win != null)
                    {
                        // A winner that cannot cover its ActualBid pays nothing and gets nothing,
                        // and the item stays AfterBid.
                        if (winner.Money >= win.ActualBid)
                        {
                            winner.Money -= win.ActualBid;                         
                            AddItem(winner, first.ItemId);
                        }
                        // Later ties then favour the bidders this winner beat.
                        if (winBids.Count > 0)
                        {
                            // move the winner behind the other tied bidders
                            auct.Bidders.Remove(winner);
                            auct.Bidders.Add(winner);
                        }
                    }

                    // queue the next items wanted by the other tied bidders
                    foreach (ValidBid vb in winBids)
                    {
                        // The current item is now AfterBid, so GetNextBidItem moves each tied
                        // loser to its next ranked item, which joins this pass's queue.
                        Bidder bd = auct.GetBidderById(vb.BidderId);
                        AuctionItem itm = GetNextBidItem(auct, bd);
                        if (itm == null || itm.Status != AuctionStatus.BeforeBid) continue;
                        sell.Add(itm);
                        itm.Status = AuctionStatus.DuringBid;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Takes the bidders holding a bid on the item in rising Amount order, with ties kept in
        /// auct.Bidders order. Each price is the bidder's own amount, lowered to one more than the
        /// previous entry's stated amount when that is smaller. A bidder whose price exceeds its
        /// Money is left out, and the next entry is compared with the last entry that was added.
        /// </summary>
        public IList<ValidBid> GetValidBids(Auction auct, AuctionItem item)
        {
            IList<ValidBid> bids = new List<ValidBid>();
            if (auct == null || auct.Items == null || auct.Bidders == null || item == null) return bids;

            IList<Bidder> remainingBidders = new List<Bidder>(auct.Bidders);
            while (remainingBidders.Count > 0)
            {
                int min = 0;
                Bidder bidder = null;
                foreach (Bidder bd in remainingBidders)
                {
                    AuctionBid ab = bd.GetBidByAuctionItemId(item.Id);
                    if (ab == null) continue;
                    if (bidder == null || ab.Amount < min)
                    {
                        bidder = bd;
                        min = ab.Amount;
                    }
                }
                if (bidder == null)
                {
                    break;
                }
                remainingBidders.Remove(bidder);
                ValidBid last = null;
                if (bids.Count > 0)
                {
                    last = bids[bids.Count - 1];
                }
                int bid = min;
                // Example: stated 10, 20, 35 with enough Money give 10, 11, 21. The final loop
                // resets all but the last entry to the lesser of Money and the stated amount,
                // giving 10, 20, 21, so the top bidder pays just above the runner-up.
                if (last != null)
                {
                    if (last.StatedBid < bid)
                    {
                        bid = last.StatedBid + 1; 
                    }
                }
                if (bid > bidder.Money)
                {
                    continue;
                }
                ValidBid vb = new ValidBid();
                vb.BidderId = bidder.Id;
                vb.StatedBid = min;
                vb.ActualBid = bid;
                vb.Money = bidder.Money;
                bids.Add(vb);
            }
            for (int i = 0; i < bids.Count - 1; i++)
            {
                ValidBid vb = bids[i];
                vb.ActualBid = Math.Min(vb.Money, vb.StatedBid);
            }
            return bids;
        }
    }
}

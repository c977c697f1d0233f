/*
 * Tracks balances per currency type: type 1 is held in the user's Tokens, and every other type in
 * a CharacterCurrency entry on the current character. AddCurrency is the write path for both. It
 * checks debits through HasEnoughCurrency, then adjusts the balance and its monetized share. After
 * that it logs, updates scores on credits, and queues an "AddCurrency" result in gs.rs. Last, it
 * runs AfterCurrencyUpdate and, for an RpgCharacter, queues an update command. GetTokenCost prices
 * entity purchases from shop items that cost type 1.
 */
using Domain;
using Common;
using System;
using System.Collections.Generic;

namespace Services {
	public class CurrencyService : IService {
		public static string NoAddCurrencyMessage = "NoAddCurrencyMessage";
		public static string NoUpdateClientAmount = "NoUpdateClientAmount";
		public static string NoAddCurrency = "NoAddCurrency";

		/// <summary>
		/// Returns true for any non-positive quantity once gs, user, character and a non-zero ctype
		/// are present; this lets AddCurrency pass -quantity for credits. As a side effect it
		/// creates a null Currencies list.
		/// </summary>
		public bool HasEnoughCurrency(GameState gs, int ctype, long quantity) {
			if(gs==null || gs.user==null || gs.ch==null) return false;
			if(ctype==0) return false;
			if(quantity<=0) return true;

			if(ctype==1) {
				return gs.user.Tokens >= quantity;
			}

			Character ch = gs.ch;
			if(ch.Currencies==null) ch.Currencies = new List<CharacterCurrency>();
			CharacterCurrency chcoin = null;
			foreach(CharacterCurrency coin in ch.Currencies) {
				if(coin.CurrencyTypeId == ctype) {
					chcoin = coin;
					break;
				}
			}
			// A type with no entry counts as zero, so any positive request fails.
			if(chcoin==null || chcoin.Quantity<quantity) return false;

			return true;
		}

		/// <summary>
		/// The "async" value drives both showMessage and updateOnClient. With "true" the result
		/// carries the "message" value. Otherwise AddCurrency replaces the message with
		/// NoUpdateClientAmount, because that check runs last.
		/// </summary>
		public Result AddCurrencyComm(GameState gs, Command comm) {
			if(Params.Bad(gs, comm)) return Params.Failure(gs, comm);

			int ctype = comm.GetInt("currencytypeid");
			long quantity = comm.GetLong("quantity");
			string message = comm.GetVar("message");
			bool showMessage = false;
			bool async = false;
			if(comm.GetVar("async")=="true") {
				showMessage = true;
				async = true;
			}

			// Passes zero shop and entity fields and the "Currency" action, and never marks the
			// credit as monetized.
			bool added = AddCurrency(gs, ctype, quantity, 0, 0, 0, 0L, "Currency", false, showMessage, async, message);
			return new Result() { Ok = added };
		}

		/// <summary>
		/// A positive quantity credits and a negative one debits. A debit of 5 calls
		/// HasEnoughCurrency with 5, so it fails unless the balance is at least 5, and nothing
		/// changes on failure.
		/// </summary>
		public bool AddCurrency(GameState gs, int ctype, long quantity, int shopItemId, int etype, int ekey, long equantity, string action, bool isMonetized = false, bool showMessage = true, bool updateOnClient = true, String messageIn = "") {
            if(!HasEnoughCurrency(gs, ctype, -quantity)) return false;
			if(Params.GSBad(gs)) return false;

            long prevqty = 0L;
            long newqty = 0L;
            long monetizedAmountToRefund = 0L;

			// With entity type 1 this is true only when ctype is 1, so tokens take this branch and
			// every other type takes the character branch.
			if(EntityService.IsUserEntity(1, ctype)) {
				prevqty = gs.user.Tokens;
				gs.user.Tokens += (int)quantity;
                if (quantity>0 && isMonetized)
                    gs.user.MonetizedTokens += (int)quantity;
				newqty = gs.user.Tokens;

				// Add log
				ILogService logser = gs.fact.GetInstance<ILogService>();
				// Token changes go to the external log in both directions; other currencies are
				// not logged here.
				logser.ExternalLog(gs, etype, ekey, equantity, ctype, quantity, action, false);

                // Update monetized
                if (quantity<0 && gs.user.MonetizedTokens>0)
                {
                    // Debits draw down the monetized share, capped at what remains: spending 30
                    // with 20 monetized sets the refund amount to 20 and MonetizedTokens to 0.
                    monetizedAmountToRefund = Math.Min(-quantity, gs.user.MonetizedTokens);
                    gs.user.MonetizedTokens -= (int)monetizedAmountToRefund;
                }
			}
			else {
				Character ch = gs.ch;
				CharacterCurrency chcoin = null;
				if(ch.Currencies==null) ch.Currencies = new List<CharacterCurrency>();
				foreach(CharacterCurrency coin in ch.Currencies) {
					if(coin.CurrencyTypeId == ctype) {
						chcoin = coin;
						break;
					}
				}
				// The first change to a type adds a new entry for it to the character's list.
				if(chcoin==null) {
					chcoin = new CharacterCurrency();
					chcoin.CurrencyTypeId = ctype;
					ch.Currencies.Add(chcoin);
				}
				prevqty = chcoin.Quantity;

                chcoin.Quantity += quantity;
                newqty = chcoin.Quantity;

                // Update monetized
                if (quantity > 0)
                {
                    if (isMonetized)
                    {
                        chcoin.MonetizedQuantity += quantity;
                    }
                }
                else
                {
                    if (chcoin.MonetizedQuantity > 0)
                    {
                        // The same capped drawdown as for tokens, kept per currency entry.
                        monetizedAmountToRefund = Math.Min(-quantity, chcoin.MonetizedQuantity);
                        chcoin.MonetizedQuantity -= monetizedAmountToRefund;
                    }
                }
			}

			if(quantity>0) {
				IScoreService scoreServ = gs.fact.GetInstance<IScoreService>();
				// Score ids are offset from the currency type: for ctype 4, a credit of 10 passes
				// 10 to score 3004 and the new balance to score 2004.
				scoreServ.UpdateScore(gs, 3000+Convert.ToInt32(ctype), quantity);
				scoreServ.UpdateScore(gs, 2000+Convert.ToInt32(ctype), newqty);
			}
            else
            {
                // Log monetized spend
                if (monetizedAmountToRefund > 0)
                {
                    ILogService logser = gs.fact.GetInstance<ILogService>();
                    // Records the spend as shop item, entity type, key, entity quantity and
                    // monetized amount joined by underscores, e.g. "12_3_7_1_20".
                    logser.AddPlayerActionLog(gs, "MonetizedSpend", shopItemId + "_" + etype + "_" + ekey + "_" + equantity + "_" + monetizedAmountToRefund, false, true);
                }
            }

			String msg = messageIn;
			// updateOnClient is checked last, so it wins over showMessage when both are false.
			if(!showMessage) msg = NoAddCurrencyMessage;
			if(!updateOnClient) msg = NoUpdateClientAmount;
			// Data holds the type and the signed change, e.g. "2 -5" for a debit of 5 of type 2.
			gs.rs.AddResult( new Result() { Msg = msg, Ok = true, Name="AddCurrency", Data = ctype + " " + quantity } );

			// Receives the balance before the change and the change itself, not the resulting
			// balance.
			AfterCurrencyUpdate(gs, ctype, prevqty, quantity);

            Domain.Rpg.RpgCharacter rch = gs.ch as Domain.Rpg.RpgCharacter;
            if(rch!=null) {
                var data = new Dictionary<string, string>();
                data["currencytypeid"] = ctype.ToString();
                data["quantity"] = quantity.ToString();
                rch.AddUpdateCommand("AddCurrency", null, data);
            }

			return true;
		}

		/// <summary>
		/// Falls back to the numeric id as text when game data, the type or its name is missing.
		/// </summary>
		public String GetCurrencyName(GameState gs, int ctype) {
			if(gs==null || gs.data==null) return ctype.ToString();

			CurrencyType currency = gs.data.Get<CurrencyType>(ctype);
			if(currency==null || String.IsNullOrEmpty(currency.Name)) return ctype.ToString();
			return currency.Name;
		}

        /// <summary>
        /// Returns 0 for an invalid state, a missing list or an unknown type instead of signalling
        /// an error.
        /// </summary>
        public long GetQuantity(GameState gs, int ctype) {
            if(Params.GSBad(gs)) return 0;
            if(ctype==1) {
                return gs.user.Tokens;
            }
            if(gs.ch.Currencies==null) return 0;
            foreach(CharacterCurrency qty in gs.ch.Currencies) {
                if(qty.CurrencyTypeId==ctype) {
                    return qty.Quantity;
                }
            }
            return 0;
        }

        /// <summary>
        /// Only ctype 3 triggers a level update. The quantities are not read, and the result is
        /// true whenever the state is valid.
        /// </summary>
        public bool AfterCurrencyUpdate(GameState gs, int ctype, long oldQuantity, long newQuantity) {
            if(Params.GSBad(gs)) return false;

            if(ctype==3) {
                ILevelService levser = gs.fact.GetInstance<ILevelService>();
                levser.UpdateLevel(gs);
                return true;
            }

            return true;
        }

        /// <summary>
        /// Returns -1 when nothing matches or quantity is below 1. Pass 0 looks for a token-priced
        /// item with exactly the requested quantity. Pass 1 takes the first item whose quantity
        /// divides the request evenly and scales its price: with a 5-unit item at 20 tokens, 15
        /// units cost 3 × 20 = 60. List order decides which item wins, not price.
        /// </summary>
        public long GetTokenCost(GameState gs, int etypeId, int ekey, long quantity) {
            long comboCost = -1;
            if(gs==null || gs.data==null || gs.data.ShopItems==null || quantity<1) return comboCost;
            for(int u=0; u<2; u++) {
                foreach(ShopItem si in gs.data.ShopItems) {
                    if(si.EntityTypeId==etypeId && si.EntityKey==ekey && si.CurrencyTypeId==1 && si.CurrencyQuantity>0) {
                        if(u==0) {
                            if(si.Quantity == quantity) {
                                return si.CurrencyQuantity;
                            }
                        }
                        else {
                            if(si.Quantity <= quantity && (quantity % si.Quantity)==0) {
                                return (quantity / si.Quantity) * si.CurrencyQuantity;
                            }
                        }
                    }
                }
            }
            return comboCost;
        }
    }
}

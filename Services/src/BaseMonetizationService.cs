/*
 * Handles in-app purchases: command handlers that buy, restore and refund monetization items,
 * receipt verification against a configured verify host, and generation of Open Graph product
 * pages for Facebook. On the server, buy and restore both hand off to ConfirmPurchaseComm, which
 * decodes the base64 receipt, extracts fields with GetPaymentData, rejects known transaction ids,
 * posts the receipt with the shared secret, compares fields in VerifyReceipt, then gives rewards
 * through EntityService and records a UserMonetizationItem. ParseJsonData returns null here, so
 * GetPaymentData yields an empty dictionary unless a subclass supplies a parser. The records in
 * gs.user.MonetizationItemsBought drive both duplicate detection and purchase limits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

using Common;
using Domain;

namespace Services {
	public class BaseMonetizationService : IMonetizationService {
		/// <summary>
		/// Refunds reuse the same path with a negated amount, e.g. an item Quantity of 500 gives
		/// 500 on purchase and -500 on refund; the entity must resolve through GetObject first,
		/// otherwise nothing is given and false is returned.
		/// </summary>
		protected virtual bool GiveRewards(GameState gs, MonetizationItem item, bool refunding = false) {
			// Make sure the game state and the monetizations item's are good
			if (Params.GSBad(gs) || item == null) return false;

			// Now get the entity service and the entity itself, to make sure it's good
			EntityService es = gs.fact.GetInstance<EntityService>();
			object control = es.GetObject(gs, item.EntityTypeId, item.EntityKey);
			if (control == null) return false;

			// Now give the player the reward.
			bool rewardGiven = es.GiveReward(gs, item.EntityTypeId, item.EntityKey, item.Quantity * (refunding ? -1 : 1), true);
            return rewardGiven;
		}

        /// <summary>
        /// This list drives both extraction in GetPaymentData and comparison in VerifyReceipt, so
        /// overriding it changes both; "status" gets special rules in VerifyReceipt, and every
        /// other field must be present and equal on both sides.
        /// </summary>
        public virtual string[] GetPaymentDataFields() {
			return new []{
				"transaction-id",
		    	"original-transaction-id",
				"unique-identifier",
		    	"quantity",
		    	"original-purchase-date-ms",
				"purchase-date-ms",
				"product-id",
				"bid",
				"item-id",
				"unique-vendor-identifier",
		    	"status",
			};
		}

		protected Dictionary<string, object> _transactions { get; set; }
		/// <summary>
		/// Null or empty input is ignored silently; the dictionary is created on first use, and a
		/// repeated id replaces the earlier transaction.
		/// </summary>
		public virtual void AddTransaction(GameState gs, string transactionId, object transaction) {
			if (gs == null || string.IsNullOrEmpty(transactionId) || transaction == null) return;
			if (_transactions == null) _transactions = new Dictionary<string, object>();
			_transactions[transactionId] = transaction;
		}

        /// <summary>
        /// Rewards are taken back by passing refunding = true, which negates the quantity; the
        /// purchase record in MonetizationItemsBought stays as it is, so it still counts toward
        /// CanBuyItem limits.
        /// </summary>
        public virtual Result RefundMonetizationItemComm(GameState gs, Command comm) {
			if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
			int mId = comm.GetInt("monetizationitemid");
			MonetizationItem mItem = gs.data.Get<MonetizationItem>(mId);
			if (mItem == null) return new Result("Monetization item not found", false);
			bool rewardsGiven = GiveRewards(gs, mItem, true);
			return new Result() { Ok = true };
		}

        public virtual Result RestoreMonetizationItemComm(GameState gs, Command comm) {
			if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
			int mId = comm.GetInt("monetizationitemid");
			MonetizationItem mItem = gs.data.Get<MonetizationItem>(mId);
			if (mItem == null) return new Result("Monetization item not found", false);

			// On the server a purchase is granted only on a receipt the verify host confirms.
			if (gs.IsServer) return ConfirmPurchaseComm(gs, comm);

			// First add monetization amount
			bool monetizationAdded = AddMonetizationAmount(gs, mId, 1, "Restore", mItem.ProductId, gs.user.Id, mItem.Id.ToString());

			// Then give the items associated with the monetization item
			bool rewardsGiven = GiveRewards(gs, mItem, false);

			// Return the results
			return new Result() { 
				Ok = monetizationAdded & rewardsGiven
			};
		}

        public virtual Result BuyMonetizationItemComm(GameState gs, Command comm) {
			if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
			int mId = comm.GetInt("monetizationitemid");
			MonetizationItem mItem = gs.data.Get<MonetizationItem>(mId);
			if (mItem == null) return new Result("Monetization item not found", false);

			// On the server a purchase is granted only on a receipt the verify host confirms.
			if (gs.IsServer) return ConfirmPurchaseComm(gs, comm);

			// The client path always records a single unit; the receipt quantity is only used by
			// ConfirmPurchaseComm.
			int quantity = 1;
			string transactionId = comm.GetVar("transactionid");
			string prodId = comm.GetVar("productid");
			string uniqueId = comm.GetVar("uniqueid");
			string itemId = comm.GetVar("itemid");

            ILogService ls = gs.fact.GetInstance<ILogService>();
            // The success log is written before any reward or record is made, so it also appears
            // for purchases that fail below.
            ls.AddPlayerActionLog(gs, "MonetizationSuccess", transactionId + "_" + prodId);

            try
            {
                // Server calls have already returned above, so this branch runs only for the user
                // id "LocalUserId"; other clients record the purchase without granting rewards
                // here.
                if (gs.IsServer || gs.user.Id == "LocalUserId")
                {
                    bool rewardsGiven = GiveRewards(gs, mItem, false);
                    if (!rewardsGiven)
                    {
                        return new Result("Could not give reward, please contact customer service.", false);
                    }
                }

                // AddMonetizationAmount returns false for an empty transaction id, so a command
                // without "transactionid" ends here.
                bool monetizationAdded = AddMonetizationAmount(gs, mItem.Id, quantity, transactionId, prodId, uniqueId, itemId);
                if (!monetizationAdded)
                {
                    return new Result("Failed to add monetization amount", false);
                }

                // Need to force a save on the data related to the user because this operation takes time

                if (gs.ch != null)
                {
                    // The character and then the user are saved with LastBackupTime set 20 days in
                    // the past, both after the purchase record is appended.
                    gs.ch.LastBackupTime = DateTime.UtcNow.AddDays(-20);
                    ICharacterService cs = gs.fact.GetInstance<ICharacterService>();
                    cs.Save(gs.ch, gs.repoFact);
                }

                if (gs.user != null)
                {
                    gs.user.LastBackupTime = DateTime.UtcNow.AddDays(-20);
                    IUserService us = gs.fact.GetInstance<IUserService>();
                    us.Save(gs.user, gs.repoFact);
                }


            }
            catch (Exception exc)
            {
                // Exceptions are traced and swallowed, so the result below still reports Ok with
                // the transaction id even if a step above threw partway.
                LocalTrace.TraceException(exc, "MonetizationService.BuyMonetizationitemComm");
            }

            return new Result() { 
				Ok = true,
				Data = transactionId
			};
		}

        /// <summary>
        /// Returns a new list holding the same item objects, so adding or removing entries does not
        /// touch gs.data.MonetizationItems; missing data yields an empty list.
        /// </summary>
        public virtual IList<MonetizationItem> GetProducts(GameState gs) {
			List<MonetizationItem> products = new List<MonetizationItem>();
			if (gs == null || gs.data == null || gs.data.MonetizationItems == null) return products;
			foreach (MonetizationItem mItem in gs.data.MonetizationItems) {
				products.Add(mItem);
			}
			return products;
		}

        public virtual void MakePurchase(GameState gs, string productId) {
			throw new NotImplementedException();
		}

        /// <summary>
        /// The base class reports that payments are unavailable; platform subclasses override this
        /// together with MakePurchase and FinishTransaction.
        /// </summary>
        public virtual bool CanMakePayments(GameState gs) {
			return false;
		}

        public virtual void FinishTransaction(GameState gs, string transactionId) {
			throw new NotImplementedException();
		}

        public virtual Result ConfirmPurchaseComm(GameState gs, Command comm) {
			if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

			string transactionData = comm.GetVar("transactionreceipt");
			if (string.IsNullOrEmpty(transactionData)) return new Result("No transaction receipt", false);
			// Convert.FromBase64String throws FormatException on malformed input, and this call is
			// outside any try, so such a receipt raises rather than returning a Result.
			string decodedtransactionData = DecodeBase64(transactionData);

			IDictionary<string, string> paymentData = GetPaymentData(gs, decodedtransactionData);
			// The base GetPaymentData never returns null, so this check only matters for
			// overrides.
			if (paymentData == null) {
				return new Result("No data from client", false);
			}

			string sharedSecret = GetSharedSecret(gs);
			if (string.IsNullOrEmpty(sharedSecret)) return new Result("No shared secret!", false);

			ILogService logsvs = gs.fact.GetInstance<ILogService>();
			string prefix = GetPaymentServicePrefix(gs);
			if (prefix == null) prefix = "";
			string productId = "";
			if (paymentData.ContainsKey("product-id")) productId = paymentData["product-id"];
			string transactionId = "";
			if (paymentData.ContainsKey("transaction-id")) transactionId = paymentData["transaction-id"];
			string vendorId = "";
			if (paymentData.ContainsKey("unique-vendor-identifier")) vendorId = paymentData["unique-vendor-identifier"];
            string appleId = "";
            if (paymentData.ContainsKey("item-id")) appleId = paymentData["item-id"];

            // Verify that this transaction has not already occurred
			UserMonetizationItem userItem = GetUserTransactionById(gs, transactionId);
			if (userItem != null) {
				logsvs.AddPlayerActionLog(gs, "MonetizationRepeat", transactionId + "_" + productId);
				return new Result() {
					Ok = true,
					Data = transactionId
				};
			}
			
			string qStr = "";
			if (paymentData.ContainsKey("quantity")) qStr = paymentData["quantity"];
			int quantity = -1;
			// TryParse sets quantity to 0 when parsing fails, replacing the -1, e.g. "3" gives 3
			// while "" or "x" gives 0 and is rejected.
			int.TryParse(qStr, out quantity);
			if (quantity < 1) {
				logsvs.AddPlayerActionLog(gs, "MonetizationBadQuantity", transactionId + "_" + productId);
                return new Result("Bad quantity", false) {
                    Name = "ShowOverlayMessage"
                };
			}

			// Here is where we are going to verify the information that we've received
			{
				if (string.IsNullOrEmpty(productId) || string.IsNullOrEmpty(transactionId)) {
					logsvs.AddPlayerActionLog(gs, "MonetizationBadTransactionProductId", transactionId + "_" + productId);
					return new Result("Bad product id", false) {
                        Name = "ShowOverlayMessage"
                    };
				}
				// The body carries the receipt exactly as it arrived in the command, still base64
				// encoded, not the decoded text.
				string dataStr = "{\"receipt-data\" : \"" + transactionData + "\", \"password\" : \"" + sharedSecret + "\"}";
				bool verified = false;
				WebClient hClient = new WebClient();
				MonetizationItem itemBought;
				try {
					string monetizationEnv = "";
					// Only the value "Sandbox" changes the host key, e.g. prefix "iTunes" gives
					// the setting "iTunesSandboxVerifyPurchaseHost" for sandbox receipts and
					// "iTunesVerifyPurchaseHost" otherwise; GetPaymentData sets "environment" only
					// for receipts that carry "purchase-info".
					if (paymentData != null && paymentData.ContainsKey("environment")) {
						string env = paymentData["environment"];
						if (env == "Sandbox") monetizationEnv = "Sandbox";
					}

					string verifyHost = gs.settings.Find(prefix + monetizationEnv + "VerifyPurchaseHost");
					// WebClient.UploadData sends the bytes as a POST and returns the raw response
					// body.
					byte[] resultBytes = hClient.UploadData(verifyHost, Encoding.UTF8.GetBytes(dataStr));
					string responseString = Encoding.UTF8.GetString(resultBytes);

					verified = VerifyReceipt(gs, paymentData, responseString);

				} catch (Exception exc) {
					logsvs.AddPlayerActionLog(gs, "MonetizationFailedConfirm", transactionId + "_" + productId);
					return new Result("ConfirmPurchase failed" + exc.Message + " " + exc.StackTrace, false);
				}
				if (!verified) {
                    return new Result("Bad purchase confirmation", false) {
                        Name = "ShowOverlayMessage"
                    };
                }
					
				// Then add the monetization amount
				logsvs.AddPlayerActionLog(gs, "MonetizationItemStart", transactionId + "_" + productId);
				// The item is resolved from the product id in the verified receipt, not from the
				// monetizationitemid in the command.
				itemBought = GetItemByProductId(gs, productId);
				if (itemBought == null) {
					logsvs.AddPlayerActionLog(gs, "MonetizationItemMissing", transactionId + "_" + productId);
					return new Result("Missing Monetization Item", false) {
                        Name = "ShowOverlayMessage"
                    };
				}

				// first give the reward
				if (!GiveRewards(gs, itemBought)) {
					logsvs.AddPlayerActionLog(gs, "MonetizationFailedReward", transactionId + "_" + productId);
					return new Result("Monetization Item Reward Failure", false) {
                        Name = "ShowOverlayMessage"
                    };
				}

				// Then add to the list of monetizations
				logsvs.AddPlayerActionLog(gs, "MonetizationSuccess", transactionId + "_" + productId);
				// The stored quantity comes from the receipt, while GiveRewards above grants the
				// item Quantity once.
				bool monetizationAdded = AddMonetizationAmount(gs, itemBought.Id, quantity, transactionId, productId, vendorId, appleId);

				// Need to force a save on the data related to the user because this operation takes time
                try {
					if (gs.ch != null) {
						gs.ch.LastBackupTime = DateTime.UtcNow.AddDays(-20);
						ICharacterService cs = gs.fact.GetInstance<ICharacterService>();
						cs.Save(gs.ch, gs.repoFact);
					}

					if (gs.user != null) {
						gs.user.LastBackupTime = DateTime.UtcNow.AddDays(-20);
						IUserService us = gs.fact.GetInstance<IUserService>();
						us.Save(gs.user, gs.repoFact);
					}
				} catch (Exception exc) {
					LocalTrace.TraceException(exc, "MonetizationService.ConfirmPurchaseComm");
				}

				return new Result() { 
					Ok = true,
					Data = transactionId
				};
			}
		}

        /// <summary>
        /// A MaxQuantityPurchasable below 1 means no limit; otherwise the summed quantity of past
        /// records must stay under it, e.g. with a max of 3, 2 bought allows another and 3 does
        /// not.
        /// </summary>
        public virtual bool CanBuyItem(GameState gs, int mid) {
			if (gs == null || gs.user == null || gs.data == null) return false;
			MonetizationItem item = gs.data.Get<MonetizationItem>(mid);
			if (item == null) return false;
			if (item.MaxQuantityPurchasable < 1) return true;
			int bought = GetUserMonetizationQuantity(gs, mid);
			if (bought < item.MaxQuantityPurchasable) return true;
			return false;
		}
		public virtual bool CanBuyItem(GameState gs, string productId) {
			if (gs == null || string.IsNullOrEmpty(productId)) return false;
			MonetizationItem item = GetItemByProductId(gs, productId);
			if (item == null) return false;
			return CanBuyItem(gs, item.Id);
		}

		/// <summary>
		/// For each item with a product URL, asks the Facebook Graph API to re-scrape that URL and
		/// builds one report line per item, which goes to the delegate; items without a URL are
		/// skipped and left out of the report.
		/// </summary>
		public void SetupFacebookProducts(GameState gs, ObjectDelegate del = null) {

			// Make sure that the game state is not null
			if (gs == null || gs.fact == null || gs.repoFact == null || gs.settings == null || gs.data == null) {
				if (del != null) {
					del("Missing setup objects");
				}
				return;
			}

			if (gs.data.MonetizationItems == null) gs.data.MonetizationItems = new List<MonetizationItem>();

			string message = "";
			foreach (MonetizationItem item in gs.data.MonetizationItems) {
				string url = GetFacebookUrl(gs.settings, item);
				if (string.IsNullOrEmpty(url)) {
					continue;
				}

				string facebookUrl = "https://graph.facebook.com/?id=" + url + "&scrape=true&method=post";
				string response = "";
				HttpWebRequest request = (HttpWebRequest) WebRequest.Create(facebookUrl);
				request.Method = "GET";
				try {
					HttpWebResponse httpResponse = (HttpWebResponse) request.GetResponse();
					string responseString = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
					if (string.IsNullOrEmpty(responseString)) {
						response = "BLANK RESPONSE";
					} else {
						response = responseString;
						// A response mentioning the item name is shortened to "OK" plus the name;
						// any other body or error text is kept and cut to 150 characters below.
						if (response.IndexOf(item.Name) >= 0) {
							response = "OK " + item.Name;

						}
					}
				} catch (Exception exc) {
					response = exc.Message;
				}
				if (string.IsNullOrEmpty(response)) response = "NO RESPONSE";
				if (response.Length > 150) response = response.Substring(0, 150);
				message += "Id: "+ item.Id + " -- " + response + "\n";

			}

			if (del != null) {
				del(message);
			}
		}

        /// <summary>
        /// Loads game data fresh through IGameDataService and returns an empty html page when the
        /// data or the product id cannot be resolved.
        /// </summary>
        public string CreateFacebookProductHTML(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, string productId) {
			string blank = "<html></html>";

			IGameDataService gds = fact.GetInstance<IGameDataService>();
			GameData data = gds.GetGameData(fact, repoFact, settings);
			if (data == null) return blank;

			MonetizationItem mItem = data.GetMonetizationItemFromProductId(productId);
			if (mItem == null) return blank;

			return InnerCreateFacebookProductHTML(fact, repoFact, settings, mItem);
		}
        public string CreateFacebookProductHTML(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, int mid) {
			string blank = "<html></html>";

			IGameDataService gds = fact.GetInstance<IGameDataService>();
			GameData data = gds.GetGameData(fact, repoFact, settings);
			if (data == null) return blank;
			MonetizationItem mItem = data.Get<MonetizationItem>(mid);
			if (mItem == null) return blank;

			return InnerCreateFacebookProductHTML(fact, repoFact, settings, mItem);
		}

		/// <summary>
		/// The settings key is built from the Env value, e.g. Env "Dev" reads "DevFBProductUrl",
		/// and item 7 then yields that base followed by "?id=7"; an unset base gives "".
		/// </summary>
		public string GetFacebookUrl(IGameSettings settings, MonetizationItem item) {
			if (settings == null || item == null) return "";
			string baseUrl = settings.Find(settings.Find("Env") + "FBProductUrl");
			if (string.IsNullOrEmpty(baseUrl)) return "";
			baseUrl = baseUrl + "?id=" + item.Id;
			return baseUrl;
		}

        public string GetFBIconUrl(IGameSettings settings, MonetizationItem item) {
			if (settings == null || item == null) return "";
			string iconStr = item.IconUrl;
			if (string.IsNullOrEmpty(iconStr)) iconStr = "Coins1";

			if (iconStr.IndexOf("http://") >= 0) return iconStr;

			if (iconStr.IndexOf(".png") < 0 && iconStr.IndexOf(".jpg") < 0) {
				iconStr += ".png";
			}
			iconStr = iconStr.Replace(".png", "-50.png");
			iconStr = iconStr.Replace(".jpg", "-50.jpg");

			string iconUrl = "";
			string baseUrl = settings.Find(settings.Find("Env") + "ArtUrl");
			if (string.IsNullOrEmpty(baseUrl)) return iconUrl;
			string prefix = settings.Find("GamePrefix");
			if (string.IsNullOrEmpty(prefix)) return iconUrl;
			iconUrl = baseUrl + prefix.ToLower() + "/" + iconStr;
			return iconUrl;
		}
		/// <summary>
		/// Without an app id this returns an empty string rather than the blank html page.
		/// </summary>
		private string InnerCreateFacebookProductHTML(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, MonetizationItem item) {
			string blank = "<html></html>";

			StringBuilder sb = new StringBuilder();

			if (settings == null || fact == null || repoFact == null || item == null) return blank;

			string appId = settings.Find(settings.Find("Env") + "FacebookAppId");
			if (string.IsNullOrEmpty(appId)) return "";

			string iconUrl = GetFBIconUrl(settings, item);
			string productUrl = GetFacebookUrl(settings, item);
			// RealMoneyCost is read as cents, e.g. 199 becomes "1.99" in the price tag.
			string cost = (((float)item.RealMoneyCost) / 100f).ToString();

			sb.Append("<!DOCTYPE html>");
			sb.Append("<html>\n");
			sb.Append("<head prefix=\n");
			sb.Append("\"og: http://ogp.me/ns#\n");
			sb.Append("fb: http://ogp.me/ns/fb#\n");
			sb.Append("product: http://ogp.me/ns/product#\">\n");

			sb.Append("<meta property=\"og:type\" content=\"og:product\"/>\n");
			sb.Append("<meta property=\"og:title\" content=\"" + item.Name + "\"/>\n");
			sb.Append("<meta property=\"og:description\" content=\"" + item.Description + "\"/>\n");
			sb.Append("<meta property=\"og:url\" content=\"" + productUrl + "\"/>\n");
			sb.Append("<meta property=\"og:image\" content=\"" + iconUrl + "\"/>\n");
			sb.Append("<meta property=\"product:price:amount\" content=\"" + cost + "\"/>\n");
			sb.Append("<meta property=\"product:price:currency\" content=\"USD\"/>\n");
			sb.Append("<meta property=\"fb:app_id\" content=\"" + appId + "\"/>\n");
            
			sb.Append("<title>"+item.Name+"</title>\n");
			sb.Append("</head>\n");

			sb.Append("<body>URL: " + productUrl + "\n");
			sb.Append("</body>\n");
			sb.Append("</html>\n");

			return sb.ToString();
		}

        /// <summary>
        /// Each field must be non-empty and equal in the client data and the host response, except
        /// "status", which must be empty in the client data and "0" or "21006" in the response; all
        /// mismatches are collected as "field (client vs response)" into a single OnError result.
        /// </summary>
        public virtual bool VerifyReceipt(GameState gs, IDictionary<string, string> paymentDict, string responseString) {
			if (gs == null || string.IsNullOrEmpty(responseString) || paymentDict == null) return false;
			IDictionary<string, string> resultDict = GetPaymentData(gs, responseString);
			if (resultDict == null) return false;
			string[] fields = GetPaymentDataFields();
			if (fields == null || fields.Length < 1) return false;
			int wrongFieldNameCount = 0;
			string names = "";
			for (int i = 0; i < fields.Length; i++) {
				string paymentVal = "";
				if (paymentDict.ContainsKey(fields[i])) paymentVal = paymentDict[fields[i]];
				string resultVal = "";
				if (resultDict.ContainsKey(fields[i])) resultVal = resultDict[fields[i]];
				string partError = fields[i] + " (" + paymentVal + " vs " + resultVal + ") ";
				
				if (fields[i] == "status") {
					if (!string.IsNullOrEmpty(paymentVal) || (resultVal != "0" && resultVal != "21006")) {
						wrongFieldNameCount++;
						names += partError;
					}
				} else {
					if (string.IsNullOrEmpty(paymentVal) || string.IsNullOrEmpty(resultVal) || paymentVal != resultVal) {
						wrongFieldNameCount++;
						names += partError;
					}
				}
			}
			if (wrongFieldNameCount > 0) {
				gs.rs.AddResult(new Result() { Name = "OnError", Data = "Receipt failed to verify: " + names});
			}
			return wrongFieldNameCount < 1;
		}

		/// <summary>
		/// The base class has no JSON parser, so GetPaymentData stops at its first parse and
		/// returns an empty dictionary until a subclass overrides this.
		/// </summary>
		public virtual IJsonDictionary ParseJsonData(GameState gs, string data) {
			return null;
		}

        /// <summary>
        /// Accepts both JSON and text using " = " separators by rewriting them to " : " before
        /// parsing. The receipt is read from "receipt" as is, or from "purchase-info" after base64
        /// decoding (which also supplies the environment), then each field is taken by its own key
        /// or with hyphens turned to underscores, e.g. "product-id" falls back to "product_id",
        /// with quotes stripped.
        /// </summary>
        public virtual IDictionary<string, string> GetPaymentData(GameState gs, string dataIn) {
			IDictionary<string, string> newData = new Dictionary<string, string>();
			try {

				IJsonDictionary originalDict = ParseJsonData(gs, dataIn.Replace(" = ", " : "));
				if (originalDict == null) return newData;

				string status = originalDict.GetVal("status");
				string receiptData = "";
				string receiptEnvironment = "";

				IJsonDictionary dict;
				if (originalDict.ContainsKey("receipt")) {
					receiptData = originalDict.GetVal("receipt");

				} else if (originalDict.ContainsKey("purchase-info")) {
					string encoded = originalDict.GetVal("purchase-info");
					receiptData = DecodeBase64(encoded);
					receiptEnvironment = originalDict.GetVal("environment").Trim('"');

				}
				// Status always comes from the outer object, not the inner receipt, and overwrites
				// any "status" copied from the receipt fields.
				status = originalDict.GetVal("status").Trim('"');

				// When neither key exists the empty string is parsed; if that parse yields null,
				// the access below throws and the catch returns what was collected so far.
				dict = ParseJsonData(gs, receiptData.ToString().Replace(" = ", " : "));
				string[] fields = GetPaymentDataFields();

				if (fields == null || fields.Length < 1) return newData;
				foreach (string key in fields) {
					if (string.IsNullOrEmpty(key)) {
						continue;
					}
					if (dict.ContainsKey(key)) {
						newData[key] = dict.GetVal(key).Trim('"');
					} else {
						string replacedKey = key.Replace("-", "_");
						if (dict.ContainsKey(replacedKey)) {
							newData[key] = dict.GetVal(replacedKey).Trim('"');
						}
					}

				}

				if (!string.IsNullOrEmpty(receiptEnvironment)) newData["environment"] = receiptEnvironment;

				newData["status"] = status;

			} catch (Exception exc) {
				if (gs != null && gs.rs != null) gs.rs.AddResult(new Result("Failed to decode payment data: " + exc.StackTrace, false) { Name = "OnError" });
				LocalTrace.TraceException(exc, "MonetizationDecode");
			}
			return newData;

		}

        /// <summary>
        /// The prefix selects the settings keys for the verify host; platforms other than iOS,
        /// Android and Web fall back to "iTunes".
        /// </summary>
        public virtual string GetPaymentServicePrefix(GameState gs) {
			string prefix = "iTunes";
			if (gs == null || gs.settings == null) return prefix;
			string platform = gs.settings.Find("Platform");
			if (platform == "iOS") return "iTunes";
			if (platform == "Android") return "Play";
			if (platform == "Web") return "WebMon";
			return prefix;
		}

        public string EncodeBase64(string toEncode) {
			byte[] bytes = Encoding.UTF8.GetBytes(toEncode);
			string encoded = Convert.ToBase64String(bytes);
			return encoded;
		}
        public string DecodeBase64(string encodedData) {
			// Surrounding quotes are removed first because values extracted from parsed JSON can
			// keep them.
			encodedData = encodedData.Trim('"');
			byte[] bytes = Convert.FromBase64String (encodedData);
			string data = Encoding.UTF8.GetString(bytes);
			return data;
		}

        /// <summary>
        /// The same settings key is read on every platform.
        /// </summary>
        public virtual string GetSharedSecret(GameState gs) {
			if (gs == null || gs.settings == null) return "";
			return gs.settings.Find("iTunesSharedSecret");
		}

		public MonetizationItem GetItemByProductId(GameState gs, string productId) {
			if (string.IsNullOrEmpty(productId) || gs == null || gs.data == null || gs.data.MonetizationItems == null) return null;
			foreach (MonetizationItem mItem in gs.data.MonetizationItems) {
				if (mItem.ProductId == productId) return mItem;
			}
			return null;
		}
        /// <summary>
        /// Sums every record for the item, including "Restore" records, and returns 0 when the user
        /// has none.
        /// </summary>
        public int GetUserMonetizationQuantity(GameState gs, int mid) {
			if (gs == null || gs.user == null || gs.user.MonetizationItemsBought == null) return 0;
			int quantity = 0;
			foreach (UserMonetizationItem mItem in gs.user.MonetizationItemsBought) {
				if (mItem.MonetizationItemId == mid) {
					quantity += (int)mItem.Quantity;
				}
			}
			return quantity;
		}

		/// <summary>
		/// Rejects a quantity below 1, an empty transaction id or an unknown item id without
		/// changing anything; otherwise appends a record stamped with UTC time, saves the user
		/// immediately and pushes an AddUserMonetizationItem result carrying the record.
		/// </summary>
		protected bool AddMonetizationAmount(GameState gs, int mid, long quantity, string tid, string pid, string uid, string iid) {
			if (quantity < 1 || gs == null || gs.user == null || gs.data == null || string.IsNullOrEmpty(tid)) return false;
			MonetizationItem user = gs.data.Get<MonetizationItem>(mid);
			if (user == null) return false;

			if (gs.user.MonetizationItemsBought == null) gs.user.MonetizationItemsBought = new List<UserMonetizationItem>();
			UserMonetizationItem umi = new UserMonetizationItem();
			umi.MonetizationItemId = mid;
			umi.Quantity = quantity;
			umi.TransactionId = tid;
			umi.ProductId = pid;
			umi.UniqueId = uid;
			umi.ItemId = iid;
			umi.Date = DateTime.UtcNow;
			gs.user.MonetizationItemsBought.Add(umi);

			IUserService us = gs.fact.GetInstance<IUserService>();
			us.Save(gs.user, gs.repoFact);

            if (gs.rs != null)
            {
                gs.rs.AddResult(new Result() { 
					Ok = true,
					Name = "AddUserMonetizationItem",
					Data = umi
				});
            }

			return true;
		}

		/// <summary>
		/// Returns the first record with this transaction id; ConfirmPurchaseComm relies on this to
		/// treat a repeated receipt as already handled.
		/// </summary>
		protected UserMonetizationItem GetUserTransactionById(GameState gs, string tid) {
			if (gs == null || gs.user == null || gs.user.MonetizationItemsBought == null || string.IsNullOrEmpty(tid)) return null;
			foreach (UserMonetizationItem umi in gs.user.MonetizationItemsBought) {
				if (umi.TransactionId == tid) return umi;
			}
			return null;
		}

		public void ClientVerifyFacebookPayment(GameState gs, string txtIn) {
			if (gs == null || gs.fact == null || string.IsNullOrEmpty(txtIn)) return;

			// The text is split on single spaces into payment id, quantity, request id and token,
			// e.g. "p1 1 r9 tok" fills all four; missing trailing parts stay empty and fail the
			// checks below.
			string[] fields = txtIn.ToString().Split(new []{' '});
			string id = "";
			string quantity = "";
			string requestId = "";
			string token = "";
			if (fields.Length > 0) id = fields[0];
			if (fields.Length > 1) quantity = fields[1];
			if (fields.Length > 2) requestId = fields[2];
			if (fields.Length > 3) token = fields[3];

			if (string.IsNullOrEmpty(id)) {
				gs.Message("No payment Id was returned.");
				return;
			}
			if (string.IsNullOrEmpty(requestId)) {
				gs.Message("No request Id was returned.");
				return;
			}
			int qInt = 0;
			int.TryParse(quantity, out qInt);
			if (qInt < 1) {
				gs.Message("Quantity bought was not 1");
				return;
			}
			if (string.IsNullOrEmpty(token)) {
				gs.Message("No verification string was returned by Facebook");
				return;
			}

			gs.Message("Vecifying FB Payment");
			Command comm = new Command();
			ClientCommandService ics = gs.fact.GetInstance<ClientCommandService>();
			comm.Name = "VerifyFacebookPayment";
			comm.SetVar("paymentid", id);
			comm.SetVar("quantity", quantity);
			comm.SetVar("requestid", requestId);
			comm.SetVar("signedrequest", token);
			// Verification itself happens in the VerifyFacebookPayment command sent through
			// ClientCommandService.
			ics.GetData(gs, comm, false);
		}

        /// <summary>
        /// The base class always refuses, so verification only succeeds when an override handles
        /// this command.
        /// </summary>
        public virtual Result VerifyFacebookPaymentComm(GameState gs, Command comm) {
			return new Result("Can only verify payments on the server", false);
		}
	}
}

/*
 * Token purchase record covering product, price, quantity, service, validation token, completion
 * state and user. Its save and load hooks do nothing.
 */
using System;

namespace Domain
{
    public class TokenTransactions : ILongId
    {
        public long Id { get; set; }
        public string TransactionId { get; set; }
        public DateTime Timestamp { get; set; }
        public string Username { get; set; }
        public int TokenQuantity { get; set; }
        public double Price { get; set; }
        public int Completed { get; set; }
        public string ProductId { get; set; }
        public string ValidationToken { get; set; }
        public long UserDatabaseId { get; set; }
        public string MonetizationService { get; set; }

        public void BeforeDBSave()
        {
        }

        public void AfterDBLoad()
        {
        }
    }
}

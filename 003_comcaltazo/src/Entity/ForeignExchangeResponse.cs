/*
 * ForeignExchangeResponse class
 */

using System;
using Newtonsoft.Json;

namespace com.caltazo.Entity
{
    /// <summary>
    /// Carries the same six string fields under the same JSON keys as ForeignExchange, but it is a
    /// separate type, so the two cannot be assigned to each other or swapped in a generic
    /// deserialization call.
    /// </summary>
    public class ForeignExchangeResponse
    {
        private string amount;
        private string currency;
        private string status;
        private string listprice;
        private string deductionAmount;
        private string completeDateTime;

        [JsonProperty(PropertyName = "amount")]
        public String Amount { get => amount; set => amount = value; }

        [JsonProperty(PropertyName = "currency")]
        public String Currency { get => currency; set => currency = value; }

        [JsonProperty(PropertyName = "status")]
        public String Status { get => status; set => status = value; }

        [JsonProperty(PropertyName = "listprice")]
        public String Listprice { get => listprice; set => listprice = value; }

        /// <summary>
        /// A key missing from the JSON leaves the matching property null, so anything reading
        /// DeductionAmount or the other fields must allow for null.
        /// </summary>
        [JsonProperty(PropertyName = "deductionAmount")]
        public String DeductionAmount { get => deductionAmount; set => deductionAmount = value; }

        [JsonProperty(PropertyName = "completeDateTime")]
        public String CompleteDateTime { get => completeDateTime; set => completeDateTime = value; }
    }
}

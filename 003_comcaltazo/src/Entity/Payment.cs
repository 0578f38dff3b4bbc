/*
 * Payment class
 */

using System;
using Newtonsoft.Json;

namespace com.caltazo.Entity
{
    /// <summary>
    /// A smaller payment record with four string fields and no list price or deduction; amount is
    /// text, so any arithmetic needs the caller to parse it first.
    /// </summary>
    public class Payment
    {
        private string amount;
        private string currency;
        private string status;
        private string completeDateTime;

        [JsonProperty(PropertyName = "amount")]
        public String Amount { get => amount; set => amount = value; }

        [JsonProperty(PropertyName = "currency")]
        public String Currency { get => currency; set => currency = value; }

        [JsonProperty(PropertyName = "status")]
        public String Status { get => status; set => status = value; }

        /// <summary>
        /// CompleteDateTime stays a raw string, and this class does no date parsing or time-zone
        /// handling.
        /// </summary>
        [JsonProperty(PropertyName = "completeDateTime")]
        public String CompleteDateTime { get => completeDateTime; set => completeDateTime = value; }
    }
}

/*
 * ForeignExchange class
 */

using System;
using Newtonsoft.Json;

namespace com.caltazo.Entity
{
    /// <summary>
    /// Holds a foreign-exchange record as Newtonsoft.Json reads or writes it; each value, even
    /// amount and listprice, is kept as a string, so the JSON text passes through unparsed and
    /// nothing here checks its format or range.
    /// </summary>
    public class ForeignExchange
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

        /// <summary>
        /// The JSON key is the all-lowercase listprice, not camelCase, so changing the attribute to
        /// match the property name would stop this field from binding.
        /// </summary>
        [JsonProperty(PropertyName = "listprice")]
        public String Listprice { get => listprice; set => listprice = value; }

        [JsonProperty(PropertyName = "deductionAmount")]
        public String DeductionAmount { get => deductionAmount; set => deductionAmount = value; }

        [JsonProperty(PropertyName = "completeDateTime")]
        public String CompleteDateTime { get => completeDateTime; set => completeDateTime = value; }
    }
}

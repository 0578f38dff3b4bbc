/*
 * ProductDetail class
 */

using System;
using Newtonsoft.Json;

namespace com.caltazo.Entity
{
    /// <summary>
    /// Describes one product line; unlike the other entities, quantity and amount are long, so the
    /// deserializer reads them as whole numbers and a missing key leaves them at 0 rather than
    /// null.
    /// </summary>
    public class ProductDetail
    {
        private string name;
        private long quantity;
        private long amount;
        private string receiver;
        private string description;

        [JsonProperty(PropertyName = "name")]
        public String Name { get => name; set => name = value; }

        [JsonProperty(PropertyName = "quantity")]
        public long Quantity { get => quantity; set => quantity = value; }

        [JsonProperty(PropertyName = "amount")]
        public long Amount { get => amount; set => amount = value; }

        /// <summary>
        /// Receiver and Description are strings and stay null when their keys are absent.
        /// </summary>
        [JsonProperty(PropertyName = "receiver")]
        public string Receiver { get => receiver; set => receiver = value; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get => description; set => description = value; }
    }
}

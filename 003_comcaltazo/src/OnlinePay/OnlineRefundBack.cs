/**
 * On-line Payment Refund Response class
 */

using Newtonsoft.Json;
using System;

namespace com.caltazo.OnlinePay
{
    /// <summary>
    /// Holds a refund reply parsed from JSON; Status and Hmac are not declared here, so they come
    /// from ResponseObject and bind under whatever JSON names that class gives them.
    /// </summary>
    public class OnlineRefundBack : ResponseObject
    {
        
        private string merchantId;
        private string requestId;
        private string serialNumber;
        private string orderId;
        private string errorMessage;
        private string amount;
        private string currency;
        private string completeDateTime;

        /// <summary>
        /// Newtonsoft.Json builds instances through this public parameterless constructor, so
        /// deserialization does not re-enter the string constructor below.
        /// </summary>
        public OnlineRefundBack() { }

        /// <summary>
        /// The body runs after base(responsestr) finishes; it parses the same text again into a
        /// temporary instance and copies each field across, so the values set here replace whatever
        /// Status and Hmac held after the base constructor. Malformed JSON makes DeserializeObject
        /// throw, and no object is returned.
        /// </summary>
        public OnlineRefundBack(String responsestr) : base(responsestr)
        {
            OnlineRefundBack refundBackResponse = JsonConvert.DeserializeObject<OnlineRefundBack>(responsestr);
            MerchantId = refundBackResponse.MerchantId;
            RequestId = refundBackResponse.RequestId;
            SerialNumber = refundBackResponse.SerialNumber;
            OrderId = refundBackResponse.OrderId;
            Status = refundBackResponse.Status;
            ErrorMessage = refundBackResponse.ErrorMessage;
            Amount = refundBackResponse.Amount;
            Currency = refundBackResponse.Currency;
            CompleteDateTime = refundBackResponse.CompleteDateTime;
            // Hmac is copied along with the other fields, so the signature value and the data it
            // accompanies come from the same parse.
            Hmac = refundBackResponse.Hmac;
        }

        [JsonProperty(PropertyName = "merchantId")]
        public String MerchantId { get => merchantId; set => merchantId = value; }

        [JsonProperty(PropertyName = "requestId")]
        public String RequestId { get => requestId; set => requestId = value; }

        [JsonProperty(PropertyName = "serialNumber")]
        public String SerialNumber { get => serialNumber; set => serialNumber = value; }

        [JsonProperty(PropertyName = "orderId")]
        public String OrderId { get => orderId; set => orderId = value; }

        [JsonProperty(PropertyName = "errorMessage")]
        public String ErrorMessage { get => errorMessage; set => errorMessage = value; }

        [JsonProperty(PropertyName = "amount")]
        public String Amount { get => amount; set => amount = value; }

        [JsonProperty(PropertyName = "currency")]
        public String Currency { get => currency; set => currency = value; }

        [JsonProperty(PropertyName = "completeDateTime")]
        public String CompleteDateTime { get => completeDateTime; set => completeDateTime = value; }
    }
}

/*
 * Reads the synchronous reply to a sub-merchant filing. The string constructor deserializes the
 * JSON with Json.NET into a temporary instance and copies the hmac, merchant, sub-merchant,
 * request and status values onto itself.
 */
using Newtonsoft.Json;

namespace com.caltazo.Declaration
{
    /// <summary>
    /// 特约商户报备响应同步响应
    /// </summary>
    public class SubMerchantDeclareBacks : ResponseObject
    {
        /// <summary>
        /// Json.NET creates the temporary instance through this constructor rather than the string
        /// one.
        /// </summary>
        public SubMerchantDeclareBacks()
        {

        }

        /// <summary>
        /// This constructor does not pass the string on, so the base is set up by its parameterless
        /// constructor. Only the five values copied below come from the JSON, and absent keys copy
        /// as null.
        /// </summary>
        public SubMerchantDeclareBacks(string responsestr)
        {
            SubMerchantDeclareBacks obj = JsonConvert.DeserializeObject<SubMerchantDeclareBacks>(responsestr);
            this.Hmac = obj.Hmac;
            this.MerchantId = obj.MerchantId;
            this.SubMerchantId = obj.SubMerchantId;
            this.RequestId = obj.RequestId;
            this.Status = obj.Status;
        }

        private string _merchantId;
        /// <summary>
        /// 特店号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "merchantId")]
        public string MerchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        private string _subMerchantId;
        /// <summary>
        /// 二级商户号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subMerchantId")]
        public string SubMerchantId
        {
            get { return _subMerchantId; }
            set { _subMerchantId = value; }
        }

        private string _requestId;
        /// <summary>
        /// 请求ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "requestId")]
        public string RequestId
        {
            get { return _requestId; }
            set { _requestId = value; }
        }
    }
}

/*
 * Asks for the status of one sub-merchant, sending merchant and sub-merchant IDs and an hmac
 * string under the JsonProperty keys. The class derives from RequestObject and has no logic.
 */
namespace com.caltazo.Declaration
{
    /// <summary>
    /// 特店号查询请求
    /// </summary>
    public class SubMerchantQuery : RequestObject
    {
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
        /// 子商户号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subMerchantId")]
        public string SubMerchantId
        {
            get { return _subMerchantId; }
            set { _subMerchantId = value; }
        }


        /// <summary>
        /// The attribute fixes the key as hmac, so the lower-case property name has no effect on
        /// the JSON. The value is only held here.
        /// </summary>
        private string _hmac;
        /// <summary>
        /// 验签数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "hmac")]
        public string hmac
        {
            get { return _hmac; }
            set { _hmac = value; }
        }
    }
}

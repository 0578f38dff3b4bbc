/*
 * Names which sub-merchant's settlement rule to look up, as merchant and sub-merchant IDs plus an
 * hmac string. Each value is serialized under its JsonProperty key, and the class derives from
 * RequestObject with no logic of its own.
 */
namespace com.caltazo.Declaration
{
    /// <summary>
    /// 结算规则查询对象
    /// </summary>
    public class SettlementRuleQuery : RequestObject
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
        /// The JSON key comes from the attribute, so the lower-case property name makes no
        /// difference to the output. The value is only stored here.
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

/*
 * Holds the fields of a fee-rate change request as plain strings. Each private field is exposed
 * through a property whose JsonProperty attribute fixes the camelCase key used when the object is
 * converted to or from JSON. The class inherits from RequestObject and adds no logic of its own:
 * no defaults, no checks and no computing of the hmac value. Whatever the caller sets is exactly
 * what gets serialized.
 */
namespace com.caltazo.Declaration
{
    /// <summary>
    /// 费率修改请求
    /// </summary>
    public class BillingOrder : RequestObject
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

        private string _subMerchantId;
        //子商户号
        [Newtonsoft.Json.JsonProperty(PropertyName = "subMerchantId")]
        public string SubMerchantId
        {
            get { return _subMerchantId; }
            set { _subMerchantId = value; }
        }

        private string _billingMode;
        /// <summary>
        /// 费率方式(AR - 固定费率, SR - 贷记卡费率, CR - 借记卡费率)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "billingMode")]
        public string BillingMode
        {
            get { return _billingMode; }
            set { _billingMode = value; }
        }



        private string _feeType;

        /// <summary>
        /// 费率类型， (R: 按比率; A:按金额)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "feeType")]
        public string FeeType
        {
            get { return _feeType; }
            set { _feeType = value; }
        }

        /// <summary>
        /// FeeType decides how FeeValue is read: with R it is a ratio and with A an amount, as the
        /// comments above state. Both are strings, so no number format or range is enforced here.
        /// </summary>
        private string _feeValue;

        /// <summary>
        /// 费率值 (按RATE的比例)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "feeValue")]
        public string FeeValue
        {
            get { return _feeValue; }
            set { _feeValue = value; }
        }

        /// <summary>
        /// The JSON key is taken from PropertyName exactly as written, so editing that string
        /// changes the key in the JSON. The minimum and maximum amounts are never compared with
        /// each other in this class.
        /// </summary>
        private string _minFeeAmout;

        /// <summary>
        /// 最低手续费金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "minFeeAmout")]
        public string MinFeeAmout
        {
            get { return _minFeeAmout; }
            set { _minFeeAmout = value; }
        }

        private string _maxFeeAmount;

        /// <summary>
        /// 最高手续费金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "maxFeeAmount")]
        public string MaxFeeAmount
        {
            get { return _maxFeeAmount; }
            set { _maxFeeAmount = value; }
        }

        /// <summary>
        /// Hmac is only stored; no code in this class fills or checks it.
        /// </summary>
        private string _hmac;
        /// <summary>
        /// 验签数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "hmac")]
        public string Hmac
        {
            get { return _hmac; }
            set { _hmac = value; }
        }
    }
}

/*
 * Parses the synchronous reply to a settlement instruction. The string constructor first hands the
 * JSON to the ResponseObject base. It then deserializes the same text into a temporary instance
 * with Json.NET and copies the merchant, request, sub-merchant, serial number, status, error and
 * hmac values onto itself.
 */
using Newtonsoft.Json;

namespace com.caltazo.Declaration
{
    /// <summary>
    /// 结算指令返回
    /// </summary>
    public class SettlementOrderBack : ResponseObject
    {
        /// <summary>
        /// Needed for Json.NET, which creates the temporary object through this constructor instead
        /// of the string one.
        /// </summary>
        public SettlementOrderBack()
        {

        }

        public SettlementOrderBack(string responsestr) : base(responsestr)
        {
            // Any key absent from the reply leaves the matching property null. A reply that is the
            // JSON literal null leaves obj null, and the copies below then throw.
            SettlementOrderBack obj = JsonConvert.DeserializeObject<SettlementOrderBack>(responsestr);
            this.MerchantId = obj.MerchantId;
            this.RequestId = obj.RequestId;
            this.SerialNumber = obj.SerialNumber;
            this.SubMerchantId = obj.SubMerchantId;
            this.Status = obj.Status;
            this.ErrorMessage = obj.ErrorMessage;
            this.Hmac = obj.Hmac;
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
        /// <summary>
        /// 子商户号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subMerchantId")]
        public string SubMerchantId
        {
            get { return _subMerchantId; }
            set { _subMerchantId = value; }
        }

        private string _serialNumber;
        //流水
        [Newtonsoft.Json.JsonProperty(PropertyName = "serialNumber")]
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// ErrorMessage is copied as received; no code here decides success from it or from Status.
        /// </summary>
        private string _errorMessage;
        /// <summary>
        /// 异常描述
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
    }
}

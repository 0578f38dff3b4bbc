/*
 * Turns a JSON reply to a fee-rate change into an object. The string constructor parses the text
 * with Json.NET into a temporary instance and copies that instance's fields onto itself. The
 * result fields are plain strings named by JsonProperty keys, while Status and Hmac are members
 * inherited from ResponseObject.
 */
using Newtonsoft.Json;

namespace com.caltazo.Declaration
{
    /// <summary>
    /// 费率修改返回
    /// </summary>
    public class BillingOrderBack : ResponseObject
    {
        /// <summary>
        /// Json.NET builds the temporary object through this parameterless constructor, so parsing
        /// does not re-enter the string constructor.
        /// </summary>
        public BillingOrderBack()
        {

        }

        public BillingOrderBack(string responsestr) : base(responsestr)
        {
            // Fields missing from the JSON come back null and are copied as null. If the text is
            // the JSON literal null, obj is null and the first copy throws NullReferenceException.
            BillingOrderBack obj = JsonConvert.DeserializeObject<BillingOrderBack>(responsestr);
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

        private string _serialNumber;
        //流水
        [Newtonsoft.Json.JsonProperty(PropertyName = "serialNumber")]
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        private string _subMerchantId;
        //子商户号
        [Newtonsoft.Json.JsonProperty(PropertyName = "subMerchantId")]
        public string SubMerchantId
        {
            get { return _subMerchantId; }
            set { _subMerchantId = value; }
        }

  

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

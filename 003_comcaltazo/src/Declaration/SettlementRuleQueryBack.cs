/*
 * Reads the reply to a settlement-rule query. The string constructor parses the JSON with Json.NET
 * into a temporary instance and copies back only the merchant ID, Status and Hmac.
 */
using Newtonsoft.Json;

namespace com.caltazo.Declaration
{
    /// <summary>
    /// 结算规则查询返回对象
    /// </summary>
    public class SettlementRuleQueryBack : ResponseObject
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

        /// <summary>
        /// Lets Json.NET create the temporary instance without calling the string constructor
        /// again.
        /// </summary>
        public SettlementRuleQueryBack()
        {

        }

        public SettlementRuleQueryBack(string responsestr) : base(responsestr)
        {
            SettlementRuleQueryBack obj =
                JsonConvert.DeserializeObject<SettlementRuleQueryBack>(responsestr);
            this.MerchantId = obj.MerchantId;
            this.Status = obj.Status;
            this.Hmac = obj.Hmac;
        }
    }
}

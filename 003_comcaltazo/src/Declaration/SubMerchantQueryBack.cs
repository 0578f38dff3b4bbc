/*
 * Reads the reply to a sub-merchant query. After passing the JSON text to the ResponseObject base,
 * the string constructor deserializes it again into a temporary instance with Json.NET. It then
 * copies the IDs, review status, review remark, Status and Hmac onto itself.
 */
using Newtonsoft.Json;
namespace com.caltazo.Declaration
{
    /// <summary>
    /// 特店号查询返回对象
    /// </summary>
    public class SubMerchantQueryBack : ResponseObject
    {
        /// <summary>
        /// Json.NET creates the temporary instance through this constructor, which keeps parsing
        /// from re-entering the string constructor.
        /// </summary>
        public SubMerchantQueryBack()
        {

        }

        public SubMerchantQueryBack(string responsestr) : base(responsestr)
        {
            // Keys absent from the reply copy across as null, so a reply without
            // subMerchantReviewStatus leaves that property null rather than empty. A JSON null
            // reply makes obj null, and the copies below throw.
            SubMerchantQueryBack obj =
                JsonConvert.DeserializeObject<SubMerchantQueryBack>(responsestr);
            this.MerchantId = obj.MerchantId;
            this.SubMerchantId = obj.SubMerchantId;
            this.SubMerchantReviewStatus = obj.SubMerchantReviewStatus;
            this.SubMerchantReviewRemark = obj.SubMerchantReviewRemark;
            this.Status = obj.Status;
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

        private string _subMerchantReviewStatus;
        //特店号状态
        [Newtonsoft.Json.JsonProperty(PropertyName = "subMerchantReviewStatus")]
        public string SubMerchantReviewStatus
        {
            get { return _subMerchantReviewStatus; }
            set { _subMerchantReviewStatus = value; }
        }

        private string _subMerchantReviewRemark;
        /// <summary>
        /// 特店号状态描述
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subMerchantReviewRemark")]
        public string SubMerchantReviewRemark
        {
            get { return _subMerchantReviewRemark; }
            set { _subMerchantReviewRemark = value; }
        }
    }
}

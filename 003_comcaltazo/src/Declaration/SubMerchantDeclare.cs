/*
 * Builds the sub-merchant filing request: merchant and sub-merchant IDs, contact details,
 * authorization IDs and an agreement flag as strings. It also carries a nested certificate object
 * and a list of further document entries. Json.NET writes each property under its JsonProperty
 * key, so the certificate becomes a nested JSON object and the list becomes a JSON array in list
 * order. The class derives from RequestObject and adds no logic; what the caller sets is what gets
 * serialized.
 */
using com.caltazo.Entity;
using System.Collections.Generic;

namespace com.caltazo.Declaration
{
    /// <summary>
    /// 报备请求
    /// </summary>
    public class SubMerchantDeclare : RequestObject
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

        /// <summary>
        /// OperationType is free text here. Per the comment it tells whether the payload is filing
        /// data or locked fields, but no branch in this class depends on it.
        /// </summary>
        private string _operationType;
        /// <summary>
        /// 资料类型（报备信息、锁定字段）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "operationType")]
        public string OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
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

        private string _signedName;
        /// <summary>
        /// 二级商户签约名
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "signedName")]
        public string SignedName
        {
            get { return _signedName; }
            set { _signedName = value; }
        }

        /// <summary>
        /// Email and Phone are stored as given; no format check is made.
        /// </summary>
        private string _email;
        /// <summary>
        /// 经营者邮箱
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "email")]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _phone;
        /// <summary>
        /// 经营者手机号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "phone")]
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _businessScope;
        /// <summary>
        /// 经营范围
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "businessScope")]
        public string BusinessScope
        {
            get { return _businessScope; }
            set { _businessScope = value; }
        }

        /// <summary>
        /// AuthUserId and AuthEnterpriseId are independent strings; nothing here requires either
        /// one or both.
        /// </summary>
        private string _authUserId;
        /// <summary>
        /// 授权人id
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "authUserId")]
        public string AuthUserId
        {
            get { return _authUserId; }
            set { _authUserId = value; }
        }

        private string _authEnterpriseId;
        /// <summary>
        /// 授权机构id
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "authEnterpriseId")]
        public string AuthEnterpriseId
        {
            get { return _authEnterpriseId; }
            set { _authEnterpriseId = value; }
        }

        /// <summary>
        /// HasAgreeProtocol is a string, not a bool. It serializes as a JSON string holding
        /// whatever text the caller sets, not as true or false.
        /// </summary>
        private string _hasAgreeProtocol;
        /// <summary>
        /// 是否已完成协议签署
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "hasAgreeProtocol")]
        public string HasAgreeProtocol
        {
            get { return _hasAgreeProtocol; }
            set { _hasAgreeProtocol = value; }
        }

        /// <summary>
        /// The certificate object is held by reference, so changes made to it after assignment
        /// still appear when this request is serialized.
        /// </summary>
        private DeclarationSubMerchantCertificate _declarationSubMerchantCertificate;
        /// <summary>
        /// 二级特约商户资质信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "declarationSubMerchantCertificate")]
        public DeclarationSubMerchantCertificate DeclarationSubMerchantCertificate
        {
            get { return _declarationSubMerchantCertificate; }
            set { _declarationSubMerchantCertificate = value; }
        }

        /// <summary>
        /// The list is held by reference as well, so items added to it later are included. An empty
        /// list yields an empty JSON array.
        /// </summary>
        List<DeclarationSubMerchantRiskDocs> _declarationSubMerchantRiskDocs;
        /// <summary>
        /// 二级特约商户其他材料
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "declarationSubMerchantRiskDocs")]
        public List<DeclarationSubMerchantRiskDocs> DeclarationSubMerchantRiskDocs
        {
            get { return _declarationSubMerchantRiskDocs; }
            set { _declarationSubMerchantRiskDocs = value; }
        }

        /// <summary>
        /// The JSON key comes from the attribute, so the lower-case property name does not change
        /// the output. The value is only stored here.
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

/*
 * Holds a sub-merchant's qualification data: registration role, document fields, the legal
 * representative's name and ID, and a validity period. It has no base class and no logic.
 * SubMerchantDeclare carries it as a nested object, and Json.NET writes each string under its
 * JsonProperty key.
 */
namespace com.caltazo.Entity
{
    public class DeclarationSubMerchantCertificate
    {
        /// <summary>
        /// RegisterRole takes C, P or E, as the comment states. Nothing here checks the value, and
        /// this class does not decide which documents apply to each role.
        /// </summary>
        private string _registerRole;
        /// <summary>
        /// 注册角色 C：小微 P：个体工商户 E：企业'
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "registerRole")]
        public string RegisterRole
        {
            get { return _registerRole; }
            set { _registerRole = value; }
        }

        /// <summary>
        /// Each Path field is a single string passed through as written; no file is read or checked
        /// here.
        /// </summary>
        private string _businessLicensePath;
        /// <summary>
        /// 营业执照
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "businessLicensePath")]
        public string BusinessLicensePath
        {
            get { return _businessLicensePath; }
            set { _businessLicensePath = value; }
        }

        private string _openAccountPath;
        /// <summary>
        /// 开户许可证
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "openAccountPath")]
        public string OpenAccountPath
        {
            get { return _openAccountPath; }
            set { _openAccountPath = value; }
        }

        private string _legalIdCardProsPath;
        /// <summary>
        /// 法人身份证正面
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "legalIdCardProsPath")]
        public string LegalIdCardProsPath
        {
            get { return _legalIdCardProsPath; }
            set { _legalIdCardProsPath = value; }
        }

        private string _legalIdCardConsPath;
        /// <summary>
        /// 法人身份证反面
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "legalIdCardConsPath")]
        public string LegalIdCardConsPath
        {
            get { return _legalIdCardConsPath; }
            set { _legalIdCardConsPath = value; }
        }

        private string _settleBankCardPath;
        /// <summary>
        /// 结算人银行卡照
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "settleBankCardPath")]
        public string SettleBankCardPath
        {
            get { return _settleBankCardPath; }
            set { _settleBankCardPath = value; }
        }

        /// <summary>
        /// Several entries share this one string, joined by commas, for example a.jpg,b.jpg.
        /// Nothing here splits or joins them, so the caller builds the string, and an entry that
        /// itself contains a comma would read as two.
        /// </summary>
        private string _otherCerPath;
        /// <summary>
        /// 其他证件（多个逗号分隔）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "otherCerPath")]
        public string OtherCerPath
        {
            get { return _otherCerPath; }
            set { _otherCerPath = value; }
        }

        private string _name;
        /// <summary>
        /// 法人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// IdType defaults to 01 for an identity card according to the comment, but no default is
        /// assigned here, so an unset value stays null.
        /// </summary>
        private string _idType;
        /// <summary>
        /// 法人证件类型（默认：01 身份证）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "idType")]
        public string IdType
        {
            get { return _idType; }
            set { _idType = value; }
        }

        private string _idNo;
        /// <summary>
        /// 法人证件号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "idNo")]
        public string IdNo
        {
            get { return _idNo; }
            set { _idNo = value; }
        }

        /// <summary>
        /// No format is stated for the start date, while the end date's comment gives yyyyMMdd, for
        /// example 20301231. Both are strings, so neither the format nor the order of start before
        /// end is checked.
        /// </summary>
        private string _effectiveDateStart;
        /// <summary>
        /// 生效开始时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "effectiveDateStart")]
        public string EffectiveDateStart
        {
            get { return _effectiveDateStart; }
            set { _effectiveDateStart = value; }
        }

        private string _effectiveDateEnd;
        /// <summary>
        /// 生效截至时间（yyyyMMdd）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "effectiveDateEnd")]
        public string EffectiveDateEnd
        {
            get { return _effectiveDateEnd; }
            set { _effectiveDateEnd = value; }
        }
    }
}

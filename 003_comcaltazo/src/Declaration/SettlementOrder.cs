/*
 * Carries a request that sets a settlement rule for a sub-merchant: how and how often funds are
 * settled, the minimum amount, and the payee's bank account details. Every value is a string held
 * in a private field and exposed through a property whose JsonProperty attribute names its
 * camelCase JSON key. The class derives from RequestObject and has no logic. It therefore accepts
 * any text, including null or empty, and passes it on unchanged when serialized.
 */
namespace com.caltazo.Declaration
{
    /// <summary>
    /// 操作结算规则请求
    /// </summary>
    public class SettlementOrder : RequestObject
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
        /// SettleMode takes one of the codes A or M, as the comment states; nothing here restricts
        /// it to them.
        /// </summary>
        private string _settleMode;
        /// <summary>
        /// 结算方式（A/M)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "settleMode")]
        public string SettleMode
        {
            get { return _settleMode; }
            set { _settleMode = value; }
        }

        /// <summary>
        /// CycleType and CycleData go together: the type picks days (T) or weeks (Z), and CycleData
        /// holds the data for that cycle as free text. Neither is parsed here.
        /// </summary>
        private string _cycleType;
        /// <summary>
        /// 周期类型（T：按天，Z：周）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "cycleType")]
        public string CycleType
        {
            get { return _cycleType; }
            set { _cycleType = value; }
        }

        private string _cycleData;
        /// <summary>
        /// 周期的数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "cycleData")]
        public string CycleData
        {
            get { return _cycleData; }
            set { _cycleData = value; }
        }

        /// <summary>
        /// MinAmount stays a string, so its decimal format is whatever the caller writes.
        /// </summary>
        private string _minAmount;
        /// <summary>
        /// 最低结算金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "minAmount")]
        public string MinAmount
        {
            get { return _minAmount; }
            set { _minAmount = value; }
        }

        /// <summary>
        /// The rec fields below describe one payee account and are sent side by side. None is
        /// checked against another, so a name that does not match the account number still
        /// serializes.
        /// </summary>
        private string _recName;
        /// <summary>
        /// 收款人账户名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recName")]
        public string RecName
        {
            get { return _recName; }
            set { _recName = value; }
        }

        private string _recBankAccountNo;
        /// <summary>
        /// 收款人账户账号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recBankAccountNo")]
        public string RecBankAccountNo
        {
            get { return _recBankAccountNo; }
            set { _recBankAccountNo = value; }
        }

        /// <summary>
        /// RecIdCardNum and RecBankPhoneNum carry personal identifiers as plain text in this
        /// object.
        /// </summary>
        private string _recIdCardNum;
        /// <summary>
        /// 收款人证件号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recIdCardNum")]
        public string RecIdCardNum
        {
            get { return _recIdCardNum; }
            set { _recIdCardNum = value; }
        }

        private string _recBankPhoneNum;
        /// <summary>
        /// 收款人银行预留手机号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recBankPhoneNum")]
        public string RecBankPhoneNum
        {
            get { return _recBankPhoneNum; }
            set { _recBankPhoneNum = value; }
        }

        private string _recBankCode;
        /// <summary>
        /// 收款人银行CODE
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recBankCode")]
        public string RecBankCode
        {
            get { return _recBankCode; }
            set { _recBankCode = value; }
        }

        private string _recBranchBankName;
        /// <summary>
        /// 收款人开户支行
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recBranchBankName")]
        public string RecBranchBankName
        {
            get { return _recBranchBankName; }
            set { _recBranchBankName = value; }
        }

        /// <summary>
        /// Province and city codes are kept as given; no lookup or pairing of city with province
        /// happens here.
        /// </summary>
        private string _recProvinceCode;
        /// <summary>
        /// 省份码
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recProvinceCode")]
        public string RecProvinceCode
        {
            get { return _recProvinceCode; }
            set { _recProvinceCode = value; }
        }

        private string _recCityCode;
        /// <summary>
        /// 城市码
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recCityCode")]
        public string RecCityCode
        {
            get { return _recCityCode; }
            set { _recCityCode = value; }
        }

        /// <summary>
        /// Per the comment, 1 means a corporate account and 0 a personal one, with 0 as the
        /// default. That default is not assigned in this class, so an unset field stays null.
        /// </summary>
        private string _recAccountType;
        /// <summary>
        /// 账户类型 1：对公 0:个人（默认0）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "recAccountType")]
        public string RecAccountType
        {
            get { return _recAccountType; }
            set { _recAccountType = value; }
        }

        /// <summary>
        /// Hmac is only stored here; this class neither computes nor verifies it.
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

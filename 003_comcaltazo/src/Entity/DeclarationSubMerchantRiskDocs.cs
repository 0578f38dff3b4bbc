/*
 * Carries a document code and an answer as two strings, which Json.NET reads and writes under the
 * keys docCode and answer, with no validation.
 */
using Newtonsoft.Json;

namespace com.caltazo.Entity
{
    public class DeclarationSubMerchantRiskDocs
    {
        string docCode;
        string answer;
        [JsonProperty(PropertyName = "docCode")]
        public string DocCode
        {
            get { return this.docCode; }
            set { this.docCode = value; }
        }
        [JsonProperty(PropertyName = "answer")]
        public string Answer
        {
            get { return this.answer; }
            set { this.answer = value; }
        }
     
    }


}

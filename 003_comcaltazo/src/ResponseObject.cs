/*
 * ResponseObject
 */

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace com.caltazo
{
    /// <summary>
    /// Base of the reply models: the status and hmac of the gateway's JSON text.
    /// </summary>
    public class ResponseObject
    {
        private string status;
        private string hmac;

        public ResponseObject() { }

        public ResponseObject(String responsestr)
        {
            JObject response = JObject.Parse(responsestr);
            Status = (string)response["status"];
            Hmac = (string)response["hmac"];
        }

        [JsonProperty(PropertyName = "status")]
        public String Status { get => status; set => status = value; }

        [JsonProperty(PropertyName = "hmac")]
        public String Hmac { get => hmac; set => hmac = value; }
    }
}

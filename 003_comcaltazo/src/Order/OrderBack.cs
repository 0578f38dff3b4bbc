/*
 * Wraps a response whose JSON holds one string field, data, and can be built empty or parsed from
 * text.
 */
using Newtonsoft.Json;
using System;

namespace com.caltazo.Order
{
    public class OrderBack
    {
        string dataField;

        public OrderBack()
        {

        }

        /// <summary>
        /// Parses into a temporary instance and copies only Data; JSON text of null yields a null
        /// instance, so reading Data throws.
        /// </summary>
        public OrderBack(String responsestr)
        {
            OrderBack p = JsonConvert.DeserializeObject<OrderBack>(responsestr);
            Data = p.Data;
        }

        [JsonProperty(PropertyName = "data")]
        public string Data
        {
            get { return this.dataField; }
            set { this.dataField = value; }
        }
    }
}

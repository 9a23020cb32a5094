/*
 * Generic response envelope. The base class binds the status fields, and every other JSON member
 * lands in m_additionalData. After deserialization, data comes from the "data" member if present,
 * otherwise from "entities". Failing both, or when a subclass turns off flattening, all leftover
 * members are rebuilt as T. Any failure is rethrown as JsonSerializationException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKMessage<T> : PELDAVIKMessageBase
    {
        public PELDAVIKMessage()
        {
            m_additionalData = new Dictionary<string, JToken>();
        }

        [JsonExtensionData]
        private IDictionary<string, JToken> m_additionalData;

        [JsonIgnore]
        public T data { get; set; }

        /// <summary>
        /// Subclasses override this to return false so that T is built from all extra members
        /// rather than one nested member.
        /// </summary>
        [JsonIgnore]
        protected virtual bool AttemptToFlatten { get { return true; } }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            try
            {
                if (m_additionalData.ContainsKey("data") && AttemptToFlatten)
                {
                    data = m_additionalData["data"].ToObject<T>();
                }
                else if (m_additionalData.ContainsKey("entities") && AttemptToFlatten)
                {
                    data = m_additionalData["entities"].ToObject<T>();
                }
                else
                {
                    // Round-trips the leftover dictionary through JSON text, so T binds against
                    // the top-level extra members. For example, {"status":0,"name":"x"} gives T
                    // from {"name":"x"}.
                    data = JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(m_additionalData));
                }
            }
            catch (Exception ex)
            {
                throw new JsonSerializationException(ex.Message, ex);
            }
        }
    }
}

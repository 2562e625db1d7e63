/*
 * Maps the JSON "id" field onto Id through a Newtonsoft.Json attribute.
 */
using Newtonsoft.Json;

namespace rbnAutoMacro.Utils
{
    public class Subscriber
    {
        [JsonProperty("id")]
        public string Id { get; set; }   
    }
}

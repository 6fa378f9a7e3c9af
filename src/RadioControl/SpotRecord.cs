using Newtonsoft.Json;

namespace RadioControl
{
    /// <summary>
    /// One DX spot as the spot window parses it from a cluster line. It is serialized to JSON and
    /// read back by key, so each property carries the key that the window reads.
    /// </summary>
    public class SpotRecord
    {
        [JsonProperty("call")]
        public string Call { get; set; }

        [JsonProperty("spotter")]
        public string Spotter { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>Frequency in kHz, as the cluster line gives it.</summary>
        [JsonProperty("freq")]
        public string Freq { get; set; }

        [JsonProperty("band")]
        public string Band { get; set; }

        [JsonProperty("dxcc")]
        public string Dxcc { get; set; }

        [JsonProperty("entity")]
        public string Entity { get; set; }

        /// <summary>UTC time the spot was parsed, yyyy/MM/dd HH:mm:ss.</summary>
        [JsonProperty("time")]
        public string Date { get; set; }
    }
}

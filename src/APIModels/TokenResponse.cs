/*
 * Holds the sign-in reply: a token string, its expiry kept as raw text rather than a parsed date,
 * and an array of allowed entries, each a client name and integer id.
 */
using Newtonsoft.Json;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIModels
{
    public class TokenResponse
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("expiryDate")]
        public string ExpiryDate { get; set; }

        [JsonProperty("allowedProperties")]
        public AllowedProperty[] AllowedProperties { get; set; }

    }

    public class AllowedProperty
    {
        [JsonProperty("clientName")]
        public string ClientName { get; set; }

        [JsonProperty("clientId")]
        public int ClientId { get; set; }
    }
}

using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIModels
{
    public class ClientConnectCredential
    {
        /// <summary>The client identifier.</summary>
        [Required]
        [DefaultValue("")]
        [JsonProperty("clientId")]
        public int ClientId { get; set; }

        /// <summary>The client password.</summary>
        [Required]
        [DefaultValue("")]
        [JsonProperty("clientPassword")]
        public string ClientPassword { get; set; }

        /// <summary>
        /// The service should use the test and training version of the database or the
        /// production version.
        /// </summary>
        [Required]
        [DefaultValue(false)]
        [JsonProperty("useTrainingDatebase")]
        public bool UseTrainingDatebase { get; set; }

    }
}

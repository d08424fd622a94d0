using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;
using System.ComponentModel.DataAnnotations;

namespace BRARETIA.SmartConnector.RmsCloudExtension.Models
{
    /// <summary>
    /// The processor's RMS cloud settings: the client credential and the API's base url.
    /// </summary>
    public class ClientConnectConfig : ClientConnectCredential
    {
        /// <summary>The base url of the RMS API.</summary>
        [Required]
        public string RMSApiBaseUrl { get; set; }
    }
}

using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;

namespace BRARETIA.SmartConnector.RmsCloudExtension.Models
{
    /// <summary>
    /// The options the RMS API helpers work with.
    /// </summary>
    public class RmsApiConfigOptions
    {
        /// <summary>The client credential to sign in with.</summary>
        public ClientConnectCredential ClientConnectCredential { get; set; }

        /// <summary>The base url of the RMS API.</summary>
        public string RMSApiBaseUrl { get; set; }
    }
}

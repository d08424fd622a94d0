using System.ComponentModel.DataAnnotations;

namespace BRARETIA.SmartConnector.RmsCloudExtension.Models
{
    /// <summary>
    /// The processor's EWS server settings.
    /// </summary>
    public class EwsServerModel
    {
        /// <summary>The name of the EWS server.</summary>
        [Required]
        public string ServerName { get; set; }

        /// <summary>The address the EWS server serves at.</summary>
        public string EwsAddress { get; set; }

        /// <summary>The realm.</summary>
        public string Realm { get; set; }

        /// <summary>The user name.</summary>
        public string Username { get; set; }

        /// <summary>The password.</summary>
        public string Password { get; set; }
    }
}

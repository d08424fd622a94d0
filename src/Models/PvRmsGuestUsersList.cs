using System.Collections.Generic;

namespace BRARETIA.SmartConnector.RmsCloudExtension.Models
{
    /// <summary>
    /// The processor value that lists the RMS guests.
    /// </summary>
    public class PvRmsGuestUsersList
    {
        /// <summary>The guests.</summary>
        public List<RmsGuestUserLite> RmsGuestUsersList { get; set; }
    }

    /// <summary>
    /// One RMS guest as kept in the processor value.
    /// </summary>
    public class RmsGuestUserLite
    {
        /// <summary>The guest id.</summary>
        public int Id { get; set; }

        /// <summary>The given name.</summary>
        public string GivenName { get; set; }

        /// <summary>The surname.</summary>
        public string Surname { get; set; }
    }
}

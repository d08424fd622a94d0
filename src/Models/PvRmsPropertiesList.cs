using System.Collections.Generic;

namespace BRARETIA.SmartConnector.RmsCloudExtension.Models
{
    /// <summary>
    /// The processor value that lists the RMS properties.
    /// </summary>
    public class PvRmsPropertiesList
    {
        /// <summary>The properties.</summary>
        public List<PropertyData> RmsPropertiesList { get; set; }
    }

    /// <summary>
    /// One RMS property as kept in the processor value.
    /// </summary>
    public class PropertyData
    {
        /// <summary>The id: clientId/propertyId.</summary>
        public string Id { get; set; }

        /// <summary>The ids of the property's areas.</summary>
        public List<long> ActiveAreaIds { get; set; }

        /// <summary>The property's time zone.</summary>
        public string TimeZone { get; set; }
    }
}

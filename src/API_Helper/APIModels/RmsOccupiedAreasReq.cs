/*
 * Request bodies for two of the POST searches in RmsApiHelper. One filters areas by property and
 * clean status. The other filters reservations by area, property and status, with an optional
 * arrival window.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BRARETIA.SmartConnector.RmsCloudExtension.API_Helper.APIModels
{
    public class RmsOccupiedAreasReq
    {
        [JsonProperty("propertyIds")]
        public List<long> PropertyIds { get; set; }
        [JsonProperty("cleanStatuses")]
        public List<string> CleanStatuses { get; set; }
    }
    public class RmsReservationReq
    {
        [JsonProperty("areaIds")]
        public List<long> AreaIds { get; set; }
        [JsonProperty("propertyIds")]
        public List<long> PropertyIds { get; set; }
        [JsonProperty("listOfStatus")]
        public List<string> ListOfStatus { get; set; }
        /// <summary>
        /// Local-time strings in yyyy-MM-dd HH:mm:ss format. They stay null unless only recent
        /// bookings are requested.
        /// </summary>
        [JsonProperty("arriveFrom")]
        public string ArriveFrom { get; set; }
        [JsonProperty("arriveTo")]
        public string ArriveTo { get; set; }
    }
}

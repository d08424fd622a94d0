/*
 * JSON shape of an RMS area, as returned by the areas GET and search endpoints that RmsApiHelper
 * deserializes with Newtonsoft, page by page. Members absent from a response keep their CLR
 * defaults, so a missing id, count or flag reads as 0 or false rather than causing an error. Each
 * area belongs to one property through PropertyId.
 */
using Newtonsoft.Json;
using System;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIModels
{
    public class RmsArea
    {
        /// <summary>
        /// DateTimeOffset keeps the offset carried in the API's timestamp instead of converting it
        /// to local time.
        /// </summary>
        [JsonProperty("createdDate")]
        public DateTimeOffset CreatedDate { get; set; }

        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("addressLine3")]
        public string AddressLine3 { get; set; }

        [JsonProperty("postCode")]
        public string PostCode { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("town")]
        public string Town { get; set; }

        [JsonProperty("externalRef")]
        public string ExternalRef { get; set; }

        [JsonProperty("glCodeId")]
        public long GlCodeId { get; set; }

        [JsonProperty("googleMapLink")]
        public string GoogleMapLink { get; set; }

        [JsonProperty("modifiedDate")]
        public DateTimeOffset ModifiedDate { get; set; }

        [JsonProperty("printStatement")]
        public bool PrintStatement { get; set; }

        [JsonProperty("statisticsStatus")]
        public bool StatisticsStatus { get; set; }

        [JsonProperty("userDefined1")]
        public string UserDefined1 { get; set; }

        [JsonProperty("userDefined2")]
        public string UserDefined2 { get; set; }

        [JsonProperty("userDefined3")]
        public string UserDefined3 { get; set; }

        [JsonProperty("userDefined4")]
        public string UserDefined4 { get; set; }

        [JsonProperty("userDefined5")]
        public string UserDefined5 { get; set; }

        [JsonProperty("userDefined6")]
        public string UserDefined6 { get; set; }

        [JsonProperty("userDefined7")]
        public string UserDefined7 { get; set; }

        [JsonProperty("userDefined8")]
        public string UserDefined8 { get; set; }

        [JsonProperty("userDefined9")]
        public string UserDefined9 { get; set; }

        [JsonProperty("userDefined10")]
        public string UserDefined10 { get; set; }

        /// <summary>
        /// The occupied-areas search filters on this member with the status text Occupied.
        /// </summary>
        [JsonProperty("cleanStatus")]
        public string CleanStatus { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("extension")]
        public string Extension { get; set; }

        [JsonProperty("guestDescription")]
        public string GuestDescription { get; set; }

        /// <summary>
        /// RmsApiHelper does not filter areas on this flag, so callers receive inactive areas as
        /// returned.
        /// </summary>
        [JsonProperty("inactive")]
        public bool Inactive { get; set; }

        [JsonProperty("interconnecting")]
        public bool Interconnecting { get; set; }

        [JsonProperty("keyNumber1")]
        public string KeyNumber1 { get; set; }

        [JsonProperty("keyNumber2")]
        public string KeyNumber2 { get; set; }

        [JsonProperty("maxOccupants")]
        public long MaxOccupants { get; set; }

        /// <summary>
        /// These ids are what GetReservationInfoForAreas takes in its areaIds filter and what
        /// GetRmsreservationsFilteredByAreaIds passes as id.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("categoryId")]
        public long CategoryId { get; set; }

        /// <summary>
        /// Matches RmsProperty.Id, and is the value passed as propertyId when listing areas.
        /// </summary>
        [JsonProperty("propertyId")]
        public long PropertyId { get; set; }
    }

}

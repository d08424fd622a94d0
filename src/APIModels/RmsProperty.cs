/*
 * JSON shape of an RMS property from the properties endpoint, deserialized by RmsApiHelper.
 * GetRmsProperties filters these on ClientId and Inactive before returning them.
 */
using Newtonsoft.Json;
using System;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIModels
{
    public class RmsProperty
    {
        [JsonProperty("abn")]
        public string Abn { get; set; }

        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("addressLine3")]
        public string AddressLine3 { get; set; }

        [JsonProperty("addressLine4")]
        public string AddressLine4 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("countryId")]
        public long CountryId { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("groupId")]
        public long GroupId { get; set; }

        /// <summary>
        /// Coordinates arrive and stay as strings; nothing here parses them as numbers.
        /// </summary>
        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("postCode")]
        public string PostCode { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("accountingDate")]
        public DateTimeOffset AccountingDate { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Compared with GetRmsProperties' int clientId argument; the int is widened to long for
        /// the comparison.
        /// </summary>
        [JsonProperty("clientId")]
        public long ClientId { get; set; }

        [JsonProperty("timeZone")]
        public string TimeZone { get; set; }

        [JsonProperty("useSecondaryCurrency")]
        public bool UseSecondaryCurrency { get; set; }

        /// <summary>
        /// Used as the id query value in GetRmsPropertyDetailsById and as the propertyId for area
        /// lookups.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Properties with this flag set are always dropped by GetRmsProperties.
        /// </summary>
        [JsonProperty("inactive")]
        public bool Inactive { get; set; }
    }

}

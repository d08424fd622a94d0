/*
 * Compile-time string constants: two agent sign-in values and relative endpoint paths with no
 * leading slash. Being const, they are copied into every assembly that uses them, which must be
 * rebuilt after a change.
 */
namespace BRARETIA.SmartConnector.RmsCloudExtension.APIModels
{
    public static class RmsGlobalConstants
    {
        public const string AgentId = "YOUR_AGENT_ID";

        public const string AgentPassword = "YOUR_AGENT_PASSWORD";
    }

    public static class UrlConstants
    {
        public const string AuthEndpoint = "authToken";

        public const string AreasEndpoint = "areas";

        public const string PropertiesEndpoint = "properties";

        public const string PropertyDetailEndpoint = PropertiesEndpoint;

        public const string ReservationSearchEndpoint = "reservations/search";

        public const string GuestUserSearchEndpoint = "guests/search";

        public const string OccupiedAreas = "areas/search";

        /// <summary>
        /// Same path as ReservationSearchEndpoint, so both names reach one endpoint.
        /// </summary>
        public const string SearchReservationEndPoint = "reservations/search";
    }
}

/*
 * Reads properties, areas, reservations and guests from the RMS API on top of BaseApiHelper,
 * turning each query into one or more SendRequestAsync calls. Plain lookups send a single GET. The
 * search methods POST a JSON filter and walk offset/limit pages of 100 until a page comes back
 * empty, joining the results in the order received. Each method catches any exception, including
 * its own argument checks, and rethrows it as OperationCanceledException with a fixed prefix, so
 * callers only have to handle that one type.
 */
using Mongoose.Ews;
using BRARETIA.SmartConnector.RmsCloudExtension.API_Helper.APIModels;
using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;
using BRARETIA.SmartConnector.RmsCloudExtension.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIHelper
{
    public class RmsApiHelper : BaseApiHelper
    {
        public RmsApiHelper(RmsApiConfigOptions rmsApiConfigOptions, HttpClient client) : base(rmsApiConfigOptions, client)
        {
        }
        /// <summary>
        /// Answers from the cached token data rather than by sending a request. It returns a new
        /// list so callers can add or remove entries without touching the token's list, or an empty
        /// list when the token check fails.
        /// </summary>
        public async Task<List<AllowedProperty>> GetAllowedProperties()
        {
            if (await AuthHelper.CheckTokenValidity())
            {
                return new List<AllowedProperty>(AuthHelper.GetTokenData().AllowedProperties);
            }
            return new List<AllowedProperty>();
        }

		  /// <summary>
		  /// A clientId of 0 means no client filter. In both branches inactive properties are
		  /// dropped, after the whole list has been fetched in one unpaged GET.
		  /// </summary>
		  public async Task<List<RmsProperty>> GetRmsProperties(int clientId = 0)
        {
            try
            {
                string propertiesUrl = $"{RMSApiConfigOptions.RMSApiBaseUrl}/properties";
                var properties = await SendRequestAsync<List<RmsProperty>>(propertiesUrl, HttpMethod.Get, "");
                if (clientId != 0)
                {
                    properties = properties.Where(prop => prop.ClientId == clientId && !prop.Inactive).ToList();
                }
                else
                {
                    properties = properties.Where(prop => !prop.Inactive).ToList(); // Only non inactive properties.
                }

                return properties;
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fecthing properties list failed" + ex.Message);
            }
        }


        /// <summary>
        /// The null check sits inside the try, so a null id reaches callers as
        /// OperationCanceledException rather than ArgumentNullException. The id is appended to the
        /// query string as given.
        /// </summary>
        public async Task<List<RmsProperty>> GetRmsPropertyDetailsById(string propertyId)
        {
            try
            {
                if (propertyId == null)
                {
                    throw new ArgumentNullException("propertyId");
                }

                string propertyUrl = $"{RMSApiConfigOptions.RMSApiBaseUrl}/properties?id=" + propertyId;
                return await SendRequestAsync<List<RmsProperty>>(propertyUrl, HttpMethod.Get, "");
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fecthing properties list failed" + ex.Message);
            }
        }
        public async Task<List<RmsArea>> GetRmsAreas(long propertyId,string curentStatus=null)
        {
            try
            {
                string areasUrl = $"{RMSApiConfigOptions.RMSApiBaseUrl}/areas?propertyId={propertyId}";
                int limit = 100;
                int offset = 0;
                // Starts equal to limit only so the loop is entered. After the first page, the
                // empty-page break is what actually ends it.
                int fetchedCount = limit;
                List<RmsArea> rmsAreas = new List<RmsArea>();
                // The offset advances by the number of rows actually returned, and only an empty
                // page stops the loop. Example: 250 areas arrive as pages of 100, 100 and 50. A
                // fourth request at offset 250 then returns nothing and breaks, so a short last
                // page still costs one more call.
                while (fetchedCount > 0)
                {
                    var query = $"&offset={offset}&limit={limit}";
                    var res = await SendRequestAsync<List<RmsArea>>(areasUrl + query, HttpMethod.Get, "");
                    if (res.Count == 0)
                    {
                        break;
                    }
                    rmsAreas.AddRange(res);
                    offset += res.Count;
                    fetchedCount = res.Count;
                }

                return rmsAreas;
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fecthing areas list failed" + ex.Message);
            }
        }

        public async Task<List<RmsReservation>> GetReservationInfoForAreas(List<long> propertyIds, string propTimeZone,List<long> areaIds, string modelType, bool fetcOnlyRecentBookings = false)
        {
            try
            {
                // Throws for a zone id the host does not know, and the catch turns that into
                // OperationCanceledException before any request is sent.
                TimeZoneInfo tz = TimeZoneInfo.FindSystemTimeZoneById(propTimeZone);
                var payLoad = new RmsReservationReq { AreaIds = areaIds, PropertyIds = propertyIds, ListOfStatus=new List<string>{ "arrived", "ownerOccupied" } };
                // The arrival window is written in the property's local time. Example: at 10:00:00
                // UTC with a zone of UTC+10, ArriveFrom is 19:57:00 and ArriveTo is 20:01:00, a
                // four-minute window around now. Without the flag both stay null and are
                // serialized that way.
                if (fetcOnlyRecentBookings)
                {  
                    payLoad.ArriveFrom = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow.AddMinutes(-3), tz).ToString("yyyy-MM-dd HH:mm:ss");
                    payLoad.ArriveTo = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow.AddMinutes(1), tz).ToString("yyyy-MM-dd HH:mm:ss");
                }
                string reservationUrl = $"{RMSApiConfigOptions.RMSApiBaseUrl}/reservations/search?modelType=" + modelType;
                int limit = 100;
                int offset = 0;
                int fetchedCount = limit;
                List<RmsReservation> rmsReservations = new List<RmsReservation>();
                // Same paging as GetRmsAreas. The unchanged payload is serialized again for every
                // page; only offset and limit in the URL move.
                while (fetchedCount > 0)
                {
                    var query = $"&offset={offset}&limit={limit}";
                    var res = await SendRequestAsync<List<RmsReservation>>(reservationUrl + query, HttpMethod.Post, JsonConvert.SerializeObject(payLoad));
                    if (res.Count == 0)
                    {
                        break;
                    }
                    rmsReservations.AddRange(res);
                    offset += res.Count;
                    fetchedCount = res.Count;
                }
                return rmsReservations;
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fetching reservation infos for occupied areas failed" + ex.Message);
            }
        }
        public async Task<List<RmsArea>> GetOccupiedAreas(List<long> propertyIds, string modelType)
        {
            try
            {
                // Serialized once and reused for every page, since only the query string changes
                // between requests.
                var payLoad = new RmsOccupiedAreasReq { PropertyIds = propertyIds, CleanStatuses=new List<string>{ "Occupied" } };
                var reqBody = JsonConvert.SerializeObject(payLoad);
                string occupiedAreaUrl =$"{RMSApiConfigOptions.RMSApiBaseUrl}/areas/search?modelType=" + modelType;
                int limit = 100;
                int offset = 0;
                int fetchedCount = limit;
                var rmsAreas = new List<RmsArea>();
                while (fetchedCount > 0)
                {
                    var query = $"&offset={offset}&limit={limit}";
                    var res = await SendRequestAsync<List<RmsArea>>(occupiedAreaUrl + query, HttpMethod.Post, reqBody);
                    if (res.Count == 0)
                    {
                        break;
                    }
                    rmsAreas.AddRange(res);
                    offset += res.Count;
                    fetchedCount = res.Count;
                }

                return rmsAreas;
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fetching occupied areas failed" + ex.Message);
            }
        }

        /// <summary>
        /// Queries the areas endpoint with both a propertyId and an id filter in one unpaged GET.
        /// The argument checks surface as OperationCanceledException through the catch, like every
        /// other failure.
        /// </summary>
        public async Task<List<RmsArea>> GetRmsreservationsFilteredByAreaIds(string propertiesId,string areasId)
        {
            try
            {
                if (propertiesId == null)
                {
                    throw new ArgumentNullException("propertiesId");
                }
                if (string.IsNullOrWhiteSpace(areasId))
                {
                    throw new ArgumentException($"'{nameof(areasId)}' cannot be null or whitespace.", nameof(areasId));
                }

                string areasUrl = $"{RMSApiConfigOptions.RMSApiBaseUrl}/areas?propertyId={propertiesId}&id={areasId}";
                return await SendRequestAsync<List<RmsArea>>(areasUrl, HttpMethod.Get, "");
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fecthing properties list failed" + ex.Message);
            }
        }
        public async Task<List<RmsGuestUser>> GetRmsGuestUsersList(List<long> propertyIds)
        {
            try
            {
                // The anonymous object serializes to a body whose only member is propertyIds.
                var payLoad = new { propertyIds };
                var reqBody = JsonConvert.SerializeObject(payLoad);
                // modelType=lite is fixed here, while the reservation and area searches let the
                // caller choose it.
                string guestsUrl = $"{RMSApiConfigOptions.RMSApiBaseUrl}/guests/search?modelType=lite";
                int limit = 100;
                int offset = 0;
                int fetchedCount = limit;
                var rmsGuestUsers = new List<RmsGuestUser>();
                while (fetchedCount > 0)
                {
                    var query = $"&offset={offset}&limit={limit}";
                    var res = await SendRequestAsync<List<RmsGuestUser>>(guestsUrl + query, HttpMethod.Post, reqBody);
                    if (res.Count == 0)
                    {
                        break;
                    }
                    rmsGuestUsers.AddRange(res);
                    offset += res.Count;
                    fetchedCount = res.Count;
                }
                return rmsGuestUsers;
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fecthing areas list failed" + ex.Message);
            }
        } 
        public async Task<List<RmsGuestUser>> GetAdditionalRmsGuestUsersList(List<int> guestIds)
        {
            try
            {
                // Same lite guest search as GetRmsGuestUsersList, but the body filters by guest
                // ids under an ids member instead of by property.
                var payLoad = new { ids= guestIds };
                var reqBody = JsonConvert.SerializeObject(payLoad);
                string guestsUrl = $"{RMSApiConfigOptions.RMSApiBaseUrl}/guests/search?modelType=lite";
                int limit = 100;
                int offset = 0;
                int fetchedCount = limit;
                var rmsGuestUsers = new List<RmsGuestUser>();
                while (fetchedCount > 0)
                {
                    var query = $"&offset={offset}&limit={limit}";
                    var res = await SendRequestAsync<List<RmsGuestUser>>(guestsUrl + query, HttpMethod.Post, reqBody);
                    if (res.Count == 0)
                    {
                        break;
                    }
                    rmsGuestUsers.AddRange(res);
                    offset += res.Count;
                    fetchedCount = res.Count;
                }
                return rmsGuestUsers;
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Fecthing guest users list failed" + ex.Message);
            }
        }
    }
}

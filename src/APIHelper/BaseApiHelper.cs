/*
 * Wraps an HttpClient for the RMS API. The constructor builds an AuthHelper aimed at the base
 * URL's /authToken endpoint. SendRequestAsync checks that token, attaches it as a header, sends
 * the request and deserializes the JSON reply into the caller's type. Derived helpers build full
 * URLs from RMSApiConfigOptions and funnel every call through SendRequestAsync, so they share one
 * client and one token state.
 */
using BRARETIA.SmartConnector.RmsCloudExtension.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIHelper
{
    public class BaseApiHelper
    {
        private readonly RmsApiConfigOptions rmsApiConfigOptions;
        protected readonly HttpClient client;
        private readonly AuthHelper authHelper;
        public RmsApiConfigOptions RMSApiConfigOptions
        {
            get { return rmsApiConfigOptions; }
        }
        protected AuthHelper AuthHelper
        {
            get { return authHelper; }
        }
        public BaseApiHelper(RmsApiConfigOptions rmsApiConfigOptions, HttpClient client)
        {
            this.rmsApiConfigOptions = rmsApiConfigOptions;
            this.client = client;
            // Built once per helper instance, so every request made through this instance relies
            // on the same token holder.
            authHelper = new AuthHelper(rmsApiConfigOptions.ClientConnectCredential, client, $"{rmsApiConfigOptions.RMSApiBaseUrl}/authToken");
        }
        protected async Task<T> SendRequestAsync<T>(string endpoint, HttpMethod action, string reqBody)
        {
            try
            {
                if (await AuthHelper.CheckTokenValidity())
                {
                    var request = new HttpRequestMessage(action, endpoint);
                    request.Headers.Add("authToken", AuthHelper.GetTokenData().Token);
                    if (!string.IsNullOrEmpty(reqBody))
                    {
                        request.Content = new StringContent(reqBody, Encoding.UTF8, "application/json");
                    }

                    var response = await client.SendAsync(request);
                    // A non-success status throws here, before the body is read, and the catch
                    // below rewraps it.
                    response.EnsureSuccessStatusCode();
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());

                }
                else
                {
                    throw new OperationCanceledException($"Failed to fetch data from {endpoint}");
                }
            }
            catch (Exception ex)
            {
                throw new OperationCanceledException($"Failed to fetch data from {endpoint}" + ex.Message);
            }

        }
    }
}

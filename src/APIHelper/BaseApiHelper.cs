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
        private readonly RmsApiConfigOptions rMSApiConfigOptions;
        protected readonly HttpClient client;
        private readonly AuthHelper authHelper;
        public RmsApiConfigOptions RMSApiConfigOptions
        {
            get { return rMSApiConfigOptions; }
        }
        protected AuthHelper AuthHelper
        {
            get { return authHelper; }
        }
        public BaseApiHelper(RmsApiConfigOptions rMSApiConfigOptions, HttpClient client)
        {
            this.rMSApiConfigOptions = rMSApiConfigOptions;
            this.client = client;
            authHelper = new AuthHelper(rMSApiConfigOptions.ClientConnectCredential, client, $"{rMSApiConfigOptions.RMSApiBaseUrl}/authToken");
        }
        protected async Task<T> SendRequestAsync<T>(string endpoint, HttpMethod action, string reqBody)
        {
            try
            {
                if (await AuthHelper.CheckTokenValidity())
                {
                    var authToken = AuthHelper?.GetTokenData().Token;
                    var request = new HttpRequestMessage(action, endpoint);
                    request.Headers.Add("authToken", authToken);
                    if (!string.IsNullOrEmpty(reqBody))
                    {
                        request.Content = new StringContent(reqBody, Encoding.UTF8, "application/json");
                    }

                    var response = await client.SendAsync(request);
                    response.EnsureSuccessStatusCode();
                    var resData = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                    return resData;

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

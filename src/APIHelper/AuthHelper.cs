using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIHelper
{
    /// <summary>
    /// Signs in to the RMS API and keeps the token until it expires.
    /// </summary>
    public class AuthHelper
    {
        private readonly ClientConnectCredential clientConnectCredential;
        private readonly HttpClient client;
        private readonly string authUrl;
        private TokenResponse tokenData;

        public AuthHelper(ClientConnectCredential clientConnectCredential, HttpClient client, string authUrl)
        {
            this.clientConnectCredential = clientConnectCredential;
            this.client = client;
            this.authUrl = authUrl;
        }

        /// <summary>
        /// Signs in when no token is held or the held one has expired.
        /// </summary>
        /// <returns>true when a token is held; false when the sign-in is refused.</returns>
        public async Task<bool> CheckTokenValidity()
        {
            if (tokenData != null && DateTimeOffset.TryParse(tokenData.ExpiryDate, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var expiryDate) && expiryDate > DateTimeOffset.UtcNow)
            {
                return true;
            }

            var body = JObject.FromObject(clientConnectCredential);
            body["agentId"] = RmsGlobalConstants.AgentId;
            body["agentPassword"] = RmsGlobalConstants.AgentPassword;
            var response = await client.PostAsync(authUrl, new StringContent(body.ToString(), Encoding.UTF8, "application/json"));
            tokenData = response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<TokenResponse>(await response.Content.ReadAsStringAsync()) : null;
            return tokenData?.Token != null;
        }

        /// <summary>
        /// Gets the sign-in reply held.
        /// </summary>
        public TokenResponse GetTokenData()
        {
            return tokenData;
        }
    }
}

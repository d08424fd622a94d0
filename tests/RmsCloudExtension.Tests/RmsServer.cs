/*
 * Builds the fixture's JSON data set, writes it to a temp file and starts RmsApiServer on that
 * file, then exposes the bound URL and a ready RmsApiHelper. xUnit makes one instance per test
 * class through IClassFixture and calls Dispose at the end, which stops the app and deletes the
 * file. Edit rewrites the file while the app runs, and the occupancy test relies on the next
 * request seeing the change.
 */
using System.Text.Json.Nodes;
using BRARETIA.SmartConnector.RmsCloudExtension.APIHelper;
using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;
using BRARETIA.SmartConnector.RmsCloudExtension.Models;
using Microsoft.AspNetCore.Builder;
using RmsApi;

namespace RmsCloudExtension.Tests
{
    /// <summary>
    /// Starts the stand-in RMS server on a free loopback port with the tests' own data: client 1 (password
    /// "secret") has active properties 10 and 12 (150 areas) and inactive 11; client 2 has property 20.
    /// </summary>
    public sealed class RmsServer : IDisposable
    {
        /// <summary>
        /// Every property uses this zone, and reservation arrival times are worked out in it.
        /// </summary>
        public const string SydneyZone = "Australia/Sydney";

        private readonly WebApplication app;

        public RmsServer()
        {
            // Arrival times are set relative to Sydney local time: reservation 1 one minute
            // earlier, 2 two hours earlier and 3 at this moment.
            var sydneyNow = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById(SydneyZone));
            var areas = new JsonArray(
                Area(100, 10, "Occupied"), Area(101, 10, "Clean"), Area(110, 11, "Clean"), Area(200, 20, "Occupied"));
            // Ids 1000 to 1149 give property 12 its 150 areas.
            for (var id = 1000; id < 1150; id++)
            {
                areas.Add(Area(id, 12, "Clean"));
            }

            // The agent entry takes its id and password from RmsGlobalConstants, so it holds the
            // same values as those constants.
            var data = new JsonObject
            {
                ["agents"] = new JsonArray(new JsonObject { ["agentId"] = RmsGlobalConstants.AgentId, ["agentPassword"] = RmsGlobalConstants.AgentPassword }),
                ["clients"] = new JsonArray(Client(1, "secret"), Client(2, "other")),
                ["properties"] = new JsonArray(Property(10, 1, false), Property(11, 1, true), Property(12, 1, false), Property(20, 2, false)),
                ["areas"] = areas,
                ["reservations"] = new JsonArray(
                    Reservation(1, 100, "arrived", sydneyNow.AddMinutes(-1)),
                    Reservation(2, 101, "ownerOccupied", sydneyNow.AddHours(-2)),
                    Reservation(3, 101, "confirmed", sydneyNow)),
                ["guests"] = new JsonArray(Guest(501, 10), Guest(502, 12), Guest(503, 11), Guest(504, 20)),
            };
            this.DataFile = Path.GetTempFileName();
            File.WriteAllText(this.DataFile, data.ToJsonString());
            // Port 0 lets the operating system pick a free port, so fixtures never collide on a
            // fixed one.
            this.app = RmsApiServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--data", this.DataFile, "--Logging:LogLevel:Default=Warning" });
            this.app.StartAsync().GetAwaiter().GetResult();
            // The real port is known only after StartAsync, so BaseUrl must be read from Urls
            // here.
            this.BaseUrl = this.app.Urls.First();
        }

        public string DataFile { get; }

        public string BaseUrl { get; }

        /// <summary>
        /// Each call builds a new HttpClient and logs in as client 1, the client whose data most
        /// tests check.
        /// </summary>
        public RmsApiHelper Helper()
        {
            var credential = new ClientConnectCredential { ClientId = 1, ClientPassword = "secret" };
            return new RmsApiHelper(new RmsApiConfigOptions { ClientConnectCredential = credential, RMSApiBaseUrl = this.BaseUrl }, new HttpClient());
        }

        /// <summary>
        /// The whole file is parsed, changed and written back, so any change made through Edit
        /// stays for the rest of the fixture's life.
        /// </summary>
        public void Edit(Action<JsonObject> change)
        {
            var data = JsonNode.Parse(File.ReadAllText(this.DataFile)).AsObject();
            change(data);
            File.WriteAllText(this.DataFile, data.ToJsonString());
        }

        public void Dispose()
        {
            // The app is stopped before its data file is deleted.
            this.app.StopAsync().GetAwaiter().GetResult();
            File.Delete(this.DataFile);
        }

        private static JsonObject Client(int id, string password) =>
            new JsonObject { ["clientId"] = id, ["clientName"] = $"Client {id}", ["clientPassword"] = password };

        private static JsonObject Property(int id, int clientId, bool inactive) =>
            new JsonObject { ["id"] = id, ["clientId"] = clientId, ["name"] = $"Property {id}", ["code"] = $"P{id}", ["timeZone"] = SydneyZone, ["inactive"] = inactive };

        private static JsonObject Area(int id, int propertyId, string cleanStatus) =>
            new JsonObject { ["id"] = id, ["propertyId"] = propertyId, ["name"] = $"Area {id}", ["cleanStatus"] = cleanStatus };

        /// <summary>
        /// Every reservation is in property 10; the arrival is written with no zone, as local time
        /// in the property's zone.
        /// </summary>
        private static JsonObject Reservation(int id, int areaId, string status, DateTime arrival) =>
            new JsonObject { ["id"] = id, ["propertyId"] = 10, ["areaId"] = areaId, ["status"] = status, ["arrivalDate"] = arrival.ToString("yyyy-MM-dd HH:mm:ss") };

        private static JsonObject Guest(int id, int propertyId) =>
            new JsonObject { ["id"] = id, ["propertyId"] = propertyId, ["guestGiven"] = $"Given{id}", ["guestSurname"] = $"Surname{id}" };
    }
}

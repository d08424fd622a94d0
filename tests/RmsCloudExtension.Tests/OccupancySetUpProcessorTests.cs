/*
 * These tests run RmsOccupancySetUpProcessor against the local RMS server fixture, then reopen its
 * EWS server by name to check the folders and values it wrote, and parse the JSON it left in its
 * own value source. Each test makes a new GUID server name, so no EWS data carries over between
 * tests, while the RmsServer fixture and its data file are shared by the whole class. Run sets up
 * client 1 with the chosen password and EWS address, and asserts that Execute returns no errors.
 */
using BRARETIA.SmartConnector.RmsCloudExtension;
using BRARETIA.SmartConnector.RmsCloudExtension.Models;
using Mongoose.Ews.Server.Data;
using Newtonsoft.Json;
using Xunit;

namespace RmsCloudExtension.Tests
{
    public class OccupancySetUpProcessorTests : IClassFixture<RmsServer>
    {
        private readonly RmsServer server;

        public OccupancySetUpProcessorTests(RmsServer server)
        {
            this.server = server;
        }

        [Fact]
        public void SetUpRunBuildsTheTreeAndValuesThenUpdatesThemInPlace()
        {
            var serverName = Guid.NewGuid().ToString();
            var processor = this.Run(serverName, "secret", "http://127.0.0.1:9/ews");
            var adapter = EwsServerDataAdapter.ConnectExisting(serverName, "admin", "admin");
            // Single throws when the alternate id is missing or appears twice, so each lookup also
            // checks that the id is unique.
            string Value(string altId) => (string)adapter.ValueItems.Single(v => v.AlternateId == altId).Value;

            // The root folder is the only container with no parent.
            var root = adapter.ContainerItems.Single(c => c.Parent == null);
            Assert.Equal("RMSCloudData", root.AlternateId);
            // Child ids take the form client/property; property 11 is inactive and property 20
            // belongs to client 2, so only 10 and 12 appear.
            Assert.Equal(new[] { "1/10", "1/12" }, adapter.ContainerItems.Where(c => c.Parent == root).Select(c => c.AlternateId));
            Assert.Equal("Property 10", Value("1/10/PropertyName"));
            Assert.Equal("10", Value("1/10/PropertyId"));
            Assert.Equal("P10", Value("1/10/PropertyCode"));
            // The value names must appear in exactly this order under area 100's container.
            Assert.Equal(
                new[] { "AreaName", "OccupancyStatus", "GuestName", "RentalStatus", "ArrivalDateTime", "DepartureDateTime" },
                adapter.ValueItems.Where(v => v.Parent?.AlternateId == "1/10/100").Select(v => v.Name));
            Assert.Equal("Area 100", Value("1/10/100/AreaName"));
            // The value comes from the area's cleanStatus in the fixture data, which is "Occupied"
            // for area 100.
            Assert.Equal("Occupied", Value("1/10/100/OccupancyStatus"));

            var properties = JsonConvert.DeserializeObject<PvRmsPropertiesList>(PValue(processor, "PvRmsPropertiesList")).RmsPropertiesList;
            Assert.Equal(new[] { "1/10", "1/12" }, properties.Select(p => p.Id));
            // Area 110 belongs to inactive property 11, so property 10 keeps only 100 and 101;
            // property 12 has all 150 of its areas.
            Assert.Equal(new long[] { 100, 101 }, properties[0].ActiveAreaIds);
            Assert.Equal(150, properties[1].ActiveAreaIds.Count);
            Assert.Equal(RmsServer.SydneyZone, properties[0].TimeZone);
            var guests = JsonConvert.DeserializeObject<PvRmsGuestUsersList>(PValue(processor, "PvRmsGuestUsersList")).RmsGuestUsersList;
            // Guest 503 belongs to inactive property 11 and guest 504 to client 2's property 20,
            // so neither is listed.
            Assert.Equal(new[] { 501, 502 }, guests.Select(g => g.Id));
            Assert.Equal("Given501", guests[0].GivenName);
            Assert.Equal("Surname501", guests[0].Surname);

            // The counts are taken before the second run, so the check below proves that run
            // updated existing items rather than adding new ones.
            var counts = (adapter.ContainerItems.Count(), adapter.ValueItems.Count());
            // Edit rewrites the shared data file; areas[0] is area 100.
            this.server.Edit(data => data["areas"][0]["cleanStatus"] = "Vacant Dirty");
            // Reusing the same server name makes this run work on the EWS server the first run
            // built.
            this.Run(serverName, "secret", "http://127.0.0.1:9/ews");
            Assert.Equal("Vacant Dirty", Value("1/10/100/OccupancyStatus"));
            Assert.Equal(counts, (adapter.ContainerItems.Count(), adapter.ValueItems.Count()));
        }

        [Fact]
        public void WrongClientPasswordLeavesOnlyTheRootFolder()
        {
            var serverName = Guid.NewGuid().ToString();
            // Even with the wrong password, Run's check still needs Execute to report no errors.
            var processor = this.Run(serverName, "wrong", "http://127.0.0.1:9/ews");

            var adapter = EwsServerDataAdapter.ConnectExisting(serverName, "admin", "admin");
            Assert.Equal("RMSCloudData", adapter.ContainerItems.Single().AlternateId);
            Assert.Empty(adapter.ValueItems);
            Assert.Equal("{\"RmsPropertiesList\":[]}", PValue(processor, "PvRmsPropertiesList"));
        }

        [Fact]
        public void StartingTheEwsServerProvisionsTheServiceHostEndpoint()
        {
            var serverName = Guid.NewGuid().ToString();
            // This address uses https, so the endpoint's binding scheme must follow it.
            this.Run(serverName, "secret", "https://127.0.0.1:9/ews");

            var server = EwsServerDataAdapter.ConnectExisting(serverName, "admin", "admin").Server;
            Assert.True(server.IsRunning);
            Assert.IsType<RmsEwsServiceHost>(server.ServiceHost);
            var endpoint = Assert.Single(server.ServiceHost.Endpoints);
            Assert.Equal(typeof(Ews.Server.Contract.IDataExchange), endpoint.Contract);
            Assert.Equal("https://127.0.0.1:9/ews", endpoint.Address);
            Assert.Equal("https", endpoint.Binding.Scheme);
        }

        private static string PValue(RmsOccupancySetUpProcessor processor, string key) =>
            processor.ProcessorValueSource.Items.Single(v => v.Key == key).Value;

        /// <summary>
        /// Returns the processor so that callers can read the values it stored after Execute.
        /// </summary>
        private RmsOccupancySetUpProcessor Run(string serverName, string password, string ewsAddress)
        {
            var processor = new RmsOccupancySetUpProcessor();
            processor.RmsCloudConnectConfiguration = new ClientConnectConfig { ClientId = 1, ClientPassword = password, RMSApiBaseUrl = this.server.BaseUrl };
            processor.RmsEwsServer = new EwsServerModel { ServerName = serverName, EwsAddress = ewsAddress, Realm = "RMS", Username = "admin", Password = "admin" };
            Assert.Empty(processor.Execute());
            return processor;
        }
    }
}

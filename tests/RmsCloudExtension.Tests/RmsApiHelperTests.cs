using Xunit;

namespace RmsCloudExtension.Tests
{
    /// <summary>
    /// These tests call RmsApiHelper directly against the fixture, with a helper logged in as
    /// client 1 with password "secret". They check filtering by client, the exclusion of inactive
    /// properties, reading all 150 areas, reservation status and arrival filters, and guest
    /// lookups.
    /// </summary>
    public class RmsApiHelperTests : IClassFixture<RmsServer>
    {
        private readonly RmsServer server;

        public RmsApiHelperTests(RmsServer server)
        {
            this.server = server;
        }

        [Fact]
        public async Task PropertyLookUpsFilterByClientAndLeaveInactiveOut()
        {
            var helper = this.server.Helper();

            var allowed = Assert.Single(await helper.GetAllowedProperties());
            Assert.Equal(1, allowed.ClientId);
            // Inactive property 11 is left out in both calls; without a client id, client 2's
            // property 20 is also returned.
            Assert.Equal(new long[] { 10, 12 }, (await helper.GetRmsProperties(1)).Select(p => p.Id));
            Assert.Equal(new long[] { 10, 12, 20 }, (await helper.GetRmsProperties()).Select(p => p.Id));
            Assert.Equal("P12", Assert.Single(await helper.GetRmsPropertyDetailsById("12")).Code);
            // A null property id surfaces as OperationCanceledException rather than an argument
            // error.
            await Assert.ThrowsAsync<OperationCanceledException>(() => helper.GetRmsPropertyDetailsById(null));
        }

        [Fact]
        public async Task AreaLookUpsReadEveryPageAndTheOccupiedAreas()
        {
            var helper = this.server.Helper();

            var areas = await helper.GetRmsAreas(12);
            // Property 12 must return all 150 areas, 1000 through 1149, in order; the test name
            // ties this to reading every page.
            Assert.Equal(Enumerable.Range(1000, 150).Select(id => (long)id), areas.Select(a => a.Id));
            // Only areas whose cleanStatus is "Occupied" come back: 100 from property 10 and 200
            // from property 20.
            Assert.Equal(new long[] { 100, 200 }, (await helper.GetOccupiedAreas(new List<long> { 10, 12, 20 }, "basic")).Select(a => a.Id));
            Assert.Equal(101, Assert.Single(await helper.GetRmsreservationsFilteredByAreaIds("10", "101")).Id);
            // An area id that is only whitespace also ends in OperationCanceledException.
            await Assert.ThrowsAsync<OperationCanceledException>(() => helper.GetRmsreservationsFilteredByAreaIds("10", " "));
        }

        [Fact]
        public async Task ReservationSearchAsksForArrivedAndOwnerOccupiedAndRecentArrivalsInThePropertyTimeZone()
        {
            var helper = this.server.Helper();
            var propertyIds = new List<long> { 10 };
            var areaIds = new List<long> { 100, 101 };

            var reservations = await helper.GetReservationInfoForAreas(propertyIds, RmsServer.SydneyZone, areaIds, "basic");
            // Reservation 1 is "arrived" and 2 is "ownerOccupied"; reservation 3 is only
            // "confirmed", so it is left out.
            Assert.Equal(new long[] { 1, 2 }, reservations.Select(r => r.Id));
            var recent = await helper.GetReservationInfoForAreas(propertyIds, RmsServer.SydneyZone, areaIds, "basic", fetcOnlyRecentBookings: true);
            // Reservation 1 arrived one minute before Sydney local now and reservation 2 two hours
            // before, so only 1 counts as recent.
            Assert.Equal(1, Assert.Single(recent).Id);
        }

        [Fact]
        public async Task GuestLookUpsByPropertiesAndByIds()
        {
            var helper = this.server.Helper();

            // Guests are matched by property id; 504 comes back even though property 20 belongs to
            // client 2.
            Assert.Equal(new[] { 501, 504 }, (await helper.GetRmsGuestUsersList(new List<long> { 10, 20 })).Select(g => g.Id));
            // The lookup by guest id returns 503 although its property 11 is inactive.
            var guest = Assert.Single(await helper.GetAdditionalRmsGuestUsersList(new List<int> { 503 }));
            Assert.Equal("Given503", guest.GuestGiven);
        }
    }
}

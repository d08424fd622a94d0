/*
 * Runs the EWS helper methods against in-memory servers and checks that folders and values are
 * reused by name and that their alternate ids are built as paths. Also checks the null and empty
 * handling of HasValue and the name-based property lookup.
 */
using BRARETIA.SmartConnector.RmsCloudExtension;
using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;
using Ews.Common;
using Mongoose.Ews.Server.Data;
using Xunit;

namespace RmsCloudExtension.Tests
{
    public class EwsHelperMethodsTests
    {
        [Fact]
        public void ValueItemIsAddedUpdatedAndRemovedUnderItsFolder()
        {
            // Servers stay in a static registry for the life of the process, and ConnectNew throws
            // on a name already taken, so each test uses a fresh GUID name.
            var adapter = EwsServerDataAdapter.ConnectNew(Guid.NewGuid().ToString(), "http://127.0.0.1:9/ews", "RMS", "admin", "admin", true, false, null, null);
            var root = adapter.AddContainerItem("Root", "Root", "Root", EwsContainerTypeEnum.Folder, null);

            var folder = EwsHelperMethods.CreateFolderIfNotExists(adapter, root, "Lobby");
            // Asking again for the same name returns the existing folder, whose id is the parent's
            // id, a slash and the name.
            Assert.Same(folder, EwsHelperMethods.CreateFolderIfNotExists(adapter, root, "Lobby"));
            Assert.Equal("Root/Lobby", folder.AlternateId);

            var added = EwsHelperMethods.AddOrUpdateValueItem(adapter, folder, EwsValueTypeEnum.String, "Status", "Clean");
            var updated = EwsHelperMethods.AddOrUpdateValueItem(adapter, folder, EwsValueTypeEnum.String, "Status", "Occupied");
            // A second call with the same name updates the existing item in place instead of
            // adding a second one.
            Assert.Same(added, updated);
            Assert.Equal("Root/Lobby/Status", Assert.Single(adapter.ValueItems).AlternateId);
            Assert.Equal("Occupied", updated.Value);

            EwsHelperMethods.RemoveValueItem(adapter, folder, "Status");
            Assert.Empty(adapter.ValueItems);
        }

        [Fact]
        public void CollectionHelpersTellValuesAndGiveOnlyTheNamedProperties()
        {
            Assert.False(((List<int>)null).HasValue());
            Assert.False(new List<int>().HasValue());
            Assert.True(new[] { 1 }.HasValue());

            var property = new RmsProperty { Id = 7, Code = "P7", Name = null };
            var pairs = property.GetObjectKeyValuePairs("Id", "Name", "Missing");
            // Names with no matching property are left out, while a property whose value is null
            // stays in with a null value.
            Assert.Equal(new Dictionary<string, string> { ["Id"] = "7", ["Name"] = null }, pairs);
        }
    }
}

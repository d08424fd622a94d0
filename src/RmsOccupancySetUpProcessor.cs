/*
 * Builds and refreshes an EWS folder tree from RMS Cloud data. It creates a root RMSCloudData
 * folder, a folder for each matching property holding its name, id and code, and a folder for each
 * area holding status and guest values. Execute_Subclass drives the run: it checks the connection,
 * starts the EWS server if needed, sets the supported methods, runs the initial setup, builds the
 * tree, and then persists two lists as process values. Property handling fills
 * PvRmsPropertiesList, and the collected property ids are then used to fill PvRmsGuestUsersList.
 * API calls block on .Result, and most failures are logged and rethrown.
 */
using SxL.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Dispatcher;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using Mongoose.Common.DataTypes.Ews;
using Mongoose.Ews.Server;
using Mongoose.Ews.Server.Data;
using Mongoose.Ews.Server.Data.Shared;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;
using Mongoose.Process;
using Ews.Common;
using BRARETIA.SmartConnector.RmsCloudExtension.Models;
using Mongoose.Process.Configuration;
using BRARETIA.SmartConnector.RmsCloudExtension.APIModels;

namespace BRARETIA.SmartConnector.RmsCloudExtension
{
    [ConfigurationDefaults("RMS Occupancy Setup Processor", "Pulls data from RMS Cloud server and populates the list of properties and its assosciated areas in EBO")]
    public class RmsOccupancySetUpProcessor : BaseProcessor
    {
        /// <summary>
        /// Returned by Execute_Subclass at the end of a run that did not fail.
        /// </summary>
        private List<Prompt> _prompts = new List<Prompt>();
        /// <summary>
        /// Holds one entry per property, keyed by the "ClientId/PropertyId" folder alternate id,
        /// with its area ids and time zone. It is saved under RmsPropertiesListValueKey.
        /// </summary>
        public PvRmsPropertiesList PvRmsPropertiesList;
        public PvRmsGuestUsersList PvRmsGuestUsersList;
        /// <summary>
        /// Creates the config object and empty inner lists, so the Add calls made during a run
        /// never meet a null list.
        /// </summary>
        public RmsOccupancySetUpProcessor()
        {
            RmsCloudConnectConfiguration = new ClientConnectConfig();
            PvRmsPropertiesList = new PvRmsPropertiesList()
            {
                RmsPropertiesList = new List<PropertyData>()
            };
            PvRmsGuestUsersList = new PvRmsGuestUsersList()
            {
                RmsGuestUsersList = new List<RmsGuestUserLite>()
            };
        }

        protected override IEnumerable<Prompt> Execute_Subclass()
        {
            try
            {
                // The |= adds TLS 1.1 and 1.2 to the protocols already enabled process-wide rather
                // than replacing them.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                if (!IsConnected)
                {
                    // When there is no connection, the run stops here with a single cannot-connect
                    // prompt, and nothing is created or saved.
                    return new List<Prompt>() { CreateCannotConnectPrompt() };
                }

                if (!DataAdapter.Server.IsRunning)
                {
                    DataAdapter.StartServer();
                }

                // The supported methods are set before any items are added.
                EnsureSupportedMethods(DataAdapter);

                DoInitialSetup();

                CreateOrUpdateEwsObjects();

                // The lists are saved only after the tree is built. If any earlier step throws,
                // neither list is persisted in that run.
                SavePvalues(PvRmsPropertiesList, RmsPropertiesListValueKey);
                SavePvalues(PvRmsGuestUsersList, RmsGuestUsersListValueKey);
            }
            catch (Exception ex)
            {
                Logger.LogError(LogCategory.Processor, "Error with end point: {0}", ex);
                // The exception is rethrown after logging, so the caller sees the run fail.
                throw;
            }
            return _prompts;
        }
        private void CreateOrUpdateEwsObjects()
        {
            // The root is looked up by its fixed alternate id first, so reruns reuse the same
            // top-level folder. It is created with no parent.
            var rootFolder = DataAdapter.ContainerItems.FirstOrDefault(x => x.AlternateId == "RMSCloudData");
            if (rootFolder == null)
            {
                rootFolder = DataAdapter.AddContainerItem("RMSCloudData", "RMSCloudData", "RMSCloudData", EwsContainerTypeEnum.Folder, null);
            }

            // Blocks on the asynchronous call. A failure surfaces as an AggregateException and is
            // caught by Execute_Subclass.
            List<AllowedProperty> allowedProperties = rmsApiHelper.GetAllowedProperties().Result;
            PopulateProperties(allowedProperties, rootFolder);

        }

        private void FetchGuestUsersDetails(List<long> propertyIds)
        {
            try
            {
                List<RmsGuestUser> rmsGuests = rmsApiHelper.GetRmsGuestUsersList(propertyIds).Result;
                foreach (var guest in rmsGuests)
                {
                    // Guests are appended to whatever the list already holds, without checking for
                    // existing ids. Only the id and the two name parts are kept.
                    PvRmsGuestUsersList.RmsGuestUsersList.Add(new RmsGuestUserLite()
                    {
                        Id = guest.Id,
                        GivenName = guest.GuestGiven,
                        Surname = guest.GuestSurname
                    }
                 );
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(LogCategory.Processor, "Error with fetching Guest user details " + ex.Message);
                throw;
            }
        }

        private void PopulateProperties(List<AllowedProperty> allowedProperties, EwsContainerItem folderRoot)
        {
            try
            {
                // An empty allowed list returns before the property API is called, which also
                // means no guests are fetched.
                if (!allowedProperties.HasValue())
                {
                    Logger.LogInfo(LogCategory.Processor, "No Property detials found");
                    return;
                }

                List<RmsProperty> allRmsProperties = rmsApiHelper.GetRmsProperties(RmsCloudConnectConfiguration.ClientId).Result;

                if (!allRmsProperties.HasValue())
                {
                    Logger.LogInfo(LogCategory.Processor, "No Property detials found");
                    return;
                }


                // A property is kept when its ClientId equals the configured ClientId and at least
                // one allowed entry has that same ClientId.
                List<RmsProperty> filteredProperties = allRmsProperties.Where(x => x.ClientId == RmsCloudConnectConfiguration.ClientId && allowedProperties.Any(a => a.ClientId == x.ClientId)).ToList();

                foreach (RmsProperty rmsProperty in filteredProperties)
                {
                    SaveOrUpdatePropertyDetails(folderRoot, rmsProperty);
                }

                List<long> allowedPropertyIds = filteredProperties.Select(x => x.Id).ToList();

                // Guests are fetched once for all kept properties, after every property and area
                // has been written.
                FetchGuestUsersDetails(allowedPropertyIds);
            }
            catch (Exception ex)
            {
                Logger.LogError(LogCategory.Processor, "Error with fetching or processing property details " + ex.Message);
                throw;
            }
        }

        private void SaveOrUpdatePropertyDetails(EwsContainerItem folderRoot, RmsProperty rmsProperty)
        {
            try
            {
                // Example: ClientId 12 and property Id 3 give "12/3". This becomes the folder's
                // alternate id and the key in PvRmsPropertiesList. Its value items become
                // "12/3/PropertyName" and so on.
                var folderAltId = string.Format("{0}/{1}", rmsProperty.ClientId, rmsProperty.Id);

                var propertyFolder = EwsHelperMethods.CreateFolderIfNotExists(DataAdapter, folderRoot, rmsProperty.Name, folderAltId);
                if (propertyFolder != null)
                {
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, propertyFolder, EwsValueTypeEnum.String, "PropertyName", rmsProperty.Name);
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, propertyFolder, EwsValueTypeEnum.String, "PropertyId", rmsProperty.Id.ToString());
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, propertyFolder, EwsValueTypeEnum.String, "PropertyCode", rmsProperty.Code);

                    //add area ids for the corresponding property

                    List<RmsArea> allRmsAreas = rmsApiHelper.GetRmsAreas(rmsProperty.Id, null).Result;

                    // Errors while writing areas are swallowed inside CreateAreas, but an
                    // exception from GetRmsAreas above reaches the catch here.
                    CreateAreas(allRmsAreas, propertyFolder);


                    var property = PvRmsPropertiesList.RmsPropertiesList?
                        .FirstOrDefault(prop => prop.Id == folderAltId);

                    // An entry is added only the first time a property id is seen. An existing
                    // entry keeps its earlier area ids and time zone.
                    if (property == null)
                    {
                        PropertyData objPropertyData = new PropertyData()
                        {
                            Id = folderAltId,
                            ActiveAreaIds = allRmsAreas
                                .Select(a => a.Id)
                                .ToList(),
                            TimeZone = rmsProperty.TimeZone
                        };
                        PvRmsPropertiesList.RmsPropertiesList.Add(objPropertyData);
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.LogError(LogCategory.Processor, string.Format("Error with fetching area or saving property details Name = {0}, Id ={1},error ={2}", rmsProperty.Name, rmsProperty.Id, ex.Message));
                // The rethrow goes up through PopulateProperties, so one failing property stops
                // the remaining properties and the guest fetch.
                throw;
            }
        }

        private void CreateAreas(List<RmsArea> rmsAreas, EwsContainerItem parentFolder)
        {
            // A null or empty area list is only logged, so the property folder is left without
            // area folders.
            if (!rmsAreas.HasValue())
            {
                Logger.LogInfo(LogCategory.Processor, "No Area detials found for " + parentFolder.Name);
                return;
            }
            try
            {
                foreach (RmsArea rmsArea in rmsAreas)
                {
                    // The area folder's alternate id nests under the property's. For example, area
                    // 45 of "12/3" becomes "12/3/45".
                    var areaFolder = EwsHelperMethods.CreateFolderIfNotExists(DataAdapter, parentFolder, rmsArea.Name, string.Format("{0}/{1}", parentFolder.AlternateId, rmsArea.Id));

                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, areaFolder, EwsValueTypeEnum.String, "AreaName", rmsArea.Name);

                    // OccupancyStatus is filled from the area's CleanStatus field.
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, areaFolder, EwsValueTypeEnum.String, "OccupancyStatus", rmsArea.CleanStatus);

                    // These four values are set to empty strings on every run. Because existing
                    // items are overwritten too, earlier contents are cleared.
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, areaFolder, EwsValueTypeEnum.String, "GuestName", "");
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, areaFolder, EwsValueTypeEnum.String, "RentalStatus", "");
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, areaFolder, EwsValueTypeEnum.String, "ArrivalDateTime", "");
                    EwsHelperMethods.AddOrUpdateValueItem(DataAdapter, areaFolder, EwsValueTypeEnum.String, "DepartureDateTime", "");
                }
            }
            catch (Exception ex)
            {
                // The error is logged but not rethrown. Areas after the failing one are skipped,
                // and the caller carries on with the next step.
                Logger.LogError(LogCategory.Processor, "Error with saving area details:: " + ex.Message);
            }
        }

        private EwsServerDataAdapter EnsureSupportedMethods(EwsServerDataAdapter dataAdapter)
        {
            // Checks cancellation before the adapter is touched, so a cancelled run stops before
            // the methods change.
            CheckCancellationToken();

            // Reading, subscription, notification and alarm methods are advertised. SetValues,
            // ForceValues, UnforceValues, GetHistory and GetHierarchicalInformation are turned
            // off, which fits the read-only, not forceable value items.
            dataAdapter.ModifyServerSupportedMethods(new EwsServerMethods
            {
                AcknowledgeAlarmEvents = true,
                ForceValues = false,
                GetAlarmEventTypes = true,
                GetAlarmEvents = true,
                GetAlarmHistory = true,
                GetEnums = true,
                GetHierarchicalInformation = false,
                GetUpdatedAlarmEvents = true,
                UnforceValues = false,
                GetContainerItems = true,
                GetHistory = false,
                GetItems = true,
                GetNotification = true,
                GetValues = true,
                GetWebServiceInformation = true,
                Renew = true,
                SetValues = false,
                Subscribe = true,
                Unsubscribe = true,
            });
            // Returns the same adapter it was given. Execute_Subclass ignores this return value.
            return dataAdapter;
        }
    }
}

/*
 * Finds or creates EWS folders and value items in the server data adapter by alternate id, and
 * removes value items. When no alternate id is passed, each method builds one from the parent's
 * alternate id, a "/" and the name. Repeated calls with the same inputs then reuse the stored item
 * rather than adding a duplicate.
 */
using Ews.Common;
using Mongoose.Ews.Server.Data;
using Mongoose.Ews.Server.Data.Shared;
using System.Linq;

namespace BRARETIA.SmartConnector.RmsCloudExtension
{
    public class EwsHelperMethods
    {
        /// <summary>
        /// Creates a folder in EBO
        /// </summary>
        /// <param name="adapter">reference to EBO</param>
        /// <param name="parentFolder">Folder where we need to add</param>
        /// <param name="name">name of the folder</param>
        /// <returns>Returns the instance of the created Folders</returns>
        public static EwsContainerItem CreateFolderIfNotExists(EwsServerDataAdapter adapter, EwsContainerItem parentFolder, string name, string altId = null)
        {
            if (altId == null)
            {
                // Example: a parent with alternate id "RMSCloudData" and the name "Pool" give
                // "RMSCloudData/Pool".
                altId = parentFolder.AlternateId + "/" + name;
            }
            // Only the alternate id is matched, and a found folder is returned unchanged, so a new
            // display name is not applied to it.
            var folder = adapter.ContainerItems.FirstOrDefault(x => x.AlternateId == altId);
            if (folder == null)
            {
                folder = adapter.AddContainerItem(altId, name, name, EwsContainerTypeEnum.Folder, parentFolder);
            }
            return folder;
        }

        public static EwsValueItem AddOrUpdateValueItem(EwsServerDataAdapter adapter, EwsContainerItem folder, EwsValueTypeEnum valueType, string name, dynamic value, string altId = null)
        {
            if (altId == null)
            {
                altId = folder.AlternateId + "/" + name;
            }
            var valueItem = adapter.ValueItems.FirstOrDefault(x => x.AlternateId == altId);
            if (valueItem != null)
            {
                // An existing item only has its value replaced. The type, writeability and state
                // it was created with stay as they were.
                return adapter.ModifyValueItemValue(valueItem, value);
            }
            // New items are created read-only, not forceable and in the Uncertain state. Their
            // first value is written on the next line.
            valueItem = adapter.AddValueItem(altId, name, name, valueType, EwsValueWriteableEnum.ReadOnly, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Uncertain, "", folder, null);
            adapter.ModifyValueItemValue(valueItem, value);
            return valueItem;

        }

        public static void RemoveValueItem(EwsServerDataAdapter adapter, EwsContainerItem folder, string name, string altId = null)
        {
            if (altId == null)
            {
                altId = folder.AlternateId + "/" + name;
            }

            var valueItem = adapter.ValueItems.FirstOrDefault(x => x.AlternateId == altId);
            // When no item has this alternate id, the call does nothing.
            if (valueItem != null)
            {
                adapter.DeleteValueItem(valueItem);
            }

        }

    }
}

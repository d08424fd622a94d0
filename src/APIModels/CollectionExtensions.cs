/*
 * Two small helpers. HasValue treats null and empty sequences alike as having no value.
 * GetObjectKeyValuePairs reads named public properties by reflection into a map from name to
 * string.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIModels
{
    public static class CollectionExtensions
    {
        public static bool HasValue<T>(this IEnumerable<T> collectionSource)
        {
            return collectionSource != null && collectionSource.Any();
        }
        /// <summary>
        /// Names with no matching property are skipped silently. A null property value maps to a
        /// null string, and a name passed twice makes ToDictionary throw.
        /// </summary>
        public static IDictionary<string, string> GetObjectKeyValuePairs(this object obj, params string[] propertyNames)
        {
            List<System.Reflection.PropertyInfo> propertyInfos = new List<System.Reflection.PropertyInfo>();
            foreach (string propertyName in propertyNames)
            {
                var propertyInfo = obj.GetType().GetProperty(propertyName);
                if (propertyInfo != null)
                {
                    propertyInfos.Add(propertyInfo);
                }
            }

            return propertyInfos.ToDictionary(p => p.Name, p => p.GetValue(obj)?.ToString());
        }
    }
}

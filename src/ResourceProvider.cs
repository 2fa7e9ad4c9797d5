/*
 * Looks up a localized string by loading the named assembly and reading the resource set named by
 * namespaceName for the current UI culture.
 */
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace torneTec.Visualization.PropertyGrid
{
    public static class ResourceProvider
    {
        public static string GetString(string resourceKey, string namespaceName, string assemblyName)
        {
            string result = null;
            Assembly assembly = Assembly.Load(assemblyName);
            ResourceManager resourceManager = new ResourceManager(namespaceName, assembly);
            if (resourceManager != null)
            {
                // ResourceManager falls back through parent cultures to the neutral resources, and
                // a key found in none of them yields null.
                result = resourceManager.GetString(resourceKey, CultureInfo.CurrentUICulture);
            }
            return result;
        }
    }
}

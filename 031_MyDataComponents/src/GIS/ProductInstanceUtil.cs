using System.Collections.Generic;
using MyData.GIS;

namespace MyData.Components.GIS
{
    public static class ProductInstanceUtil
    {
        /// <summary>
        /// Fetch the display names of the given <paramref name="productInstances"/>
        /// </summary>
        public static List<string> ProductInstanceNames(this List<IProductInstance> productInstances)
        {
            // map the names of the selected product instances
            var productInstanceNames = new List<string>();
            foreach (var productInstance in productInstances)
            {
                productInstanceNames.Add(productInstance.DisplayName);
            }
            return productInstanceNames;
        }
    }
}

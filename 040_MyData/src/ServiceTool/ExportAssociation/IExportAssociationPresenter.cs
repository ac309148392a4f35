/*
 * Declares the data lookups for exporting associations: the categories to choose from, then, for a
 * chosen category identifier, its tree of sub-assets and a table of its assets lacking
 * associations.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MyData.ServiceTool.ExportAssociation
{
    public interface IExportAssociationPresenter
    {
        List<DisplayAssetCategory> GetAssetCategories();

        /// <summary>
        /// Get all associations
        /// </summary>
        /// <param name="categoryIdentifier">parent category Identifier</param>
        /// <returns></returns>
        List<MyData.Components.AssociatedAssets.DataModel.TreeStructure> GetSubAssets(string categoryIdentifier);

        DataTable GetAssetsWithoutAssociations(string categoryIdentifier);        
    }
}

/*
 * Builds a list of asset categories by parsing the asset index through the given XML resource
 * service, then copying the resulting dictionary's values in enumeration order and dropping the
 * keys.
 */
using System.Collections.Generic;
using MyData.Resource;
using MyData.Resource.AssetIndexParser;

namespace Cysalix.Licence
{
    public class AssetCategoryList : List<IAssetCategoryBase>
    {
		public AssetCategoryList(IXmlResourceService xmlResourceService)
	    {
		    var xmlParser = new AssetIndexXmlParser(xmlResourceService);
	
		    IDictionary<string, IAssetCategoryBase> aDict = xmlParser.GenerateAssetDictionary();
		    foreach (KeyValuePair<string, IAssetCategoryBase> kvp in aDict)
		    {
			    base.Add(kvp.Value);
		    }
	    }
    }
}

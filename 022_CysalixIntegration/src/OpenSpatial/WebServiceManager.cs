/*
 * Wraps a single asset web service proxy that is pointed at a URL the caller gives, and forwards
 * two calls to it after checking that every argument is non-null.
 */
using System;

namespace Cysalix.Integration.OpenSpatial
{
    public class WebServiceManager
    {
        private readonly OpenSpatialWebService.AssetService webService;

        public WebServiceManager(string url)
        {
            // A null URL fails here with ArgumentNullException before any proxy is built.
            GuardNotNullParameter(url,"url");
            webService = new OpenSpatialWebService.AssetService();  
            webService.Url = url;
        }

        public string CreateMaterialiseData(string assetCategory, byte[] xmlData)
        {
            GuardNotNullParameter(assetCategory, "assetCategory");
            GuardNotNullParameter(xmlData, "xmlData");

            // Only the category and the XML bytes come from the caller; the three other arguments
            // are fixed literals, so every call sends the same values for them.
            return webService.MaterialiseData("1", assetCategory, "serviceScore", "number", xmlData);
        }

        public OpenSpatialWebService.FieldValuePair[] GetSpatialIdentifiers(string assetCategory, string assetID)
        {
            GuardNotNullParameter(assetCategory, "assetCategory");
            GuardNotNullParameter(assetID, "assetID");
            var result = webService.GetSpatialIdentifiers(assetCategory, assetID);
            return result;
        }

        private static void GuardNotNullParameter(object parameterValue, string parameterName)
        {
            if (parameterValue == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

    }

}

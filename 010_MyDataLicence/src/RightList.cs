/*
 * Builds the full rights tree. A single parent RightObject, created with a fixed identifier
 * string, an empty description and false, receives 37 sub-rights and then becomes the list's only
 * element. Each sub-right pairs an identifier with its description from ApplicationDescriptors, so
 * adding a licensable feature means declaring the pair there and adding one AddSubRight call here.
 * MyData16AdditionalRightList repeats the same parent string and the same five obsolete pairs in a
 * smaller tree of just those five.
 */
using System.Collections.Generic;
using Cysalix.Licence;

namespace MyData.Licence
{
    /// <summary>
    /// Inherits List&lt;RightObject&gt;, so callers use ordinary list operations on it. A freshly
    /// constructed instance holds exactly one element.
    /// </summary>
    public class RightList : List<RightObject>
    {
        /// <summary>
        /// The constructor does all the work and there are no other members, so the tree's content
        /// is fixed at construction unless a caller changes the list afterwards.
        /// </summary>
        public RightList()
        {
            // The parent identifier is the same literal as in MyData16AdditionalRightList, written
            // out in both files rather than shared through a constant.
            var appSuite = new RightObject("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA}", "", false);
            // Core comes first, then the enterprise applications. Eleven entries from
            // EnterpriseDataExchange through AssetSpecificReport pass false as a third argument,
            // all except WorkManagement and BookingManagement, which use the two-argument form
            // like core.
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.MyDataCoreIdentifier, ApplicationDescriptors.MyDataCoreDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.EnterpriseDataExchangeIdentifier, ApplicationDescriptors.EnterpriseDataExchangeDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.WorkManagementIdentifier, ApplicationDescriptors.WorkManagementDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.SustainabilityIdentifier, ApplicationDescriptors.SustainabilityDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.BookingManagementIdentifier, ApplicationDescriptors.BookingManagementDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.FleetAndPlantManagementIdentifier, ApplicationDescriptors.FleetAndPlantManagementDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.TaxationIdentifier, ApplicationDescriptors.TaxationDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.FocusIntegrationIdentifier, ApplicationDescriptors.FocusIntegrationDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.CivicaIntegrationIdentifier, ApplicationDescriptors.CivicaIntegrationDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.SMPReportIntegrationIdentifier, ApplicationDescriptors.SMPReportInegrationDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.DRALADEXIntegrationIdentifier, ApplicationDescriptors.DRALADEXIntegrationDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ESCIdentifier, ApplicationDescriptors.ESCDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.IRISIntegrationIdentifier, ApplicationDescriptors.IRISIntegrationDescription, false));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.AssetSpecificReportIdentifier, ApplicationDescriptors.AssetSpecificReportDescription, false));
            // From GoodByeGraffiti through Wincan the entries return to the two-argument form.
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.GoodByeGraffitiIdentifier, ApplicationDescriptors.GoodByeGraffitiDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PreventativeMaintenanceIndentifier, ApplicationDescriptors.PreventativeMaintenanceDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.WincanIntegrationIdentifier, ApplicationDescriptors.WincanIntegrationDescription));

            // Twelve GIS plugin rights follow, all in the two-argument form, and IntraMaps 7.5 and
            // IntraMaps 8 are separate rights with their own identifiers.
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISArcGISEngineIdentifier, ApplicationDescriptors.PluginGISArcGISEngineDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISArcGISServerIdentifier, ApplicationDescriptors.PluginGISArcGISServerDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISDekhoIdentifier, ApplicationDescriptors.PluginGISDekhoDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISEnlightenIdentifier, ApplicationDescriptors.PluginGISEnlightenDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISEnquiryIdentifier, ApplicationDescriptors.PluginGISEnquiryDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISExponareIdentifier, ApplicationDescriptors.PluginGISExponareDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISGenericIdentifier, ApplicationDescriptors.PluginGISGenericDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISIFMIdentifier, ApplicationDescriptors.PluginGISIFMDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISIntraMapsIdentifier, ApplicationDescriptors.PluginGISIntraMapsDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISMapXtremeIdentifier, ApplicationDescriptors.PluginGISMapXtremeDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISTechnologyOneIdentifier, ApplicationDescriptors.PluginGISTechnologyOneDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.PluginGISIntramap8Identifier, ApplicationDescriptors.PluginGISIntramap8Description));



            // The web service and both Asset Cloud rights join the same parent rather than forming
            // another top-level entry.
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.WebServiceIdentifier, ApplicationDescriptors.WebServiceDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.AssetCloudIdentifier, ApplicationDescriptors.AssetCloudDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.AssetCloudOfflineIdentifier, ApplicationDescriptors.AssetCloudOfflineDescription));


            // The five obsolete pairs are registered here as well as in
            // MyData16AdditionalRightList, bringing this parent to 37 sub-rights: 17 application,
            // 12 GIS plugin, 3 service and cloud, and these 5.
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.PivotReportIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.PivotReportDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.CustomReportingIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.CustomReportingDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.AllGisIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.AllGisDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.ExpressionCustomizationIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.ExpressionCustomizationDescription));
            appSuite.AddSubRight(new RightObject(ApplicationDescriptors.ObsoleteApplicationDescriptors.ManualManagementIdentifier,
                ApplicationDescriptors.ObsoleteApplicationDescriptors.ManualManagementDescription));

            // Add runs after every sub-right is attached, and each construction creates fresh
            // RightObject instances, so two RightList objects never share a right.
            Add(appSuite);
        }
    }
}

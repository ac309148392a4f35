/*
 * Launches the external Exponare Enquiry program for a selected asset; most IGISProvider members
 * here are empty. HighlightSelectedAssetIntegration checks the category and ID, loads the
 * EnquiryProductInstance whose key is InstanceID, and finds the layer alias mapped to the
 * category. CreateAndSaveXmlDocument then writes a link file to the temp folder.
 * ProcessExponareEnquiry passes that file's path, with the stored context and credentials, to the
 * program as command-line arguments. Failures at each step are logged, not thrown, so callers get
 * no result or error back. InstanceID must be set before highlighting, since it is the only link
 * to the stored settings.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using System.IO;
using System.Xml;


namespace MyData.GIS.Enquiry
{
    public class EnquiryProvider : IGISProvider, IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EnquiryProvider));

        public string DisplayName { get; set; }

        public bool IsIntegration { get; set; }

        public System.Drawing.Image Thumbnail { get ; set ; }

        public bool IsViewable { get; set; }

        /// <summary>
        /// Key of the stored EnquiryProductInstance that HighlightSelectedAssetIntegration loads.
        /// </summary>
        public int InstanceID { get; set; }

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }


        #region IGISProvider Events

        /// <summary>
        /// None of these events is raised inside this class.
        /// </summary>
        public event NotifyLayersChanged notifyLayersChanged;
        public event ReverseLinkEventHandler ReverseLinkExecuted;
        public event MapZoomValueChangedEvent mapZoomValueChanged;

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;
        #endregion

        public void Dispose()
        {
        }

        public void GotoGPSCoordinates(string latitude, string longitude)
        {
        }

        public void SetMapLayers(List<Layer> layers)
        {
        }

        #region IGISProvider Methods        
        /// <summary>
        /// Entry point of the enquiry flow. Category and ID are checked in that order, so a missing
        /// category is the only error logged when both are empty.
        /// </summary>
        public void HighlightSelectedAssetIntegration(string AssetCategory, string AssetID)
        {
            bool flag = true;

            if (string.IsNullOrEmpty(AssetCategory))
            {
                flag = false;
                logger.Error("Asset Category is required for mapping entity to Exponare Enquiry entity. Please select the asset first before continuing.");
            }
            else if (string.IsNullOrEmpty(AssetID))
            {
                flag = false;
                logger.Error("Asset ID is required for mapping entity to Exponare Enquiry entity. Please select the asset first before continuing.");
            }

            if (flag)
            {
                // The unit of work is disposed at the end of the block. The instance is used only
                // inside it, including while the program is launched.
                using (var unitOfWork = GisUnitOfWorkHelper.GetGisUnitOfWork())
                {
                    // If no instance has this key, the method ends without logging.
                    var instance = unitOfWork.GetObjectByKey<EnquiryProductInstance>(this.InstanceID);
                    if (instance != null)
                    {
                        var layerName = string.Empty;
                        foreach (var mapping in instance.AssetCategoryMappings)
                        {
                            // Ordinal, case-sensitive comparison; the first matching mapping wins,
                            // and its LayerAlias becomes the link identifier.
                            if (mapping.AssetCategory.Equals(AssetCategory))
                            {
                                layerName = mapping.LayerAlias;
                                break;
                            }
                        }

                        if (!string.IsNullOrEmpty(layerName))
                        {
                            // Only a single asset is passed, so it becomes both the active
                            // selection and the only selection entry.
                            var xmlFilePath = CreateAndSaveXmlDocument(instance, new string[] { AssetID }, layerName);
                            if (string.IsNullOrEmpty(xmlFilePath))
                            {
                                logger.Error("XML File path is empty. Please check XML parsing and related information to resolve this.");
                            }
                            else
                            {
                                ProcessExponareEnquiry(instance, xmlFilePath);
                            }
                        }
                        else
                        {
                            logger.Error("Layer Name is required for mapping entity to Exponare Enquiry entity. Please select the asset first before continuing.");
                        }
                    }
                }
            }
            else
            {
                logger.Error("No action performed as required information as asset category or asset ID is missing.");
            }
        }


        /// <summary>
        /// Builds the arguments from the instance's stored settings and starts the program without
        /// waiting for it.
        /// </summary>
        private void ProcessExponareEnquiry(EnquiryProductInstance instance, string parsedXMLFilePath)
        {
            if (instance == null || string.IsNullOrEmpty(parsedXMLFilePath))
            {
                logger.Error("Missing required information eg. empty xml filepath/enquiry instance is null. This action will end now.");
            }
            else
            {
                // A null result means the settings fail FormArgumentsString's rules, for example
                // an empty ContextName or a user name without a password.
                var argumentstring = instance.FormArgumentsString(instance.ContextName, instance.UserName, instance.Password, parsedXMLFilePath);
                if (!string.IsNullOrEmpty(argumentstring))
                {
                    try
                    {
                        // A non-empty password is replaced by "******" for the log line only. An
                        // empty one stays empty, so the user/password pairing check gives the same
                        // outcome as for the real call.
                        var loggedArguments = instance.FormArgumentsString(instance.ContextName, instance.UserName, string.IsNullOrEmpty(instance.Password) ? instance.Password : "******", parsedXMLFilePath);
                        logger.Info(string.Format("Processing enquiry request with {0} command arguments with {1} appplication", loggedArguments, instance.ProgramLocation));
                        // With UseShellExecute false, FileName must name an executable;
                        // ExpandEnvironmentVariables turns entries such as %ProgramFiles% into
                        // real paths first.
                        var startInfo = new ProcessStartInfo
                        {
                            WindowStyle = ProcessWindowStyle.Maximized,
                            UseShellExecute = false,
                            FileName = Environment.ExpandEnvironmentVariables(instance.ProgramLocation),
                            Arguments = argumentstring
                        };

                        var process = new Process { StartInfo = startInfo };
                        process.Start();
                    }
                    catch (Exception ex)
                    {
                        // Errors from Start, such as a missing program file, are caught and logged
                        // here.
                        logger.Error(string.Format("Error occured while processing request with CMD.exe :{0}", ex.Message), ex);
                    }
                }
                else
                {
                    logger.Error("URL String built from builder is empty. Please check the specified URL.");
                }
            }
        }

        /// <summary>
        /// Returns the saved file path, or an empty string if validation or saving fails.
        /// </summary>
        private string CreateAndSaveXmlDocument(EnquiryProductInstance instance, string[] asssetID, string layerName)
        {
            var flag = true;

            if (instance == null)
            {
                flag = false;
                logger.Error("Enquiry Instance passed to process XML can not be null.");
            }
            else if (asssetID == null || asssetID.Length == 0)
            {
                flag = false;
                logger.Error("Asset ID is required for parsing XML information correctly and can not be null/with no information.");
            }
            else if (string.IsNullOrEmpty(layerName))
            {
                flag = false;
                logger.Error("Layer Name is required for parsing XML information correctly and can not be null.");
            }

            if (flag)
            {
                // The name comes from the instance's DisplayName, so each call for the same
                // instance overwrites the same temp file.
                var finalPath = Path.Combine(Path.GetTempPath(), instance.DisplayName + ".xml");
                var xmlDoc = new XmlDocument();
                // Declaration with version 1.0 and no encoding or standalone attribute.
                var declaration = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                xmlDoc.AppendChild(declaration);

                //Create root element
                var rootElement = xmlDoc.CreateElement("LinkDetails");
                // For layer "Roads" and IDs ["A1"], the document becomes LinkDetails containing
                // LinkId "Roads", ActiveSelectionId "A1" and SelectionIds holding one SelectionId
                // "A1".
                xmlDoc.AppendChild(rootElement);

                //create LinkId
                var linkElement = xmlDoc.CreateElement("LinkId");
                linkElement.InnerText = layerName;
                rootElement.AppendChild(linkElement);

                //create active selectionID
                var activeSelectionElement = xmlDoc.CreateElement("ActiveSelectionId");
                // The first ID is the active selection; validation above ensures the array has at
                // least one entry.
                activeSelectionElement.InnerText = asssetID[0];
                rootElement.AppendChild(activeSelectionElement);

                //create selection id's
                if (asssetID.Length >= 1)
                {
                    // Every ID, including the first, is listed again under SelectionIds.
                    var selectionIdsElement = xmlDoc.CreateElement("SelectionIds");
                    rootElement.AppendChild(selectionIdsElement);

                    foreach (var item in asssetID)
                    {
                        var selectionElement = xmlDoc.CreateElement("SelectionId");
                        selectionElement.InnerText = item;
                        selectionIdsElement.AppendChild(selectionElement);
                    }
                }
                try
                {
                    xmlDoc.Save(finalPath);
                }
                catch (Exception ex)
                {
                    logger.Error(string.Format("Error occured while Parsing/Saving XML file. {0}", ex.Message), ex);
                    // An empty path tells the caller not to launch the program.
                    finalPath = string.Empty;
                }

                return finalPath;
            }
            // Reached only when validation failed; the reason has already been logged.
            return string.Empty;
        }


        /// <summary>
        /// No map highlighting; this provider acts only through HighlightSelectedAssetIntegration.
        /// </summary>
        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
        }
               
        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {

        }

        #endregion

        public void InitialiseMap()
        {
        }

        #region IGISProvider Members

        /// <summary>
        /// No map layers are exposed; each call returns a new empty list.
        /// </summary>
        public List<Layer> GetMapLayers()
        {
            return new List<Layer>();
        }

        #endregion
    
        #region IGISProvider Members


        /// <summary>
        /// Returns an empty string for any layer.
        /// </summary>
        public string GetAssetCategoryMapping(string gisLayer)
        {
            return "";
        }

        /// <summary>
        /// Each call returns a new, empty UserControl, since this provider has no map view of its
        /// own.
        /// </summary>
        public System.Windows.Forms.UserControl GetControl()
        {
            return new UserControl();
        }

        #endregion
    }
}

/*
 * Installs the base SSAS cube when it is not already present. InstallCube loads an XMLA cube
 * definition embedded in the MyData.Resource assembly. It compares the Description of the
 * definition's first Database element with SSASServiceConstants.EXPECTED_SSAS_DB_VERSION, and only
 * on a match asks SSASInstaller whether the cube exists. A missing cube leads to a database
 * install followed by a cube deploy, which uses the database service's connection string for the
 * data source view. Progress and errors go to DomainModel, and the Action returns true on every
 * path.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting;
using MyData.Components.Services.SSASReporting.Implementation;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Admin.InstallProgress
{
    public class CubeInstallationProgressItem : IProgressActionItem
    {
        private readonly string _serverName;
        private readonly string _dbName;
        private readonly IDatabaseService _databaseService;
        private readonly string _cubeName;
        /// <summary>
        /// Not readonly: it is filled by each InstallCube run and kept between runs, so a later run
        /// that finds no resource stream reuses the document loaded earlier.
        /// </summary>
        private XDocument _cubeDefinitionFile;
        private readonly Assembly _resourceAssembly;

        public CubeInstallationProgressItem(string serverName, string dbName, IDatabaseService databaseService)
        {
            _serverName = serverName;
            _dbName = dbName;
            _databaseService = databaseService;
            _cubeName = SSASServiceConstants.BASE_CUBE_NAME;
            // Loaded once per instance by name; InstallCube reads the embedded cube definition
            // from it on each run.
            _resourceAssembly = Assembly.Load("MyData.Resource");
            DomainModel = new MultipleProgressDomainModel(_cubeName);
            Action = InstallCube;
        }

        private bool InstallCube()
        {
            DomainModel.Status = ItemStatus.InProgress;
            DomainModel.Style = ProgressStyle.Marquee;
            DomainModel.Message = string.Format("Reading Cube Definition File...");
            // If the assembly or the resource stream is null, _cubeDefinitionFile keeps its
            // previous value; if that value is still null, every check below is skipped.
            if (_resourceAssembly != null)
            {
                using (Stream cubeDefiniationStream = _resourceAssembly.GetManifestResourceStream("MyData.Resource.SSAS.MyDataSSAS.xmla"))
                {
                    if (cubeDefiniationStream != null)
                    {
                        using (XmlReader cubeDefinitionFileReader = XmlReader.Create(cubeDefiniationStream))
                        {
                            _cubeDefinitionFile = XDocument.Load(cubeDefinitionFileReader);
                        }
                    }
                }
            }

            if (_cubeDefinitionFile != null)
            {
                // Matching on LocalName ignores XML namespaces, so a Database element in any
                // namespace is found; only the first match is used.
                XElement database = _cubeDefinitionFile.Descendants().Where(element => element.Name.LocalName == "Database").FirstOrDefault();

                XElement metadataElement = null;
                if (database != null)
                {
                    // The first Description under the Database element holds the version string
                    // that is compared below, ignoring case under the current culture.
                    metadataElement = database.Descendants().Where(element => element.Name.LocalName == "Description").FirstOrDefault();
                }

                // When the definition, the Database element or the Description is missing or
                // empty, no status is set: the item stays InProgress and the method still returns
                // true.
                if (metadataElement != null && !string.IsNullOrEmpty(metadataElement.Value))
                {
                    DomainModel.Message = string.Format("Checking Database version with application expected Database version...");
                    if (!string.IsNullOrEmpty(metadataElement.Value) && metadataElement.Value.Equals(SSASServiceConstants.EXPECTED_SSAS_DB_VERSION, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The placeholders appear out of order in the template: {1} is the cube
                        // name and {0} the database name.
                        DomainModel.Message = string.Format("Checking existence of Cube: {1} in Database: {0}...", _dbName, _cubeName);
                        try
                        {
                            var ssasService = new SSASService
                            {
                                ServerName = _serverName,
                                Catalog = _dbName,
                                CubeName = _cubeName
                            };

                            var ssasInstaller = new SSASInstaller(ssasService);

                            // The existence check runs before any install, so running the item
                            // again on a server that already has the cube only reports that
                            // deployment was skipped.
                            bool isCubeExists = ssasInstaller.IsCubeExists(ssasService.Catalog, ssasService.CubeName);
                            if (!isCubeExists)
                            {
                                DomainModel.Message = string.Format("Installing Cube Database....");
                                ssasInstaller.InstallDatabase(ssasService.Catalog);
                                DomainModel.Message = string.Format("Deploying Cube to specified Server location.");
                                // A false result from deployment is turned into an exception, so
                                // the catch block below reports it as Failed with the cube name.
                                if (!Install_Deploy_SSAS_Cube(ssasInstaller, _databaseService.ConnectionString, _cubeDefinitionFile))
                                {
                                    throw new InvalidOperationException(string.Format("Cube '{0}' was not deployed.", ssasService.CubeName));
                                }
                                DomainModel.Message = string.Format("Cube '{0}' deployed successfully in database: '{1}'",
                                                                    ssasService.CubeName, ssasService.Catalog);
                            }
                            else
                            {
                                DomainModel.Message = "Cube already exists; Deployment have been skipped.";
                            }

                            // Success is set only when the deploy call did not return false.
                            DomainModel.Status = ItemStatus.Success;
                        }
                        catch (Exception ex)
                        {
                            // Failures from creating the service, the existence check, the
                            // database install or the deploy all end here, and the exception is
                            // not rethrown.
                            DomainModel.Message = string.Format("Error Occurred while Deploying Cube: {0}", ex.Message);
                            DomainModel.Status = ItemStatus.Failed;
                        }
                    }
                    else
                    {
                        DomainModel.Message = "Database version expected by System doesn't match with supplied cube definition file.Cube Deployment has been cancelled.Please contact your system administrator.";
                        DomainModel.Status = ItemStatus.Failed;
                    }
                }
            }
            DomainModel.Style = ProgressStyle.Marquee;
            return true;
        }

        /// <summary>
        /// Returns false without calling the installer when no definition document is given;
        /// otherwise it returns the installer's own result.
        /// </summary>
        private bool Install_Deploy_SSAS_Cube(
            ISSASInstaller ssasInstaller,
            string dataSourceViewConnectionString,
            XDocument cubeDefinationFile)
        {
            bool isDeployed = false;
            if (cubeDefinationFile != null)
            {
                isDeployed = ssasInstaller.InstallCube(cubeDefinationFile, dataSourceViewConnectionString);
            }
            return isDeployed;
        }

        #region IProgressActionItem Implementation

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        #endregion
    }
}

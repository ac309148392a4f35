using System;
using System.Collections.Generic;

namespace Cysalix.Integration.RenbeVia
{
    using Cysalix.Integration.T1WebService;

    public class WebServiceManager
    {
        #region Constructors

        /// <summary>
        /// Define fields needed by the Webservice
        /// </summary>
        public WebServiceManager(string url, string config, string username, string password)
        {
            // Only url and config are required; username and password are passed to the service as
            // given, even when null.
            GuardNotNullParameter(url, "url");
            GuardNotNullParameter(config, "config");

            webService = new W1_Services();
            webService.Url = url;
            authObject = new Authentication();
            authObject.Config = config;
            authObject.UserId = username;
            authObject.Password = password;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Get all work system name from renbevia
        /// </summary>
        /// <returns>An array of work system name</returns>
        public string[] GetWorkSystemList()
        {
            var request = new Project_DoGetListRequest();
            request.Auth = authObject;
            // Every request shares the one Authentication object from the constructor.
            // FunctionName therefore has to be set on it just before each call, because the
            // previous call left its own function name there.
            request.Auth.FunctionName = "$W1.PRJ.GETLIST.WS";
            request.RetrieveAllWorkSystems = true;
            var response = webService.Project_DoGetList(request);

            // The service returns projects, not work systems, so the names are collected as
            // dictionary keys to drop repeats. For example, three projects in "Roads" and one in
            // "Parks" give two names. The order of the returned names follows the dictionary's
            // keys, not the order of the response.
            IDictionary<string, object> workSystems = new Dictionary<string, object>();
            foreach (ProjectItem projectItem in response.Projects)
            {
                if (!workSystems.ContainsKey(projectItem.WorkSystemName))
                {
                    workSystems.Add(projectItem.WorkSystemName, null);
                }
            }
            var result = new string[workSystems.Keys.Count];
            workSystems.Keys.CopyTo(result, 0);
            return result;
        }

        /// <summary>
        /// Get available activities in a work system.
        /// </summary>
        public Activity[] GetAvailbleActivities(string workSystemName)
        {
            GuardNotNullParameter(workSystemName, "workSystemName");

            var request = new Activity_DoGetListRequest();
            request.Auth = authObject;
            request.Auth.FunctionName = "$W1.ACT.GETLIST.WS";
            request.WorkSystemName = workSystemName;
            var response = webService.Activity_DoGetList(request);

            // A null activity list from the service becomes an empty array, so callers can loop
            // over the result without a null check.
            var result = response.Activities == null ? new Activity[0] : new Activity[response.Activities.Length];
            if (response.Activities != null)
                for (int i = 0; i < response.Activities.Length; i++)
                {
                    result[i] = new Activity();
                    result[i].Code = response.Activities[i].ActivityCode;
                    result[i].Description = response.Activities[i].ActivityDescr;
                }
            return result;
        }
        /// <summary>
        /// Get all valid template project from renbevia
        /// </summary>
        public string[] GetProjectTemplateList(string workSystemName)
        {
            GuardNotNullParameter(workSystemName, "workSystemName");

            var request = new Project_DoGetListRequest();
            request.Auth = authObject;
            request.Auth.FunctionName = "$W1.PRJ.GETLIST.WS";
            request.WorkSystemName = workSystemName;
            request.RetrieveAllWorkSystems = false;
            var filter = new CriteriaItem();
            filter.PropertyName = "TemplateInd";
            // This filter keeps only projects flagged as templates (TemplateInd equal to "Y"),
            // limited to the given work system because RetrieveAllWorkSystems is false.
            filter.OperatorCode = "UC=";
            filter.Value = "Y";
            request.Criteria = new CriteriaItem[] { filter };
            var response = webService.Project_DoGetList(request);
            // A null project list becomes an empty array here too.
            var result = response.Projects == null ? new string[0] : new string[response.Projects.Length];
            if (response.Projects != null)
                for (int i = 0; i < response.Projects.Length; i++)
                {
                    result[i] = response.Projects[i].ProjectCode;
                }

            return result;
        }

        /// <summary>
        /// Create a dummy project for an asset.
        /// </summary>
        /// <param name="workSystemName">workSystemName where the project will be created in.</param>
        /// <param name="projectTemplateCode">template use as based for the project.</param>
        /// <param name="project">structure data of the project.</param>
        /// <returns>true if success, otherwise false.</returns>
        public bool CreateProject(string workSystemName, string projectTemplateCode, Project project)
        {
            return CreateProject(workSystemName, projectTemplateCode, project, new List<string>());
        }

        /// <summary>
        /// Create a dummy project for an asset.
        /// </summary>
        /// <param name="workSystemName">workSystemName where the project will be created in.</param>
        /// <param name="projectTemplateCode">template use as based for the project.</param>
        /// <param name="project">structure data of the project.</param>
        /// <param name="errors">a list of error return by renbevia if failed. </param>
        /// <returns>true if success, otherwise false.</returns>
        public bool CreateProject(string workSystemName, string projectTemplateCode, Project project, IList<string> errors)
        {
            GuardNotNullParameter(workSystemName, "workSystemName");
            GuardNotNullParameter(projectTemplateCode, "projectTemplateCode");
            GuardNotNullParameter(project, "project");
            // The caller supplies the errors list; it is cleared and refilled on every call, so it
            // ends up holding only the messages from this request.
            GuardNotNullParameter(errors, "errors");
            GuardNotNullParameter(project.Code, "project.Code");
            GuardNotNullParameter(project.Description, "project.Description");

            //instant the request wrapper object with all the parameters needed
            var request = new Project_DoCreateRequest();
            request.Auth = authObject;
            request.Auth.FunctionName = "$W1.PRJ.CREATE.WS";
            request.Project = new ProjectBase();
            request.Project.WorkSystemName = workSystemName;
            request.Project.TemplateProjectCode = projectTemplateCode;
            request.Project.ProjectCode = project.Code;
            request.Project.Description = project.Description;

            // prepare project's activities for to include in the wrapper
            if (project.Activities != null)
            {
                // group acitivies by it's code and sum-up its budget
                IDictionary<string, double> activities = new Dictionary<string, double>();
                foreach (ProjectActivityBudget activity in project.Activities)
                {
                    if (activity != null && !string.IsNullOrEmpty(activity.ActivityCode))
                    {
                        if (activities.ContainsKey(activity.ActivityCode))
                        {
                            activities[activity.ActivityCode] += activity.Budget;
                        }
                        else
                        {
                            activities.Add(activity.ActivityCode, activity.Budget);
                        }
                    }
                }
                // convert the object type so it'll be recognized as a valid SOAP type by the calling service method
                request.OperationalItems = new Project_OperationalItemBase[activities.Count];
                var index = 0;
                foreach (KeyValuePair<string, double> pair in activities)
                {
                    request.OperationalItems[index] = new Project_OperationalItemBase();
                    request.OperationalItems[index].ActivityCode = pair.Key;
                    // The budget is sent as text, made with double.ToString() under the current
                    // culture.
                    request.OperationalItems[index].BudgetAmount1 = pair.Value.ToString();
                    index++;
                }
            }

            // calling WebService method to create the project
            var response = webService.Project_DoCreate(request);
            // store the error if step create project fail.
            errors.Clear();
            foreach (WebErrorItem error in response.Errors.Items)
            {
                errors.Add(error.ShortDescription);
            }

            // return success state to the caller
            return !response.Errors.IsError;
        }

        // Create a new asset in Renbevia
        public Asset_DoCreateResponse CreateNewAsset(string assetId, T1UpdateData t1UpdateData)
        {
            // prepare wrapper
            var request = new Asset_DoCreateRequestV2();
            request.Auth = authObject;

            // prepare request parameters and include in the wrapper

            // asset properties
            request.Asset = new AssetBaseV2();
            // Properties are applied first, and the register, number and template fields set after
            // them take precedence. The same assetId goes into AssetNbr, SamAssetId and
            // UserEnteredAssetNbr.
            PopulateAssetProperties(request.Asset, t1UpdateData.AssetProperties);
            request.Asset.RegName = t1UpdateData.Register;
            request.Asset.AssetNbr = assetId;
            request.Asset.SamAssetId = assetId;
            request.Asset.UserEnteredAssetNbr = assetId;
            // asset template
            request.Asset.TemplateAssetNbr = t1UpdateData.TemplateID;
            // user feild data
            request.Asset.UserFields = t1UpdateData.RegisterUFData;
            // selection code
            request.Asset.SelectionCodes = t1UpdateData.RegisterSCData;
            // attribute data
            request.AssetAttributes = t1UpdateData.AttributeData;
            // authentication process
            request.Auth = authObject;
            // The function name is set after Auth is assigned, right before the call. The
            // response, including any errors, goes back to the caller unchecked.
            request.Auth.FunctionName = "$W1.ASS.DOCREATE2.WS";

            // call a Webmehtod to create the asset
            var response = webService.Asset_DoCreateV2(request);

            // return the response to the caller
            return response;
        }

        /// <summary>
        /// Get a Renbevia asset nbr from the asset id.
        /// </summary>
        private string GetRenbeviaAssetNbr(string regName, string assetId)
        {
            // Get the assetNbr

            // Setup the request
            Asset_DoGetListRequest requestAssetGetList = new Asset_DoGetListRequest();
            requestAssetGetList.Auth = authObject;
            requestAssetGetList.Auth.FunctionName = "$W1.ASS.GETLIST2.WS";
            requestAssetGetList.RegName = regName;
            requestAssetGetList.RetrieveAllAssetRegisters = true;

            //filter by assetId
            CriteriaItem c1 = new CriteriaItem();
            c1.PropertyName = "SamAssetId";
            // The lookup matches on SamAssetId and searches every asset register, not only
            // regName.
            c1.OperatorCode = "UCONEOF";
            c1.Value = assetId;
            requestAssetGetList.Criteria = new CriteriaItem[] { c1 };


            // get list of assets from WS
            Asset_DoGetListResponseV2 resGetListRes = webService.Asset_DoGetListV2(requestAssetGetList);

            // get the Asset Number from the response object
            if (resGetListRes.Assets != null)
            {
                // When several assets match, only the first one's number is used.
                return resGetListRes.Assets[0].AssetNbr;
            }
            // No match returns null, so callers can tell an unknown asset id apart.
            return null;
        }


        /// <summary>
        /// Disposed the asset of the specified asset Id
        /// </summary>
        /// <param name="regName"></param>
        /// <param name="assetId"></param>
        /// <returns></returns>
        public bool DoFullAssetDisposal(string regName, string assetId)
        {
            // is it a hard delete to the asset
            bool forceFullDisposal = true;
            // did the disposal succeed?
            bool successfullyDisposed = false;

            // An unknown asset id gives no number, so false is returned before any disposal request is built.
            string assetNumber = GetRenbeviaAssetNbr(regName, assetId);
            if (string.IsNullOrEmpty(assetNumber))
                return false;


            if (forceFullDisposal)
            {
                // Dispose of the Asset
                // use the WS to dispose of the asset (e.g. Sold, Scrapped, Written off, Decommissioned)

                string assetDisposalReason = "NA";
                // Disposal is always sent with the fixed reason code "NA" and type code "I".
                string assetDisposalType = "I";

                // prepare the DoFullAssetDisposal Object
                Asset_DoFullAssetDisposalRequest requestAssetDispose = new Asset_DoFullAssetDisposalRequest();
                requestAssetDispose.Auth = authObject;
                requestAssetDispose.Auth.FunctionName = "$W1.ASS.FULLDISP.WS";
                requestAssetDispose.RegisterName = regName;
                requestAssetDispose.DisposalReasonCode = assetDisposalReason;
                requestAssetDispose.DisposalTypeCode = assetDisposalType;
                // The disposal date is today's local date, written as day/month/year.
                requestAssetDispose.DisposalDate = DateTime.Now.Date.ToString("dd/MM/yyyy");
                requestAssetDispose.NominatedAssetNumber = new string[] { assetNumber };

                // dispose the asset!
                Asset_DoFullAssetDisposalResponse resAssDisDoFullDisposal = webService.Asset_DoFullAssetDisposal(requestAssetDispose);

                // error checking for the DoFullAssetDisposal call
                successfullyDisposed = !resAssDisDoFullDisposal.Errors.IsError;
                if (resAssDisDoFullDisposal.Errors.IsError)
                {
                    // Every error description returned by the service goes into the exception
                    // message, one per line.
                    throw new Exception(string.Format("Problem disposing asset: \n{0}", combineErrors(
                        resAssDisDoFullDisposal.Errors)));
                }
            }
            else
            {
                // perform a 'soft' delete:
                // set the Asset's status field to "Disposed"

                // update the asset
                Asset_DoUpdateRequestV2 requestAssetUpdate = new Asset_DoUpdateRequestV2();
                requestAssetUpdate.Auth = authObject;
                requestAssetUpdate.Auth.FunctionName = "$W1.ASS.DOUPDATE2.WS";

                requestAssetUpdate.Asset = new Asset();
                requestAssetUpdate.Asset.RegName = regName;
                // In this request the register-side number is given the caller's asset id
                // directly, with no lookup.
                requestAssetUpdate.Asset.AssetNbr = assetId;
                requestAssetUpdate.Asset.AssetStatus = "D";


                // call update asset
                Asset_DoUpdateResponse resAssDisUpdate = webService.Asset_DoUpdateV2(requestAssetUpdate);

                // error checking for the update call
                return resAssDisUpdate.Errors.IsError;
            }
            return successfullyDisposed;
        }

        private string combineErrors(WebErrors errors)
        {
            // Descriptions are joined with newlines and no trailing newline. An empty error
            // collection gives an empty string.
            string errorMessage = "";
            bool first = true;
            foreach (var error in errors.Items)
            {
                if (!first)
                {
                    errorMessage += "\n";
                }
                else
                    first = false;
                errorMessage += error.Description;
            }
            return errorMessage;

        }

        /// <summary>
        /// Update an existed asset on renbevia with new data, or create it when there is no old asset id.
        /// </summary>
        /// <param name="assetId">the id of asset that is added/updated (new asset id)</param>
        /// <param name="oldAssetID">old assetId that will be changed to the new id.</param>
        /// <param name="t1UpdateData">data provide for update the asset</param>
        /// <returns>true if the asset number was not found on renbevia, otherwise false.</returns>
        public bool DoUpdateV2(string assetId, string oldAssetID, T1UpdateData t1UpdateData)
        {
            #region DoUpdate request

            Asset_DoUpdateRequestV2 request = new Asset_DoUpdateRequestV2();
            request.Auth = authObject;

            request.Asset = new AssetBaseV2();
            request.Asset.RegName = t1UpdateData.Register;

            // An empty or null old id means the asset does not exist yet, so it is created under
            // the new id and false is returned. Any error from the create call throws, and the
            // message tells the user how to recover.
            if (string.IsNullOrEmpty(oldAssetID))
            {
                // no old asset id, so create a new asset on T1 with its SAMAssetId
                var response = CreateNewAsset(assetId, t1UpdateData);
                if (response.Errors.IsError)
                {
                    throw new Exception(string.Format("Problem creating new asset: \n{0}\n\nYou will need to delete this asset and re-create it, or create an asset with the same SamAssetID in Renbevia",
                                              combineErrors(response.Errors)));

                }

                // if the whole thing worked, then we should be sweet!
                return false;
            }


            // establish whether the assetapm exists already
            request.Asset.AssetNbr = GetRenbeviaAssetNbr(t1UpdateData.Register, oldAssetID);

            if (request.Asset.AssetNbr == null)
            {
                // if the GetRenbeviaAssetNbr returned nothing, then we need to create the asset on Renbevia
                return true;
            }


            // if the SamAssetId is changing from the old one to the new one, then we need to update the field.
            if (assetId != oldAssetID)
            {
                request.Asset.SamAssetId = assetId;
            }

            // The function name is set after the lookup, because the lookup changed it on the
            // shared Auth object.
            request.Auth.FunctionName = "$W1.ASS.DOUPDATE2.WS";
            // call update method


            PopulateAssetProperties(request.Asset, t1UpdateData.AssetProperties);

            request.Asset.UserFields = t1UpdateData.RegisterUFData;
            request.Asset.SelectionCodes = t1UpdateData.RegisterSCData;
            request.AssetAttributes = t1UpdateData.AttributeData;

            var responseUpdate = webService.Asset_DoUpdateV2(request);


            // An update error throws with the combined messages, so reaching the return means the
            // service reported no error.
            if (responseUpdate.Errors.IsError)
            {
                string errorMessage = string.Format("Problem updating asset: \n{0}", combineErrors(responseUpdate.Errors));
                throw new Exception(errorMessage);
            }

            return responseUpdate.Errors.IsError;

            #endregion DoUpdate request
        }

    
        /// <summary>
        /// Update the properties of the asset
        /// </summary>
        private void PopulateAssetProperties(AssetBaseV2 asset, Dictionary<string, string> data)
        {
            // Only the keys "ShortDescription", "Description" and "LongDescription" are used, and
            // all others are ignored. "ShortDescription" and "Description" both write ShortDescr,
            // so whichever comes later in the dictionary wins. A null dictionary throws
            // NullReferenceException.
            foreach (KeyValuePair<string, string> kvp in data)
            {
                switch (kvp.Key)
                {
                    case "ShortDescription":

                        asset.ShortDescr = kvp.Value;
                        break;
                    case "Description":

                        asset.ShortDescr = kvp.Value;
                        break;
                    case "LongDescription":
                        asset.Descr = kvp.Value;
                        break;
                }

            }
        }

        #endregion Public Methods

        #region Private Method

        /// <summary>
        /// General method for check a not-null value.
        /// </summary>
        private static void GuardNotNullParameter(object parameterValue, string parameterName)
        {
            // Only null is rejected; empty strings get through and are sent to the service as they
            // are.
            if (parameterValue == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        #endregion Private Method

        #region Private Properties

        /// <summary>
        /// Web Service instance
        /// </summary>
        private readonly W1_Services webService;

        /// <summary>
        /// Auth instance
        /// </summary>
        private readonly Authentication authObject;

        #endregion Private Properties
    }
}

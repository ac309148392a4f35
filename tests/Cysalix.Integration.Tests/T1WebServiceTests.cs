using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Integration.RenbeVia;
using Asset_Attribute = Cysalix.Integration.T1WebService.Asset_Attribute;
using Xunit;

namespace Cysalix.Integration.Tests
{
    public class T1WebServiceTests
    {
        /// <summary>
        /// Shared update payload: the description fills the short description and, with ", seal"
        /// appended, the long one, as the Descr field checked below shows.
        /// </summary>
        private static T1UpdateData Data(string description)
        {
            return new T1UpdateData
            {
                Register = "ROADS",
                TemplateID = "TPL-1",
                RegisterUFData = new[] { "uf1", "uf2" },
                RegisterSCData = new[] { "sc1" },
                AssetProperties = new Dictionary<string, string> { { "ShortDescription", description }, { "LongDescription", description + ", seal" } },
                AttributeData = new[] { new Asset_Attribute { AttrCode = "LEN" } }
            };
        }

        [Fact]
        public void AssetCreateRequestCarriesTheAssetsFields()
        {
            using (var t1 = new T1StandIn())
            {
                // Creating calls a single service function, and the response echoes the asset
                // number passed in.
                var response = new WebServiceManager(t1.Url, "PROD", "user", "secret").CreateNewAsset("A-17", Data("Main St"));

                Assert.False(response.Errors.IsError);
                Assert.Equal("A-17", response.AssetNbr);
                Assert.Equal("$W1.ASS.DOCREATE2.WS", t1.Functions.Single());
                var asset = t1.Assets.Single();
                Assert.Equal("ROADS", asset["RegName"]);
                Assert.Equal("A-17", asset["SamAssetId"]);
                Assert.Equal("A-17", asset["UserEnteredAssetNbr"]);
                Assert.Equal("TPL-1", asset["TemplateAssetNbr"]);
                Assert.Equal("Main St", asset["ShortDescr"]);
                Assert.Equal("Main St, seal", asset["Descr"]);
                Assert.Equal("uf1 uf2", asset["UserFields"]);
                Assert.Equal("sc1", asset["SelectionCodes"]);
                Assert.Equal("LEN", asset["AttrCode"]);
            }
        }

        [Fact]
        public void AssetUpdateFindsTheAssetByItsOldIdAndGivesItTheNewId()
        {
            using (var t1 = new T1StandIn())
            {
                var manager = new WebServiceManager(t1.Url, "PROD", "user", "secret");
                // With no old id, DoUpdateV2 creates the asset and returns false, so the caller is
                // not asked to create it.
                Assert.False(manager.DoUpdateV2("A-17", null, Data("Main St")));

                // With an old id it first lists assets to find A-17 and then updates that record,
                // so the register still holds a single asset, now A-18.
                Assert.False(manager.DoUpdateV2("A-18", "A-17", Data("Main St east")));

                var asset = t1.Assets.Single();
                Assert.Equal("A-18", asset["SamAssetId"]);
                Assert.Equal("Main St east", asset["ShortDescr"]);
                // The call order shows the create, then the list lookup, then the update.
                Assert.Equal(new[] { "$W1.ASS.DOCREATE2.WS", "$W1.ASS.GETLIST2.WS", "$W1.ASS.DOUPDATE2.WS" }, t1.Functions);
                // an old id that is not in the register asks the caller to create the asset
                Assert.True(manager.DoUpdateV2("A-20", "A-19", Data("Side St")));
            }
        }

        [Fact]
        public void AssetServiceErrorsAreThrownWithTheServicesMessages()
        {
            using (var t1 = new T1StandIn())
            {
                var manager = new WebServiceManager(t1.Url, "PROD", "user", "secret");
                manager.DoUpdateV2("A-17", null, Data("Main St"));

                // A second create with the same id brings the service's error back inside a plain
                // Exception whose message starts with a fixed prefix and goes on to guidance.
                var duplicate = Assert.Throws<Exception>(() => manager.DoUpdateV2("A-17", null, Data("Main St")));
                Assert.StartsWith("Problem creating new asset: \nAsset A-17 already exists\n\nYou will need", duplicate.Message);
            }
        }

        [Fact]
        public void DisposalDisposesTheAssetFoundByItsId()
        {
            using (var t1 = new T1StandIn())
            {
                var manager = new WebServiceManager(t1.Url, "PROD", "user", "secret");
                manager.DoUpdateV2("A-17", null, Data("Main St"));

                Assert.True(manager.DoFullAssetDisposal("ROADS", "A-17"));

                Assert.Equal("I NA " + DateTime.Now.ToString("dd/MM/yyyy"), t1.Assets.Single()["Disposal"]);
                Assert.Equal("$W1.ASS.FULLDISP.WS", t1.Functions.Last());
                // An id with no asset gives false instead of throwing.
                Assert.False(manager.DoFullAssetDisposal("ROADS", "A-99"));
            }
        }

        [Fact]
        public void ProjectIsCreatedFromATemplateWithItsActivityBudgetsAddedUp()
        {
            using (var t1 = new T1StandIn())
            {
                // Three projects across two work systems: only TPL is flagged as a template, and
                // only ROADS has an activity.
                t1.Projects.Add(new Dictionary<string, string> { { "WorkSystemName", "ROADS" }, { "ProjectCode", "TPL" }, { "TemplateInd", "Y" } });
                t1.Projects.Add(new Dictionary<string, string> { { "WorkSystemName", "ROADS" }, { "ProjectCode", "R-1" }, { "TemplateInd", "N" } });
                t1.Projects.Add(new Dictionary<string, string> { { "WorkSystemName", "PARKS" }, { "ProjectCode", "P-1" }, { "TemplateInd", "N" } });
                t1.Activities.Add(new Dictionary<string, string> { { "WorkSystemName", "ROADS" }, { "ActivityCode", "SEAL" }, { "ActivityDescr", "Reseal" } });
                var manager = new WebServiceManager(t1.Url, "PROD", "user", "secret");

                // Each work system comes back once, in the order first seen, so ROADS is not
                // repeated.
                Assert.Equal(new[] { "ROADS", "PARKS" }, manager.GetWorkSystemList());
                Assert.Equal(new[] { "TPL" }, manager.GetProjectTemplateList("ROADS"));
                var activity = Assert.Single(manager.GetAvailbleActivities("ROADS"));
                Assert.Equal("SEAL", activity.Code);
                Assert.Equal("Reseal", activity.Description);
                Assert.Empty(manager.GetAvailbleActivities("PARKS"));

                var project = new Project("R-2") { Description = "Main St reseal" };
                // The two SEAL budgets of 100 and 50 are summed into one line of 150, while LINE
                // keeps its 20, giving "SEAL=150;LINE=20".
                project.Activities.Add(new ProjectActivityBudget { ActivityCode = "SEAL", Budget = 100 });
                project.Activities.Add(new ProjectActivityBudget { ActivityCode = "SEAL", Budget = 50 });
                project.Activities.Add(new ProjectActivityBudget { ActivityCode = "LINE", Budget = 20 });
                Assert.True(manager.CreateProject("ROADS", "TPL", project));

                var created = t1.Projects.Last();
                Assert.Equal("R-2", created["ProjectCode"]);
                Assert.Equal("Main St reseal", created["Description"]);
                Assert.Equal("SEAL=150;LINE=20", created["Budgets"]);
                var errors = new List<string>();
                Assert.False(manager.CreateProject("ROADS", "R-1", new Project("R-3") { Description = "x" }, errors));
                Assert.Equal(new[] { "Template project R-1 does not exist" }, errors);
            }
        }

        [Fact]
        public void ProAppLinkWithoutItsComClassIsReportedAsNotRegistered()
        {
            // Building the manager does not touch ProAppLink; the failure comes only when a link
            // is invoked, and the COM error arrives as a plain Exception with its own message.
            var automation = new AutomationManager("finance", "PROD", "user", "secret");

            var link = Assert.Throws<Exception>(() => automation.InvokeLink("Roads", "A-17"));
            Assert.Equal("Unable to initialise ProAppLink. Required COM is not registered.", link.Message);
            // Listing the linkages fails the same way.
            Assert.Throws<Exception>(() => automation.DisplayLinkages());
        }
    }
}

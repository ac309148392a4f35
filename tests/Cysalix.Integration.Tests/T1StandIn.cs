using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Cysalix.Integration.Tests
{
    /// <summary>
    /// Stand-in of the T1 W1_Services SOAP service on 127.0.0.1 for the tests: it keeps the
    /// projects and assets it holds or is asked to create, and answers each call from them.
    /// </summary>
    internal sealed class T1StandIn : IDisposable
    {
        private static readonly XNamespace Ns = "http://TechnologyOneCorp.com/T1.W1.Public/Services";
        private static readonly XNamespace WebService = "WebService";
        private readonly SoapStandIn server;

        public readonly List<Dictionary<string, string>> Projects = new List<Dictionary<string, string>>();
        public readonly List<Dictionary<string, string>> Activities = new List<Dictionary<string, string>>();
        public readonly List<Dictionary<string, string>> Assets = new List<Dictionary<string, string>>();
        public readonly List<string> Functions = new List<string>();
        public string Url { get; private set; }

        public T1StandIn()
        {
            server = new SoapStandIn(body => new XElement(SoapStandIn.Soap + "Body", Answer(body.Elements().First())));
            Url = server.Url("T1/W1_Services.asmx");
        }

        private XElement Answer(XElement call)
        {
            var operation = call.Name.LocalName;
            var request = call.Elements().First();
            Functions.Add((string)request.Element(Ns + "Auth").Attribute("FunctionName"));
            var result = new XElement(Ns + (operation + "Result"));
            var errors = new List<string>();
            var fields = Fields(request);
            switch (operation)
            {
                case "Project_DoGetList":
                    var projects = Projects.Where(p => Get(fields, "RetrieveAllWorkSystems") == "true" || p["WorkSystemName"] == Get(fields, "WorkSystemName"))
                                           .Where(p => Matches(p, request)).ToList();
                    if (projects.Count > 0)
                        result.Add(new XElement(Ns + "Projects", projects.Select(p => Item("ProjectItem", p))));
                    break;
                case "Activity_DoGetList":
                    result.Add(new XElement(Ns + "Activities", Activities.Where(a => a["WorkSystemName"] == fields["WorkSystemName"]).Select(a => Item("ActivityItem", a))));
                    break;
                case "Project_DoCreate":
                    if (!Projects.Any(p => p["ProjectCode"] == fields["TemplateProjectCode"] && p["TemplateInd"] == "Y"))
                        errors.Add("Template project " + fields["TemplateProjectCode"] + " does not exist");
                    else
                    {
                        var project = Fields(request.Element(Ns + "Project"));
                        project["TemplateInd"] = "N";
                        project["Budgets"] = string.Join(";", request.Descendants(Ns + "Project_OperationalItemBase")
                            .Select(i => (string)i.Attribute("ActivityCode") + "=" + (string)i.Attribute("BudgetAmount1")));
                        Projects.Add(project);
                    }
                    break;
                case "Asset_DoCreateV2":
                    if (Assets.Any(a => a["SamAssetId"] == fields["SamAssetId"]))
                        errors.Add("Asset " + fields["SamAssetId"] + " already exists");
                    else
                        Assets.Add(fields);
                    result.Add(new XAttribute("RegName", fields["RegName"]), new XAttribute("AssetNbr", fields["AssetNbr"]));
                    break;
                case "Asset_DoGetListV2":
                    var assets = Assets.Where(a => Matches(a, request)).ToList();
                    if (assets.Count > 0)
                        result.Add(new XElement(Ns + "Assets", assets.Select(a => new XElement(Ns + "AssetSummary", new XAttribute("AssetNbr", a["AssetNbr"])))));
                    break;
                case "Asset_DoUpdateV2":
                    var asset = Assets.SingleOrDefault(a => a["RegName"] == fields["RegName"] && a["AssetNbr"] == fields["AssetNbr"]);
                    if (asset == null)
                        errors.Add("Asset " + fields["AssetNbr"] + " does not exist");
                    else
                        foreach (var field in fields)
                            asset[field.Key] = field.Value;
                    break;
                case "Asset_DoFullAssetDisposal":
                    foreach (var number in request.Element(Ns + "NominatedAssetNumber").Elements())
                    {
                        var disposed = Assets.SingleOrDefault(a => a["RegName"] == fields["RegisterName"] && a["AssetNbr"] == number.Value);
                        if (disposed == null)
                            errors.Add("Asset " + number.Value + " does not exist");
                        else
                            disposed["Disposal"] = fields["DisposalTypeCode"] + " " + fields["DisposalReasonCode"] + " " + fields["DisposalDate"];
                    }
                    break;
            }
            result.Add(new XElement(Ns + "Errors", new XAttribute("IsError", errors.Count > 0 ? "true" : "false"), new XAttribute("IsWarning", "false"),
                new XElement(WebService + "Items", errors.Select(e => new XElement(WebService + "ErrorItem", new XAttribute("Description", e), new XAttribute("ShortDescription", e))))));
            return new XElement(Ns + (operation + "Response"), result);
        }

        private static XElement Item(string name, Dictionary<string, string> values)
        {
            return new XElement(Ns + name, values.Select(v => new XAttribute(v.Key, v.Value)));
        }

        /// <summary>Whether a record passes the request's criteria ("UC=": equal; "UCONEOF": one of a comma list; case ignored).</summary>
        private static bool Matches(Dictionary<string, string> record, XElement request)
        {
            return request.Descendants(Ns + "CriteriaItem").All(c =>
            {
                var value = Get(record, (string)c.Attribute("PropertyName"));
                var wanted = ((string)c.Attribute("OperatorCode") == "UCONEOF" ? ((string)c.Attribute("Value")).Split(',') : new[] { (string)c.Attribute("Value") });
                return wanted.Any(w => string.Equals(w, value, StringComparison.OrdinalIgnoreCase));
            });
        }

        private static string Get(Dictionary<string, string> record, string name)
        {
            string value;
            return record.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The named values of a request part: attributes and leaf elements, repeated leaves joined by spaces.</summary>
        private static Dictionary<string, string> Fields(XElement part)
        {
            var fields = new Dictionary<string, string>();
            foreach (var element in part.DescendantsAndSelf().Where(e => e.Name.LocalName != "Auth"))
            {
                foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
                    fields[attribute.Name.LocalName] = attribute.Value;
                if (!element.HasElements && !string.IsNullOrEmpty(element.Value))
                {
                    var name = element.Name.LocalName == "string" ? element.Parent.Name.LocalName : element.Name.LocalName;
                    string value;
                    fields[name] = fields.TryGetValue(name, out value) ? value + " " + element.Value : element.Value;
                }
            }
            return fields;
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }
}

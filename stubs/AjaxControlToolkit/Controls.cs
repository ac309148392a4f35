// Stand-in for the ASP.NET AJAX Control Toolkit's ToolkitScriptManager and ValidatorCalloutExtender,
// the two controls 016's configuration editor page declares: a plain script manager, and an
// extender that names the validator it would show as a callout (it adds no script).
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }

    public class ValidatorCalloutExtender : Control
    {
        /// <summary>The ID of the validator the callout belongs to.</summary>
        public string TargetControlID { get; set; }
    }
}

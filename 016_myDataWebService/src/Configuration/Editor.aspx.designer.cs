namespace myDataWebService.Configuration
{
    public partial class Editor
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager2;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox configFilePath;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender RequiredFieldValidator1_ValidatorCalloutExtender;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl detailDiv;

        protected global::System.Web.UI.WebControls.Label connStringValue;

        protected global::System.Web.UI.WebControls.Label sharedDirectoryValue;

        protected global::System.Web.UI.WebControls.Button Button2;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Button Button3;
    }
}

namespace MyData.Components.Security.ConfigControl
{
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;

    using Cysalix.Data;

    using MyData.Components.Properties;

    public partial class ConfigurationControl : UserControl
    {
        #region Constants | Statics

        private static readonly Bitmap INVALID_CONFIG_FILE_ICON = Resources.FileType_Config_Red_Invalid;
        private static readonly Bitmap VALID_CONFIG_FILE_ICON = Resources.FileType_Config_Green_Valid;
        private static readonly Bitmap EMPTY_CONFIG_FILE_ICON = Resources.FileType_Config_NA;

        #endregion
    }
}

using System;

namespace Cysalix.Controls.ExtendedWebBrowser
{
    /// <summary>
    /// The UrlContext enumeration contains values that specify the context in which a
    /// hyperlink is navigated.
    /// </summary>
    [Flags]
    public enum UrlContext
    {
        /// <summary>
        /// Each value is a single bit, so contexts combine; UserInited | ShowHelp is 0x12.
        /// </summary>
        None = 0x00,
        Unloading = 0x01,
        UserInited = 0x02,
        UserFirstInited = 0x04,
        OverrideKey = 0x08,
        ShowHelp = 0x10,
        HtmlDialog = 0x20,
        FromProxy = 0x40,
    }
}

/*
 * Contract with a single method that receives one status message string at a time; each
 * implementer decides where the text goes.
 */
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using MyData.Components.Services;
using MyData.Components.Services.ScriptServices;
using MyData.Util;
using System.Windows.Forms;
using MyData.Data;

namespace MyData.Admin.Patch
{
    internal interface IStatusLogger
    {
        void AppendStatus(string message);
    }

   
}

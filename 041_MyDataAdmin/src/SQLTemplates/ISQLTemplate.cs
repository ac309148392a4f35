/*
 * Contract for a SQL template that builds its command text and runs a supplied command, reporting
 * the outcome as a bool.
 */
using System.Data.Common;
using System.Windows.Forms;
namespace MyData.Admin.SQLTemplates
{
    public interface ISQLTemplate
    {
        string GetCommandString();
        bool ExecuteCommand(DbCommand command);
    }
}

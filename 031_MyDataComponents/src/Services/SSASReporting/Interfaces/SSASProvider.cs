/*
 * Provider choices for an Analysis Services connection: MSOLAP or SQL.
 */
namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public enum SSASProvider
    {
        MSOLAP,
        SQL
    }
}

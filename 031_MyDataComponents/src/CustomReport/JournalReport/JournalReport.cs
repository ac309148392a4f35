/*
 * Lists the journal report kinds: addition, disposal and depreciation.
 */
namespace MyData.Components.CustomReport.JournalReport 
{
    public enum JournalReport
    {
        Addition,
        Disposal,
        Depreciation
    }
}

/*
 * Four web service category modes: CUSTOM, FULL, FULL_READ_ONLY and NONE.
 */
namespace MyData.Components.Services
{
    public enum WebserviceCategoryMode
    {
        CUSTOM,
        FULL,
        FULL_READ_ONLY,
        NONE
    }
}

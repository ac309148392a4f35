/*
 * Enumerates the combination result value kinds, backed by uint and numbered 0 to 3.
 */
namespace MyData.Components
{
    public enum CombinationResultType : uint
    {
        CRT_STRING = 0,
        CRT_DOUBLE,
        CRT_INTEGER,
        CRT_BOOLEAN
    }
}

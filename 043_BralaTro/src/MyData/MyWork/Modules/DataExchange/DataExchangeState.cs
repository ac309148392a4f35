
/*
 * Data exchange states, declared in order from Welcome and file selection through mapping and
 * validation to SaveProfile and WelcomeBack.
 */
namespace MyData.MyWork.Modules.DataExchange
{
    public enum DataExchangeState
    {
        Welcome,
        SelectSource,
        SelectFile,
        LoadProfile,
        Mapping,
        Transformed,
        Validated,
        Results,
        Summary,
        SaveProfile,
        WelcomeBack,
    }
}

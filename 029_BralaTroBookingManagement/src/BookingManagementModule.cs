/// <summary>
/// Two values: StartPage, numbered 0, and ListReports, numbered 1.
/// </summary>
internal enum BookingManagementModule
{
    StartPage = 0,
    ListReports = 1

}

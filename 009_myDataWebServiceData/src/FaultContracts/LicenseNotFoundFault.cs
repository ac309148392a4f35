namespace myDataWebService.Data.FaultContracts
{
    /// <summary>
    /// Fault Returned when License is missing
    /// </summary>
    class LicenseNotFoundFault
    {
    }
}

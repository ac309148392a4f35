namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// The base class for all IRIS record types. Though currently empty, 
    /// it is declared in the event that common functionality needs to be implemented.
    /// </summary>
    public abstract class IrisNode { }
}

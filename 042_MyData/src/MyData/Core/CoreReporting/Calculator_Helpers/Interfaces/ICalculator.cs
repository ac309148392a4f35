namespace MyData.Core.CoreReporting.Calculator_Helpers.Interfaces
{
    /// <summary>
    /// A calculator of one asset component's figures over a financial year; a translator factory
    /// picks the translator that writes its figures into a report data set by its concrete type.
    /// </summary>
    public interface ICalculator
    {
    }
}

/*
 * Maps a given ICalculator to the ITranslator that will handle it.
 */
namespace MyData.Core.CoreReporting.Calculator_Helpers.Interfaces
{
    public interface ICalculatorTransferFactory 
    {
        ITranslator Create(ICalculator calculator);
    }
}

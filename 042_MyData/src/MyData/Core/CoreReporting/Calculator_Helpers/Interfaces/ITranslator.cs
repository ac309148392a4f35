/*
 * Exposes one parameterless void call, so a translator carries its own inputs.
 */
namespace MyData.Core.CoreReporting.Calculator_Helpers.Interfaces
{
    public interface ITranslator
    {
        void Translate();
    }
}

using System.Collections.Generic;
using MyData.Components.ValuationPatterns.Data.Constants;

namespace MyData.Components.ValuationPatterns.Data.Interfaces
{
    /// <summary>
    /// Represents a valuation pattern that defines a particular asset state over a time. The weighted consumption values
    /// of the asset are ordered from maximum to minimum where the maximum value represents the perfect condition of
    /// the asset and the minimum represents the end of the life. 
    /// </summary>
    public interface IValuationPattern
    {
        /// <summary>
        /// Gets or sets code of the pattern
        /// </summary>
        string PatternCode { get; set; }

        /// <summary>
        /// Gets or sets description of the pattern.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Interpolates the consumption gradient of the underlying pattern states at the given spi.
        /// </summary>
        /// <param name="spi">Network measure of the asset</param>
        /// <returns>Interpolation of the underlying pattern state's consumption gradients at the given spi.</returns>
        double ConsumptionGradient(double? spi);

        /// <summary>
        /// Gets or sets useful lifetime of the pattern.
        /// </summary>
        double UL { get; set; }

        /// <summary>
        /// Gets a collection of underlying pattern states ordered by condition.
        /// </summary>
        IEnumerable<IValuationPatternState> States { get; }

        /// <summary>
        /// Gets a pattern state by it's description
        /// </summary>
        /// <param name="condition">Textual description of the condition</param>
        /// <returns>Corresponding pattern state if present.</returns>
        IValuationPatternState this[string condition] { get; }

        /// <summary>
        /// Gets a pattern state by it's condition score.
        /// </summary>
        /// <param name="conditionScore">Condition score of the pattern state (0 - 20)</param>
        /// <returns>Corresponding pattern state if present.</returns>
        IValuationPatternState this[int conditionScore] { get; }

        /// <summary>
        /// Retrieves the result for the given spi and pattern rule.
        /// </summary>
        /// <param name="spi">Network measure of the pattern</param>
        /// <param name="rule">Pattern rule to be applied for interpolation</param>
        /// <returns>Result for the given spi and pattern rule.</returns>
        string this[double? spi, PatternRules rule] { get; }

        /// <summary>
        /// Adds a pattern state to end of the pattern.
        /// </summary>
        /// <returns>Added pattern state</returns>
        IValuationPatternState AddState();

        /// <summary>
        /// Deletes the provided pattern state.
        /// </summary>
        /// <param name="state">Valuation pattern state to be deleted</param>
        void DeleteState(IValuationPatternState state);

        /// <summary>
        /// Decreases the severity of the give pattern state
        /// </summary>
        /// <param name="state">Valuation pattern state.</param>
        void DecreasePatternStateSeverity(IValuationPatternState state);

        /// <summary>
        /// Increases the severity of the given pattern state.
        /// </summary>
        /// <param name="state">Valuation pattern state.</param>
        void IncreasePatternStateSeverity(IValuationPatternState state);
    }
}

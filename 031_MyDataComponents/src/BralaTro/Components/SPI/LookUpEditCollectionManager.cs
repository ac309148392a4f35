/*
 * Turns a valuation pattern, looked up by code through the shared ValuationPatternManager, into a
 * list of SPIValuationPatternState rows for the SPI lookup editors. A process-wide instance can be
 * kept in the static CollectionManager property.
 */
using System.Collections.Generic;
using System.Linq;
using MyData.SupportedPlugin;
using MyData.Components.ValuationPatterns;

namespace MyData.Components.SPI
{
    public class LookUpEditCollectionManager : ILookUpEditCollectionManager
    {
        private static ILookUpEditCollectionManager collectionManager;

        public static ILookUpEditCollectionManager CollectionManager
        {
            get { return collectionManager; }
            set { collectionManager = value; }
        }

        /// <summary>
        /// Returns null for a reserved code, a null code or a code with no pattern; otherwise
        /// returns a materialised list with one row per pattern state, mapping ConditionScore to
        /// SPI, Condition to Description, RULResult to RUL and WDVResult to WDV.
        /// </summary>
        public IEnumerable<SPIValuationPatternState> GetLoopUpCollection(string patternCode, double spi = 0)
        {
            if (ValuationPatternManager.Manager.IsReservedPatternCode(patternCode))
                return null;
            if (patternCode == null) return null;
            var temp = ValuationPatternManager.Manager.GetValuationPattern(patternCode);

            if (temp == null) return null;

            return temp.States
                   .Select(state =>
                   {
                       var spis = new SPIValuationPatternState();
                       spis.SPI = state.ConditionScore;
                       spis.Description = state.Condition;
                       spis.RUL = state.RULResult;
                       spis.WDV = state.WDVResult;
                       return spis;
                   }).ToList();
            
        }
    }
}

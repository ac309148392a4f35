/*
 * Returns SPI valuation pattern states for a pattern code; spi defaults to 0.
 */
using System.Collections.Generic;

namespace MyData.Components.SPI
{
    public interface ILookUpEditCollectionManager
    {
        IEnumerable<SPIValuationPatternState> GetLoopUpCollection(string patternCode, double spi = 0);
    }
}

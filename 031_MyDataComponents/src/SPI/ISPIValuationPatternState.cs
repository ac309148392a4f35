/*
 * Holds one SPI level with its description, remaining useful life and written-down value.
 */
namespace MyData.Components.SPI
{
    public interface ISPIValuationPatternState
    {
        int SPI { set; get; }
        string Description { set; get; }
        double RUL { set;get;}
        double WDV { set; get; }
    }
}

/*
 * A serializable row describing one state of a valuation pattern, filled by
 * LookUpEditCollectionManager and bound to the SPI lookup list and the popup grid.
 */
using System;
using System.ComponentModel;

namespace MyData.Components.SPI
{
    [Serializable]
    public class SPIValuationPatternState : ISPIValuationPatternState
    {
        private int spi;
        private string description;
        private double rul;
        private double wdv;

        public int SPI
        {
            get { return spi; }
            set { spi = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        
        /// <summary>
        /// DisplayName supplies the column caption shown when the row type is bound through
        /// property descriptors, as grids do.
        /// </summary>
        [DisplayName("RUL(%)")]
        public double RUL
        {
            get { return rul; }
            set { rul = value; }
        }

        [DisplayName("WDV(%)")]
        public double WDV
        {
            get { return wdv; }
            set { wdv = value; }
        }
    }
}

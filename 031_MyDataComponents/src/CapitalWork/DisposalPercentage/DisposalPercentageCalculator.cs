/*
 * Turns a disposed amount into a percentage of an asset, using values fixed at construction.
 * CalculateDisposalPercentage picks one formula by the chosen DisposalOption. The RV and
 * capital-addition formulas share one denominator, original RV minus residual value, while the
 * residual and full options return a flat 100.
 */
namespace MyData.Components.CapitalWork.DisposalPercentage
{
    public class DisposalPercentageCalculator 
    {
        #region fields

        private double _originalRv;
        private double _originalNetworkMeasure;
        private double _capitalAddition;
        private double _residual;
        private double _residualValue;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DisposalPercentageCalculator(double originalRv, double originalNetworkMeasure, double residual, double capitalAddition, double residualValue)
        {
            _originalRv = originalRv;
            _originalNetworkMeasure = originalNetworkMeasure;
            _capitalAddition = capitalAddition;
            _residual = residual;
            _residualValue = residualValue;
        }

        #endregion

        #region method

        /// <summary>
        /// Calculate disposal percentage based on disposal option that user has chosen
        /// </summary>
        public double CalculateDisposalPercentage(DisposalOption disposalOption, double disposedValue)
        {
            // Any option value not matched below yields 0 rather than throwing.
            switch (disposalOption)
            {
                case DisposalOption.NetworkMeasure:
                    return CalculateBaseOnNetworkMeasure(disposedValue);
                case DisposalOption.RV:
                    return CalculateBaseOnRV(disposedValue);
                case DisposalOption.Residual:
                    return CalculateBaseOnResidualPercentage();
                case DisposalOption.CapitalAdition:
                    return CalculateBaseOnCapitalAddition();
                case DisposalOption.Full:
                    return CalculateFullRV();
                default:
                    return 0;
            }
        }

        #endregion

        #region private method

        private double CalculateBaseOnNetworkMeasure(double disposedNetworkMeasure)
        {
            // Share of the original network measure, e.g. 25 disposed of 200 gives 12.5.
            return (disposedNetworkMeasure / _originalNetworkMeasure) * 100;
        }

        private double CalculateBaseOnRV(double disposedRV)
        {
            // Measured against the depreciable part of the RV: original 1000, residual value 200,
            // disposed 200 gives 200/800*100 = 25.
            return (disposedRV / (_originalRv - _residualValue)) * 100;
        }

        private double CalculateBaseOnResidualPercentage()
        {
            // Returns 100 whatever the stored residual or the disposed value.
            return (100);
        }

        private double CalculateFullRV()
        {
            return 100;
        }

        private double CalculateBaseOnCapitalAddition()
        {
            // Fraction of the depreciable RV covered by the capital addition, e.g. 400 over
            // 1000-200 gives 0.5.
            double percentageDisposed = _capitalAddition / (_originalRv - _residualValue);
            // Caps at 100 so an addition above the depreciable RV, such as 1000 over 800 (1.25),
            // counts as a full disposal.
            if (percentageDisposed > 1)
            {
                return 100;
            }
            return percentageDisposed * 100;
        }
       

        #endregion
    }
}

/*
 * Turns a written-down value (WDV) and a replacement value (RV) into a condition score. It finds
 * the pattern states whose WDV percentages sit on either side of the asset's percentage and
 * interpolates linearly between their condition scores. Inputs are checked first, and each failure
 * is logged before an exception is thrown. A separate helper projects a target WDV from additions
 * and disposals, floored at zero.
 */
using System;
using log4net;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.SPICalculator
{
    public class SPICalculator
    {
        /// <summary>
        /// CalculateSPI uses each of these messages both as the log entry and as the exception
        /// text.
        /// </summary>
        public static String PatternObjectNull = "Patten object cannot be null.";
        public static String WdvGreaterThanRv = "WDV cannot be greater than RV.";
        public static String ResidualperGt100 = "Residual percentage cannot be greater than 100.";
        public static String WdvltResidual = "WDV value cannot be less than Residual value.";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SPICalculator));

    
        public double CalculateSPI(double rv, double wdv, IValuationPattern pattern, double residualper)
        {
            if (pattern == null)
            {
                Logger.Error(PatternObjectNull);
                // A null pattern gets an ArgumentException naming the parameter, while the other
                // input checks throw a plain Exception.
                throw new ArgumentException(PatternObjectNull, "pattern");  
            }

             if (wdv > rv)
             {
                 Logger.Error(WdvGreaterThanRv);
                 throw new Exception(WdvGreaterThanRv);
             }

             if (residualper > 100)
             {
                 Logger.Error(ResidualperGt100);
                 throw new Exception(ResidualperGt100);
             }

             double check;
             // With a residual percentage set, WDV as a percent of RV must reach it: rv 1000, wdv
             // 150 and residualper 20 give check 15, which throws.
             if (residualper > 0)
             {
                 check = (wdv / rv) * 100;
                 if (check < residualper)
                 {
                     Logger.Error(WdvltResidual);
                     throw new Exception(WdvltResidual);
                 }
             }

            double pwdv = 100;
            
            double ucwdv = 0;
            double lowcs = 0;
            double uppercs = double.MaxValue;
            // The residual share comes off both values before the percentage is taken: rv 1000,
            // wdv 600 and residualper 20 give residual 200 and wdp = 400 / 800 * 100 = 50, against
            // 60 without a residual.
            double wdp = (wdv / rv) * 100;
            if (residualper > 0)
            {
                var residual = rv * (residualper / 100);
                wdp = ((wdv - residual) / (rv - residual)) * 100;
            }

            // pwdv ends as the smallest state WDVResult at or above wdp, no higher than 100, with
            // that state's score in lowcs. ucwdv ends as the largest at or below wdp, no lower
            // than 0, with its score in uppercs. When states share a WDVResult, the later one wins
            // on both sides.
            foreach (IValuationPatternState state in pattern.States)
            {
                if (wdp <= state.WDVResult)
                {
                    if (pwdv >= state.WDVResult)
                    {
                        pwdv = state.WDVResult;
                        lowcs = state.ConditionScore;
                    }
                }
                if (wdp >= state.WDVResult)
                {
                    if (ucwdv <= state.WDVResult)
                    {
                        ucwdv = state.WDVResult;
                        uppercs = state.ConditionScore;
                    }
                }
            }
            // Linear interpolation: states (80, score 2) and (40, score 4) with wdp 60 give x = 20
            // / 40 = 0.5 and spi = 4 + (2 - 4) * 0.5 = 3.
            if (pwdv - ucwdv > 0)
            {
                double c1 = wdp - ucwdv;
                double c2 = pwdv - ucwdv;
                double x = c1 / c2;
                double c3 = lowcs - uppercs;
                double yx = c3*x;
                double spi = uppercs + yx;
                return spi;
            }
            // Reached when the bracket has no positive width, as when wdp equals a state's
            // WDVResult exactly; the expression reduces to lowcs.
            return uppercs +(lowcs - uppercs);
        }


        public double CalculateTargetWDV(double originalWDV, double capAddition, double disposalWDV)
        {
            double projectedWDV = originalWDV + capAddition - disposalWDV;
            // Floors the projection at zero: 100 + 20 - 150 gives -30, which is returned as 0.
            return projectedWDV < 0 ? 0 : projectedWDV;
        }
    }
}

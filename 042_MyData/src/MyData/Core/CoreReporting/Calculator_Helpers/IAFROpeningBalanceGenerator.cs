/*
 * Declares how a new opening balance row is produced from the current one. Three methods combine
 * it with a calculated row and produce a Close1, Close2 or Close1Close2 variant. GenerateCopy
 * takes no calculated row and works from the opening balance alone.
 */
using MyData.Components.ValuationPeriod.Data;
using System.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    public interface IAFROpeningBalanceGenerator
    {
        ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateClose1(DataRow calculatedCurrentRow, ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance);

        ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateClose2(DataRow calculatedCurrentRow, ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance);

        ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateClose1Close2(DataRow calculatedCurrentRow, ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance);
        ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateCopy(ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance);
    }
}

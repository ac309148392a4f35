/*
 * Builds a ValuationBalance from one asset row and its metadata, and evaluates it before handing
 * it back.
 */
using System;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using System.Data;

namespace MyData.Components.Financials
{
   public class ValuationBalanceFactory
    {

       public virtual IValuationBalance CreateValuationBalance(DataRow assetData, ValuationComponentDescriptor valuationComponentDescriptor, IAssetCategoryMetadata metaData, DateTime? balanceDate = null)
        {
            var valuationBalance = new ValuationBalance(assetData, valuationComponentDescriptor,metaData);

            // A null balanceDate is passed through unchanged to EvaluateBalance.
            valuationBalance.EvaluateBalance(balanceDate);
            return valuationBalance;
        }
    }
}

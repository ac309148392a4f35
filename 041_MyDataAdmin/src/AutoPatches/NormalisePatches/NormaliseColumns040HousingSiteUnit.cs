/*
 * Converts five Unit columns to float in HousingSite and the same five in HousingSite_archived. It
 * then widens overallParkCondition in HousingLandscaping_archived to varchar(254). All eleven
 * statements are queued in the constructor's SqlQueryCommand list in the order shown.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns040HousingSiteUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{D778AD12-5E2E-4050-A06A-2D06E1B578B1}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 40 - Housing Site - Unit datatype"; }
        }

        public NormaliseColumns040HousingSiteUnit()
        {
            IgnoreError = false;

			// ALTER COLUMN converts existing values in place, so any stored value that SQL Server
			// cannot convert to float makes the statement fail.
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite] ALTER COLUMN [landUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite] ALTER COLUMN [buildingsUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite] ALTER COLUMN [landscapingUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite] ALTER COLUMN [hardsurfacesUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite] ALTER COLUMN [otherInfrastructureUnit] float");
			
			// The archived table gets the same five changes so that its column types match the
			// live table's.
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite_archived] ALTER COLUMN [landUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite_archived] ALTER COLUMN [buildingsUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite_archived] ALTER COLUMN [landscapingUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite_archived] ALTER COLUMN [hardsurfacesUnit] float");									   										   														
			SqlQueryCommand.Add(@"ALTER TABLE [HousingSite_archived] ALTER COLUMN [otherInfrastructureUnit] float");
			
			// Only the archived landscaping table is changed here; no statement touches a live
			// HousingLandscaping table.
			SqlQueryCommand.Add(@"ALTER TABLE [HousingLandscaping_archived] ALTER COLUMN [overallParkCondition] varchar(254)");
		}
    }
}

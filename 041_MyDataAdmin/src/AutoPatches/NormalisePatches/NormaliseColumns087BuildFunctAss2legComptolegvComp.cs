/*
 * Adds nine generated commands for BuildingFunctionalityAssessment2 only. Eight of them pair
 * legislativeCompliance-prefixed columns with legvComp names, and one pairs
 * circulationSpacesRenewalPriority with circSpacesRenewalPriority. No archive table is touched,
 * and every call passes the flags true then false.
 */
using System;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Internal SqlPatch with a fixed ID; all of its work is the list built in the constructor.
    /// </summary>
    class NormaliseColumns087BuildFunctAss2legComptolegvComp : SqlPatch
    {
        public override Guid ID { get { return new Guid("{D2DBE985-4C4B-4F57-BC82-5EA2F39BD503}"); } }
        public override string Description { get { return "Normalise Columns 87 - Building Functionality Assessment: Shorten legislativeCompliance to legvComp"; } }
        public NormaliseColumns087BuildFunctAss2legComptolegvComp()
        {
            this.IgnoreError = false;
            // The eight legislativeCompliance pairs keep their suffixes, such as Comments, Rating
            // and Weighting, after the shorter legvComp prefix.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceComments", "legvCompComments", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceDescription", "legvCompDescription", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceExist", "legvCompExist", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceRating", "legvCompRating", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceRenewalCost", "legvCompRenewalCost", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceRenewalPriority", "legvCompRenewalPriority", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceRequirement", "legvCompRequirement", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "legislativeComplianceWeighting", "legvCompWeighting", true, false));
            // This pair shortens circulationSpaces to circSpaces, which the Description text does
            // not mention; it goes to the same table with the same flags.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingFunctionalityAssessment2", "circulationSpacesRenewalPriority", "circSpacesRenewalPriority", true, false));
        }
    }
}

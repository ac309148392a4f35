using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;


namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// Change data type for condition fields in Level 2 Inspection
    /// </summary>
    internal class AlterLevel2InspectionConditionType : SqlPatch
    {
        #region SqlPatch

        /// <summary>
        /// Initializes a new instance of the <see cref="AlterLevel2InspectionConditionType"/> class.
        /// </summary>
        public AlterLevel2InspectionConditionType()
        {
            // Each ALTER COLUMN changes the column to float. No archived table is changed here.
            SqlQueryCommand.Add("ALTER TABLE [Lvl2Inspection] ALTER COLUMN [cond1Percentage] float");
            SqlQueryCommand.Add("ALTER TABLE [Lvl2Inspection] ALTER COLUMN [cond2Percentage] float");
            SqlQueryCommand.Add("ALTER TABLE [Lvl2Inspection] ALTER COLUMN [cond3Percentage] float");
            SqlQueryCommand.Add("ALTER TABLE [Lvl2Inspection] ALTER COLUMN [cond4Percentage] float");
            SqlQueryCommand.Add("ALTER TABLE [Lvl2Inspection] ALTER COLUMN [cond5Percentage] float");
            
        }
        #endregion SqlPatch

        #region Patch properties

        #region Methods

        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is written without braces. The Guid constructor accepts both forms.
            get { return new Guid("FA0F79CF-B929-4F74-94E6-3F3C78856A92"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This text describes the patch.
            get { return "Change data type for condition fields in Level 2 Inspection"; }
        }

        #endregion Methods

        #endregion Patch properties

    }
}

/*
 * Reruns the capital WDV adjustment patch it wraps, under its own ID taken from that patch's
 * ID_Fix. Execute requires the wrapped patch to be recorded as executed and throws otherwise; it
 * queues deletion of that record, runs the base SQL patch, and only if that succeeds runs the
 * wrapped patch again. Mark returns true when this fix is already recorded and otherwise delegates
 * to the wrapped patch's Mark.
 */
using System;
using System.Data.Common;
using DevExpress.Xpo;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    internal class UpdateCaptialWDVAdjPatch_Fix : SqlPatch
    {
        private readonly UpdateCapitalWDVAdjustment _fixingPatch;

        #region Overrides of Patch

        public override Guid ID
        {
            get { return _fixingPatch.ID_Fix; }
        }

        public override string Description
        {
            get { return "Update Capital WDV Adjustment Fix"; }
        }

        public UpdateCaptialWDVAdjPatch_Fix(UpdateCapitalWDVAdjustment fixingPatch)
        {
            _fixingPatch = fixingPatch;
        }

        public override bool Execute(DbConnection connection)
        {
            using (var uow = new UnitOfWork())
            {
                uow.Connection = connection;
                var executedPatch = uow.GetObjectByKey<ExecutedPatch>(_fixingPatch.ID);
                if (executedPatch == null)
                    throw new Exception("The Update Capital WDV Adjustment Patch should be ran first");

                //remove the executed record of the patch being fixed so it runs again
                SqlQueryCommand.Add(string.Format("Delete ExecutedPatch where ID = '{0}'", _fixingPatch.ID));
                // A false result stops here, so the wrapped patch is not rerun.
                if (!base.Execute(connection))
                    return false;
            }

            return _fixingPatch.Execute(connection);
        }

        public override bool Mark(ReasonCode reasonCode, DbConnection connection)
        {
            using (var uow = new UnitOfWork())
            {
                uow.Connection = connection;
                var executedPatch = uow.GetObjectByKey<ExecutedPatch>(ID);
                if (executedPatch != null)
                    return true;
            }

            return _fixingPatch.Mark(reasonCode, connection);
        }

        #endregion
    }
}

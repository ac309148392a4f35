/*
 * Queues six UPDATEs that change agreementReq from 'License' to 'Licence' in three
 * building-related tables and their _archived copies.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class RelabelAgreementRequiredValue : SqlPatch
    {
        public override Guid ID
        {
            get { return new System.Guid("{1B570592-8DFA-404F-8236-B42BBE8103C1}"); }
        }

        public override string Description
        {
            get { return "Relabel the value of Agreement Required combobox value 'License' to 'Licence'"; }
        }

        public RelabelAgreementRequiredValue()
        {
            // LIKE with no wildcard matches only the whole value 'License', and the column's
            // collation decides whether case matters. Rows already holding 'Licence' do not match,
            // so a second run changes nothing.
            this.SqlQueryCommand.Add("UPDATE [Buildings] SET [agreementReq] = 'Licence' WHERE [agreementReq] LIKE 'License'");
            this.SqlQueryCommand.Add("UPDATE [Buildings_archived] SET [agreementReq] = 'Licence' WHERE [agreementReq] LIKE 'License'");
            this.SqlQueryCommand.Add("UPDATE [BuildingsInfrastructure] SET [agreementReq] = 'Licence' WHERE [agreementReq] LIKE 'License'");
            this.SqlQueryCommand.Add("UPDATE [BuildingsInfrastructure_archived] SET [agreementReq] = 'Licence' WHERE [agreementReq] LIKE 'License'");
            this.SqlQueryCommand.Add("UPDATE [MunicipalHeritage] SET [agreementReq] = 'Licence' WHERE [agreementReq] LIKE 'License'");
            this.SqlQueryCommand.Add("UPDATE [MunicipalHeritage_archived] SET [agreementReq] = 'Licence' WHERE [agreementReq] LIKE 'License'");
        }
    }
}

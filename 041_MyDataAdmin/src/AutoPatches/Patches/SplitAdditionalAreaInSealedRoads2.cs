/*
 * Queues three UPDATEs on SealedRoads that clear an additional-area column when its matching width
 * and URR are both missing or not positive.
 */
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class SplitAdditionalAreaInSealedRoads2 : SqlPatch
    {
        public override System.Guid ID
        {
            get { return new System.Guid("61F1970B-032B-4F8F-9C64-B02F3E14CCCA"); }
        }

        public override string Description
        {
            get { return "Revert additional area where URR and Width = 0"; }
        }

        public SplitAdditionalAreaInSealedRoads2()
        {
            // ISNULL treats null as 0. A row with carriagewayWidth null and pavementURR 0 gets
            // addArea null, while a width of 6 or any positive URR keeps its addArea. The next two
            // statements apply the same rule to the subbase and surface pairs.
            this.SqlQueryCommand.Add("UPDATE [SealedRoads] SET [addArea] = null\r\n                                    WHERE ISNULL(carriagewayWidth,0) <=0 AND ISNULL(pavementURR,0)<=0");

            this.SqlQueryCommand.Add("UPDATE [SealedRoads] SET [pavSubBaseAddArea] = null\r\n                                    WHERE ISNULL(pavSubBaseWidth,0) <=0 AND ISNULL(pavementSubbaseURR,0)<=0");

            this.SqlQueryCommand.Add("UPDATE [SealedRoads] SET [surfaceAddArea] = null\r\n                                    WHERE ISNULL(sealWidth,0) <=0 AND ISNULL(surfaceURR,0)<=0");

        }
    }
}

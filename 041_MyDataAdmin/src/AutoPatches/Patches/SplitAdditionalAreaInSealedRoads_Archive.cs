/*
 * Gives each SealedRoads_archived component its own additional area. The shared addArea is copied
 * into the pavement base, sub-base and surface area columns wherever those are null or not
 * positive. Each area is then nulled where its width and URR are both null or not positive.
 */
namespace MyData.Admin.AutoPatches.Patches
{
    using System;
    using MyData.Components.Patch;
    
    class SplitAdditionalAreaInSealedRoads_Archive : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("15E5D945-B626-4FEE-938F-43302772317C"); }
        }

        public override string Description
        {
            get { return "Create new additional area for each component in the archive table"; }
        }

        public SplitAdditionalAreaInSealedRoads_Archive()
        {
            //copy addtional area for each component.
            SqlQueryCommand.Add(@"UPDATE [SealedRoads_archived] SET [pavBaseAddArea] = [addArea] where ISNULL([pavBaseAddArea],0) <= 0");
            SqlQueryCommand.Add(@"UPDATE [SealedRoads_archived] SET [pavSubBaseAddArea] = [addArea] where ISNULL([pavSubBaseAddArea],0) <= 0");
            SqlQueryCommand.Add(@"UPDATE [SealedRoads_archived] SET [surfaceAddArea] = [addArea] where ISNULL([surfaceAddArea],0) <= 0");

            //Remove additional area from the component if width and URR is zero or null
            SqlQueryCommand.Add(@"UPDATE [SealedRoads_archived] SET [addArea] = null WHERE ISNULL(carriagewayWidth,0) <=0 AND ISNULL(pavementURR,0)<=0");
            // Clearing runs only after all three copies, because addArea is their source and is
            // nulled first. Example: addArea 50, surfaceAddArea null, sealWidth 0 and surfaceURR
            // null give surfaceAddArea 50, then null.
            SqlQueryCommand.Add(@"UPDATE [SealedRoads_archived] SET [pavSubBaseAddArea] = null WHERE ISNULL(pavSubBaseWidth,0) <=0 AND ISNULL(pavementSubbaseURR,0)<=0");
            SqlQueryCommand.Add(@"UPDATE [SealedRoads_archived] SET [surfaceAddArea] = null WHERE ISNULL(sealWidth,0) <=0 AND ISNULL(surfaceURR,0)<=0");
        }
    }
}

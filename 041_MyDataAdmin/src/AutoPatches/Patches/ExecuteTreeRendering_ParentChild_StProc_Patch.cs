using System;
using System.Linq;
using MyData.Components.Patch;
using System.Text.RegularExpressions;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// Drops and recreates the ParentChildTree stored procedure, then grants EXECUTE on it to
    /// public. Given an asset category and unique ID, the procedure climbs SubAssets to the top
    /// parents and then returns every row beneath them, ordered by depth. If the asset has no
    /// parent, the asset itself is used as the top. The temp table #TempTopParent is local to the
    /// session, so two calls running at once do not collide.
    /// </summary>
    public class ExecuteTreeRendering_ParentChild_StProc_Patch : SqlPatch
    {
        private const string procedureCommand = "IF OBJECT_ID('ParentChildTree') IS NOT NULL DROP PROCEDURE ParentChildTree;\r\nGO\r\nCreate PROCEDURE [dbo].[ParentChildTree] \r\n\t@AssetCategory nvarchar(254)  = '', \r\n\t@UniqueID nvarchar(10) =''\r\n\t\r\nAS\r\nDeclare @parents int;\r\nBEGIN\r\n-- Delete temporary table\r\nIF OBJECT_ID('tempdb..#TempTopParent') IS NOT NULL DROP TABLE #TempTopParent;\r\n-- Get TopParents\r\nWITH TopParent(parentUniqueID, parentName,childUniqueID, childName,TLevel) AS \r\n(\r\n\tSELECT parentUniqueID, parentName, childUniqueID, childName, 1 AS TLevel\r\n\tFROM SubAssets\r\n\tWHERE childName = @AssetCategory and childUniqueID = @UniqueID \r\n\tUnion  ALL\r\n\tSELECT e.parentUniqueID, e.parentName, e.childUniqueID, e.childName, TLevel + 1\r\n\tFROM dbo.SubAssets AS e\r\n\t\tINNER JOIN TopParent AS d\r\n\t\tON d.parentUniqueID = e.childUniqueID and d.parentName = e.childName \r\n)\r\nSELECT distinct (parentName+'##'+CAST(parentUniqueID as varchar(max))) as [Key] ,parentUniqueID, parentName,childUniqueID,childName  into #TempTopParent\r\nFROM TopParent where (parentName+'##'+CAST(parentUniqueID as varchar(max))) not in (select childName+'##'+CAST(childUniqueID as varchar(max)) from SubAssets );\r\nSet @parents = (select COUNT(*) from #TempTopParent)\r\nif @parents = 0\r\nBegin\r\ninsert into #TempTopParent([Key] ,[parentUniqueID], [parentName],[childUniqueID],[childName]) (select (parentName+'##'+CAST(parentUniqueID as varchar(max))) as [Key] ,parentUniqueID, parentName,childUniqueID,childName from SubAssets where parentName = @AssetCategory and parentUniqueID =@UniqueID)\r\nEnd\r\nset @parents=0;\r\n-- Get Whole Tree for TopParents\r\nWITH WholeTree(parentUniqueID, parentName,childUniqueID, childName,TLevel) AS \r\n(\r\n\tSELECT parentUniqueID, parentName, childUniqueID, childName, 0 AS TLevel \r\n\tFROM SubAssets t where(t.parentName+'##'+CAST(t.parentUniqueID as varchar(max))) in (select parentName+'##'+CAST(parentUniqueID as varchar(max)) from #TempTopParent  )\r\n\tUNION ALL\r\n\tSELECT sa.parentUniqueID, sa.parentName, sa.childUniqueID, sa.childName, TLevel + 1\r\n\tFROM dbo.SubAssets AS sa\r\n\t\tINNER JOIN WholeTree AS wt\r\n\t\t ON wt.childUniqueID  = sa.parentUniqueID and wt.childName = sa.parentName\r\n)\r\nSELECT parentUniqueID, parentName,childUniqueID,childName, TLevel\r\nFROM WholeTree\r\nORDER BY TLevel;\r\nDrop table #TempTopParent\r\nEND;\r\nGO\r\nGRANT EXECUTE ON [dbo].[ParentChildTree] TO [public];\r\n";
     
        public override System.Guid ID
        {
            get { return new System.Guid("8615F152-4433-458D-A741-2F0ECEBBE941"); }
        }

        public override String Description
        {
            get { return "Deploy the Parent-Child Stored Procedure to support association Tree rendering"; }
        }

        public ExecuteTreeRendering_ParentChild_StProc_Patch()
        {

            // GO is a batch separator for client tools and is not valid T-SQL. CREATE PROCEDURE
            // also has to be the first statement in its batch. Splitting here runs the drop, the
            // create and the grant as separate commands. This pattern matches "GO" anywhere in the
            // text, so any identifier or literal containing GO would split as well.
            Regex myReg = new Regex("GO");
            string[] commandTokens = myReg.Split(procedureCommand);
            if(commandTokens.Any())
            {
                foreach (string procCommand in commandTokens)
                {
                    SqlQueryCommand.Add(procCommand);
                }
            }            
        }
    }
}

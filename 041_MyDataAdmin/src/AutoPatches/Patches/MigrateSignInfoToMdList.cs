/*
 * Moves the five panel groups (A to E), stored as columns on each Signs row, into separate
 * SignInfo rows. It then registers each panel label as a combo-box choice. The whole migration is
 * one SQL command that runs only when both the Signs and SignInfo tables exist.
 */
using System;
using System.Linq;
using System.Data.Common;
using MyData.Components.Patch;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Cysalix.Data.Database;

namespace MyData.Admin.AutoPatches.Patches
{
    class MigrateSignInfoToMdList : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("AFC857B8-2483-4611-86C2-41B268E7F298"); }
        }

        public override string Description
        {
            get { return "Migrate Sign Info tab fields from Signs to SignInfo as mdlist."; }
        }

        public MigrateSignInfoToMdList()
        {
            IgnoreError = false;

            // Each panel row gets the sign's uniqueID as parentID and a 'Panel X' label. Example:
            // a sign with panelASize 4, panelBSize 0 and panelCSize NULL yields one row, 'Panel
            // A', because NULL also fails the <> 0 test. The UPDATE then stamps _timestamp and
            // sets ParentName to 'Signs' on every SignInfo row, not only the new ones. The final
            // insert adds each distinct panelNumber to 'panelNumberMDCB' only if that value is not
            // already in the collection.
            this.SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'Signs')

			BEGIN
                IF EXISTS (Select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'SignInfo')
                BEGIN

                INSERT INTO [dbo].[SignInfo] ([parentID],[panelNumber],[size],[rotation],[message],[comments])
                (SELECT Signs.uniqueID,'Panel A',panelASize,panelARotation,panelAMessage,panelAComments FROM Signs WHERE panelASize <> 0);

                INSERT INTO [dbo].[SignInfo] ([parentID],[panelNumber],[size],[rotation],[message],[comments])
                (SELECT Signs.uniqueID,'Panel B',panelBSize,panelBRotation,panelBMessage,panelBComments FROM Signs WHERE panelBSize <> 0);

                INSERT INTO [dbo].[SignInfo] ([parentID],[panelNumber],[size],[rotation],[message],[comments])
                (SELECT Signs.uniqueID,'Panel C',panelCSize,panelCRotation,panelCMessage,panelCComments FROM Signs WHERE panelCSize <> 0);

                INSERT INTO [dbo].[SignInfo] ([parentID],[panelNumber],[size],[rotation],[message],[comments])
                (SELECT Signs.uniqueID,'Panel D',panelDSize,panelDRotation,panelDMessage,panelDComments FROM Signs WHERE panelDSize <> 0);

                INSERT INTO [dbo].[SignInfo] ([parentID],[panelNumber],[size],[rotation],[message],[comments])
                (SELECT Signs.uniqueID,'Panel E',panelESize,panelERotation,panelEMessage,panelEComments FROM Signs WHERE panelESize <> 0);

                UPDATE [dbo].[SignInfo] set [_timestamp] = GETDATE(), [ParentName] = 'Signs';

                INSERT INTO [dbo].[ComboBoxItems] ([itemValue], [collectionName], [parentFormName])
                (SELECT DISTINCT [panelNumber],'panelNumberMDCB','SignInfoForm'  FROM [dbo].[SignInfo] si 
	                WHERE NOT EXISTS 
	                (SELECT * FROM [dbo].[ComboBoxItems] c WHERE si.panelNumber = c.itemValue and [collectionName] = 'panelNumberMDCB'));

                END

            END");
        }
        
    }
}

/*
 * Builds a DataSet from an asset category's metadata and opens the report designer on a new report
 * bound to it. CreateReport puts the category table, the photo and disposal tables and one table
 * per nested list into that DataSet, linked by uniqueID-to-parentID relations, and makes a folder
 * for the category under the custom report path. Three command handlers go on the design panel. A
 * new-report request rebuilds a report over the same DataSet, and save and open show .repx file
 * dialogs that start in that folder.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.CustomReport.Data;
using MyData.Util;

namespace MyData.Components.CustomReport
{
    /// <summary>
    /// Holds only the category list, which the creation dialog reads through ReportCategoryList.
    /// </summary>
    public class CustomReportCreatePresenter
    {
        private readonly IEnumerable<IAssetCategoryMetadata> _reportCategoryList;
        public IEnumerable<IAssetCategoryMetadata> ReportCategoryList { get { return _reportCategoryList; } }

        public CustomReportCreatePresenter(IEnumerable<IAssetCategoryMetadata> assetcategories)
        {
            _reportCategoryList = assetcategories;
        }
     
        /// <summary>
        /// The dialog gets this presenter so it can read the category list and call CreateReport
        /// with the chosen category.
        /// </summary>
        public void ShowReportCreationDialogue(System.Windows.Forms.Form parentform)
        {
            var dialogue = new CustomReportCreateDialog(this) { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };
            Cysalix.Controls.Utilities.UIHelper.ShowInParentCentre(dialogue, parentform);
        }

        public void CreateReport(IAssetCategoryMetadata metadata)
        {

            // The same object goes to Show and Close, so the finally block closes the progress
            // display this call opened, even if building the designer or the data set throws.
            object obj = new object();

            try
            {
               
                Cysalix.Controls.ProgressControl.UILoadProgressHelper.Show(obj, "Loading designer...");
                XRDesignFormEx designer = new XRDesignFormEx();

                // Reaches the field list through the first child of the first child of the
                // field-list dock panel. If that control is not an XRDesignFieldList, the cast
                // throws and the designer is never shown.
                XRDesignFieldList fieldlist = (XRDesignFieldList)designer.DesignDockManager[DesignDockPanelType.FieldList].Controls[0].Controls[0];
                fieldlist.SortOrder = System.Windows.Forms.SortOrder.Ascending;

                // The report gets its DataSet before OpenReport, so the field list shows the
                // category columns and the related tables as soon as the designer opens.
                DevExpress.XtraReports.UI.XtraReport report = new CustomReport();
               DataSet ds = GetDataset(metadata);
               CommandHandler.LoadReportDataSource(report, ds);
               

                    // Computed before the handlers are made, so the category folder exists before
                    // any save or open dialog starts in it.
                    string fileFullPath = GetFileFullPath(metadata.Identifier);

                    designer.DesignPanel.ComponentVisibility = DevExpress.XtraReports.Design.ComponentVisibility.None;
                    designer.DesignPanel.SetCommandVisibility(ReportCommand.NewReportWizard, CommandVisibility.None);
                    // The new-report handler gets the same DataSet, so a report started inside the
                    // designer is bound to the same data as the first one.
                    designer.DesignPanel.AddCommandHandler(new CommandHandler(designer.DesignPanel, ds));
                    designer.DesignPanel.AddCommandHandler(new SaveCommandHandler(designer.DesignPanel, fileFullPath));
                    designer.DesignPanel.AddCommandHandler(new OpenCommandHandler(designer.DesignPanel, fileFullPath));
                    designer.DesignPanel.OpenReport(report);
               

                designer.Show();
            }
            finally { Cysalix.Controls.ProgressControl.UILoadProgressHelper.Close(obj); }
        }
        private string GetFileFullPath(string parentName)
        {
            // No separator is added before the name, so CustomReportPath must end with one. With
            // "Reports\" and the identifier "Pumps", the result is "Reports\Pumps\".
            var path = string.Concat(MDUtilities.CustomReportPath, parentName, Path.DirectorySeparatorChar);
            CheckCustomReportDirectoryPathExisting(path);
            return path;

        }
        /// <summary>
        /// Path.GetDirectoryName on a path with a trailing separator returns the folder itself. So
        /// "Reports\Pumps\" checks and creates "Reports\Pumps", together with any missing parent
        /// folders.
        /// </summary>
        private void CheckCustomReportDirectoryPathExisting(string path)
        {
            //Checks for Directory Existence and creates if it doesnt
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            }
        }

        private DataSet GetDataset(IAssetCategoryMetadata metadata)
        {
            DataSet ds = new DataSet();
            
            // The relations below need a uniqueID column in this table and a parentID column in
            // each child table, or Relations.Add fails.
            var table = metadata.DataMetadata.ToDataTable();
            var photosTable = new CustomReportDataSet.PhotosDataTable();
            var disposalTable = new CustomReportDataSet.DisposalDataTable();

            ds.Tables.Add(table);
            ds.Tables.Add(photosTable);
            ds.Tables.Add(disposalTable);

            ds.Relations.Add("categoryPhotos", table.Columns["uniqueID"], photosTable.Columns["parentID"]);
            ds.Relations.Add("categoryDisposalInfo", table.Columns["uniqueID"], disposalTable.Columns["parentID"]);
            var mdList = metadata.GetAllMDListMetaData();
            foreach(var mdMetadata in mdList)
            {
               var mdtable= mdMetadata.DataMetadata.ToDataTable();
               ds.Tables.Add(mdtable);
               // Relation names are "category" plus the table name. If two lists give the same
               // table name, Tables.Add or Relations.Add throws a duplicate-name exception.
               ds.Relations.Add("category" + mdtable.TableName, table.Columns["uniqueID"], mdtable.Columns["parentID"]);

            }

            return ds;
        }

        public class CommandHandler : ICommandHandler
        {
            XRDesignPanel panel;
            DataSet ds;
            public CommandHandler(XRDesignPanel panel, DataSet datasource)
            {
                this.panel = panel;
                ds = datasource;
            }
            /// <summary>
            /// Claims only NewReport, by setting useNextHandler to false and returning true. Every
            /// other command passes on to the next handler.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = !(command == ReportCommand.NewReport);
                return !useNextHandler;
            }
            /// <summary>
            /// Reached only for NewReport, so the command and its arguments are ignored. A fresh
            /// report over the shared DataSet replaces the open one.
            /// </summary>
            public void HandleCommand(ReportCommand command, object[] args)
            {
                XtraReport report = new CustomReport();
                LoadReportDataSource(report, ds);
                panel.OpenReport(report);
            }

            public static void LoadReportDataSource(XtraReport report, DataSet ds)
            {
                report.DataSource = ds;
                
            }

         
        }
        
        /// <summary>
        /// Takes over save and save-as with a .repx save dialog that starts in the category folder.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            XRDesignPanel panel;
            string _directory;
            public SaveCommandHandler(XRDesignPanel panel, string directory)
            {
                this.panel = panel;
                _directory = directory;
            }
          

            public void HandleCommand(ReportCommand command, object[] args)
            {
                Save();
                
            }

            private void Save()
            {
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.Filter = "Report Files (*.repx)|*.repx";
                dlg.FilterIndex = 2;
                dlg.RestoreDirectory = true;
                dlg.InitialDirectory = _directory;
    

                // If the user cancels, nothing is written and the report state stays as it was.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    panel.Report.SaveLayout(dlg.FileName);
                    // Records in the panel that the layout has just been written to disk.
                    panel.ReportState = ReportState.Saved;
                }
            
            }

            /// <summary>
            /// Claims both SaveFile and SaveFileAs, so the two commands show the same dialog.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs);
                return !useNextHandler;
            }
        }

        /// <summary>
        /// Takes over the open command with a .repx open dialog that starts in the category folder.
        /// Its Save method performs the open.
        /// </summary>
        public class OpenCommandHandler : ICommandHandler
        {
            XRDesignPanel panel;
            string _directory;
            public OpenCommandHandler(XRDesignPanel panel, string directory)
            {
                this.panel = panel;
                _directory = directory;
            }


            public void HandleCommand(ReportCommand command, object[] args)
            {
                Save();

            }

            private void Save()
            {
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                dlg.Filter = "Report Files (*.repx)|*.repx";
                dlg.FilterIndex = 2;
                dlg.RestoreDirectory = true;
                dlg.InitialDirectory = _directory;


                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Loads the chosen layout file into the panel in place of the current report,
                    // then marks the panel state as Opened.
                    panel.OpenReport(dlg.FileName);
                    panel.ReportState = ReportState.Opened;
                }

            }

            /// <summary>
            /// Claims only OpenFile. All other commands fall through to later handlers.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = !(command == ReportCommand.OpenFile);
                return !useNextHandler;
            }
        }
      


      
    }
}

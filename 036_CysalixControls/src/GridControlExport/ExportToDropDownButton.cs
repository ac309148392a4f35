/*
 * Makes a drop-down button whose menu exports a bound grid, pivot grid or tree list through a
 * DevExpress PrintableComponentLink. Assigning one of the three control properties builds a new
 * link and popup menu from the current UseNativeFormat, Orientation, ReportExportHeader and
 * ReportExportFooter values, so those must be set before that assignment to take effect. Each
 * export item asks for a file name, clears the link's document, calls the matching export method
 * and then offers to open the file. The last item shows the print preview, and the popup puts the
 * page header and footer on the link.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;

namespace Cysalix.Controls.GridControlExport
{
    public class ExportToDropDownButton : DropDownButton
    {
        /// <summary>
        /// The grid and pivot setters each refuse an assignment while the other of these two fields
        /// is already set.
        /// </summary>
        DevExpress.XtraGrid.GridControl _gridControl;
        DevExpress.XtraPivotGrid.PivotGridControl _pivotGridControl;
        DevExpress.XtraTreeList.TreeList _treeList;

        public bool UseNativeFormat { get; set; }

        /// <summary>
        /// Used as the link's Landscape flag; the pivot and tree list setters set it to true before
        /// building their link.
        /// </summary>
        public bool Orientation { get; set; }

        /// <summary>
        /// Assign this value to set a GridControl for the button
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public DevExpress.XtraGrid.GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                // When a pivot grid is already bound, a message is shown and the field, link and
                // menu are left as they were.
                if (_pivotGridControl != null)
                {
                    XtraMessageBox.Show("This button can only assign to either one pivot table or one grid control");
                    return;
                }
                _gridControl = value;
                // Each assignment creates a new printing system and link, and the new popup
                // replaces the previous DropDownControl.
                PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                link.Component = value;
                link.Landscape = Orientation;
		
				// The format flag, header and footer are read once here, so later changes to those
				// properties do not reach this menu.
				ExportToDXPopUpMenu popupMenu = new ExportToDXPopUpMenu(link, this.UseNativeFormat, this.ReportExportHeader, this.ReportExportFooter);
                this.DropDownControl = popupMenu;
            }
        }

        /// <summary>
        /// Assign this value to set a PivotGridControl for the button
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public DevExpress.XtraPivotGrid.PivotGridControl PivotGridControl
        {
            get { return _pivotGridControl; }
            set
            {
                if (_gridControl != null)
                {
                    XtraMessageBox.Show("This button can only assign to either one pivot table or one grid control");
                    return;
                }
                _pivotGridControl = value;
                // Pivot grids always export in landscape on A4 paper with zero left and right
                // margins, regardless of any earlier Orientation value.
                Orientation = true;
                PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                link.Component = value;
                link.Landscape = Orientation;
                link.Margins.Left = 0;
                link.Margins.Right = 0;
               link.PaperKind = System.Drawing.Printing.PaperKind.A4;
                ExportToDXPopUpMenu popupMenu = new ExportToDXPopUpMenu(link, this.UseNativeFormat, this.ReportExportHeader, this.ReportExportFooter);
                this.DropDownControl = popupMenu;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public DevExpress.XtraTreeList.TreeList TreeList
        {
            get { return _treeList; }
            set
            {
                // A second tree list is refused with a message, and the existing link and menu are
                // kept.
                if (_treeList != null)
                {
                    XtraMessageBox.Show("This button can only assign to either one pivot table, one grid control or one tree list");
                    return;
                }
                _treeList = value;
                Orientation = true;
                PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                link.Component = value;
                link.Landscape = Orientation;
                link.Margins.Left = 0;
                link.Margins.Right = 0;
                link.PaperKind = System.Drawing.Printing.PaperKind.A4;
                ExportToDXPopUpMenu popupMenu = new ExportToDXPopUpMenu(link, this.UseNativeFormat, this.ReportExportHeader, this.ReportExportFooter);
                this.DropDownControl = popupMenu;
            }
        }

        public ExportToDropDownButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.Text = "Print And Export To...";
        }

        /// <summary>
        /// Outside code can only write these values; they are read only when a control setter
        /// builds the menu.
        /// </summary>
        public string ReportExportHeader { private get; set; }

        public string ReportExportFooter { private get; set; }
    }

    internal class ExportToDXPopUpMenu : DXPopupMenu
    {
        private readonly PrintableComponentLink _printableComponentLink;
        private readonly string _reportHeader;
        private readonly string _reportFooter;
        private readonly bool _useNativeFormat;

        internal ExportToDXPopUpMenu(PrintableComponentLink printableComponentLink, bool useNativeFormat, string reportHeader, string reportFooter)
        {
            _printableComponentLink = printableComponentLink;
            _useNativeFormat = useNativeFormat;
            _reportHeader = reportHeader;
            _reportFooter = reportFooter;
            InitializeComponent();
        }

        /// <summary>
        /// Items appear as xlsx, xls, csv, pdf, html, mht and rtf, followed by the preview item in
        /// a new group. Only the two Excel items receive the native-format flag, because only their
        /// export methods take an options argument.
        /// </summary>
        private void InitializeComponent()
        {
            Items.Add(new ExportMenuItem(_printableComponentLink, "Excel Workbook (*.xlsx)", "Excel Workbook|*.xlsx", _printableComponentLink.ExportToXlsx, _useNativeFormat));
            Items.Add(new ExportMenuItem(_printableComponentLink, "Excel 97-2003 Workbook (*.xls)", "Excel 97-2003 Workbook|*.xls", _printableComponentLink.ExportToXls, _useNativeFormat));
            Items.Add(new ExportMenuItem(_printableComponentLink, "CSV File (*.csv)", "CSV File|*.csv", _printableComponentLink.ExportToCsv));
            Items.Add(new ExportMenuItem(_printableComponentLink, "PDF Document (*.pdf)", "PDF Document|*.pdf", _printableComponentLink.ExportToPdf));
            Items.Add(new ExportMenuItem(_printableComponentLink, "HTML Document (*.html)", "HTML Document|*.html", _printableComponentLink.ExportToHtml));
            Items.Add(new ExportMenuItem(_printableComponentLink, "MHT Document (*.mht)", "MHT File|*.mht", _printableComponentLink.ExportToMht));
            Items.Add(new ExportMenuItem(_printableComponentLink, "RTF Document (*.rtf)", "RTF File|*.rtf", _printableComponentLink.ExportToRtf));
           
            CreatePageHeaderFooter();
            Items.Add(new DXMenuItem("Print Preview / Email", PrintPreviewBarButtonItemClick) { BeginGroup = true });

            if (_printableComponentLink == null)
                foreach (DXMenuItem item in Items)
                    item.Enabled = false;
        }

        /// <summary>
        /// A null header or footer leaves that area empty. A header is centred in bold 12-point
        /// sans-serif, and a footer is aligned to the near side. Any earlier PageHeaderFooter on
        /// the link is replaced.
        /// </summary>
        private void CreatePageHeaderFooter()
        {
            var header = new PageHeaderArea();

            if (_reportHeader != null)
            {
                header.Content.Add(_reportHeader);
                header.LineAlignment = BrickAlignment.Center;
                header.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12, System.Drawing.FontStyle.Bold);
            }

            var footer = new PageFooterArea();

            if (_reportFooter != null)
            {
                footer.Content.Add(_reportFooter);
                footer.LineAlignment = BrickAlignment.Near;
            }

            _printableComponentLink.PageHeaderFooter = new PageHeaderFooter(header, footer);
        }

        private void PrintPreviewBarButtonItemClick(object sender, EventArgs e)
        {
            _printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// Stores the export method as an object, so one field can hold any of the three delegate
        /// types; Export casts it back according to the caption it was given.
        /// </summary>
        private class ExportMenuItem : DXMenuItem
        {
            private PrintableComponentLink _printableComponentLink;
            private readonly object _exportToFileMethod;
            private readonly string _documentFilterString;
            private readonly string _documentType;
            private readonly bool _useNativeFormat;

            internal ExportMenuItem(PrintableComponentLink printableComponentLink, string documentType, string documentFilterString, ExportToFile exportToFileMethod)
            {
                _printableComponentLink = printableComponentLink;
                Caption = string.Format("Export to {0}", documentType);
                _exportToFileMethod = exportToFileMethod;
                _documentType = documentType;
                _documentFilterString = documentFilterString;
            }

            internal ExportMenuItem(PrintableComponentLink printableComponentLink, string documentType, string documentFilterString, ExportToFileXlsx exportToFileMethod, bool useNativeFormat)
            {
                _printableComponentLink = printableComponentLink;
                Caption = string.Format("Export to {0}", documentType);
                _exportToFileMethod = exportToFileMethod;
                _documentType = documentType;
                _documentFilterString = documentFilterString;
                _useNativeFormat = useNativeFormat;
            }

            internal ExportMenuItem(PrintableComponentLink printableComponentLink, string documentType, string documentFilterString, ExportToFileXls exportToFileMethod, bool useNativeFormat)
            {
                _printableComponentLink = printableComponentLink;
                Caption = string.Format("Export to {0}", documentType);
                _exportToFileMethod = exportToFileMethod;
                _documentType = documentType;
                _documentFilterString = documentFilterString;
                _useNativeFormat = useNativeFormat;
            }

            internal delegate void ExportToFile(string filename);

            internal delegate void ExportToFileXls(string filename, XlsExportOptions xlsxExportOptions);

            internal delegate void ExportToFileXlsx(string filename,XlsxExportOptions xlsxExportOptions);

            /// <summary>
            /// A cancelled dialog yields an empty name, which makes Export return false, so no open
            /// prompt follows.
            /// </summary>
            protected override void OnClick()
            {
                string exportFileName = ShowSaveFileDialog(_documentType, _documentFilterString);

                if (Export(exportFileName))
                    OpenFile(exportFileName);
            }

            private bool Export(string filename)
            {
                // The document is cleared before the file name is checked, so this also happens
                // when the dialog is cancelled.
                _printableComponentLink.ClearDocument();
                if (string.IsNullOrEmpty(filename) || _exportToFileMethod == null)
                    return false;
                var result = false;
                try
                {
                    // The case labels must match the captions passed in InitializeComponent
                    // exactly. For example, "Excel Workbook (*.xlsx)" selects the xlsx cast, and
                    // any other caption falls through to the cast that passes only the file name.
                    switch (_documentType)
                    {
                        case "Excel 97-2003 Workbook (*.xls)":
                            ((ExportToFileXls)_exportToFileMethod).Invoke(filename, new XlsExportOptions(_useNativeFormat? TextExportMode.Value : TextExportMode.Text));
                            break;
                        case "Excel Workbook (*.xlsx)":
                            ((ExportToFileXlsx)_exportToFileMethod).Invoke(filename, new XlsxExportOptions(_useNativeFormat ? TextExportMode.Value : TextExportMode.Text));
                            break;
                        default:
                            ((ExportToFile)_exportToFileMethod).Invoke(filename);
                            break;
                    }
                    // Set only after the export call returns without throwing. Both catch blocks
                    // show the error in a message box and leave the result false.
                    result = true;
                }
                catch (TargetInvocationException ex)
                {
                    XtraMessageBox.Show(ex.InnerException.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return result;
            }

            private static string ShowSaveFileDialog(string title, string filter)
            {
                using (var sfd = new SaveFileDialog())
                {
                    sfd.Title = string.Format("Export To {0}", title);
                    sfd.Filter = filter;
                    // Returns an empty string when the dialog is not confirmed with OK, and Export
                    // treats that as no export.
                    return sfd.ShowDialog() == DialogResult.OK ? sfd.FileName : string.Empty;
                }
            }

            private static void OpenFile(string fileName)
            {
                // The file is opened only after the user answers Yes; starting it uses the verb
                // "Open".
                if (XtraMessageBox.Show("Do you want to open this file?", "Export To...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        var proc = new Process
                        {
                            StartInfo =
                            {
                                FileName = fileName,
                                Verb = "Open",
                                WindowStyle = ProcessWindowStyle.Normal
                            }
                        };
                        proc.Start();
                    }
                    catch
                    {
                        // Any failure to start the process is reported with this same message,
                        // whatever its cause.
                        XtraMessageBox.Show("Cannot find an application on your system suitable for opening the file with exported data.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}

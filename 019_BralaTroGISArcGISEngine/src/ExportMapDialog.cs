/*
 * Lets the user export the active ArcGIS view to an image or document file. Browse puts a target
 * path into the file-name box, with the focus map's scale worked into the name. Export reads that
 * path and the resolution and resample-ratio boxes, then picks an exporter from the path's
 * extension. It sizes the output from the view's export frame, scaled from screen DPI to output
 * DPI and optionally clipped to the union of the view's graphics, and draws the view into the
 * exporter's device context. System font smoothing is switched off while drawing and restored
 * afterwards, and the dialog closes only when the export succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;
using log4net;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

namespace MyData.GIS.ArcGISEngine
{
    public partial class ExportMapDialog : XtraForm
    {
        //Font Smoothing used to improve text display (Cleartype) which differs between display/resolutions
        private const uint SPI_GETFONTSMOOTHING = 0x004A;
        private const uint SPI_SETFONTSMOOTHING = 0x004B;
        /// <summary>
        /// Passed with the set action so the changed smoothing setting is also written to the user
        /// profile, not only applied for the session.
        /// </summary>
        private const uint SPIF_UPDATEINIFILE = 0x0001;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExportMapDialog));

        public const Int32 FileTitleCntrlID = 1148;

        // GetDeviceCaps: dots per inch across the screen
        private const int LOGPIXELSX = 88;


        [DllImport("User32", EntryPoint = "SetDlgItemText")]
        public static extern Int32 SetDlgItemText(IntPtr hDlg, Int32 nIDDlgItem, string lpString);

        [DllImport("GDI32.dll", EntryPoint = "GetDeviceCaps")]
        public static extern int GetDeviceCaps(int hdc, int nIndex);

        [DllImport("User32.dll", EntryPoint = "GetDC")]
        public static extern int GetDC(int hWnd);

        [DllImport("User32.dll", EntryPoint = "ReleaseDC")]
        public static extern int ReleaseDC(int hWnd, int hDC);

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref int pvParam, uint fWinIni);

        /// <summary>
        /// Must be set before Browse or Export is used: Browse reads its focus map's scale, and
        /// export measures it, sets its raster quality and draws it.
        /// </summary>
        public IActiveView ActiveView { get; set; }

        /// <summary>
        /// The focus map's scale as text, captured at the last Browse and used inside the chosen
        /// file's name.
        /// </summary>
        private string fileNameBase;

        public ExportMapDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the text of the FileTitleCntrlID control in the native dialog hdlg with name;
        /// the return value of SetDlgItemText is ignored.
        /// </summary>
        public void SetFileName(IntPtr hdlg, string name)
        {
            SetDlgItemText(hdlg, FileTitleCntrlID, name);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The full output path, e.g. C:\out\1_25000_map.pdf, from which the extension, folder
            // and bare name are split below.
            var strFile = textEditFolderPath.Text;
            var blnClipToGraphicsExtents = false;
            blnClipToGraphicsExtents = checkEditClipToExtent.Checked;

            try
            {
                // Holds the extension with its dot, e.g. ".pdf"; an empty box gives "", which
                // CreateExport rejects as an invalid path.
                var strShortFile = Path.GetExtension(strFile);
                // Text that is not a number throws FormatException, reported by the general catch
                // with its message; nothing is exported.
                var lngOutputResolution = Int64.Parse(textEditOutputResolution.Text);
                var lngResampleRatio = Int64.Parse(textEditResampleRatio.Text);
                ExportActiveViewParameterized(lngOutputResolution, lngResampleRatio, strShortFile, Path.GetDirectoryName(strFile), blnClipToGraphicsExtents, Path.GetFileNameWithoutExtension(strFile));
            }
            catch (ArgumentException argEx)
            {
                // Covers an extension with no exporter and paths the Path methods reject,
                // including the null-argument case.
                Logger.Info(string.Format("Error exporting map: {0}", argEx.Message));
                MessageBox.Show(string.Format("Failed to export map. Invalid file path \"{0}\".", strFile));
                return;
            }
            catch (Exception ex)
            {
                Logger.Info(string.Format("Error exporting map: {0}", ex.Message));
                MessageBox.Show(string.Format("Failed to export map. {0}", ex.Message));
                return;
            }
            // Reached only when the export returned without throwing; after a failure the dialog
            // stays open so the input can be corrected.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the active view to folder\fileName + extension in the format the extension names,
        /// at outputResolution dots per inch: the view's frame on screen, scaled from the screen's
        /// resolution, or with clipToGraphicsExtent only the extent of its graphics. Rasters are
        /// resampled by resampleRatio; font smoothing is off while the view is drawn.
        /// </summary>
        private void ExportActiveViewParameterized(long outputResolution, long resampleRatio, string extension, string folder, bool clipToGraphicsExtent, string fileName)
        {
            // The exporter is created first so an unsupported extension fails before any screen or
            // system setting is touched.
            IExport export = CreateExport(extension);
            export.ExportFileName = Path.Combine(folder, fileName + extension);
            export.Resolution = outputResolution;

            // Screen device context (window 0), released right after its horizontal DPI is read.
            int screenDc = GetDC(0);
            int screenResolution = GetDeviceCaps(screenDc, LOGPIXELSX);
            ReleaseDC(0, screenDc);
            tagRECT frame = ActiveView.ExportFrame;
            // Example: 300 dpi output on a 96 dpi screen gives scale 3.125, so an 800 x 600 frame
            // becomes pixel bounds 2500 x 1875 with origin 0,0; the int casts truncate any
            // fraction.
            double scale = (double)outputResolution / screenResolution;
            var pixelBounds = new tagRECT { right = (int)((frame.right - frame.left) * scale), bottom = (int)((frame.bottom - frame.top) * scale) };
            var pixelEnvelope = new EnvelopeClass();
            // The exporter's pixel bounds are the same rectangle as an envelope, with left and top
            // staying 0.
            pixelEnvelope.PutCoords(pixelBounds.left, pixelBounds.top, pixelBounds.right, pixelBounds.bottom);
            export.PixelBounds = pixelEnvelope;
            // Null when not clipping, which leaves the drawn area to the view itself.
            IEnvelope visibleBounds = clipToGraphicsExtent ? GetGraphicsExtent(ActiveView) : null;

            // Set before drawing so that rasters are resampled at the requested ratio during
            // Output.
            SetOutputQuality(ActiveView, resampleRatio);
            // The current setting is read first so that smoothing is turned back on only if it was
            // on before.
            bool fontSmoothing = GetFontSmoothing();
            if (fontSmoothing)
            {
                DisableFontSmoothing();
            }
            // The finally block cleans up the exporter and restores smoothing even if drawing or
            // finishing throws; the exception still reaches btnExport_Click.
            try
            {
                int hdc = export.StartExporting();
                ActiveView.Output(hdc, (int)export.Resolution, ref pixelBounds, visibleBounds, null);
                export.FinishExporting();
            }
            finally
            {
                export.Cleanup();
                if (fontSmoothing)
                {
                    EnableFontSmoothing();
                }
            }
        }

        /// <summary>
        /// The exporter of the format a file extension names; another extension is an invalid path.
        /// </summary>
        private static IExport CreateExport(string extension)
        {
            // Matching ignores case, so ".PDF" and ".pdf" both give the PDF exporter; .tif/.tiff
            // and .jpg/.jpeg share their exporters.
            switch (extension.ToLowerInvariant())
            {
                case ".pdf": return new ExportPDFClass();
                case ".eps": return new ExportPSClass();
                case ".ai": return new ExportAIClass();
                case ".bmp": return new ExportBMPClass();
                case ".tif":
                case ".tiff": return new ExportTIFFClass();
                case ".svg": return new ExportSVGClass();
                case ".png": return new ExportPNGClass();
                case ".gif": return new ExportGIFClass();
                case ".emf": return new ExportEMFClass();
                case ".jpg":
                case ".jpeg": return new ExportJPEGClass();
                // btnExport_Click reports this ArgumentException as an invalid file path.
                default: throw new ArgumentException("No export format for \"" + extension + "\".");
            }
        }

        /// <summary>
        /// Writes the resample ratio into the display transformation of a map view, or of a page
        /// layout and the map inside each of its map frames; other view types are left unchanged,
        /// and the long ratio is cast to int.
        /// </summary>
        private void SetOutputQuality(IActiveView docActiveView, long iResampleRatio)
        {
            //Check outputrastersettings has not been taken already - avoids Source Invalid error
            if (docActiveView is IMap)
            {
                var oOutputRasterSettings = docActiveView.ScreenDisplay.DisplayTransformation as IOutputRasterSettings; // has resample ratio s
                oOutputRasterSettings.ResampleRatio = (int)iResampleRatio;

            }
            else if (docActiveView is IPageLayout)
            {
                var oOutputRasterSettings = docActiveView.ScreenDisplay.DisplayTransformation as IOutputRasterSettings; // has resample ratios
                oOutputRasterSettings.ResampleRatio = (int)iResampleRatio;
                // Walks the layout's graphics from Reset until Next returns null, so every map
                // frame's own map gets the ratio too.
                var oGraphicContainer = docActiveView as IGraphicsContainer;
                oGraphicContainer.Reset();
                var oElement = oGraphicContainer.Next();
                while (oElement != null)
                {
                    if (oElement is IMapFrame)
                    {
                        var oMapFrame = oElement as IMapFrame;
                        var mapActiveView = oMapFrame.Map as IActiveView;
                        oOutputRasterSettings = mapActiveView.ScreenDisplay.DisplayTransformation as IOutputRasterSettings;
                        oOutputRasterSettings.ResampleRatio = (int)iResampleRatio;
                    }
                    oElement = oGraphicContainer.Next();
                }
            }
        }

        /// <summary>
        /// Returns the union of the bounds of every element in the view's graphics container,
        /// measured on its screen display; with no elements the result is the new empty envelope.
        /// </summary>
        private IEnvelope GetGraphicsExtent(IActiveView docActiveView)
        {
            // Create an envelope to store the extent of all graphics
            IEnvelope oResultExtent = new EnvelopeClass();
            // One envelope, refilled by QueryBounds for each element before being merged into the
            // result.
            IEnvelope oQueryExtent = new EnvelopeClass();
            IGraphicsContainer oGraphicContainer;
            var oDisplay = docActiveView.ScreenDisplay;
            oGraphicContainer = docActiveView as IGraphicsContainer;
            oGraphicContainer.Reset();
            var oElement = oGraphicContainer.Next();
            while (oElement != null)
            {
                oElement.QueryBounds(oDisplay, oQueryExtent);
                oResultExtent.Union(oQueryExtent);
                oElement = oGraphicContainer.Next();
            }
            return oResultExtent;
        }

        /// <summary>
        /// Disable the system font smoothing
        /// </summary>
        private void DisableFontSmoothing()
        {
            // For SPI_SETFONTSMOOTHING the on/off flag goes in uiParam, 0 here; systemParam only
            // fills the by-ref argument.
            var systemParam = 0;
            SystemParametersInfo(SPI_SETFONTSMOOTHING, 0, ref systemParam, SPIF_UPDATEINIFILE);
        }

        /// <summary>
        /// Enable the system font smoothing
        /// </summary>
        private void EnableFontSmoothing()
        {
            var systemParam = 0;
            // Same call as DisableFontSmoothing but with uiParam 1, which turns smoothing back on
            // and saves it to the profile.
            SystemParametersInfo(SPI_SETFONTSMOOTHING, 1, ref systemParam, SPIF_UPDATEINIFILE);
        }

        private bool GetFontSmoothing()
        {
            var result = 0;
            // For the get action, Windows writes a nonzero value into result when smoothing is on.
            SystemParametersInfo(SPI_GETFONTSMOOTHING, 0, ref result, 0);
            if (result > 0)
                return true;
            return false;
        }

        private void textEditResampleRation_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                var intRation = Int64.Parse(textEditResampleRatio.Text);
                if (intRation < 1 || intRation > 5)
                {
                    e.Cancel = false;
                }
            }
            catch (FormatException)
            {
                // Text that is not a whole number cancels validation, which keeps focus in the
                // resample-ratio box.
                e.Cancel = true;
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // The scale is read when Browse is clicked, e.g. 25000, and becomes part of the file
            // name built below.
            fileNameBase = ActiveView.FocusMap.MapScale.ToString();
            var ofd = new SaveFileDialog();
            ofd.CreatePrompt = true;
            ofd.OverwritePrompt = true;
            // Each filter pairs a label with one pattern; the chosen file's extension later picks
            // the exporter in CreateExport.
            ofd.Filter = "PDF |*.pdf| EPS |*.eps| AI |*.ai| BMP |*.bmp| TIFF |*.tiff| SVG |*.svg| PNG |*.png| GIF |*.gif| EMF |*.emf| JPEG |*.jpeg";
            var path = "";
            
            // On FileOk the box gets the chosen folder plus "1_", the scale, "_" and the chosen
            // file name, so C:\out\map.pdf at scale 25000 gives C:\out\1_25000_map.pdf.
            ofd.FileOk += (sender2, e2) =>
                {
                    path = ofd.FileName;
                    string dirPath = Path.GetDirectoryName(path) + "\\1_" + fileNameBase +
                                     "_" + Path.GetFileName(ofd.FileName);
                    textEditFolderPath.Text = dirPath;
                };

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                path = ofd.FileName;
            }
        }

        private void comboBoxEditOutputFormat_Properties_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Cancels every edit-value change, so the combo keeps its current value.
            e.Cancel = true;
        }

        #region "Dispose"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds the layout: a settings group with output resolution (default 300), resample ratio
        /// (default 1), the file name with Browse, and the clip check box, then Export and Cancel
        /// buttons wired to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            groupControl1 = new GroupControl();
            simpleButton3 = new SimpleButton();
            textEditFolderPath = new TextEdit();
            labelControl3 = new LabelControl();
            textEditResampleRatio = new TextEdit();
            labelControl2 = new LabelControl();
            textEditOutputResolution = new TextEdit();
            checkEditClipToExtent = new CheckEdit();
            labelControl1 = new LabelControl();
            layoutControlItem3 = new LayoutControlItem();
            btnExport = new SimpleButton();
            layoutControl1 = new LayoutControl();
            btnCancel = new SimpleButton();
            layoutControlItem2 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEditFolderPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditResampleRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditOutputResolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditClipToExtent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            SuspendLayout();
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, layoutControlItem2 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(444, 266);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = groupControl1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(424, 220);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(simpleButton3);
            groupControl1.Controls.Add(textEditFolderPath);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(textEditResampleRatio);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(textEditOutputResolution);
            groupControl1.Controls.Add(checkEditClipToExtent);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Location = new System.Drawing.Point(12, 12);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(420, 216);
            groupControl1.TabIndex = 4;
            groupControl1.Text = "Export Settings";
            // 
            // simpleButton3
            // 
            simpleButton3.Location = new System.Drawing.Point(329, 128);
            simpleButton3.Name = "simpleButton3";
            simpleButton3.Size = new System.Drawing.Size(75, 24);
            simpleButton3.TabIndex = 11;
            simpleButton3.Text = "Browse";
            simpleButton3.Click += simpleButton3_Click;
            // 
            // textEditFolderPath
            // 
            textEditFolderPath.Location = new System.Drawing.Point(74, 132);
            textEditFolderPath.Name = "textEditFolderPath";
            textEditFolderPath.Size = new System.Drawing.Size(249, 20);
            textEditFolderPath.TabIndex = 8;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(18, 135);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(50, 13);
            labelControl3.TabIndex = 5;
            labelControl3.Text = "File Name:";
            // 
            // textEditResampleRatio
            // 
            textEditResampleRatio.EditValue = "1";
            textEditResampleRatio.Location = new System.Drawing.Point(223, 89);
            textEditResampleRatio.Name = "textEditResampleRatio";
            textEditResampleRatio.Size = new System.Drawing.Size(100, 20);
            textEditResampleRatio.TabIndex = 4;
            textEditResampleRatio.Validating += textEditResampleRation_Validating;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(39, 92);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(162, 13);
            labelControl2.TabIndex = 3;
            labelControl2.Text = "Resample Ratio (between 1 to 5):";
            // 
            // textEditOutputResolution
            // 
            textEditOutputResolution.EditValue = "300";
            textEditOutputResolution.Location = new System.Drawing.Point(223, 44);
            textEditOutputResolution.Name = "textEditOutputResolution";
            textEditOutputResolution.Size = new System.Drawing.Size(100, 20);
            textEditOutputResolution.TabIndex = 2;
            // 
            // checkEditClipToExtent
            // 
            checkEditClipToExtent.Location = new System.Drawing.Point(16, 179);
            checkEditClipToExtent.Name = "checkEditClipToExtent";
            checkEditClipToExtent.Properties.Caption = "Clip to graphics extent";
            checkEditClipToExtent.Size = new System.Drawing.Size(161, 19);
            checkEditClipToExtent.TabIndex = 1;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(110, 47);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(91, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Output Resolution:";
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = btnExport;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(0, 220);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(205, 26);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // btnExport
            // 
            btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnExport.Location = new System.Drawing.Point(12, 232);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(201, 22);
            btnExport.StyleController = layoutControl1;
            btnExport.TabIndex = 6;
            btnExport.Text = "Export to File";
            btnExport.Click += btnExport_Click;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(btnExport);
            layoutControl1.Controls.Add(groupControl1);
            layoutControl1.Controls.Add(btnCancel);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(444, 266);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(217, 232);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(215, 22);
            btnCancel.StyleController = layoutControl1;
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = btnCancel;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(205, 220);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(219, 26);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // ExportMapDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(444, 266);
            Controls.Add(layoutControl1);
            Name = "ExportMapDialog";
            Text = "Export Map View";
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEditFolderPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditResampleRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditOutputResolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditClipToExtent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ResumeLayout(false);
        }
        private IContainer components;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControl layoutControl1;
        private LayoutControlItem layoutControlItem1;
        private GroupControl groupControl1;
        private SimpleButton simpleButton3;
        private TextEdit textEditFolderPath;
        private LabelControl labelControl3;
        private TextEdit textEditResampleRatio;
        private LabelControl labelControl2;
        private TextEdit textEditOutputResolution;
        private CheckEdit checkEditClipToExtent;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem3;
        private SimpleButton btnExport;
        private SimpleButton btnCancel;
        private LayoutControlItem layoutControlItem2;
    }
}

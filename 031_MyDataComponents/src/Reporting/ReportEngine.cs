/*
 * Generates and shows reports. ShowReport disables the owner window; PopulateReport then calls
 * InitReport, starts GenerateReport on a BackgroundWorker, and blocks in a modal progress dialog.
 * When the worker finishes, the completion handler transforms and displays the result or reports
 * the error. It then cleans up, re-enables the owner and disposes the progress form on both paths.
 * XmlReportEngine saves the XML, copies support files and a logo to the temp directory, and runs
 * an XSLT into a temporary HTML file shown in an HtmlReportForm. AssetDetailReportEngine builds
 * that XML from an AssetDetailReportGenerator and the selected tab names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;

using MyData.Util;
using Cysalix.Common.Util;
using MyData.Controls;
using MyData.Controls.FormControl;
using System.Xml;
using System.IO;
using System.Xml.Xsl;
using System.Drawing;
using System.Drawing.Imaging;

namespace MyData.Components.Reporting
{
    /// <summary>
    /// common report engine.
    /// </summary>
    public abstract class ReportEngine
    {
        private static ILog logger = LogManager.GetLogger(typeof(ReportEngine));

        private ProgressForm progressForm;

        private Form parentForm;

        protected abstract void InitReport(String logoPath);
        protected abstract XmlDocument GenerateReport();
        protected abstract void TransformReport(XmlDocument xmlReport);
        protected abstract void DisplayReport(Form parentForm);
        protected abstract void CleanupReport();

        /// <summary>
        /// sets the progress of the report generation.
        /// </summary>
        /// <param name="value">completion percentage </param>
        protected void SetProgress(int value)
        {
            // progressForm is assigned only after RunWorkerAsync, so a worker that reports
            // progress before then finds null and the update is dropped.
            if (progressForm == null)
            {
                return;
            }
            if (progressForm.InvokeRequired)
            {
                // Calls from the worker thread are marshalled by re-invoking this method
                // synchronously on the progress form's thread.
                progressForm.Invoke(new Action<int>(SetProgress), value);
            }
            else
            {
                progressForm.Progress = value;
            }
        }

        /// <summary>
        /// generats the report based on current data and displays it to current form.
        /// </summary>
        /// <param name="parentOwner">owner form.</param>
        protected void PopulateReport(String logoPath, IWin32Window parentOwner)
        {
            // Runs on the calling thread before the worker starts, so the logo path set by
            // XmlReportEngine is in place for the later transform.
            this.InitReport(logoPath);
            //generate the report in separate thread to stop the UI freezing
            BackgroundWorker workerThread = new BackgroundWorker();
            workerThread.DoWork += new DoWorkEventHandler(workerThread_DoWork);
            workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerThread_RunWorkerCompleted);

            workerThread.RunWorkerAsync();

            //show the loading message box
            progressForm = new ProgressForm();
            // ShowDialog pumps the message loop through which the BackgroundWorker delivers its
            // completion, so the handler runs after progressForm is assigned. Hiding the form in
            // that handler ends this call.
            progressForm.ShowDialog(parentOwner);
        }

        private void workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.SetProgress(100);
            progressForm.Hide();
           
            try
            {
                // e.Error holds any exception thrown by GenerateReport. Reading e.Result while
                // Error is set would throw, which is why the branches are kept apart.
                if (e.Error == null)
                {
                    XmlDocument xmldocReport = e.Result as XmlDocument;
                    TransformReport(xmldocReport);

                    DisplayReport(this.parentForm);
                }
                else
                {
                    this.ProcessError(this.parentForm, e.Error);
                }
            }
            
            finally
            {
                // Runs on both branches and also when TransformReport or DisplayReport throws.
                this.CleanupReport();
                Win32API.EnableWindow(parentForm.Handle, true);
                progressForm.Dispose();
                progressForm = null;
            }          
        }

        private void workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; an exception here reaches the completion handler as
            // e.Error instead of reaching ShowReport.
            e.Result = GenerateReport();
        }

        /// <summary>
        /// shows the report.
        /// </summary>
        /// <param name="parentForm">owner form.</param>
        /// <param name="logoPath">logo image file path</param>
        public virtual void ShowReport(Form parentForm, String logoPath)
        {
            // Stored for the completion handler, which has no other reference to the owner form.
            this.parentForm = parentForm;

            try
            {
                //prevent user to interact to the main UI while report is generating
                Win32API.EnableWindow(parentForm.Handle, false);
                // Returns only after the progress dialog closes, which the completion handler
                // causes by hiding it.
                this.PopulateReport(logoPath, parentForm);
                Win32API.EnableWindow(parentForm.Handle, true);
            }
            catch (Exception ex)
            {
                // Catches exceptions raised on this thread, such as from InitReport or from
                // starting the worker. Worker exceptions go through the completion handler
                // instead.
                ProcessError(parentForm, ex);
            }
        }

        /// <summary>
        /// handles exceptions.
        /// </summary>
        /// <param name="error">exception raised.</param>
        public void ProcessError(Form parentForm, Exception error)
        {
            if (progressForm != null)
            {
                progressForm.Hide();
            }

            // Only the deepest message is shown. For example, a wrapper whose InnerException is an
            // IOException shows the IOException's text, while the full outer exception is logged.
            Exception innerMostException = error;
            //show the innermost exception
            while (innerMostException.InnerException != null)
            {
                innerMostException = innerMostException.InnerException;
            }

            MessageBox.Show(parentForm, innerMostException.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
            logger.Error("Unhandled exception.", error);
        }
    }

    /// <summary>
    /// base class for Xml Report generation.
    /// </summary>
    public abstract class XmlReportEngine : ReportEngine
    {
        /// <summary>
        /// Fixed name the logo takes in the temp directory, whether re-encoded from logoFilePath or
        /// copied from the Report folder, and the name CleanupReport deletes.
        /// </summary>
        private String logoFile = "report.logo.jpg";

        /// <summary>
        /// Set by subclasses. requiredFiles are copied from the application's Report folder into
        /// the temp directory and deleted afterwards, and transformFile names the XSLT loaded from
        /// that folder. Both must be set before TransformReport runs.
        /// </summary>
        protected String[] requiredFiles;
        protected String transformFile;

        private String logoFilePath;
        private String xmlFilePath;
        private String htmlFilePath;
        private String tempPath;

        protected override void InitReport(String logoPath)
        {
            this.logoFilePath = logoPath;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
            // GetTempFileName creates each file empty on disk; the XML save and the XSLT output
            // then overwrite them.
            xmlFilePath = Path.GetTempFileName();
            htmlFilePath = Path.GetTempFileName();

            tempPath = Path.GetTempPath();
            String appPath = MDUtilities.ApplicationDataPath;
            // copy the files over to the temp path
            foreach (String s in requiredFiles)
            {
                // Overwrite is true, so files left from an earlier run are replaced.
                File.Copy(appPath + @"\Report\" + s, tempPath + @"\" + s, true);
            }

            //Copy the logo file, falling back to the default logo if the given one cannot be used
            Image image = null;
            try
            {
                try
                {
                    // Re-encoding through Image also writes a non-JPEG logo as JPEG under the
                    // fixed name. Any load or save failure, including a null path, falls back to
                    // copying the bundled logo.
                    image = Image.FromFile(logoFilePath);
                    image.Save(tempPath + @"\" + logoFile, ImageFormat.Jpeg);
                }
                catch (Exception)
                {
                    File.Copy(appPath + @"\Report\" + logoFile, tempPath + @"\" + logoFile, true);
                }
            }
            finally
            {
                // Image.FromFile keeps the source file open until disposal, so disposing here
                // releases it.
                if (image != null)
                {
                    image.Dispose();
                }
            }

            //Save xml report file and generate HTML file
            xmlReport.Save(xmlFilePath);

            XslCompiledTransform xsltobj = new XslCompiledTransform();
            xsltobj.Load(appPath + @"\Report\" + transformFile);
            // The HTML lands in the temp directory, the same directory the support files and logo
            // were copied to.
            xsltobj.Transform(xmlFilePath, htmlFilePath);
        }

        protected override void DisplayReport(Form parentForm)
        {
            Form reportForm = new HtmlReportForm("file://" + htmlFilePath);
            // Blocks until the user closes the report window, so the cleanup that follows in the
            // completion handler does not delete files still on screen.
            reportForm.ShowDialog(parentForm);
            reportForm.Dispose();
        }

        protected override void CleanupReport()
        {
            try
            {
                // The first failing delete, including one on a null path when TransformReport
                // never ran, skips the remaining deletes, and its exception is swallowed.
                File.Delete(xmlFilePath);
                File.Delete(htmlFilePath);
                foreach (String s in requiredFiles)
                {
                    File.Delete(tempPath + @"\" + s);
                }
                File.Delete(tempPath + @"\" + logoFile);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// the asset detail report engine.
    /// </summary>
    public class AssetDetailReportEngine : XmlReportEngine
    {
        private AssetDetailReportGenerator _assetReportGenerator;
        private string[] _selectedTabPages;

        public AssetDetailReportEngine(AssetDetailReportGenerator assetDetailReportGenerator, string[] selectedTabPages)
        {
            this.requiredFiles = new String[] { "report.css" };
            this.transformFile = "AssetDetailReport.xslt";

            this._assetReportGenerator = assetDetailReportGenerator;
            this._selectedTabPages = selectedTabPages;
        }

        protected override XmlDocument GenerateReport()
        {
            //create the basic structure of the xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement rootNode = xmlDoc.CreateElement("report");
            // DocumentElement is still null here, so InsertBefore appends the declaration, placing
            // it ahead of the report element appended next.
            xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
            xmlDoc.AppendChild(rootNode);

            // Called on the worker thread, so it takes the Invoke path of SetProgress, or is
            // dropped if the progress form is not yet assigned.
            SetProgress(30);

            // The generator fills rootNode in place, and its return value is that same node, so
            // nothing needs to be taken from it.
            _assetReportGenerator.GenerateAssetDetail(rootNode, _selectedTabPages);

            return xmlDoc;
        }
    }
}

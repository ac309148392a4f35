/*
 * Hosts a single attachment control that fills the whole client area, set up from a descriptor
 * that supplies the window caption and the keys of the record whose attachments are shown. The
 * public constructor first builds the designer layout. It then wires an attachment controller to a
 * documents data table, backed by the given database service. The caption is applied only when the
 * form loads. Callers holding just the interface can set the MDI parent, window state and
 * visibility, which forward to the form's own properties.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using MyData.Components.Attachments;

namespace MyData.Components.AggregateManagement.AggregateForm
{
    public class AggregateManagementMyDataBaseForm : MyData.Components.Control.MyDataBaseForm, IAggregateManagementForm
    {
        private readonly AggregateManagementDescriptor descriptor;

        private AggregateManagementMyDataBaseForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Chaining to the private constructor runs InitializeComponent first, so documentControl1
        /// exists before initDocumentControl uses it. descriptor must not be null here, because
        /// initDocumentControl reads its fields without a check.
        /// </summary>
        public AggregateManagementMyDataBaseForm(AggregateManagementDescriptor descriptor, IDatabaseService IDatabaseService) : this()
        {
            this.descriptor = descriptor;
            initDocumentControl(IDatabaseService);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Replaces the designer's default caption once the form loads; with no descriptor the
            // designer's Text stays.
            if (descriptor != null)
            {
                Text = descriptor.FormTitle;
            }
        }

        private void initDocumentControl(IDatabaseService IDatabaseService)
        {
            DocumentControlAction action = new DocumentControlAction();
            DataTable documentsDataTable = new MyData.Components.Attachments.Data.AttachmentsDataSet.DocumentsDataTable();
            // The manager pairs the typed documents table with a default creator and the given
            // database service. The controller built next receives this manager together with the
            // action object.
            var manager = new DataTableManager(documentsDataTable, MyData.Data.MDDataTableHelper.DefaultCreator.Instance, IDatabaseService);

            var controller = new AttachmentController(action, manager);
            // Initialise receives the controller before SetAssetRecordIDs runs, so the control
            // already holds it when the record keys are set; the fourth argument is passed as
            // null.
            documentControl1.Initialise(Util.MDUtilities.MDPSharedDirPath, controller);
            controller.SetAssetRecordIDs(descriptor.DocAssetName, descriptor.DocParentId, descriptor.DocAssetId, null);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.documentControl1 = new MyData.Components.Attachments.DocumentControl();
            this.SuspendLayout();
            // 
            // documentControl1
            // 
            this.documentControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentControl1.Location = new System.Drawing.Point(0, 0);
            this.documentControl1.Name = "documentControl1";
            this.documentControl1.Size = new System.Drawing.Size(718, 502);
            this.documentControl1.TabIndex = 0;
            // 
            // AggregateManagementMyDataBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 502);
            this.ControlBox = false;
            this.Controls.Add(this.documentControl1);
            this.Name = "AggregateManagementMyDataBaseForm";
            this.ShowIcon = false;
            this.Text = "AggregateManagementMyDataBaseForm";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.ComponentModel.IContainer components;

        #region Adapter to support Interface which defined in BelmeRen
        /// <summary>
        /// Each of the three explicit members only forwards get and set to the Form property of the
        /// same name.
        /// </summary>
        System.Windows.Forms.Form IAggregateManagementForm.MdiParent
        {
            get
            {
                return this.MdiParent;
            }
            set
            {
                this.MdiParent = value;
            }
        }

        System.Windows.Forms.FormWindowState IAggregateManagementForm.WindowState
        {
            get
            {
                return this.WindowState;
            }
            set
            {
                this.WindowState = value;
            }
        }

        bool IAggregateManagementForm.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
        #endregion

        private MyData.Components.Attachments.DocumentControl documentControl1;
    }

    /// <summary>
    /// Read-only holder: the title feeds the form caption and the other three values go to
    /// SetAssetRecordIDs. The constructor takes the asset id before the parent id, while
    /// SetAssetRecordIDs takes the parent id first.
    /// </summary>
    public class AggregateManagementDescriptor
    {
        private readonly string formTitle;
        private readonly string docAssetName;
        private readonly string docAssetID;
        private readonly int docParentID;

        public AggregateManagementDescriptor(string formTitle, string docAssetName, string docAssetId, int docParentId)
        {
            this.formTitle = formTitle;
            this.docAssetName = docAssetName;
            docAssetID = docAssetId;
            docParentID = docParentId;
        }

        public string FormTitle
        {
            get { return formTitle; }
        }

        public string DocAssetName
        {
            get { return docAssetName; }
        }

        public string DocAssetId
        {
            get { return docAssetID; }
        }

        public int DocParentId
        {
            get { return docParentID; }
        }
    }
}

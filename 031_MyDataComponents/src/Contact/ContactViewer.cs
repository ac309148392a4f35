/*
 * A dialog form that loads one IContactRecord into editors on three tabs (General, Business and
 * Home) and lets the user change it. On OK it copies every editor back into the same record object
 * and saves it through MyDataContactLocator.Instance. The record-taking constructor chains to the
 * parameterless one, so InitializeComponent has built every control before any field is filled.
 * That constructor decides once, from the access control manager, whether OK is usable, and a
 * deleted record is shown with its data editors disabled. The e-mail and homepage editors re-run a
 * regex on each text change to enable or disable their Send and Go buttons, which hand the text to
 * Process.Start.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using Cysalix.Controls;
using MyData.Util;
using MyData.Components.Control;
using MyData.Components.Security;
using MyData.Components.MDComboBoxNS;
using Cysalix.Data.ComboBox.Data;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;


namespace MyData.Components.Contact
{
    using System.ComponentModel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraTab;

    /// <summary>
    /// Form that binds one contact record to its editors; DialogResult becomes OK only after a
    /// successful save, and Cancel through the Cancel button.
    /// </summary>
    public class ContactViewer : MyDataBaseForm
    {
        /// <summary>
        /// The record being shown and edited, and null when the parameterless constructor is used:
        /// the editors then start empty and OK only closes the form. Edits are written into this
        /// same object.
        /// </summary>
        private readonly IContactRecord record;


        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private XtraTabControl tabControlContactRecord;
        private XtraTabPage tabPageGeneral;
        private XtraTabPage tabPageBusiness;
        private SimpleButton buttonCancel;
        private SimpleButton buttonOK;
        private XtraTabPage tabPageHome;
        private LabelControl labelFirstname;
        private TextEdit textBoxTitle;
        private LabelControl labelTitle;
        private TextEdit textBoxSurname;
        private LabelControl labelSurname;
        private TextEdit textBoxMiddlename;
        private LabelControl labelMiddlename;
        private TextEdit textBoxFirstname;
        private GroupControl groupBox1;
        private GroupControl groupBox2;
        private LabelControl labelMobile;
        private TextEdit textBoxMobile;
        private LabelControl labelEMailAddress;
        private TextEdit textBoxEMailAddress;
        private MemoEdit textBoxNotes;
        private LabelControl labelBusinessAddressCountry;
        private TextEdit textBoxBusinessAddressCountry;
        private LabelControl labelBusinessAddressPostalCode;
        private TextEdit textBoxBusinessAddressPostalCode;
        private LabelControl labelBusinessAddressStateOrProvince;
        private TextEdit textBoxBusinessAddressStateOrProvince;
        private LabelControl labelBusinessAddressCity;
        private TextEdit textBoxBusinessAddressCity;
        private LabelControl labelBusinessAddressStreet;
        private MemoEdit textBoxBusinessAddressStreet;
        private LabelControl labelCompanyName;
        private TextEdit textBoxCompanyName;
        private LabelControl labelBusinessPager;
        private TextEdit textBoxBusinessPager;
        private LabelControl labelBusinessFax;
        private TextEdit textBoxBusinessFax;
        private LabelControl labelBusinessPhone;
        private TextEdit textBoxBusinessPhone;
        private LabelControl labelDepartment;
        private TextEdit textBoxDepartment;
        private LabelControl labelJobTitle;
        private TextEdit textBoxJobTitle;
        private TextEdit textBoxBusinessHomepage;
        private LabelControl labelBusinessHomepage;
        private SimpleButton buttonBusinessGo;
        private SimpleButton buttonHomeGo;
        private TextEdit textBoxHomeHomepage;
        private LabelControl labelHomeHomepage;
        private LabelControl labelHomeFax;
        private TextEdit textBoxHomeFax;
        private LabelControl labelHomePhone;
        private TextEdit textBoxHomePhone;
        private LabelControl labelHomeAddressCountry;
        private TextEdit textBoxHomeAddressCountry;
        private LabelControl labelHomeAddressPostalCode;
        private TextEdit textBoxHomeAddressPostalCode;
        private LabelControl labelHomeAddressStateOrProvince;
        private TextEdit textBoxHomeAddressStateOrProvince;
        private LabelControl labelHomeAddressCity;
        private TextEdit textBoxHomeAddressCity;
        private LabelControl labelHomeAddressStreet;
        private MemoEdit textBoxHomeAddressStreet;
        private SimpleButton buttonEMailSend;
        private LabelControl labelNotes;
        private TextEdit textBoxABN;
        private LabelControl labelABN;
        private LabelControl labelControl1;
        /// <summary>
        /// Editor for the record's Code field, shown at the top of the General tab.
        /// </summary>
        private TextEdit codeTextEdit;
        private LabelControl labelRate;
        private LabelControl labelRateType;
        private TextEdit textBoxRate;
        /// <summary>
        /// Rate type picker whose list comes from the "globalRateType" collection set in the
        /// parameterless constructor. It is loaded through EditValue but saved from its displayed
        /// Text.
        /// </summary>
        private MDComboBox mdComboBoxRateType;

        /// <summary>
        /// EmailChecker
        /// </summary>
        private static System.Text.RegularExpressions.Regex emailChecker = new System.Text.RegularExpressions.Regex(@"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");
        private static System.Text.RegularExpressions.Regex urlChecker = new System.Text.RegularExpressions.Regex(@"^(http|https|ftp)\://[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(:[a-zA-Z0-9]*)?/?([a-zA-Z0-9\-\._\?\,\'/\\\+&%\$#\=~])*$");

        /// <summary>
        /// The combo's collection identifier is set only after InitializeComponent, because the
        /// combo does not exist before that call.
        /// </summary>
        public ContactViewer()
        {
            this.InitializeComponent();

            this.mdComboBoxRateType.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("globalRateType");
            this.mdComboBoxRateType.Properties.ShortDescription = "Rate Type";
        }

        /// <summary>
        /// this() runs first, so all controls exist before they are filled here.
        /// </summary>
        public ContactViewer(IContactRecord record)
            : this()
        {
            this.record = record;
            // OK starts disabled and is turned on only by a successful permission check below.
            this.buttonOK.Enabled = false;

            // The manager is looked up by a string key; the as-cast yields null when nothing is
            // registered under that key or the object has another type.
            MyData.Components.Security.AccessControlManager accessControlManager =
                MyData.Util.AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") 
                as MyData.Components.Security.AccessControlManager;

            if (accessControlManager != null && accessControlManager.CurrentUser != null)
            {
                // Create rights are needed for a new record and Write rights for an existing one
                // or for none. Without an access control manager or a signed-in user, OK stays
                // disabled, so the dialog can only be cancelled.
                this.buttonOK.Enabled = accessControlManager.CurrentUser.CheckPermission("System", 
                    ContactManager.ContactDescriptor.Identifier,
                    this.record != null && this.record.isNew ? AccessRight.Add : AccessRight.Write);
            }
            

            // With a null record every editor keeps its designer default, which is empty, and no
            // editor is disabled.
            if (record != null)
            {
                this.codeTextEdit.Text = record.Code;
                this.textBoxTitle.Text = record.Title;
                // A deleted record shows DeletedFirstname instead of Firstname. buttonOK_Click
                // keeps the stored Firstname for such records, so this shown value is never
                // written back.
                this.textBoxFirstname.Text = record.IsDeleted ? record.DeletedFirstname : record.Firstname;
                this.textBoxSurname.Text = record.Surname;
                this.textBoxMiddlename.Text = record.Middlename;
                this.textBoxNotes.Text = record.Notes;
                this.textBoxEMailAddress.Text = record.EmailAddress;
                this.textBoxMobile.Text = record.Mobile;

                this.textBoxCompanyName.Text = record.CompanyName;
                this.textBoxABN.Text = record.CompanyAbn;
                this.textBoxDepartment.Text = record.Department;
                this.textBoxJobTitle.Text = record.JobTitle;
                this.textBoxBusinessAddressCity.Text = record.BusinessAddressCity;
                this.textBoxBusinessAddressCountry.Text = record.BusinessAddressCountry;
                this.textBoxBusinessAddressPostalCode.Text = record.BusinessAddressPostalCode;
                this.textBoxBusinessAddressStateOrProvince.Text = record.BusinessAddressStateOrProvince;
                this.textBoxBusinessAddressStreet.Text = record.BusinessAddressStreet;
                this.textBoxBusinessFax.Text = record.BusinessFax;
                this.textBoxBusinessPhone.Text = record.BusinessPhone;
                this.textBoxBusinessHomepage.Text = record.BusinessHomepage;
                this.textBoxBusinessPager.Text = record.BusinessPager;
                // Without a rate, the editor's EditValue is left as the designer set it.
                if (record.Rate.HasValue)
                {
                    this.textBoxRate.EditValue = record.Rate;
                }
                // Loaded through EditValue here but saved from Text in buttonOK_Click.
                this.mdComboBoxRateType.EditValue = record.RateType;

                this.textBoxHomeAddressCity.Text = record.HomeAddressCity;
                this.textBoxHomeAddressCountry.Text = record.HomeAddressCountry;
                this.textBoxHomeAddressPostalCode.Text = record.HomeAddressPostalCode;
                this.textBoxHomeAddressStateOrProvince.Text = record.HomeAddressStateOrProvince;
                this.textBoxHomeAddressStreet.Text = record.HomeAddressStreet;
                this.textBoxHomeFax.Text = record.HomeFax;
                this.textBoxHomePhone.Text = record.HomePhone;
                this.textBoxHomeHomepage.Text = record.HomeHomepage;

                // Deleted records become read only, while OK and Cancel keep their state.
                if (record.IsDeleted)
                {
                    ToggleEditiblityOfFormControl(false);
                }
            }
        }

        /// <summary>
        /// Sets Enabled on every data editor on all three tabs and leaves the OK, Cancel, Send and
        /// Go buttons alone. In the shown code it is only called with false, for deleted records.
        /// </summary>
        private void ToggleEditiblityOfFormControl(bool isEnable)
        {
            this.codeTextEdit.Enabled = isEnable;
            this.textBoxTitle.Enabled = isEnable;
            this.textBoxFirstname.Enabled = isEnable;
            this.textBoxSurname.Enabled = isEnable;
            this.textBoxMiddlename.Enabled = isEnable;
            this.textBoxNotes.Enabled = isEnable;
            this.textBoxEMailAddress.Enabled = isEnable;
            this.textBoxMobile.Enabled = isEnable;

            this.textBoxCompanyName.Enabled = isEnable;
            this.textBoxABN.Enabled = isEnable;
            this.textBoxDepartment.Enabled = isEnable;
            this.textBoxJobTitle.Enabled = isEnable;
            this.textBoxBusinessAddressCity.Enabled = isEnable;
            this.textBoxBusinessAddressCountry.Enabled = isEnable;
            this.textBoxBusinessAddressPostalCode.Enabled = isEnable;
            this.textBoxBusinessAddressStateOrProvince.Enabled = isEnable;
            this.textBoxBusinessAddressStreet.Enabled = isEnable;
            this.textBoxBusinessFax.Enabled = isEnable;
            this.textBoxBusinessPhone.Enabled = isEnable;
            this.textBoxBusinessHomepage.Enabled = isEnable;
            this.textBoxBusinessPager.Enabled = isEnable;
            this.textBoxRate.Enabled = isEnable;
            this.mdComboBoxRateType.Enabled = isEnable;
            this.textBoxHomeAddressCity.Enabled = isEnable;
            this.textBoxHomeAddressCountry.Enabled = isEnable;
            this.textBoxHomeAddressPostalCode.Enabled = isEnable;
            this.textBoxHomeAddressStateOrProvince.Enabled = isEnable;
            this.textBoxHomeAddressStreet.Enabled = isEnable;
            this.textBoxHomeFax.Enabled = isEnable;
            this.textBoxHomePhone.Enabled = isEnable;
            this.textBoxHomeHomepage.Enabled = isEnable;
        }
        /// <summary>
        /// Only the surname is required, and any non-empty text passes, spaces included. On failure
        /// it puts an error message on the surname editor and switches to the General tab so the
        /// error can be seen, then returns false.
        /// </summary>
        private bool IsValidData()
        {
            if (string.IsNullOrEmpty(this.textBoxSurname.Text) == false)
                return true;

            this.textBoxSurname.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.textBoxSurname.ErrorText = "Surname is mandatory";
            this.tabControlContactRecord.SelectedTabPage = this.tabPageGeneral;    

            return false;
        }

        /// <summary>
        /// With a record, this validates, copies every editor into the record, saves, and only then
        /// sets DialogResult to OK and closes. Validation runs before any copy, so a rejected form
        /// leaves the record untouched. A failed save leaves the record holding the edited values
        /// while the dialog stays open. Without a record the form just closes and DialogResult is
        /// not set here.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (record != null)
            {
                if (!IsValidData())
                {
                    // IsValidData has already marked the surname editor and shown the General tab,
                    // and returning here leaves the record unchanged.
                    MessageBox.Show(this, "Need to fill mandatory fields before save.", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                record.Code = this.codeTextEdit.Text;
                record.Title = this.textBoxTitle.Text;
                // For a deleted record the Firstname editor shows DeletedFirstname, so the stored
                // Firstname is kept instead of the editor's text.
                record.Firstname = record.IsDeleted ? record.Firstname : this.textBoxFirstname.Text;
                record.Surname = this.textBoxSurname.Text;
                record.Middlename = this.textBoxMiddlename.Text;
                record.Notes = this.textBoxNotes.Text;
                record.EmailAddress = this.textBoxEMailAddress.Text;
                record.Mobile = this.textBoxMobile.Text;

                record.CompanyName = this.textBoxCompanyName.Text;
                record.CompanyAbn = this.textBoxABN.Text;
                record.Department = this.textBoxDepartment.Text;
                record.JobTitle = this.textBoxJobTitle.Text;
                record.BusinessAddressCity = this.textBoxBusinessAddressCity.Text;
                record.BusinessAddressCountry = this.textBoxBusinessAddressCountry.Text;
                record.BusinessAddressPostalCode = this.textBoxBusinessAddressPostalCode.Text;
                record.BusinessAddressStateOrProvince = this.textBoxBusinessAddressStateOrProvince.Text;
                record.BusinessAddressStreet = this.textBoxBusinessAddressStreet.Text;
                record.BusinessFax = this.textBoxBusinessFax.Text;
                record.BusinessPhone = this.textBoxBusinessPhone.Text;
                record.BusinessHomepage = this.textBoxBusinessHomepage.Text;
                record.BusinessPager = this.textBoxBusinessPager.Text;
                // A null EditValue stores no rate; otherwise the value is converted to double, so
                // an edit value of 12.5 stores 12.5.
                record.Rate = this.textBoxRate.EditValue == null ? null : (double?)MDUtilities.ConvertToDouble(this.textBoxRate.EditValue);
                record.RateType = this.mdComboBoxRateType.Text;

                record.HomeAddressCity = this.textBoxHomeAddressCity.Text;
                record.HomeAddressCountry = this.textBoxHomeAddressCountry.Text;
                record.HomeAddressPostalCode = this.textBoxHomeAddressPostalCode.Text;
                record.HomeAddressStateOrProvince = this.textBoxHomeAddressStateOrProvince.Text;
                record.HomeAddressStreet = this.textBoxHomeAddressStreet.Text;
                record.HomeFax = this.textBoxHomeFax.Text;
                record.HomePhone = this.textBoxHomePhone.Text;
                record.HomeHomepage = this.textBoxHomeHomepage.Text;

                // Saving goes through the shared locator instance. A failure is reported with the
                // exception message as the caption and the text "Failed", and the dialog stays open.
                var locator = MyDataContactLocator.Instance;

                try
                {
                    locator.Save(record);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Failed", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reached only when Save returned without throwing.
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching the record, so any edits stay only in the editors.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void textBoxEMailAddress_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateControl(emailChecker, this.textBoxEMailAddress.Text, this.buttonEMailSend);
        }

        /// <summary>
        /// Same check for the business homepage against urlChecker, driving the Business tab's Go
        /// button.
        /// </summary>
        private void textBoxBusinessHomepage_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateControl(urlChecker, this.textBoxBusinessHomepage.Text, this.buttonBusinessGo);
        }

        /// <summary>
        /// Same check for the home homepage, driving the Home tab's Go button.
        /// </summary>
        private void textBoxHomeHomepage_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateControl(urlChecker, this.textBoxHomeHomepage.Text, this.buttonHomeGo);
        }

        /// <summary>
        /// Prefixes the address with "mailto:" and passes it to Process.Start; the button is
        /// enabled only while the text matches the e-mail pattern.
        /// </summary>
        private void buttonEMailSend_Click(object sender, System.EventArgs e)
        {
            string url = string.Concat("mailto:", this.textBoxEMailAddress.Text);
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Passes the homepage text to Process.Start unchanged; the Go button is enabled only while
        /// that text matches urlChecker.
        /// </summary>
        private void buttonBusinessGo_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(this.textBoxBusinessHomepage.Text);
        }

        private void buttonHomeGo_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(this.textBoxHomeHomepage.Text);
        }

        /// <summary>
        /// Enables the control only when the text is non-empty and matches the pattern; empty text
        /// disables it without running the regex.
        /// </summary>
        private void ValidateControl(System.Text.RegularExpressions.Regex checker, string text, System.Windows.Forms.Control control)
        {
            control.Enabled = (string.IsNullOrEmpty(text) == false) && checker.IsMatch(text);
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A horizontal split container holds the tab control in its top panel and OK and Cancel in
        /// the bottom one, and the click and text-changed handlers are wired here. Each BeginInit
        /// and SuspendLayout at the start is paired with an EndInit or ResumeLayout at the end.
        /// This must run before any control field is used, which the parameterless constructor
        /// ensures.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.tabControlContactRecord = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.codeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelNotes = new DevExpress.XtraEditors.LabelControl();
            this.buttonEMailSend = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.labelMobile = new DevExpress.XtraEditors.LabelControl();
            this.textBoxMobile = new DevExpress.XtraEditors.TextEdit();
            this.textBoxNotes = new DevExpress.XtraEditors.MemoEdit();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.textBoxTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelFirstname = new DevExpress.XtraEditors.LabelControl();
            this.textBoxFirstname = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSurname = new DevExpress.XtraEditors.TextEdit();
            this.labelMiddlename = new DevExpress.XtraEditors.LabelControl();
            this.labelSurname = new DevExpress.XtraEditors.LabelControl();
            this.textBoxMiddlename = new DevExpress.XtraEditors.TextEdit();
            this.textBoxEMailAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelEMailAddress = new DevExpress.XtraEditors.LabelControl();
            this.tabPageBusiness = new DevExpress.XtraTab.XtraTabPage();
            this.labelRate = new DevExpress.XtraEditors.LabelControl();
            this.labelRateType = new DevExpress.XtraEditors.LabelControl();
            this.textBoxRate = new DevExpress.XtraEditors.TextEdit();
            this.mdComboBoxRateType = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.textBoxABN = new DevExpress.XtraEditors.TextEdit();
            this.labelABN = new DevExpress.XtraEditors.LabelControl();
            this.buttonBusinessGo = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxBusinessHomepage = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessHomepage = new DevExpress.XtraEditors.LabelControl();
            this.labelBusinessPager = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessPager = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessFax = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessFax = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessPhone = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelDepartment = new DevExpress.XtraEditors.LabelControl();
            this.textBoxDepartment = new DevExpress.XtraEditors.TextEdit();
            this.labelJobTitle = new DevExpress.XtraEditors.LabelControl();
            this.textBoxJobTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessAddressCountry = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessAddressCountry = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessAddressPostalCode = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessAddressPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessAddressStateOrProvince = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessAddressStateOrProvince = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessAddressCity = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessAddressCity = new DevExpress.XtraEditors.TextEdit();
            this.labelBusinessAddressStreet = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBusinessAddressStreet = new DevExpress.XtraEditors.MemoEdit();
            this.labelCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.textBoxCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.tabPageHome = new DevExpress.XtraTab.XtraTabPage();
            this.buttonHomeGo = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxHomeHomepage = new DevExpress.XtraEditors.TextEdit();
            this.labelHomeHomepage = new DevExpress.XtraEditors.LabelControl();
            this.labelHomeFax = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHomeFax = new DevExpress.XtraEditors.TextEdit();
            this.labelHomePhone = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHomePhone = new DevExpress.XtraEditors.TextEdit();
            this.labelHomeAddressCountry = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHomeAddressCountry = new DevExpress.XtraEditors.TextEdit();
            this.labelHomeAddressPostalCode = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHomeAddressPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.labelHomeAddressStateOrProvince = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHomeAddressStateOrProvince = new DevExpress.XtraEditors.TextEdit();
            this.labelHomeAddressCity = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHomeAddressCity = new DevExpress.XtraEditors.TextEdit();
            this.labelHomeAddressStreet = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHomeAddressStreet = new DevExpress.XtraEditors.MemoEdit();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlContactRecord)).BeginInit();
            this.tabControlContactRecord.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFirstname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSurname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMiddlename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress.Properties)).BeginInit();
            this.tabPageBusiness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdComboBoxRateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxABN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessHomepage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessPager.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxJobTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressStateOrProvince.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCompanyName.Properties)).BeginInit();
            this.tabPageHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeHomepage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressStateOrProvince.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressStreet.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tabControlContactRecord);
            this.splitContainerMain.Panel1.Padding = new System.Windows.Forms.Padding(10);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonOK);
            this.splitContainerMain.Size = new System.Drawing.Size(506, 383);
            this.splitContainerMain.SplitterDistance = 339;
            this.splitContainerMain.TabIndex = 0;
            this.splitContainerMain.TabStop = false;
            // 
            // tabControlContactRecord
            // 
            this.tabControlContactRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlContactRecord.Location = new System.Drawing.Point(10, 10);
            this.tabControlContactRecord.Name = "tabControlContactRecord";
            this.tabControlContactRecord.SelectedTabPage = this.tabPageGeneral;
            this.tabControlContactRecord.Size = new System.Drawing.Size(486, 319);
            this.tabControlContactRecord.TabIndex = 0;
            this.tabControlContactRecord.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabPageBusiness,
            this.tabPageHome});
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.labelControl1);
            this.tabPageGeneral.Controls.Add(this.codeTextEdit);
            this.tabPageGeneral.Controls.Add(this.labelNotes);
            this.tabPageGeneral.Controls.Add(this.buttonEMailSend);
            this.tabPageGeneral.Controls.Add(this.groupBox2);
            this.tabPageGeneral.Controls.Add(this.textBoxNotes);
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.textBoxEMailAddress);
            this.tabPageGeneral.Controls.Add(this.labelEMailAddress);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(480, 291);
            this.tabPageGeneral.Text = "General";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Code:";
            // 
            // codeTextEdit
            // 
            this.codeTextEdit.Location = new System.Drawing.Point(77, 12);
            this.codeTextEdit.Name = "codeTextEdit";
            this.codeTextEdit.Size = new System.Drawing.Size(125, 20);
            this.codeTextEdit.TabIndex = 1;
            // 
            // labelNotes
            // 
            this.labelNotes.Location = new System.Drawing.Point(13, 221);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(32, 13);
            this.labelNotes.TabIndex = 5;
            this.labelNotes.Text = "Notes:";
            // 
            // buttonEMailSend
            // 
            this.buttonEMailSend.Enabled = false;
            this.buttonEMailSend.Location = new System.Drawing.Point(380, 187);
            this.buttonEMailSend.Name = "buttonEMailSend";
            this.buttonEMailSend.Size = new System.Drawing.Size(73, 23);
            this.buttonEMailSend.TabIndex = 4;
            this.buttonEMailSend.Text = "Send E-Mail";
            this.buttonEMailSend.Click += new System.EventHandler(this.buttonEMailSend_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelMobile);
            this.groupBox2.Controls.Add(this.textBoxMobile);
            this.groupBox2.Location = new System.Drawing.Point(245, 38);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(208, 145);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "Contact";
            // 
            // labelMobile
            // 
            this.labelMobile.Location = new System.Drawing.Point(6, 30);
            this.labelMobile.Name = "labelMobile";
            this.labelMobile.Size = new System.Drawing.Size(34, 13);
            this.labelMobile.TabIndex = 5;
            this.labelMobile.Text = "Mobile:";
            // 
            // textBoxMobile
            // 
            this.textBoxMobile.Location = new System.Drawing.Point(53, 27);
            this.textBoxMobile.Name = "textBoxMobile";
            this.textBoxMobile.Size = new System.Drawing.Size(129, 20);
            this.textBoxMobile.TabIndex = 5;
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Location = new System.Drawing.Point(103, 221);
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.Size = new System.Drawing.Size(350, 53);
            this.textBoxNotes.TabIndex = 5;
            this.textBoxNotes.UseOptimizedRendering = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTitle);
            this.groupBox1.Controls.Add(this.textBoxTitle);
            this.groupBox1.Controls.Add(this.labelFirstname);
            this.groupBox1.Controls.Add(this.textBoxFirstname);
            this.groupBox1.Controls.Add(this.textBoxSurname);
            this.groupBox1.Controls.Add(this.labelMiddlename);
            this.groupBox1.Controls.Add(this.labelSurname);
            this.groupBox1.Controls.Add(this.textBoxMiddlename);
            this.groupBox1.Location = new System.Drawing.Point(13, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(208, 145);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Name";
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(17, 30);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(24, 13);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Title:";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(64, 27);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(53, 20);
            this.textBoxTitle.TabIndex = 1;
            // 
            // labelFirstname
            // 
            this.labelFirstname.Location = new System.Drawing.Point(17, 56);
            this.labelFirstname.Name = "labelFirstname";
            this.labelFirstname.Size = new System.Drawing.Size(25, 13);
            this.labelFirstname.TabIndex = 2;
            this.labelFirstname.Text = "First:";
            // 
            // textBoxFirstname
            // 
            this.textBoxFirstname.Location = new System.Drawing.Point(64, 53);
            this.textBoxFirstname.Name = "textBoxFirstname";
            this.textBoxFirstname.Size = new System.Drawing.Size(125, 20);
            this.textBoxFirstname.TabIndex = 2;
            // 
            // textBoxSurname
            // 
            this.textBoxSurname.Location = new System.Drawing.Point(64, 105);
            this.textBoxSurname.Name = "textBoxSurname";
            this.textBoxSurname.Size = new System.Drawing.Size(125, 20);
            this.textBoxSurname.TabIndex = 4;
            // 
            // labelMiddlename
            // 
            this.labelMiddlename.Location = new System.Drawing.Point(17, 82);
            this.labelMiddlename.Name = "labelMiddlename";
            this.labelMiddlename.Size = new System.Drawing.Size(34, 13);
            this.labelMiddlename.TabIndex = 3;
            this.labelMiddlename.Text = "Middle:";
            // 
            // labelSurname
            // 
            this.labelSurname.Location = new System.Drawing.Point(17, 108);
            this.labelSurname.Name = "labelSurname";
            this.labelSurname.Size = new System.Drawing.Size(46, 13);
            this.labelSurname.TabIndex = 4;
            this.labelSurname.Text = "Surname:";
            // 
            // textBoxMiddlename
            // 
            this.textBoxMiddlename.Location = new System.Drawing.Point(64, 79);
            this.textBoxMiddlename.Name = "textBoxMiddlename";
            this.textBoxMiddlename.Size = new System.Drawing.Size(125, 20);
            this.textBoxMiddlename.TabIndex = 3;
            // 
            // textBoxEMailAddress
            // 
            this.textBoxEMailAddress.Location = new System.Drawing.Point(103, 189);
            this.textBoxEMailAddress.Name = "textBoxEMailAddress";
            this.textBoxEMailAddress.Size = new System.Drawing.Size(271, 20);
            this.textBoxEMailAddress.TabIndex = 3;
            this.textBoxEMailAddress.TextChanged += new System.EventHandler(this.textBoxEMailAddress_TextChanged);
            // 
            // labelEMailAddress
            // 
            this.labelEMailAddress.Location = new System.Drawing.Point(13, 190);
            this.labelEMailAddress.Name = "labelEMailAddress";
            this.labelEMailAddress.Size = new System.Drawing.Size(74, 13);
            this.labelEMailAddress.TabIndex = 3;
            this.labelEMailAddress.Text = "E-Mail Address:";
            // 
            // tabPageBusiness
            // 
            this.tabPageBusiness.Controls.Add(this.labelRate);
            this.tabPageBusiness.Controls.Add(this.labelRateType);
            this.tabPageBusiness.Controls.Add(this.textBoxRate);
            this.tabPageBusiness.Controls.Add(this.mdComboBoxRateType);
            this.tabPageBusiness.Controls.Add(this.textBoxABN);
            this.tabPageBusiness.Controls.Add(this.labelABN);
            this.tabPageBusiness.Controls.Add(this.buttonBusinessGo);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessHomepage);
            this.tabPageBusiness.Controls.Add(this.labelBusinessHomepage);
            this.tabPageBusiness.Controls.Add(this.labelBusinessPager);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessPager);
            this.tabPageBusiness.Controls.Add(this.labelBusinessFax);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessFax);
            this.tabPageBusiness.Controls.Add(this.labelBusinessPhone);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessPhone);
            this.tabPageBusiness.Controls.Add(this.labelDepartment);
            this.tabPageBusiness.Controls.Add(this.textBoxDepartment);
            this.tabPageBusiness.Controls.Add(this.labelJobTitle);
            this.tabPageBusiness.Controls.Add(this.textBoxJobTitle);
            this.tabPageBusiness.Controls.Add(this.labelBusinessAddressCountry);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessAddressCountry);
            this.tabPageBusiness.Controls.Add(this.labelBusinessAddressPostalCode);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessAddressPostalCode);
            this.tabPageBusiness.Controls.Add(this.labelBusinessAddressStateOrProvince);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessAddressStateOrProvince);
            this.tabPageBusiness.Controls.Add(this.labelBusinessAddressCity);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessAddressCity);
            this.tabPageBusiness.Controls.Add(this.labelBusinessAddressStreet);
            this.tabPageBusiness.Controls.Add(this.textBoxBusinessAddressStreet);
            this.tabPageBusiness.Controls.Add(this.labelCompanyName);
            this.tabPageBusiness.Controls.Add(this.textBoxCompanyName);
            this.tabPageBusiness.Name = "tabPageBusiness";
            this.tabPageBusiness.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBusiness.Size = new System.Drawing.Size(480, 291);
            this.tabPageBusiness.Text = "Business";
            // 
            // labelRate
            // 
            this.labelRate.Location = new System.Drawing.Point(15, 221);
            this.labelRate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelRate.Name = "labelRate";
            this.labelRate.Size = new System.Drawing.Size(27, 13);
            this.labelRate.TabIndex = 19;
            this.labelRate.Text = "Rate:";
            // 
            // labelRateType
            // 
            this.labelRateType.Location = new System.Drawing.Point(249, 219);
            this.labelRateType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelRateType.Name = "labelRateType";
            this.labelRateType.Size = new System.Drawing.Size(54, 13);
            this.labelRateType.TabIndex = 17;
            this.labelRateType.Text = "Rate Type:";
            // 
            // textBoxRate
            // 
            this.textBoxRate.Location = new System.Drawing.Point(101, 219);
            this.textBoxRate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxRate.Name = "textBoxRate";
            this.textBoxRate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.textBoxRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxRate.Size = new System.Drawing.Size(125, 20);
            this.textBoxRate.TabIndex = 16;
            // 
            // mdComboBoxRateType
            // 
            this.mdComboBoxRateType.Location = new System.Drawing.Point(334, 219);
            this.mdComboBoxRateType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mdComboBoxRateType.Name = "mdComboBoxRateType";
            this.mdComboBoxRateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mdComboBoxRateType.Properties.ShortDescription = "Rate Type";
            this.mdComboBoxRateType.Size = new System.Drawing.Size(125, 20);
            this.mdComboBoxRateType.TabIndex = 9;
            // 
            // textBoxABN
            // 
            this.textBoxABN.Location = new System.Drawing.Point(334, 113);
            this.textBoxABN.Name = "textBoxABN";
            this.textBoxABN.Size = new System.Drawing.Size(125, 20);
            this.textBoxABN.TabIndex = 9;
            // 
            // labelABN
            // 
            this.labelABN.Location = new System.Drawing.Point(249, 116);
            this.labelABN.Name = "labelABN";
            this.labelABN.Size = new System.Drawing.Size(24, 13);
            this.labelABN.TabIndex = 9;
            this.labelABN.Text = "ABN:";
            // 
            // buttonBusinessGo
            // 
            this.buttonBusinessGo.Enabled = false;
            this.buttonBusinessGo.Location = new System.Drawing.Point(415, 253);
            this.buttonBusinessGo.Name = "buttonBusinessGo";
            this.buttonBusinessGo.Size = new System.Drawing.Size(45, 23);
            this.buttonBusinessGo.TabIndex = 14;
            this.buttonBusinessGo.Text = "Go";
            this.buttonBusinessGo.Click += new System.EventHandler(this.buttonBusinessGo_Click);
            // 
            // textBoxBusinessHomepage
            // 
            this.textBoxBusinessHomepage.Location = new System.Drawing.Point(93, 255);
            this.textBoxBusinessHomepage.Name = "textBoxBusinessHomepage";
            this.textBoxBusinessHomepage.Size = new System.Drawing.Size(307, 20);
            this.textBoxBusinessHomepage.TabIndex = 13;
            this.textBoxBusinessHomepage.TextChanged += new System.EventHandler(this.textBoxBusinessHomepage_TextChanged);
            // 
            // labelBusinessHomepage
            // 
            this.labelBusinessHomepage.Location = new System.Drawing.Point(15, 258);
            this.labelBusinessHomepage.Name = "labelBusinessHomepage";
            this.labelBusinessHomepage.Size = new System.Drawing.Size(53, 13);
            this.labelBusinessHomepage.TabIndex = 13;
            this.labelBusinessHomepage.Text = "Web Page:";
            // 
            // labelBusinessPager
            // 
            this.labelBusinessPager.Location = new System.Drawing.Point(249, 194);
            this.labelBusinessPager.Name = "labelBusinessPager";
            this.labelBusinessPager.Size = new System.Drawing.Size(32, 13);
            this.labelBusinessPager.TabIndex = 12;
            this.labelBusinessPager.Text = "Pager:";
            // 
            // textBoxBusinessPager
            // 
            this.textBoxBusinessPager.Location = new System.Drawing.Point(334, 191);
            this.textBoxBusinessPager.Name = "textBoxBusinessPager";
            this.textBoxBusinessPager.Size = new System.Drawing.Size(125, 20);
            this.textBoxBusinessPager.TabIndex = 12;
            // 
            // labelBusinessFax
            // 
            this.labelBusinessFax.Location = new System.Drawing.Point(249, 168);
            this.labelBusinessFax.Name = "labelBusinessFax";
            this.labelBusinessFax.Size = new System.Drawing.Size(22, 13);
            this.labelBusinessFax.TabIndex = 11;
            this.labelBusinessFax.Text = "Fax:";
            // 
            // textBoxBusinessFax
            // 
            this.textBoxBusinessFax.Location = new System.Drawing.Point(334, 165);
            this.textBoxBusinessFax.Name = "textBoxBusinessFax";
            this.textBoxBusinessFax.Size = new System.Drawing.Size(125, 20);
            this.textBoxBusinessFax.TabIndex = 11;
            // 
            // labelBusinessPhone
            // 
            this.labelBusinessPhone.Location = new System.Drawing.Point(249, 142);
            this.labelBusinessPhone.Name = "labelBusinessPhone";
            this.labelBusinessPhone.Size = new System.Drawing.Size(34, 13);
            this.labelBusinessPhone.TabIndex = 10;
            this.labelBusinessPhone.Text = "Phone:";
            // 
            // textBoxBusinessPhone
            // 
            this.textBoxBusinessPhone.Location = new System.Drawing.Point(334, 139);
            this.textBoxBusinessPhone.Name = "textBoxBusinessPhone";
            this.textBoxBusinessPhone.Size = new System.Drawing.Size(125, 20);
            this.textBoxBusinessPhone.TabIndex = 10;
            // 
            // labelDepartment
            // 
            this.labelDepartment.Location = new System.Drawing.Point(249, 51);
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Size = new System.Drawing.Size(61, 13);
            this.labelDepartment.TabIndex = 8;
            this.labelDepartment.Text = "Department:";
            // 
            // textBoxDepartment
            // 
            this.textBoxDepartment.Location = new System.Drawing.Point(334, 48);
            this.textBoxDepartment.Name = "textBoxDepartment";
            this.textBoxDepartment.Size = new System.Drawing.Size(125, 20);
            this.textBoxDepartment.TabIndex = 8;
            // 
            // labelJobTitle
            // 
            this.labelJobTitle.Location = new System.Drawing.Point(249, 25);
            this.labelJobTitle.Name = "labelJobTitle";
            this.labelJobTitle.Size = new System.Drawing.Size(44, 13);
            this.labelJobTitle.TabIndex = 7;
            this.labelJobTitle.Text = "Job Title:";
            // 
            // textBoxJobTitle
            // 
            this.textBoxJobTitle.Location = new System.Drawing.Point(334, 22);
            this.textBoxJobTitle.Name = "textBoxJobTitle";
            this.textBoxJobTitle.Size = new System.Drawing.Size(125, 20);
            this.textBoxJobTitle.TabIndex = 7;
            // 
            // labelBusinessAddressCountry
            // 
            this.labelBusinessAddressCountry.Location = new System.Drawing.Point(15, 194);
            this.labelBusinessAddressCountry.Name = "labelBusinessAddressCountry";
            this.labelBusinessAddressCountry.Size = new System.Drawing.Size(80, 13);
            this.labelBusinessAddressCountry.TabIndex = 6;
            this.labelBusinessAddressCountry.Text = "Country/Region:";
            // 
            // textBoxBusinessAddressCountry
            // 
            this.textBoxBusinessAddressCountry.Location = new System.Drawing.Point(101, 191);
            this.textBoxBusinessAddressCountry.Name = "textBoxBusinessAddressCountry";
            this.textBoxBusinessAddressCountry.Size = new System.Drawing.Size(125, 20);
            this.textBoxBusinessAddressCountry.TabIndex = 6;
            // 
            // labelBusinessAddressPostalCode
            // 
            this.labelBusinessAddressPostalCode.Location = new System.Drawing.Point(16, 168);
            this.labelBusinessAddressPostalCode.Name = "labelBusinessAddressPostalCode";
            this.labelBusinessAddressPostalCode.Size = new System.Drawing.Size(61, 13);
            this.labelBusinessAddressPostalCode.TabIndex = 5;
            this.labelBusinessAddressPostalCode.Text = "Postal Code:";
            // 
            // textBoxBusinessAddressPostalCode
            // 
            this.textBoxBusinessAddressPostalCode.Location = new System.Drawing.Point(101, 165);
            this.textBoxBusinessAddressPostalCode.Name = "textBoxBusinessAddressPostalCode";
            this.textBoxBusinessAddressPostalCode.Size = new System.Drawing.Size(125, 20);
            this.textBoxBusinessAddressPostalCode.TabIndex = 5;
            // 
            // labelBusinessAddressStateOrProvince
            // 
            this.labelBusinessAddressStateOrProvince.Location = new System.Drawing.Point(16, 142);
            this.labelBusinessAddressStateOrProvince.Name = "labelBusinessAddressStateOrProvince";
            this.labelBusinessAddressStateOrProvince.Size = new System.Drawing.Size(75, 13);
            this.labelBusinessAddressStateOrProvince.TabIndex = 4;
            this.labelBusinessAddressStateOrProvince.Text = "State/Province:";
            // 
            // textBoxBusinessAddressStateOrProvince
            // 
            this.textBoxBusinessAddressStateOrProvince.Location = new System.Drawing.Point(101, 139);
            this.textBoxBusinessAddressStateOrProvince.Name = "textBoxBusinessAddressStateOrProvince";
            this.textBoxBusinessAddressStateOrProvince.Size = new System.Drawing.Size(125, 20);
            this.textBoxBusinessAddressStateOrProvince.TabIndex = 4;
            // 
            // labelBusinessAddressCity
            // 
            this.labelBusinessAddressCity.Location = new System.Drawing.Point(16, 116);
            this.labelBusinessAddressCity.Name = "labelBusinessAddressCity";
            this.labelBusinessAddressCity.Size = new System.Drawing.Size(23, 13);
            this.labelBusinessAddressCity.TabIndex = 3;
            this.labelBusinessAddressCity.Text = "City:";
            // 
            // textBoxBusinessAddressCity
            // 
            this.textBoxBusinessAddressCity.Location = new System.Drawing.Point(101, 113);
            this.textBoxBusinessAddressCity.Name = "textBoxBusinessAddressCity";
            this.textBoxBusinessAddressCity.Size = new System.Drawing.Size(125, 20);
            this.textBoxBusinessAddressCity.TabIndex = 3;
            // 
            // labelBusinessAddressStreet
            // 
            this.labelBusinessAddressStreet.Location = new System.Drawing.Point(15, 51);
            this.labelBusinessAddressStreet.Name = "labelBusinessAddressStreet";
            this.labelBusinessAddressStreet.Size = new System.Drawing.Size(76, 13);
            this.labelBusinessAddressStreet.TabIndex = 2;
            this.labelBusinessAddressStreet.Text = "Street Address:";
            // 
            // textBoxBusinessAddressStreet
            // 
            this.textBoxBusinessAddressStreet.Location = new System.Drawing.Point(101, 48);
            this.textBoxBusinessAddressStreet.Name = "textBoxBusinessAddressStreet";
            this.textBoxBusinessAddressStreet.Size = new System.Drawing.Size(125, 59);
            this.textBoxBusinessAddressStreet.TabIndex = 2;
            this.textBoxBusinessAddressStreet.UseOptimizedRendering = true;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.Location = new System.Drawing.Point(16, 25);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(49, 13);
            this.labelCompanyName.TabIndex = 1;
            this.labelCompanyName.Text = "Company:";
            // 
            // textBoxCompanyName
            // 
            this.textBoxCompanyName.Location = new System.Drawing.Point(101, 22);
            this.textBoxCompanyName.Name = "textBoxCompanyName";
            this.textBoxCompanyName.Size = new System.Drawing.Size(125, 20);
            this.textBoxCompanyName.TabIndex = 1;
            // 
            // tabPageHome
            // 
            this.tabPageHome.Controls.Add(this.buttonHomeGo);
            this.tabPageHome.Controls.Add(this.textBoxHomeHomepage);
            this.tabPageHome.Controls.Add(this.labelHomeHomepage);
            this.tabPageHome.Controls.Add(this.labelHomeFax);
            this.tabPageHome.Controls.Add(this.textBoxHomeFax);
            this.tabPageHome.Controls.Add(this.labelHomePhone);
            this.tabPageHome.Controls.Add(this.textBoxHomePhone);
            this.tabPageHome.Controls.Add(this.labelHomeAddressCountry);
            this.tabPageHome.Controls.Add(this.textBoxHomeAddressCountry);
            this.tabPageHome.Controls.Add(this.labelHomeAddressPostalCode);
            this.tabPageHome.Controls.Add(this.textBoxHomeAddressPostalCode);
            this.tabPageHome.Controls.Add(this.labelHomeAddressStateOrProvince);
            this.tabPageHome.Controls.Add(this.textBoxHomeAddressStateOrProvince);
            this.tabPageHome.Controls.Add(this.labelHomeAddressCity);
            this.tabPageHome.Controls.Add(this.textBoxHomeAddressCity);
            this.tabPageHome.Controls.Add(this.labelHomeAddressStreet);
            this.tabPageHome.Controls.Add(this.textBoxHomeAddressStreet);
            this.tabPageHome.Name = "tabPageHome";
            this.tabPageHome.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHome.Size = new System.Drawing.Size(480, 291);
            this.tabPageHome.Text = "Home";
            // 
            // buttonHomeGo
            // 
            this.buttonHomeGo.Enabled = false;
            this.buttonHomeGo.Location = new System.Drawing.Point(414, 233);
            this.buttonHomeGo.Name = "buttonHomeGo";
            this.buttonHomeGo.Size = new System.Drawing.Size(45, 23);
            this.buttonHomeGo.TabIndex = 9;
            this.buttonHomeGo.Text = "Go";
            this.buttonHomeGo.Click += new System.EventHandler(this.buttonHomeGo_Click);
            // 
            // textBoxHomeHomepage
            // 
            this.textBoxHomeHomepage.Location = new System.Drawing.Point(101, 235);
            this.textBoxHomeHomepage.Name = "textBoxHomeHomepage";
            this.textBoxHomeHomepage.Size = new System.Drawing.Size(307, 20);
            this.textBoxHomeHomepage.TabIndex = 8;
            this.textBoxHomeHomepage.TextChanged += new System.EventHandler(this.textBoxHomeHomepage_TextChanged);
            // 
            // labelHomeHomepage
            // 
            this.labelHomeHomepage.Location = new System.Drawing.Point(16, 238);
            this.labelHomeHomepage.Name = "labelHomeHomepage";
            this.labelHomeHomepage.Size = new System.Drawing.Size(53, 13);
            this.labelHomeHomepage.TabIndex = 8;
            this.labelHomeHomepage.Text = "Web Page:";
            // 
            // labelHomeFax
            // 
            this.labelHomeFax.Location = new System.Drawing.Point(249, 51);
            this.labelHomeFax.Name = "labelHomeFax";
            this.labelHomeFax.Size = new System.Drawing.Size(22, 13);
            this.labelHomeFax.TabIndex = 7;
            this.labelHomeFax.Text = "Fax:";
            // 
            // textBoxHomeFax
            // 
            this.textBoxHomeFax.Location = new System.Drawing.Point(334, 48);
            this.textBoxHomeFax.Name = "textBoxHomeFax";
            this.textBoxHomeFax.Size = new System.Drawing.Size(125, 20);
            this.textBoxHomeFax.TabIndex = 7;
            // 
            // labelHomePhone
            // 
            this.labelHomePhone.Location = new System.Drawing.Point(249, 25);
            this.labelHomePhone.Name = "labelHomePhone";
            this.labelHomePhone.Size = new System.Drawing.Size(34, 13);
            this.labelHomePhone.TabIndex = 6;
            this.labelHomePhone.Text = "Phone:";
            // 
            // textBoxHomePhone
            // 
            this.textBoxHomePhone.Location = new System.Drawing.Point(334, 22);
            this.textBoxHomePhone.Name = "textBoxHomePhone";
            this.textBoxHomePhone.Size = new System.Drawing.Size(125, 20);
            this.textBoxHomePhone.TabIndex = 6;
            // 
            // labelHomeAddressCountry
            // 
            this.labelHomeAddressCountry.Location = new System.Drawing.Point(15, 168);
            this.labelHomeAddressCountry.Name = "labelHomeAddressCountry";
            this.labelHomeAddressCountry.Size = new System.Drawing.Size(80, 13);
            this.labelHomeAddressCountry.TabIndex = 5;
            this.labelHomeAddressCountry.Text = "Country/Region:";
            // 
            // textBoxHomeAddressCountry
            // 
            this.textBoxHomeAddressCountry.Location = new System.Drawing.Point(101, 165);
            this.textBoxHomeAddressCountry.Name = "textBoxHomeAddressCountry";
            this.textBoxHomeAddressCountry.Size = new System.Drawing.Size(125, 20);
            this.textBoxHomeAddressCountry.TabIndex = 5;
            // 
            // labelHomeAddressPostalCode
            // 
            this.labelHomeAddressPostalCode.Location = new System.Drawing.Point(16, 142);
            this.labelHomeAddressPostalCode.Name = "labelHomeAddressPostalCode";
            this.labelHomeAddressPostalCode.Size = new System.Drawing.Size(61, 13);
            this.labelHomeAddressPostalCode.TabIndex = 4;
            this.labelHomeAddressPostalCode.Text = "Postal Code:";
            // 
            // textBoxHomeAddressPostalCode
            // 
            this.textBoxHomeAddressPostalCode.Location = new System.Drawing.Point(101, 139);
            this.textBoxHomeAddressPostalCode.Name = "textBoxHomeAddressPostalCode";
            this.textBoxHomeAddressPostalCode.Size = new System.Drawing.Size(125, 20);
            this.textBoxHomeAddressPostalCode.TabIndex = 4;
            // 
            // labelHomeAddressStateOrProvince
            // 
            this.labelHomeAddressStateOrProvince.Location = new System.Drawing.Point(16, 116);
            this.labelHomeAddressStateOrProvince.Name = "labelHomeAddressStateOrProvince";
            this.labelHomeAddressStateOrProvince.Size = new System.Drawing.Size(75, 13);
            this.labelHomeAddressStateOrProvince.TabIndex = 3;
            this.labelHomeAddressStateOrProvince.Text = "State/Province:";
            // 
            // textBoxHomeAddressStateOrProvince
            // 
            this.textBoxHomeAddressStateOrProvince.Location = new System.Drawing.Point(101, 113);
            this.textBoxHomeAddressStateOrProvince.Name = "textBoxHomeAddressStateOrProvince";
            this.textBoxHomeAddressStateOrProvince.Size = new System.Drawing.Size(125, 20);
            this.textBoxHomeAddressStateOrProvince.TabIndex = 3;
            // 
            // labelHomeAddressCity
            // 
            this.labelHomeAddressCity.Location = new System.Drawing.Point(16, 90);
            this.labelHomeAddressCity.Name = "labelHomeAddressCity";
            this.labelHomeAddressCity.Size = new System.Drawing.Size(23, 13);
            this.labelHomeAddressCity.TabIndex = 2;
            this.labelHomeAddressCity.Text = "City:";
            // 
            // textBoxHomeAddressCity
            // 
            this.textBoxHomeAddressCity.Location = new System.Drawing.Point(101, 87);
            this.textBoxHomeAddressCity.Name = "textBoxHomeAddressCity";
            this.textBoxHomeAddressCity.Size = new System.Drawing.Size(125, 20);
            this.textBoxHomeAddressCity.TabIndex = 2;
            // 
            // labelHomeAddressStreet
            // 
            this.labelHomeAddressStreet.Location = new System.Drawing.Point(16, 25);
            this.labelHomeAddressStreet.Name = "labelHomeAddressStreet";
            this.labelHomeAddressStreet.Size = new System.Drawing.Size(76, 13);
            this.labelHomeAddressStreet.TabIndex = 1;
            this.labelHomeAddressStreet.Text = "Street Address:";
            // 
            // textBoxHomeAddressStreet
            // 
            this.textBoxHomeAddressStreet.Location = new System.Drawing.Point(101, 22);
            this.textBoxHomeAddressStreet.Name = "textBoxHomeAddressStreet";
            this.textBoxHomeAddressStreet.Size = new System.Drawing.Size(125, 59);
            this.textBoxHomeAddressStreet.TabIndex = 1;
            this.textBoxHomeAddressStreet.UseOptimizedRendering = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(417, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(336, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ContactViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 383);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactViewer";
            this.ShowIcon = false;
            this.Text = "Contact";
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlContactRecord)).EndInit();
            this.tabControlContactRecord.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFirstname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSurname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMiddlename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress.Properties)).EndInit();
            this.tabPageBusiness.ResumeLayout(false);
            this.tabPageBusiness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdComboBoxRateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxABN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessHomepage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessPager.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxJobTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressStateOrProvince.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBusinessAddressStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCompanyName.Properties)).EndInit();
            this.tabPageHome.ResumeLayout(false);
            this.tabPageHome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeHomepage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressStateOrProvince.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHomeAddressStreet.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

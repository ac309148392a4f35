/*
 * Builds modal dialogs that edit attachment rows: a base form lays out category, sub-category,
 * description and restrict-access fields beside OK and Cancel, and OK calls the subclass's Save,
 * closing the dialog only when it returns true. The single editor works on one row, and a file
 * whose text differs from the row's stored name is validated and copied into the record's folder
 * before the row takes its name. The bulk editor either adds one row per file through a
 * BindingSource, or writes only the fields the user changed into every selected row. Which
 * optional fields appear, their lengths and the timestamp all depend on which columns the table
 * has.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MyData.Components.MDComboBoxNS;
using MyData.Components.Control;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// What the attachment editors share: the category and sub-category lists, the description,
    /// whether access is restricted (where the table has the column), OK and Cancel, the file
    /// filter of the attachment kind, and the checks and copy of an attached file into the
    /// record's folder (attachments path, category, asset ID).
    /// </summary>
    public abstract class AttachmentEditorForm : MyDataBaseForm
    {
        /// <summary>The longest file name kept where the table does not say.</summary>
        private const int DefaultMaxFilenameLength = 255;

        /// <summary>
        /// May be null; HasColumn then reports false for every name, so optional fields are hidden
        /// and default lengths apply.
        /// </summary>
        protected readonly DataColumnCollection dataColumns;
        /// <summary>
        /// These three values together locate the record's folder through GetPathAttachmentFile.
        /// </summary>
        protected readonly string attachmentsPath;
        protected readonly string assetCategoryName;
        protected readonly string assetID;

        protected readonly TableLayoutPanel layout;
        protected readonly MDComboBox cmbCategory;
        protected readonly MDComboBox cmbSubCategory;
        protected readonly TextBox txtDescription;
        protected readonly CheckBox chkRestrictAccess;
        protected readonly Button btnOK;
        protected readonly Button btnCancel;

        /// <summary>
        /// When null, the file dialog shows every file and AreValidFiles falls back to a
        /// DocumentControlAction filter.
        /// </summary>
        private IAttachmentFileFilter attachmentFileFilter;

        protected AttachmentEditorForm(DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID)
        {
            this.dataColumns = dataColumns;
            this.attachmentsPath = attachmentsPath;
            this.assetCategoryName = assetCategoryName;
            this.assetID = assetID;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 300);

            // Column 0 is a fixed 100 px for captions and column 1 takes the rest; AddRow appends
            // rows below.
            layout = new TableLayoutPanel { Name = "layout", Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            cmbCategory = new MDComboBox { Name = "cmbCategory", Dock = DockStyle.Fill };
            cmbSubCategory = new MDComboBox { Name = "cmbSubCategory", Dock = DockStyle.Fill };
            AttachmentUtilities.InitCategory(cmbCategory);
            AttachmentUtilities.InitSubCategory(cmbSubCategory);
            txtDescription = new TextBox { Name = "txtDescription", Multiline = true, Dock = DockStyle.Fill, Height = 60, ScrollBars = ScrollBars.Vertical };
            // columnMaxLength gives -1 for a missing column and a DataColumn reports -1 when it
            // has no limit, so only a positive length caps the text box.
            int descriptionLength = columnMaxLength("description");
            if (descriptionLength > 0)
            {
                txtDescription.MaxLength = descriptionLength;
            }
            // Visibility doubles as the switch that AddDetailRows reads to decide whether to add
            // this row at all.
            chkRestrictAccess = new CheckBox { Name = "chkRestrictAccess", Text = "Restrict access", AutoSize = true, Visible = HasColumn("restrictaccess") };

            btnOK = new Button { Name = "btnOK", Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            // The button has no DialogResult of its own, so the dialog closes only when Save
            // succeeds; on false it stays open for the user to correct.
            btnOK.Click += (sender, e) =>
            {
                if (Save())
                {
                    DialogResult = DialogResult.OK;
                }
            };
            // Enter runs the OK click, and so Save; Escape triggers Cancel, whose DialogResult
            // closes the dialog without saving.
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            var buttons = new FlowLayoutPanel { Name = "buttons", Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36, Padding = new Padding(4) };
            // The panel flows right to left, so Cancel, added first, sits at the far right with OK
            // to its left.
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            // The buttons panel is added last and docks first, claiming the bottom strip; the Fill
            // layout then takes the space left.
            Controls.Add(layout);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The attachment kind's file filter: the file dialog offers it and attached files must
        /// match it.
        /// </summary>
        public IAttachmentFileFilter AttachmentFileFilter
        {
            get { return attachmentFileFilter; }
            set { attachmentFileFilter = value; }
        }

        /// <summary>
        /// Writes what the dialog holds; false keeps the dialog open (the user has been told
        /// why).
        /// </summary>
        protected abstract bool Save();

        /// <summary>
        /// The caption and the control share the current RowCount, which is then raised, so rows
        /// appear in call order: the first call fills row 0 and leaves RowCount at 1.
        /// </summary>
        protected void AddRow(string caption, System.Windows.Forms.Control control)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, layout.RowCount);
            layout.Controls.Add(control, 1, layout.RowCount);
            layout.RowCount++;
        }

        /// <summary>Category, sub-category, description and (documents) restricted access.</summary>
        protected void AddDetailRows()
        {
            // Subclasses add their file row before calling this, so the file comes first in the
            // dialog.
            AddRow("Category:", cmbCategory);
            AddRow("Sub Category:", cmbSubCategory);
            AddRow("Description:", txtDescription);
            if (chkRestrictAccess.Visible)
            {
                AddRow(string.Empty, chkRestrictAccess);
            }
        }

        protected bool HasColumn(string name)
        {
            // Null-tolerant, so every optional-column check can go through here.
            return dataColumns != null && dataColumns.Contains(name);
        }

        private int columnMaxLength(string name)
        {
            // -1 marks a missing column, the same value DataColumn uses for no limit.
            return HasColumn(name) ? dataColumns[name].MaxLength : -1;
        }

        /// <summary>
        /// The longest file name the filename column holds.
        /// </summary>
        protected int MaxFilenameLength
        {
            get
            {
                int length = columnMaxLength("filename");
                // Example: a filename column with MaxLength -1 gives 255; one with MaxLength 100
                // gives 100.
                return length > 0 ? length : DefaultMaxFilenameLength;
            }
        }

        /// <summary>
        /// The folder the record's attachments are copied into.
        /// </summary>
        protected string StorageDirectory
        {
            // An empty file name makes the helper return the folder itself rather than a file
            // inside it.
            get { return AttachmentUtilities.GetPathAttachmentFile(attachmentsPath, assetCategoryName, assetID, string.Empty); }
        }

        /// <summary>
        /// The files are attachable: files (not folders), of the kind's filter, with names the
        /// table holds, not already in the record's folder. The first that is not is reported.
        /// </summary>
        protected bool AreValidFiles(string[] paths)
        {
            // A fallback filter is used so the extension check always runs, even when no filter
            // was set.
            IAttachmentFileFilter filter = attachmentFileFilter ?? new DocumentControlAction();
            foreach (string path in paths)
            {
                // Stops at the first path that is neither a file nor a folder; the remaining
                // checks are left to the helper below.
                if (!File.Exists(path) && !Directory.Exists(path))
                {
                    MessageBox.Show(this, "The file below could not be found:" + Environment.NewLine + path,
                        "Attachment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // The selection is accepted only when the helper returns DDET_VALID; any other result
            // counts as a failure.
            return AttachmentUtilities.IsValidMultipleFilesSelection(this, MaxFilenameLength, StorageDirectory, paths,
                filter.FileFilterExtensionsInRegexForm, filter.FileFilterDescriptions) == DragDropErrorType.DDET_VALID;
        }

        /// <summary>
        /// Copies a file into the record's folder under its own name (asking before an existing
        /// one is overwritten); false when the user keeps the existing file.
        /// </summary>
        protected bool CopyIntoStorage(string path)
        {
            // Only the file's own name is kept, so two files with the same name from different
            // folders target the same destination.
            string destination = AttachmentUtilities.GetPathAttachmentFile(attachmentsPath, assetCategoryName, assetID, Path.GetFileName(path));
            // Returns false when the copy does not happen, for example when the user keeps the
            // existing file; callers then skip that file.
            return AttachmentUtilities.AttachmentFileAdd(this, path, destination);
        }

        protected string[] ChooseFiles(bool several)
        {
            // The dialog is disposed on leaving the block; CheckFileExists keeps typed names of
            // missing files from being returned.
            using (var dialog = new OpenFileDialog { Multiselect = several, CheckFileExists = true })
            {
                if (attachmentFileFilter != null)
                {
                    AttachmentUtilities.ConfigureFileFilter(dialog, attachmentFileFilter);
                }
                // Null on cancel, which callers must check before indexing.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileNames : null;
            }
        }

        protected static string TextOf(object value)
        {
            // Both null and DBNull read as empty text, so the fields never show a literal
            // placeholder.
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        protected static object ValueOf(string text)
        {
            // The inverse of TextOf: empty text is stored as DBNull, so a cleared field becomes
            // null in the row rather than "". Callers trim first, so blank-only text also clears
            // the field.
            return string.IsNullOrEmpty(text) ? (object)DBNull.Value : text;
        }

        protected string CategoryText
        {
            // Trimmed so that comparisons with the bulk editor's starting values ignore leading
            // and trailing spaces.
            get { return TextOf(cmbCategory.EditValue).Trim(); }
            set { cmbCategory.EditValue = value; }
        }

        protected string SubCategoryText
        {
            get { return TextOf(cmbSubCategory.EditValue).Trim(); }
            set { cmbSubCategory.EditValue = value; }
        }

        /// <summary>
        /// Writes the details into a row: category, sub-category, description, restricted access,
        /// and the time of the change.
        /// </summary>
        protected void WriteDetails(DataRowView row, bool category, bool subCategory, bool description, bool restrictAccess)
        {
            // Each flag lets the bulk editor write only the details the user changed; the single
            // editor passes true for all of them.
            if (category)
            {
                row["category"] = ValueOf(CategoryText);
            }
            if (subCategory)
            {
                row["sub_category"] = ValueOf(SubCategoryText);
            }
            if (description)
            {
                row["description"] = ValueOf(txtDescription.Text.Trim());
            }
            // Needs both the flag and the column, since only some tables have restrictaccess.
            if (restrictAccess && HasColumn("restrictaccess"))
            {
                row["restrictaccess"] = chkRestrictAccess.Checked;
            }
            // The stamp is written only when the column exists and holds DateTime, so a column of
            // another type is left untouched; the value is local time.
            if (HasColumn("_Timestamp") && dataColumns["_Timestamp"].DataType == typeof(DateTime))
            {
                row["_Timestamp"] = DateTime.Now;
            }
        }
    }

    /// <summary>
    /// One attachment: its file (chosen, dropped, or the one it has), its details. A new file is
    /// checked and copied into the record's folder before the row takes its name.
    /// </summary>
    public abstract class AttachmentEditorSingle : AttachmentEditorForm
    {
        /// <summary>
        /// The row being edited; Save writes into it and never ends its edit.
        /// </summary>
        protected readonly DataRowView rowView;
        protected readonly TextBox txtFile;
        /// <summary>
        /// The row's stored file name, or empty for a new attachment; IsNewFile compares the text
        /// box against it.
        /// </summary>
        private readonly string initialFileText;

        protected AttachmentEditorSingle(DataRowView rowView, DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID, string hintPath)
            : base(dataColumns, attachmentsPath, assetCategoryName, assetID)
        {
            this.rowView = rowView;
            string filename = AttachmentUtilities.GetAttachmentFilename(rowView);
            // A row without a file name is treated as new, which decides both the title and the
            // value of initialFileText.
            bool isNew = string.IsNullOrEmpty(filename);
            Text = (isNew ? "Add " : "Edit ") + KindName;

            txtFile = new TextBox { Name = "txtFile", Dock = DockStyle.Fill };
            var btnBrowse = new Button { Name = "btnBrowse", Text = "Browse...", AutoSize = true };
            btnBrowse.Click += (sender, e) =>
            {
                string[] files = ChooseFiles(false);
                if (files != null && files.Length > 0)
                {
                    txtFile.Text = files[0];
                }
            };
            var filePanel = new TableLayoutPanel { Name = "filePanel", Dock = DockStyle.Fill, ColumnCount = 2, Height = 30 };
            filePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            filePanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            filePanel.Controls.Add(txtFile, 0, 0);
            filePanel.Controls.Add(btnBrowse, 1, 0);
            AddRow("File:", filePanel);
            AddDetailRows();

            initialFileText = isNew ? string.Empty : filename;
            // A hint path, such as a dropped file, takes precedence over the stored name, so it
            // counts as a new file unless it matches that name exactly.
            txtFile.Text = !string.IsNullOrEmpty(hintPath) ? hintPath : initialFileText;
            CategoryText = TextOf(rowView["category"]);
            SubCategoryText = TextOf(rowView["sub_category"]);
            txtDescription.Text = TextOf(rowView["description"]);
            if (HasColumn("restrictaccess"))
            {
                // Anything other than a stored true, DBNull included, leaves the box unchecked.
                chkRestrictAccess.Checked = rowView["restrictaccess"] is bool && (bool)rowView["restrictaccess"];
            }
            // Subscribed after the initial text is set, so filling the dialog does not raise
            // OnFileChanged.
            txtFile.TextChanged += (sender, e) => OnFileChanged(FilePath);
        }

        /// <summary>"Document" or "Photo".</summary>
        protected abstract string KindName { get; }

        /// <summary>
        /// The file shown: a new file's path, or the attachment's own file in the record's folder.
        /// </summary>
        protected string FilePath
        {
            get
            {
                string text = txtFile.Text.Trim();
                if (text.Length == 0)
                {
                    return null;
                }
                // Example: a stored "a.jpg" left unchanged resolves to the record's folder plus
                // a.jpg, while a typed "C:\x\b.jpg" is returned as typed.
                return IsNewFile ? text : AttachmentUtilities.GetPathAttachmentFile(attachmentsPath, assetCategoryName, assetID, text);
            }
        }

        private bool IsNewFile
        {
            // Both sides are trimmed, so retyping the stored name counts as unchanged and nothing
            // is copied.
            get { return txtFile.Text.Trim() != initialFileText; }
        }

        /// <summary>
        /// A hook for subclasses on every edit of the file box; path is null when the box is empty.
        /// </summary>
        protected virtual void OnFileChanged(string path)
        {
        }

        protected override bool Save()
        {
            string text = txtFile.Text.Trim();
            if (text.Length == 0)
            {
                MessageBox.Show(this, "Choose the file to attach.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Only a changed file is validated and copied; an unchanged one keeps its existing
            // copy.
            if (IsNewFile)
            {
                string[] paths = { text };
                // The copy is attempted only after validation passes, and a failure at either step
                // keeps the dialog open.
                if (!AreValidFiles(paths) || !CopyIntoStorage(text))
                {
                    return false;
                }
                // The name is set only after the copy succeeded, so the row never names a file
                // missing from the folder; only the bare name is stored, because the folder is
                // derived from the record.
                rowView["filename"] = Path.GetFileName(text);
            }
            // Details are always written, whether or not the file changed.
            WriteDetails(rowView, true, true, true, true);
            return true;
        }
    }

    /// <summary>
    /// Several attachments at once: new files (each copied into the record's folder and added as
    /// a row with the details given), or rows already there (the details changed here are
    /// written to each of them; the others keep their own).
    /// </summary>
    public abstract class AttachmentEditorBulk : AttachmentEditorForm
    {
        /// <summary>
        /// Set only in add mode; rowViews stays null there, and Save uses that null to tell the two
        /// modes apart.
        /// </summary>
        private readonly string[] paths;
        private readonly BindingSource bindingSource;
        private readonly string parentName;
        /// <summary>
        /// Written into every added row together with parentName, linking it to the owning record.
        /// </summary>
        private readonly int parentID;
        private readonly DataRowView[] rowViews;
        protected readonly ListBox lstFiles;
        /// <summary>
        /// The initial values stay empty and false in add mode; saveRows, which compares against
        /// them, runs only in edit mode.
        /// </summary>
        private string initialCategory = string.Empty;
        private string initialSubCategory = string.Empty;
        private string initialDescription = string.Empty;
        private bool initialRestrictAccess;

        /// <summary>New attachments, from files dropped or chosen.</summary>
        protected AttachmentEditorBulk(string[] paths, BindingSource bindingSource, DataColumnCollection dataColumns,
            string attachmentsPath, string assetCategoryName, string assetFormName, string assetID, int parentID)
            : base(dataColumns, attachmentsPath, assetCategoryName, assetID)
        {
            // A null list becomes empty, so addFiles reports that there is nothing to attach
            // instead of failing.
            this.paths = paths ?? new string[0];
            this.bindingSource = bindingSource;
            parentName = assetFormName;
            this.parentID = parentID;
            Text = "Add " + KindName + "s";
            lstFiles = new ListBox { Name = "lstFiles", Dock = DockStyle.Fill, Height = 80, HorizontalScrollbar = true };
            foreach (string path in this.paths)
            {
                lstFiles.Items.Add(path);
            }
            AddRow("Files:", lstFiles);
            AddDetailRows();
        }

        /// <summary>Attachments already there, selected together.</summary>
        protected AttachmentEditorBulk(DataRowView[] rowViews, DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID)
            : base(dataColumns, attachmentsPath, assetCategoryName, assetID)
        {
            // A null array becomes empty, which still selects edit mode, where Save then changes
            // nothing.
            this.rowViews = rowViews ?? new DataRowView[0];
            Text = "Edit " + KindName + "s";
            lstFiles = new ListBox { Name = "lstFiles", Dock = DockStyle.Fill, Height = 80, HorizontalScrollbar = true };
            foreach (DataRowView row in this.rowViews)
            {
                // A row without a file name is listed as an empty line rather than a null item.
                lstFiles.Items.Add(AttachmentUtilities.GetAttachmentFilename(row) ?? string.Empty);
            }
            AddRow("Files:", lstFiles);
            AddDetailRows();

            // What the rows share is shown; a detail that differs starts blank.
            initialCategory = CategoryText = shared("category");
            // The starting values are recorded so saveRows can spot changes. Example: two rows
            // with sub-categories "Roof" and "Wall" start blank with an empty initial value, so
            // leaving the box blank keeps each row's own sub-category.
            initialSubCategory = SubCategoryText = shared("sub_category");
            txtDescription.Text = initialDescription = shared("description");
            if (HasColumn("restrictaccess"))
            {
                // shared reads a bool cell as "True" or "False" through ToString, so the box
                // starts checked only when every row is true; mixed values give empty text and an
                // unchecked box.
                chkRestrictAccess.Checked = initialRestrictAccess = shared("restrictaccess") == bool.TrueString;
            }
        }

        /// <summary>"Document" or "Photo".</summary>
        protected abstract string KindName { get; }

        /// <summary>
        /// The first row's text is the reference and any difference returns empty at once; no rows
        /// also gives empty.
        /// </summary>
        private string shared(string column)
        {
            string value = null;
            foreach (DataRowView row in rowViews)
            {
                string text = TextOf(row[column]);
                if (value == null)
                {
                    value = text;
                }
                else if (value != text)
                {
                    return string.Empty;
                }
            }
            return value ?? string.Empty;
        }

        protected override bool Save()
        {
            // A non-null rowViews means the edit constructor ran.
            return rowViews != null ? saveRows() : addFiles();
        }

        private bool addFiles()
        {
            if (paths.Length == 0)
            {
                MessageBox.Show(this, "There are no files to attach.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Every file is checked before any is copied, so one invalid file stops the whole
            // batch with nothing added.
            if (!AreValidFiles(paths))
            {
                return false;
            }
            int added = 0;
            foreach (string path in paths)
            {
                // A file whose copy is declined is skipped and gets no row.
                if (!CopyIntoStorage(path))
                {
                    continue;
                }
                // AddNew puts the row into the bound list; EndEdit below commits it before the
                // next file.
                var row = (DataRowView)bindingSource.AddNew();
                row["filename"] = Path.GetFileName(path);
                row["parentName"] = parentName;
                row["parentID"] = parentID;
                WriteDetails(row, true, true, true, true);
                row.EndEdit();
                added++;
            }
            // When every copy was declined, the result is set to Cancel; setting DialogResult on a
            // modal form closes it even though Save returns false.
            if (added == 0)
            {
                DialogResult = DialogResult.Cancel;
            }
            return added > 0;
        }

        private bool saveRows()
        {
            // Each flag is true only when the field differs from its starting value, so untouched
            // fields leave each row's own value in place.
            bool category = CategoryText != initialCategory;
            bool subCategory = SubCategoryText != initialSubCategory;
            bool description = txtDescription.Text.Trim() != initialDescription;
            // Without a restrictaccess column the box stays unchecked from start to end, so this
            // flag stays false.
            bool restrictAccess = chkRestrictAccess.Checked != initialRestrictAccess;
            foreach (DataRowView row in rowViews)
            {
                // Each row is edited and committed separately.
                row.BeginEdit();
                WriteDetails(row, category, subCategory, description, restrictAccess);
                row.EndEdit();
            }
            return true;
        }
    }
}

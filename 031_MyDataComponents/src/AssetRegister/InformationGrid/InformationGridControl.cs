/*
 * Shows the current record of a binding source in a DevExpress vertical property grid, with rows
 * grouped into category rows by each field's first tab tag and the "Standard" category placed
 * first. When the control loads, it restores an XML layout saved for the metadata's Identifier in
 * the user's roaming application data folder if such a file exists. Otherwise it builds rows from
 * a default field list. A right-click menu opens a field-selection dialog; confirming it rebuilds
 * the rows and saves the layout, and moving a row saves it too. Metadata must be set before the
 * control loads, because loading and saving both read its Identifier.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using MyData.Components.Component;
using MyData.Metadata;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Data.Common;
using System.IO;
using DevExpress.Utils.Menu;
using MyData.Util;
using DevExpress.LookAndFeel;
using Cysalix.Controls.Utilities;
using MyData.Resource;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.ExcelToolkit;

namespace MyData.Components.AssetRegister.InformationGrid
{
    public class InformationGridControl : PropertyGridControl
    {
        /// <summary>
        /// Set only after a saved layout has been restored, so a later load skips the work. When no
        /// file exists it stays false, and the default fields are rebuilt on every load.
        /// </summary>
        private bool _loadedGridLayout = false;
        /// <summary>
        /// Right-click menu for the grid. The constructor gives it a single Configuration item.
        /// </summary>
        private readonly DXPopupMenu _menu = new DXPopupMenu();
        /// <summary>
        /// Fields shown when no saved layout exists; the list is also handed to the field-selection
        /// dialog. The ShowAssetID setter removes or re-inserts "assetID" here. The readonly
        /// modifier fixes only the reference, not the contents.
        /// </summary>
        private readonly List<string> _defaultColumns =
            new List<string>(
                new[]
                    {
                        "assetID",
                        "assetName",
                        "segmentID",
                        "zone",
                        "suburb",
                        "locality",
                        "assetType",
                        "assetSubType",
                        "assetClass",
                        "assetSubClass",
                        "financialClass",
                        "financialSubClass"
                    });
        /// <summary>
        /// Reference names for which a double-click does not move focus to the matching form
        /// control.
        /// </summary>
        private readonly List<string> _ignoreFocusedColumns =
            new List<string>(new[]
                                 {
                                     "assetID",
                                     "assetName",
                                     "zone"
                                 });
        private IApplicationResourceDescriptor _applicationResourceDescriptor;
        /// <summary>
        /// Folder that holds the layout XML files. It stays null when no application resource
        /// descriptor component is registered.
        /// </summary>
        private string _layoutPath;
        private string _applicationFolderPath;
        private bool _isReadOnly;
        private IMetadata _metadata;
        private XmlBasedForm _xmlBasedForm;

        /// <summary>
        /// Setting this keeps OptionsBehavior.Editable the inverse of the flag.
        /// </summary>
        public bool ReadOnly { 
            get { return _isReadOnly; } 
            set 
            { 
                _isReadOnly = value;
                OptionsBehavior.Editable = !value;
            } 
        }

        public IMetadata Metadata
        {
            get { return _metadata; }
            // Subscribes to the assetID field's ReadOnlyChanged event so that the grid row's
            // Enabled state follows it. The cast requires that field to implement
            // IMutableFieldItem.
            set
            {
                _metadata = value;
                if (_metadata != null)
                {
                    var assetIdField = _metadata.DataMetadata.GetFieldItem("assetID");
                    if (assetIdField != null)
                    {
                        ((IMutableFieldItem)assetIdField).ReadOnlyChanged += InformationGridControl_ReadOnlyChanged;
                    }
                } 
            }
        }

        /// <summary>
        /// Asset unique Identifier changed
        /// </summary>
        void InformationGridControl_ReadOnlyChanged(object sender, EventArgs e)
        {
            var assetIdField = _metadata.DataMetadata.GetFieldItem("assetID");
            if (assetIdField != null)
            {
                // Looks the row up by the field's RefName, then enables it exactly when the field
                // is not read-only.
                var row = GetRowByFieldName(assetIdField.RefName);
                if (row != null && row is EditorRow)
                {
                    (row as EditorRow).Enabled = !assetIdField.IsReadOnly;
                }
            }
        }

        /// <summary>
        /// Returns the live default list, so it reflects later ShowAssetID changes.
        /// </summary>
        public IEnumerable<string> DefaultColumns
        {
            get { return _defaultColumns; }
        }
        
        public InformationGridControl()
        {
            ReadOnly = false;
            // In the designer the constructor stops here, leaving out the menu, the layout path,
            // the options and the mouse handlers.
            if (UIHelper.IsDesignTime(this)) return;
            CreatePopupMenu();
            GetXmlFilePath();
            // Assigns the backing field and not the property, so _defaultColumns is not touched;
            // it already starts with "assetID".
            showAssetID = true; //For default show Asset Unique Identifier
            OptionsMenu.EnableContextMenu = false;
            OptionsView.ShowButtons = true;
            OptionsBehavior.Editable = _isReadOnly;
            OptionsBehavior.ResizeRowHeaders = false;
            // With auto-generation off, rows exist only when UpdatePropertyRows, addEditorRow or a
            // layout restore creates them.
            AutoGenerateRows = false;
            Appearance.ReadOnlyRow.ForeColor = MDConstants.CalculatedFieldLabelColour;
            Appearance.ReadOnlyRecordValue.ForeColor = MDConstants.CalculatedFieldTextColour;
            MouseClick += InformationGridControl_MouseClick;
            MouseDoubleClick += InformationGridControl_MouseDoubleClick;
        }

        private void GetXmlFilePath()
        {
            _applicationResourceDescriptor = AppToolKit.GetInstance().GetComponent(typeof(IApplicationResourceDescriptor).FullName) as IApplicationResourceDescriptor;
            if (_applicationResourceDescriptor != null)
            {
                _layoutPath = string.Format(@"\Cysalix\{0}\Summary\", "MyData Premium");
                // Example: the fixed subfolder path is prefixed with the ApplicationData folder,
                // giving "<ApplicationData>\…\Summary\". GetFileFullPath then appends the file
                // name.
                _applicationFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                _layoutPath = _layoutPath.Insert(0, _applicationFolderPath);
            }
        }

        private void CreatePopupMenu()
        {
            var configureItem = new DXSubMenuItem("Configuration");
            _menu.Items.Add(configureItem);
            // The item opens the same dialog that ShowConfigureDialog shows when called directly.
            configureItem.Click += ConfiguurationItem_Click;
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (UIHelper.IsDesignTime(this))
                return;
            LoadFields();
        }

        /// <summary>
        /// With a saved layout, the file is restored first and the field names are read back from
        /// the rows it leaves, then the rows are rebuilt from those names. Without one, the
        /// defaults are used.
        /// </summary>
        private void LoadFields()
        {
            if (!_loadedGridLayout)
            {
                if (IsGridLayoutExisted(Metadata.Identifier))
                {
                    _loadedGridLayout = true;
                    LoadGridLayout(Metadata.Identifier);
                    LoadFields(getSelectedFields());
                }
                else LoadFields(DefaultColumns);
            }
        }


        /// <summary>
        /// Groups the named fields by their first tab tag and passes them to UpdatePropertyRows.
        /// Fields with no tab tags get no row. Example: assetID tagged "Standard" and zone tagged
        /// "Location" give {"Location":[zone], "Standard":[assetID]}.
        /// </summary>
        private void LoadFields(IEnumerable<string> fields)
        {
            var selectedFields = new SortedDictionary<string, List<IFieldItem>>();
            foreach (string field in fields)
            {
                IFieldItem fieldItem = Metadata.DataMetadata.GetFieldItem(field);
                string[] tags = Metadata.DataMetadata.GetTabTags(fieldItem);
                if (tags.Length > 0)
                {
                    string tag = tags[0];
                    if (!selectedFields.ContainsKey(tag))
                    {
                        selectedFields.Add(tag, new List<IFieldItem>());
                    }
                    selectedFields[tag].Add(fieldItem);
                }
            }
            UpdatePropertyRows(selectedFields);
        }


        #region Binding Source
        private BindingSource bindingSource;

        /// <summary>
        /// Detaches from the old source before switching, so its record changes no longer reach
        /// this grid. SelectedObject is set to the new source's Current straight away.
        /// </summary>
        public BindingSource BindingSource
        {
            get { return bindingSource; }
            set
            {
                if (bindingSource != null)
                {
                    bindingSource.CurrentChanged -= bindingSource_CurrentChanged;
                    bindingSource.CurrentItemChanged -= bindingSource_CurrentItemChanged;
                }
                bindingSource = value;

                if (bindingSource != null)
                {
                    SelectedObject = bindingSource.Current;
                    bindingSource.CurrentChanged += bindingSource_CurrentChanged;
                    bindingSource.CurrentItemChanged += bindingSource_CurrentItemChanged;
                }
                else
                {
                    SelectedObject = null;
                }
            }
        }

        void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Batches the switch to the new current record into one update.
            BeginUpdate();
            SelectedObject = bindingSource.Current;
            EndUpdate();
        }

        void bindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Fires when values of the same item change, so a repaint is enough.
            Refresh();
        }
        #endregion

        private void ConfiguurationItem_Click(object sender, EventArgs e)
        {
            ShowConfigureDialog();
        }

        public void ShowConfigureDialog()
        {
            // Does nothing without metadata. Rows and the layout file change only when the dialog
            // returns OK with a non-null selection, so Cancel leaves both untouched.
            if (Metadata != null)
            {
                var existingFields = getSelectedFields();
                // "assetID" goes into the fixed list only while ShowAssetID is false.
                var fixedFields = showAssetID ? new string[] { } : new[] { "assetID" };
                using (var message = new SelectFieldsForm(Metadata, existingFields, fixedFields, _defaultColumns))
                {
                    message.StartPosition = FormStartPosition.CenterParent;
                    var dialogResult = message.ShowDialog(this);
                    if (dialogResult == DialogResult.OK && message.SelectedFields != null)
                    {
                        UpdatePropertyRows(message.SelectedFields);
                        SaveGridLayout(Metadata.Identifier);
                    }
                }
            }
        }

        
        /// <summary>
        /// Flattens the grid into field names: category rows add their children's names and
        /// top-level rows add their own. Any row that is not an EditorRow and not a CategoryRow
        /// makes the cast throw InvalidCastException.
        /// </summary>
        private IEnumerable<string> getSelectedFields()
        {
            var list = new List<string>();
            foreach (var item in Rows)
            {
                if (item is CategoryRow)
                {
                    list.AddRange(((CategoryRow)item).ChildRows.Cast<EditorRow>().Select(childRow => childRow.Properties.FieldName));
                }
                else
                {
                    list.Add(((EditorRow)item).Properties.FieldName);
                }
            }
            // Hidden asset identifiers never reach the dialog or the rebuilt layout. Remove drops
            // only the first occurrence.
            if (!showAssetID && list.Contains("assetID"))
            {
                list.Remove("assetID");
            }
            return list;
        }
       
        private void UpdatePropertyRows(SortedDictionary<string, List<IFieldItem>> selectedFields)
        {
            // The current ReadOnly value is held here while rows are built with ReadOnly forced to
            // false. It is restored after EndUpdate.
            var readonly_tpm_mgtable = ReadOnly;
            ReadOnly = false;
            BeginUpdate();
            Rows.Clear();

            IList<KeyValuePair<string, List<IFieldItem>>> tabList = new List<KeyValuePair<string, List<IFieldItem>>>(selectedFields.Count);
            // Orders the tabs: every tag except "Standard" (compared without case) keeps the
            // dictionary's sorted order, and an exact "Standard" key is then put at index 0.
            // Example: Finance, Location, Standard becomes Standard, Finance, Location.
            foreach (var item in selectedFields.Where(item => !item.Key.Equals("Standard", System.StringComparison.CurrentCultureIgnoreCase)))
            {
                tabList.Add(item);
            }
            foreach (var item in selectedFields.Where(item => item.Key.Equals("Standard")))
            {
                tabList.Insert(0, item);
            }
            foreach (var selectedField in tabList)
            {
                var categoryRow = new CategoryRow(selectedField.Key);
                Rows.Add(categoryRow);
                var fieldItemList = selectedField.Value;
                if (!ReadOnly)
                {
                    foreach (IFieldItem fieldItem in fieldItemList)
                    {
                        // A field can produce several editor rows. Each row is added only if no
                        // row with that editor name exists yet, so shared editors are not
                        // duplicated.
                        var rows = FieldItemGuiHelper.GetAllEditorRows(Metadata, fieldItem, true, null);
                        foreach (var row in rows)
                            if (GetRowByFieldName(row.Properties.RowEdit.Name) == null)
                                categoryRow.ChildRows.Add(row);
                    }
                }
                else
                {
                    foreach (IFieldItem fieldItem in fieldItemList)
                    {
                        EditorRow row = new EditorRow(fieldItem.RefName);
                        row.Properties.Caption = fieldItem.Description;
                        row.Properties.CustomizationCaption = fieldItem.Description;
                        row.Properties.ToolTip = fieldItem.HelpString;
                        Rows.Add(row);
                    }
                }
            }
            // An empty selection still leaves one hidden "Misc" category row in the grid.
            if (Rows.Count == 0)
            {
                //Empty row
                CategoryRow categoryRow = new CategoryRow("Misc");
                Rows.Add(categoryRow);
                categoryRow.Visible = false;
            }
            EndUpdate();
            ReadOnly = readonly_tpm_mgtable;
        }

        /// <summary>
        /// Adds one field's rows under the category named by its first tab tag. A missing category
        /// is created at the top for "Standard" and at the end for any other tag, so new categories
        /// are not sorted. A field with no tags gets no row.
        /// </summary>
        private void addEditorRow(IFieldItem fieldItem)
        {
            var rows = FieldItemGuiHelper.GetAllEditorRows(Metadata, fieldItem, true, null);
            foreach (var row in rows)
            {
                if (GetRowByFieldName(row.Properties.RowEdit.Name) == null)
                {
                    string[] tabTags = Metadata.DataMetadata.GetTabTags(fieldItem);
                    if (tabTags.Length > 0)
                    {
                        string tag = tabTags[0];
                        // Finds an existing category by matching its caption to the tag.
                        BaseRow categoryRow = Rows.Cast<BaseRow>().FirstOrDefault(r => IsCategoryRow(r) && r.Properties.Caption == tag);
                        if (categoryRow == null)
                        {
                            categoryRow = new CategoryRow(tag);
                            if (tag == "Standard")
                            {
                                Rows.Insert(categoryRow, 0);
                            }
                            else
                            {
                                Rows.Add(categoryRow);
                            }
                        }
                        categoryRow.ChildRows.Add(row);
                    }
                }
            }
        }


        private void InformationGridControl_MouseClick(object sender, MouseEventArgs e)
        {
            // The grid's own context menu is switched off in the constructor, so this is the only
            // menu shown on right-click.
            if (e.Button == MouseButtons.Right)
            {
                MenuManagerHelper.ShowMenu(_menu, UserLookAndFeel.Default, null, this, e.Location);
            }
        }

        private void InformationGridControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Acts only when the hosting form is an XmlBasedForm. The form reference is cached
            // again on every double-click.
            var form = FindForm();
            if (form is XmlBasedForm)
            {
                _xmlBasedForm = form as XmlBasedForm;
                var hitInfo = CalcHitInfo(new Point(e.X,e.Y));
                if (hitInfo != null && hitInfo.Row != null && !string.IsNullOrEmpty(hitInfo.Row.Properties.FieldName))
                {
                    // Maps the clicked row's field name to a control on the form and moves focus
                    // to it, unless the reference name is in _ignoreFocusedColumns.
                    var cref = _xmlBasedForm.GetControlReference(hitInfo.Row.Properties.FieldName);
                    if (cref != null && !_ignoreFocusedColumns.Contains(cref.RefName))
                    {
                        UIHelper.FocusControl(cref.Control);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the focused row one place up or down inside its category and saves the layout
        /// straight away. Rows with no parent category are ignored. The new index is the old one
        /// minus or plus 1. The first child does not move up and the last child does not move down.
        /// </summary>
        public void MovePropertyRows(bool moveup)
        {
            var currentFocusedRow = FocusedRow;  
            if (currentFocusedRow == null || currentFocusedRow.ParentRow == null)
                return;
            // The parent's index is used to index the top-level Rows collection.
            var parentRowIndex = currentFocusedRow.ParentRow.Index;
            if (Rows.Count <= 0)
                return;
            if (parentRowIndex < 0)
                return;
            var childRows = Rows[parentRowIndex].ChildRows;
            if (currentFocusedRow==null||currentFocusedRow.Index<0||childRows.Count<=0)
                return;
            // The focused row's Index is its position among its parent's children, so rowToMove is
            // the focused row itself.
            var rowToMove = childRows[currentFocusedRow.Index]; //Current Focused Row
            var rowToMoveindex = rowToMove.Index; //Index of current focused row in ChildRows
            // Turns off property sorting so that the manual order is what the grid shows.
            OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort; //Remove Categories grouping
            if (moveup)
            {
                if (rowToMoveindex <= 0)
                    return;
                Rows[parentRowIndex].ChildRows.Remove(rowToMove); //Removce currentFocusedRow
                // Example: children [A,B,C] with B focused at index 1 become [B,A,C].
                Rows[parentRowIndex].ChildRows.Insert(rowToMove, rowToMoveindex - 1); //Insert the currentFocusedRow in previous index 
            }
            else
            {
                if (rowToMoveindex >= childRows.Count - 1)
                    return;
                Rows[parentRowIndex].ChildRows.Remove(rowToMove);
                // Example: after B is removed, [A,C] remains and B is inserted at index 2, giving
                // [A,C,B].
                Rows[parentRowIndex].ChildRows.Insert(rowToMove, rowToMoveindex + 1);
            }
            SaveGridLayout(Metadata.Identifier); //Save changes in user file
            Refresh();
        }

        private void SaveGridLayout(string parentName)
        {
            // The file is named after the metadata Identifier. The folder is created before
            // writing so the save does not fail on a first run.
            string fileFullPath = GetFileFullPath(parentName);
            CheckGridLayoutDirectoryPathExisting(fileFullPath);
            SaveLayoutToXml(fileFullPath);
        }

        private string GetFileFullPath(string parentName)
        {
            // Example: parentName "Assets" gives _layoutPath + "\Assets.xml".
            return _layoutPath + @"\" + parentName + ".xml";
        }

        private void CheckGridLayoutDirectoryPathExisting(string path)
        {
            if (!Directory.Exists(Path.GetDirectoryName(path)))
                Directory.CreateDirectory(Path.GetDirectoryName(path));
        }


        private void LoadGridLayout(string parentName)
        {
            string fileFullPath = GetFileFullPath(parentName);
            // A missing file leaves the current rows untouched.
            if (File.Exists(fileFullPath))
            {
                RestoreLayoutFromXml(fileFullPath);
            }
        }

        private bool IsGridLayoutExisted(string parentName)
        {
            string fileFullPath = GetFileFullPath(parentName);
            return File.Exists(fileFullPath);
        }

        /// <summary>
        /// Puts a critical error on a field's row. If the field has no row, its rows are added
        /// first so the error can be seen. The error is dropped when the field is unknown or has no
        /// tab tag.
        /// </summary>
        internal void SetError(string fieldName, string errorMsg)
        {
            // Errors on a hidden asset identifier are ignored rather than bringing the row back.
            if (fieldName == "assetID" && !ShowAssetID)
            {
                return;
            }

            var row = GetRowByFieldName(fieldName);
            if (row == null )
            {
                var fieldItem = Metadata.DataMetadata.GetFieldItem(fieldName);
                if (fieldItem != null)
                {
                    addEditorRow(fieldItem);
                }
                row = GetRowByFieldName(fieldName);
            }

            if (row == null)
            {
                return;
            }

            SetRowError(row.Properties, errorMsg, ErrorType.Critical);
        }

        bool showAssetID;
        /// <summary>
        /// Setting false removes "assetID" from the defaults and removes its row, either from its
        /// parent category or from the top level. Setting true only puts it back at the front of
        /// the defaults; the row returns on the next rebuild.
        /// </summary>
        public bool ShowAssetID
        {
            get { return showAssetID; }
            set
            {
                showAssetID = value;
                if (!showAssetID)
                {
                    if (_defaultColumns.Contains("assetID")) _defaultColumns.Remove("assetID");
                    var assetIdRow = GetRowByFieldName("assetID");
                    if (assetIdRow != null)
                    {
                        if (assetIdRow.ParentRow != null)
                        {
                            assetIdRow.ParentRow.ChildRows.Remove(assetIdRow);
                        }
                        else
                        {
                            Rows.Remove(assetIdRow);
                        }
                    }
                }
                else
                {
                    if (!_defaultColumns.Contains("assetID")) _defaultColumns.Insert(0, "assetID");
                }
            }
        }

        /// <summary>
        /// Walks the top-level rows, which must all be CategoryRows or the cast throws. It focuses
        /// and scrolls to the first child whose ReadOnly is explicitly false and whose error text
        /// is not empty. Rows with ReadOnly unset are skipped.
        /// </summary>
        internal void FocusFirstError()
        {
            IEnumerator categoryRows = Rows.GetEnumerator();
            try
            {
                while (categoryRows.MoveNext())
                {
                    CategoryRow categoryRow = (CategoryRow)categoryRows.Current;
                    foreach (EditorRow editorRow in categoryRow.ChildRows)
                    {
                        if (editorRow.Properties.ReadOnly.HasValue)
                        {
                            if (!editorRow.Properties.ReadOnly.Value)
                            {
                                string rowError = GetRowError(editorRow.Properties);
                                bool hasError = rowError != null && rowError.Any();
                                if (hasError)
                                {
                                    FocusedRow = editorRow;
                                    MakeRowVisible(FocusedRow);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Disposes the enumerator if it supports disposal, as a foreach loop would.
                IDisposable disposable = categoryRows as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Detaches from the binding source so it does not keep calling into a disposed
            // control. Setting the property to null also clears SelectedObject.
            if (bindingSource != null)
            {
                bindingSource.CurrentChanged -= bindingSource_CurrentChanged;
                bindingSource.CurrentItemChanged -= bindingSource_CurrentItemChanged;
                BindingSource = null;
            }

            base.Dispose(disposing);
        }
    }
}

/*
 * A Windows Forms form that works with a presenter and binds to field metadata. It keeps a map
 * from field reference names to controls. It uses that map to set each control's read-only state
 * from the metadata and to attach combo box events. Those events turn combo box actions into
 * presenter calls: a save prompt, value propagation, or a refresh. SetControlReferences must run
 * before SetReadOnly(bool), GetControlReference or Dispose can use the map. OnLoad then links the
 * error provider, the hint components and the list view presenters once a presenter is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using MyData.Metadata;
using MyData.Components.Component;
using MyData.Components.Control;
using Cysalix.Controls.ComboBox;
using Cysalix.Controls.ComboBox.Data;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Validation.ErrorManager;
using Cysalix.Data.ComboBox.Data;
using DevExpress.XtraEditors;
using MyData.Components.MDComboBoxNS;
using MyData.Components.MDList;

namespace MyData.Components
{
	/// <summary>
	/// Also serves as IDataControlContainer, so callers can ask it for a control's label.
	/// </summary>
	public class XmlBasedForm : MyDataBaseForm, IDataControlContainer
	{
		static readonly ILog logger = LogManager.GetLogger(typeof(XmlBasedForm));

		/// <summary>
		/// Null when the protected parameterless constructor is used, so members that read
		/// Presenter need a real presenter.
		/// </summary>
		readonly XmlBasedFormPresenter presenter;

        /// <summary>
        /// Keyed by RefName and left null until SetControlReferences receives a non-null sequence.
        /// </summary>
        private Dictionary<string, ControlReference> controlByRef;

	    /// <summary>
	    /// Field refs whose controls are forced read-only or disabled whatever the metadata says.
	    /// </summary>
	    readonly string[] _treatmentSpecialColumnList = {
	                                                        "treatmentComponentName",
	                                                        "capitalAddition",
	                                                        "predictedValuationMatrix",
	                                                        "predictedUsefulLife",
	                                                        "predictedResidualPercentage",
	                                                        "predictedDisposalOption"
	                                                    };
        private System.ComponentModel.IContainer components;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider;
        protected ErrorManager errorManager;
        private MyData.Components.NewXmlForm.ControlHints.CalculatorHints.CalculatorHintComponent calculatorHintComponent;
        private MyData.Components.NewXmlForm.ControlHints.InputControlHints.InputControlHintComponent inputControlHintComponent;

        /// <summary>
        /// Designer components are built first, so the presenter is only stored and not used until
        /// OnLoad.
        /// </summary>
        internal XmlBasedForm(XmlBasedFormPresenter presenter)
		{
            InitializeComponent();

		    this.presenter = presenter;
		}

        /// <summary>
        /// The null presenter is tolerated at design time, because OnLoad skips all presenter work
        /// there.
        /// </summary>
        protected XmlBasedForm()
            : this(null)
        {
        }

        public void SetControlReferences(IEnumerable<ControlReference> controlReferences)
        {
            if (controlReferences != null)
            {
                // ToDictionary throws on a duplicate or null RefName, and this happens before any
                // event is hooked.
                this.controlByRef = controlReferences.ToDictionary(controlRef => controlRef.RefName);
                HookEvent(controlReferences);
                // Because ToDictionary already rejected duplicates, each lookup group here holds a
                // single reference.
                SetReadOnly(controlReferences.ToLookup(controlRef => controlRef.RefName));
            }
        }

        /// <summary>
        /// Applies one flag to every mapped control, ignoring both metadata and the special column
        /// list.
        /// </summary>
        protected void SetReadOnly(bool readOnly)
        {
            foreach (var ctrlRef in this.controlByRef.Values)
            {
                if (ctrlRef.Control != null)
                {
                    // DevExpress editors get the ReadOnly property, while any other control is
                    // disabled through Enabled instead.
                    if (ctrlRef.Control is BaseEdit)
                    {
                        ((BaseEdit)ctrlRef.Control).Properties.ReadOnly = readOnly;
                    }
                    else
                    {
                        ctrlRef.Control.Enabled = !readOnly;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the metadata fields rather than the controls, so a control with no matching field
        /// keeps its current state.
        /// </summary>
        private void SetReadOnly(ILookup<string, ControlReference> controlReferenceByRef)
        {
            foreach (IFieldItem fieldItem in Presenter.Metadata.DataMetadata.Fields)
            {
                if (controlReferenceByRef.Contains(fieldItem.RefName))
                {
                    foreach (ControlReference ctrlRef in controlReferenceByRef[fieldItem.RefName])
                    {
                        if (ctrlRef.Control != null)
                        {
                            if (ctrlRef.Control is BaseEdit)
                            {
                                ((BaseEdit)ctrlRef.Control).Properties.ReadOnly = fieldItem.IsReadOnly;
                                // The special list wins over metadata: a "capitalAddition" field
                                // with IsReadOnly false still ends up read-only.
                                if (_treatmentSpecialColumnList.Contains(fieldItem.RefName))
                                {
                                    ((BaseEdit)ctrlRef.Control).Properties.ReadOnly = true;
                                }
                            }
                            else
                            {
                                ctrlRef.Control.Enabled = !fieldItem.IsReadOnly;
                                if (_treatmentSpecialColumnList.Contains(fieldItem.RefName))
                                {
                                    ctrlRef.Control.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region ComboBox Event Handling

        /// <summary>
        /// Undoes each subscription made by HookEvent and HookComboBoxEvent, so the form's handlers
        /// stop being called by those boxes.
        /// </summary>
        protected virtual void DetachEvent(IEnumerable<ControlReference> controlReferences)
        {
            foreach (var ctrlRef in controlReferences)
            {
                if (ctrlRef.Control is MDComboBox)
                {
                    var mdComboBox = (MDComboBox)ctrlRef.Control;
                    mdComboBox.BeforeShowEditor -= MDComboBox_BeforeShowEditor;
                    mdComboBox.Properties.DataSourceModified -= MDComboBox_DataSourceModified;
                    mdComboBox.Properties.CurrentAssetRefreshRequired -= mdComboBox_CurrentAssetRefreshRequired;
                }
                if (ctrlRef.Control is MDFieldTrackComboBox)
                {
                    var mdComboBox = (MDComboBox)ctrlRef.Control;
                    mdComboBox.AfterEditorClose -= MdComboBoxOnAfterEditorClose;
                }
            }
        }

        /// <summary>
        /// Called from SetControlReferences. Subscribing the same box here and through the
        /// ControlCollection overload would run each handler twice.
        /// </summary>
        protected virtual void HookEvent(IEnumerable<ControlReference> controlReferences)
        {
            foreach (var ctrlRef in controlReferences)
            {
                if (ctrlRef.Control is MDComboBox)
                {
                    var mdComboBox = (MDComboBox) ctrlRef.Control;
                    // Turns on AllowRefresh for every MDComboBox before its handlers are attached.
                    mdComboBox.Properties.AllowRefresh = true;
                    HookComboBoxEvent(mdComboBox);
                }
                if (ctrlRef.Control is MDFieldTrackComboBox)
                {
                    var mdComboBox = (MDComboBox)ctrlRef.Control;
                    mdComboBox.AfterEditorClose += MdComboBoxOnAfterEditorClose;
                }
            }
        }

        /// <summary>
        /// Closing the editor of a field-track combo box reloads the current record through the
        /// presenter.
        /// </summary>
        private void MdComboBoxOnAfterEditorClose(object sender, EventArgs args)
        {
            Presenter.RefreshCurrent();
        }

        /// <summary>
        /// Hooks every EditableComboBox that UIHelper finds in the given collection, not only the
        /// ones in the reference map.
        /// </summary>
        protected void HookComboBoxEvent(System.Windows.Forms.Control.ControlCollection controlCollection)
        {
            var comboboxes = UIHelper.GetControls<EditableComboBox>(controlCollection);
            foreach (var comboBox in comboboxes)
            {
                HookComboBoxEvent(comboBox);
            }
        }

        protected void HookComboBoxEvent(EditableComboBox cb)
        {
            cb.BeforeShowEditor += MDComboBox_BeforeShowEditor;
            cb.Properties.DataSourceModified += MDComboBox_DataSourceModified;
            cb.Properties.CurrentAssetRefreshRequired += mdComboBox_CurrentAssetRefreshRequired;
        }

        private void mdComboBox_CurrentAssetRefreshRequired(object sender, EventArgs e)
        {
            Presenter.RefreshCurrent();
        }

        /// <summary>
        /// Opening a combo box editor requires the presenter's persistent field changes to be saved
        /// first.
        /// </summary>
        private void MDComboBox_BeforeShowEditor(object sender, EditableComboBox.BeforeShowEditorArgs e)
        {
            if (!Presenter.HasPersistentFieldChanges())
            {
                return;
            }
            string msg = "There are unsaved changes. You must save them before proceeding." +
                         Environment.NewLine + Environment.NewLine + Environment.NewLine +
                         "Save current changes and proceed?";
            var result = Presenter.MessageService.ShowMessage(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                              MessageBoxDefaultButton.Button1);
            // Answering No cancels the editor. Answering Yes saves and then lets the editor open.
            e.Cancel = result == DialogResult.No;
            if (result == DialogResult.Yes)
            {
                Presenter.SaveChanges();
            }
        }


        /// <summary>
        /// Passes an edit or deletion in a combo box item list to the presenter as an
        /// old-value-to-new-value replacement.
        /// </summary>
        private void MDComboBox_DataSourceModified(EditableComboBox sender, IComboBoxItemCollection collection,
                                                   ComboBoxCollectionChangedEventArgs e)
        {
            string newValue, oldValue;
            switch (e.ActionType)
            {
                // An added item is held by no record yet, so there is nothing to pass on.
                case ComboBoxCollectionChangedType.ItemAdded :
                    return;

                case ComboBoxCollectionChangedType.ItemEdited :
                    // For example, renaming item "Red" to "Crimson" leads to
                    // ChangeFieldValue(fieldRef, "Red", "Crimson").
                    newValue = e.NewItem.Value;
                    oldValue = e.OldItem.Value;
                    break;

                // The records holding a deleted item's value are cleared.
                case ComboBoxCollectionChangedType.ItemDeleted :
                    newValue = "";
                    // On deletion the removed value is read from NewItem and replaced by an empty
                    // string.
                    oldValue = e.NewItem.Value;
                    break;

                default :
                    // Any action type added later fails loudly here instead of being ignored.
                    throw new ArgumentException("ActionType is unknown!");
            }
            // Commits the control's pending edit to the data source before the presenter rewrites
            // values. This requires the box to have at least one binding.
            sender.DataBindings[0].BindingManagerBase.EndCurrentEdit();
            // BindingMember is the full binding path, which differs from the BindingField that
            // getFieldRef uses.
            var fieldRef = sender.DataBindings[0].BindingMemberInfo.BindingMember;
            var collectionType = collection.CollectionIdentifier;
            // Lists that belong to the global parent form are updated by collection name. Other
            // lists change only the bound field.
            if (collectionType.FormName == ComboBoxCollectionIdentifier.GlobalParentFormName)
            {
                Presenter.UpdateGlobalComboBoxValue(collection.CollectionIdentifier.CollectionName, oldValue, newValue);
            }
            else
            {
                Presenter.ChangeFieldValue(fieldRef, oldValue, newValue);
            }
        }

        #endregion

        /// <summary>
        /// Returns null and logs a warning for an unknown ref, so callers must check the result.
        /// </summary>
        public ControlReference GetControlReference(string fieldRef)
        {
            if (controlByRef.ContainsKey(fieldRef))
            {
                return controlByRef[fieldRef];
            }

            logger.WarnFormat("There is no control with ref = '{0}'", fieldRef);

            return null;
        }

        public XmlBasedFormPresenter Presenter
        {
            get
            {
                return this.presenter;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The designer has no presenter, so all wiring below runs only at run time.
            if (!UIHelper.IsDesignTime(this))
            {
                ((IPresenter)Presenter).Form = this;
                // The error provider must be bound to the presenter's binding source before it is
                // registered with the error manager.
                errorProvider.DataSource = Presenter.BindingService.BindingSource;
                errorManager.AddComponent(errorProvider);
                calculatorHintComponent.ApplyHints();
                inputControlHintComponent.ApplyHints();
                this.setListViewPresenter();
            }
        }

        /// <summary>
        /// Events are detached whether or not disposing is true, and only if the reference map was
        /// ever set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (controlByRef != null)
            {
                DetachEvent(controlByRef.Values);
            }
            if (this.calculatorHintComponent != null)
            {
                // Nulling each hint component after disposing it makes a repeated Dispose call
                // skip it.
                this.calculatorHintComponent.Dispose();
                this.calculatorHintComponent = null;
            }
            if (this.inputControlHintComponent != null)
            {
                this.inputControlHintComponent.Dispose();
                this.inputControlHintComponent = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each ListViewControl's Tag must be a string naming its presenter. A null Tag throws, and
        /// a non-string Tag fails at the cast.
        /// </summary>
        private void setListViewPresenter()
        {
            IEnumerable<ListViewControl> listViews = UIHelper.GetControls<ListViewControl>(this.Controls);
            foreach (var listView in listViews)
            {
                string tag = (string)listView.Tag;
                if (tag == null)
                {
                    string message = string.Format("{0} - MDList must have a presenter identity.", Presenter.Metadata.Identifier);
                    logger.Error(message);
                    throw new System.Exception(message);
                }
                ListViewPresenter presenter = this.Presenter.GetListViewPresenter(tag);
                listView.SetPresenter(presenter);
            }
        }

        public System.Windows.Forms.Control MainControl { get; set; }

        /// <summary>
        /// Hands error handling to the error manager built in InitializeComponent.
        /// </summary>
        internal void UpdateErrors()
        {
            errorManager.UpdateErrors();
        }

        internal void ShowErrorWindow()
        {
            errorManager.ShowErrorsWindow(this);
        }

        #region Implementation of IDataControlContainer

        /// <summary>
        /// Explicit implementation that forwards to getControlLabel.
        /// </summary>
        string IDataControlContainer.GetControlLabel(System.Windows.Forms.Control control)
        {
            return getControlLabel(control);
        }
        #endregion Implementation of IDataControlContainer

        /// <summary>
        /// Prefers the metadata field description and falls back to the control's Name when no
        /// field matches.
        /// </summary>
        private string getControlLabel(System.Windows.Forms.Control control)
        {
            string fieldRef = this.getFieldRef(control);
            IFieldItem fieldItem = this.Presenter.Metadata.DataMetadata.GetFieldItem(fieldRef);
            if(fieldItem != null )
            {
                return fieldItem.Description;
            }
            return control.Name;
        }
        /// <summary>
        /// Uses the first binding's field, so a control bound to "Asset.cost" yields "cost". An
        /// unbound control yields its Name.
        /// </summary>
        private string getFieldRef(System.Windows.Forms.Control control)
        {
            string fieldRef;
            if (control.DataBindings.Count > 0)
            {
                fieldRef = control.DataBindings[0].BindingMemberInfo.BindingField;
            }
            else
            {
                fieldRef = control.Name;
            }
            return fieldRef;
        }

        /// <summary>
        /// Every component is created with this.components, so disposing that container in Dispose
        /// also disposes them. The BeginInit and EndInit pairs wrap the property setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorManager = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.errorProvider = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(this.components);
            this.calculatorHintComponent = new MyData.Components.NewXmlForm.ControlHints.CalculatorHints.CalculatorHintComponent(this.components);
            this.inputControlHintComponent = new MyData.Components.NewXmlForm.ControlHints.InputControlHints.InputControlHintComponent(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calculatorHintComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputControlHintComponent)).BeginInit();
            this.SuspendLayout();
            // 
            // errorManager
            // 
            this.errorManager.ParentContainer = this;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // XmlBasedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.calculatorHintComponent.Form = this;
            this.inputControlHintComponent.Form = this;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "XmlBasedForm";
            this.Text = "XmlBasedForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calculatorHintComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputControlHintComponent)).EndInit();
            this.ResumeLayout(false);

	}
    }
}

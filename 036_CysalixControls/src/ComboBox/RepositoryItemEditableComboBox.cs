using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Cysalix.Controls.ComboBox.Data;
using Cysalix.Controls.Utilities;
using Cysalix.Data.ComboBox.Data;

namespace Cysalix.Controls.ComboBox
{
	/// <summary>
	///   This class represents a repository item for the <see cref = "EditableComboBox" />.
	/// </summary>
	[UserRepositoryItem("Register")]
	public partial class RepositoryItemEditableComboBox : RepositoryItemLookUpEdit
	{
		#region Constants

		/// <summary>
		/// Editor name used for DevExpress registration and returned by EditorTypeName; the two
		/// must match or the designer cannot pair the item with the EditableComboBox control.
		/// </summary>
		internal const string EDITOR_NAME = "EditableComboBox";

		private const bool DEFAULT_ALLOW_REFRESH = true;
		private const bool DEFAULT_IS_EDITABLE = true;
		private const DefaultBoolean DEFAULT_ALLOW_NULL_INPUT = DefaultBoolean.True;
		private const TextEditStyles DEFAULT_TEXT_EDIT_STYLE = TextEditStyles.HideTextEditor;
		private const bool DEFAULT_AUTO_HEIGHT = true;
		private const bool DEFAULT_SHOW_FOOTER = true;
		private const bool DEFAULT_SHOW_HEADER = false;
		private const bool DEFAULT_SHOW_LINES = false;
		private const bool DEFAULT_POPUP_SIZEABLE = true;
		private const string DEFAULT_NULL_TEXT = "";

		/// <summary>
		/// Index where the ellipsis button is inserted, directly after the default drop-down button
		/// at index 0; EditorButton reads the same index.
		/// </summary>
		private const int EDITOR_BUTTON_POSITION = 1;
		/// <summary>
		/// Upper bound on visible drop-down rows; with 25 items the popup shows 10 rows and
		/// scrolls, with 4 items it shows 4.
		/// </summary>
		private const int MAX_ROWS = 10;

		#endregion

		/// <summary>
		///   Initializes the <see cref = "RepositoryItemEditableComboBox" /> class.
		/// </summary>
		static RepositoryItemEditableComboBox()
		{
			// Registration runs once per AppDomain, before the first instance is created, so the
			// editor name resolves at design time and at runtime.
			Register();
		}

		/// <summary>
		///   Gets the name of the editor represented by the current repository item.
		/// </summary>
		/// <value>An editor type name.</value>
		public override string EditorTypeName
		{
			get { return EDITOR_NAME; }
		}

		/// <summary>
		///   Registers the <see cref = "RepositoryItemEditableComboBox" /> editor.
		/// </summary>
		public static void Register()
		{
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EDITOR_NAME, typeof (EditableComboBox),
				typeof (RepositoryItemEditableComboBox), typeof (LookUpEditViewInfo), new ButtonEditPainter(), true,
				null, typeof (PopupEditAccessible)));
		}

		#region DataSource Properties

		/// <summary>
		///   Gets the default item collection creator.
		/// </summary>
		public static IComboBoxItemCollectionCreator DefaultCollectionCreator
		{
			get
			{
				return Cysalix.Data.ComboBox.Data.ComboBoxItemCollection.DefaultCreator.Instance;
			}
		}

		/// <summary>
		///   Gets or sets the collection creator for the current repository item.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IComboBoxItemCollectionCreator CollectionCreator { get; internal set; }

		/// <summary>
		///   Gets the default string collection manager.
		/// </summary>
		public static IComboBoxItemCollectionManager DefaultCollectionManager
		{
			get
			{
				return ComboBoxItemCollectionManager.CollectionManager;
			}
		}

		/// <summary>
		///   Gets or sets the collection manager for the current repository item.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IComboBoxItemCollectionManager CollectionManager { get; internal set; }

		/// <summary>
		/// Starts on the invalid identifier, so setting any real identifier passes the equality
		/// check and loads a collection.
		/// </summary>
		private ComboBoxCollectionIdentifier collectionIdentifier = ComboBoxCollectionIdentifier.InvalidCollectionIdentifier;

		/// <summary>
		///   Gets or sets the <see cref = "ComboBoxCollectionIdentifier" />.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComboBoxCollectionIdentifier CollectionIdentifier
		{
			get { return collectionIdentifier; }
			set
			{
				if (collectionIdentifier == value) return;
				collectionIdentifier = value;
				OnCollectionIdentifierChanged();
			}
		}

		protected virtual void OnCollectionIdentifierChanged()
		{
			// CollectionManager must already be set when the identifier changes; the constructor
			// assigns it, and Assign copies it before the identifier.
			DataSource = CollectionManager.GetItemsCollection(CollectionIdentifier, CollectionCreator);

            // Adjust the max length of the inner editor.
		    MaxLength = DataSource.MaxValueLength;
		}

		private IComboBoxItemCollection dataSource;

		/// <summary>
		/// Gets or sets the <see cref="IComboBoxItemCollection"/> which is associated with this <see cref="RepositoryItemEditableComboBox"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IComboBoxItemCollection DataSource
		{
			get
			{
				// Return a default value during design time.
				return dataSource ?? CollectionManager.GetItemsCollection(ComboBoxCollectionIdentifier.InvalidCollectionIdentifier, CollectionCreator);
			}
			set
			{
				// Compares against the getter, so assigning the design-time fallback collection is
				// ignored as a no-op.
				if (ReferenceEquals(DataSource, value)) return;
				if (value == null) throw new ArgumentNullException("value", "Data source should not be null!");
			    // Unhooks the previous collection before switching; otherwise a shared collection
			    // would keep raising events into this item and keep it alive.
			    if (dataSource != null)
			    {
			        dataSource.CollectionChanged -= DataSource_CollectionChanged;
                    dataSource.CurrentAssetRefreshRequired -= CurrentAssetRefreshRequiredEvent;
			    }
			    dataSource = value;
			    // The base lookup must receive the same instance, because ReferenceEquals above
			    // checks against it.
			    base.DataSource = dataSource;
                dataSource.CollectionChanged += DataSource_CollectionChanged;
                dataSource.CurrentAssetRefreshRequired += CurrentAssetRefreshRequiredEvent;
			}
		}

		/// <summary>
		///   Fires when the data source of the <see cref = "RepositoryItemEditableComboBox" /> is changed.
		/// </summary>
		public event EditableComboBoxDataSourceModifiedEventHandler DataSourceModified;

		/// <summary>
		///   Fires when the collection of the data source changes.
		/// </summary>
		/// <param name = "sender">An <see cref = "IComboBoxItemCollection" />.</param>
		/// <param name = "eventArgs">The event data.</param>
		private void DataSource_CollectionChanged(IComboBoxItemCollection sender,
			ComboBoxCollectionChangedEventArgs eventArgs)
		{
			if (DataSourceModified != null)
			{
				DataSourceModified(OwnerEdit, sender, eventArgs);
			}

            // While the value is unknown, the text shown comes from NullText. Writing the text
            // back as EditValue keeps it displayed after the items change.
            if(IsCurrentValueUnknown)
            {
                // Make sure that the displayed text is not changed in case the current value does not exist
                // in any of the items within the data source.
                OwnerEdit.EditValue = OwnerEdit.Text;
            }
		}

        /// <summary>
        ///   Fires when the data source requests a refresh of the current asset.
        /// </summary>
        public event EventHandler CurrentAssetRefreshRequired;

        /// <summary>
        ///   Relays the refresh request of the data source.
        /// </summary>
        /// <param name="sender">An <see cref="IComboBoxItemCollection" />.</param>
        /// <param name="eventArgs">The event data.</param>
        private void CurrentAssetRefreshRequiredEvent(object sender,
            EventArgs eventArgs)
        {
            // Relays the request only when there are subscribers; the sender remains the
            // collection, not this item.
            if (CurrentAssetRefreshRequired == null) return;

            CurrentAssetRefreshRequired(sender, eventArgs);            
        }

		/// <summary>
		///   Gets the number of items in the current collection.
		/// </summary>
		[Browsable(false)]
		public int ItemCount
		{
			get { return DataSource.Count; }
		}

		/// <summary>
		///   Gets the string array of items in the current collection.
		/// </summary>
		[Browsable(false)]
		public string[] Items
		{
			get
			{
				// Item order follows DataSource.Items; the array is sized from Count, so the two
				// must agree.
				var i = 0;
				var result = new string[DataSource.Count];
				foreach (ComboBoxRowItem item in DataSource.Items)
				{
					result[i] = item.Value;
					i++;
				}

				return result;
			}
		}

		private bool allowRefresh = DEFAULT_ALLOW_REFRESH;

		/// <summary>
		///   Gets or sets a value indicating whether the items are allowed to be refreshed or not at the initialisation of the <see cref = "RepositoryItemEditableComboBox" />.
		/// </summary>
		[DefaultValue(DEFAULT_ALLOW_REFRESH)]
		public bool AllowRefresh
		{
			get { return allowRefresh; }
			set
			{
				allowRefresh = value;
			}
		}

		private bool isEditable = DEFAULT_IS_EDITABLE;

		/// <summary>
		///   Gets or sets a value indicating whether this <see cref = "RepositoryItemEditableComboBox" /> is editable.
		/// </summary>
		[DefaultValue(DEFAULT_IS_EDITABLE)]
		public virtual bool IsEditable
		{
			get { return isEditable; }
			set
			{
				if (isEditable == value) return;
				isEditable = value;
				OnIsEditableChanged();
			}
		}

		protected virtual void OnIsEditableChanged()
		{
			// Returns early when there are no buttons, because before CreateDefaultButton has run
			// EditorButton would index past the end.
			if (Buttons.Count <= 0) return;
			EditorButton.Visible = IsEditable;
			EditorButton.Enabled = IsEditable;
		}

		private string shortDescription;

		/// <summary>
		///   Gets or sets a short name of the <see cref = "RepositoryItemEditableComboBox" />.
		/// </summary>
		[DefaultValue("")]
		public string ShortDescription
		{
			get
			{
				// An empty description is replaced by Name on first read and cached, so later
				// changes to Name are not picked up.
				if (string.IsNullOrEmpty(shortDescription)) shortDescription = Name;
				return shortDescription;
			}
			set
			{
				shortDescription = value;
			}
		}

		/// <summary>
		///   Gets an owner of the current repository item.
		/// </summary>
		public EditableComboBox OwnerEdit
		{
			get { return (EditableComboBox) base.OwnerEdit; }
		}

		/// <summary>
		/// Gets or reset the text displayed within the EditableComboBox control when its value is null.
		/// </summary>
		[DefaultValue(DEFAULT_NULL_TEXT)]
		public string NullText
		{
			get { return base.NullText; }
			set { base.NullText = value; }
		}

		/// <summary>
		/// Gets or sets the value that specifies whether end-users can clear the text editor to assign a Null value to the edit value.
		/// </summary>
		[DefaultValue(DEFAULT_ALLOW_NULL_INPUT)]
		public DefaultBoolean AllowNullInput
		{
			get { return base.AllowNullInput; }
			set { base.AllowNullInput = value; }
		}

		/// <summary>
		/// Gets or sets a value determining the behavior of the text editor part of the EditableComboBox control.
		/// </summary>
		[DefaultValue(DEFAULT_TEXT_EDIT_STYLE)]
		public TextEditStyles TextEditStyle
		{
			get { return base.TextEditStyle; }
			set { base.TextEditStyle = value; }
		}

        /// <summary>
        /// Makes sure that the auto size functionality is turned on.
        /// </summary>
        [DefaultValue(DEFAULT_AUTO_HEIGHT)]
        public new bool AutoHeight
        {
            get { return base.AutoHeight;  }
            set { base.AutoHeight = value; }
        }

		[DefaultValue(DEFAULT_SHOW_FOOTER)]
		public new bool ShowFooter
		{
			get { return base.ShowFooter; }
			set { base.ShowFooter = value; }
		}

		[DefaultValue(DEFAULT_SHOW_HEADER)]
		public new bool ShowHeader
		{
			get { return base.ShowHeader; }
			set { base.ShowHeader = value; }
		}

		[DefaultValue(DEFAULT_SHOW_LINES)]
		public new bool ShowLines
		{
			get { return base.ShowLines; }
			set { base.ShowLines = value; }
		}

		[DefaultValue(DEFAULT_POPUP_SIZEABLE)]
		public new bool PopupSizeable
		{
			get { return base.PopupSizeable; }
			set { base.PopupSizeable = value; }
		}

		/// <summary>
		///   Prevents the control loading dataSource from setting the DisplayMember.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DisplayMember
		{
			// Read-only and fixed to the row value property, so loading a data source cannot
			// change how items are displayed.
			get { return ComboBoxRowItem.Value_PropertyName; }
		}

		/// <summary>
		///   Prevents the control loading dataSource from setting the ValueMember.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ValueMember
		{
			get { return ComboBoxRowItem.Value_PropertyName; }
		}

        /// <summary>
        /// Gets the editor button at index 1.
        /// </summary>
        protected internal EditorButton EditorButton
        {
            // Assumes the ellipsis button sits at index 1; this holds only after
            // CreateDefaultButton has inserted it.
            get { return Buttons[EDITOR_BUTTON_POSITION]; }
        }

        /// <summary>
        /// Gets the index of the 'expand/drop-down' editor button.
        /// </summary>
        protected int DropDownButtonIndex
        {
            get { return ActionButtonIndex; }
        }

		public static string DefaultNullText
		{
			get
			{
				return DEFAULT_NULL_TEXT;
			}
		}

		#endregion

		#region Constructors

		public RepositoryItemEditableComboBox()
			: this(DefaultCollectionCreator, DefaultCollectionManager)
		{ }

		public RepositoryItemEditableComboBox(IComboBoxItemCollectionCreator creator, IComboBoxItemCollectionManager manager)
		{
			// Defaults are applied before the creator and manager are set; none of these setters
			// touches the data source.
			initProperties();
			ParseEditValue += Properties_ParseEditValue;

			// Unbind the data source events when disposed, so that the data source does not keep
			// this repository item alive.
		    Disposed += RepositoryItemEditableComboBox_Disposed;

			CollectionCreator = creator;
			CollectionManager = manager;
		}

        void RepositoryItemEditableComboBox_Disposed(object sender, EventArgs e)
		{
			if (dataSource != null)
			{
				dataSource.CollectionChanged -= DataSource_CollectionChanged;
                dataSource.CurrentAssetRefreshRequired -= CurrentAssetRefreshRequiredEvent;
			}

            // Detaches itself, so a second Disposed notification does not run the cleanup again.
            Disposed -= RepositoryItemEditableComboBox_Disposed;
		}
	    
	    private void initProperties()
        {
			// Initialise the child custom control properties.
			NullText = DEFAULT_NULL_TEXT;
			AllowNullInput = DEFAULT_ALLOW_NULL_INPUT;
			TextEditStyle = DEFAULT_TEXT_EDIT_STYLE;
			AutoHeight = DEFAULT_AUTO_HEIGHT;
			ShowFooter = DEFAULT_SHOW_FOOTER;
			ShowHeader = DEFAULT_SHOW_HEADER;
			ShowLines = DEFAULT_SHOW_LINES;
			PopupSizeable = DEFAULT_POPUP_SIZEABLE;
			base.DisplayMember = ComboBoxRowItem.Value_PropertyName;
			base.ValueMember = ComboBoxRowItem.Value_PropertyName;	        
	    }

        #endregion

		#region Methods

		public override void CreateDefaultButton()
		{
			// The base call adds the drop-down button first; the ellipsis is then inserted after
			// it at index 1.
			base.CreateDefaultButton();
			addEditorButton();
		}

		public override void PopulateColumns()
		{
			// Rebuilds the columns with exactly one value column, whatever the data source
			// exposes.
			Columns.Clear();
			addValueColumn();
		}

		protected override void RaiseQueryPopUp(System.ComponentModel.CancelEventArgs e)
		{
			// Make sure we update the size of the drop-down based on the collection.
			updateDropDownSize();

			base.RaiseQueryPopUp(e);
		}

		private void updateDropDownSize()
		{
			// Re-calculate the drop down size.
			PopupFormMinSize = new System.Drawing.Size(OwnerEdit.Width, 0);
			// An empty collection gives 0 rows.
			DropDownRows = ItemCount <= MAX_ROWS ? ItemCount : MAX_ROWS;
		}

		private void addEditorButton()
		{
			var button = new EditorButton(ButtonPredefines.Ellipsis) { Visible = true, IsDefaultButton = true };
			Buttons.Insert(EDITOR_BUTTON_POSITION, button);
		}

		private void addValueColumn()
		{
			valueColumn = Columns.CreateColumn();
			valueColumn.FieldName = ComboBoxRowItem.Value_PropertyName;
			valueColumn.Caption = "";
			valueColumn.Width = 32;
			valueColumn.FormatType = FormatType.None;
			valueColumn.FormatString = "";
			valueColumn.Visible = true;
			valueColumn.Alignment = HorzAlignment.Near;
			valueColumn.SortOrder = ColumnSortOrder.None;
			Columns.Add(valueColumn);
			// Starting popup width equals the narrow column; PopupFormMinSize widens it to the
			// editor at popup time.
			PopupWidth = valueColumn.Width;
		}

		private LookUpColumnInfo valueColumn;

		/// <summary>
		///   Shows the <see cref = "ComboBoxItemCollectionEditorForm" />.
		/// </summary>
		protected internal virtual void ShowEditor()
		{
			// Show form
			var dialog = new ComboBoxItemCollectionEditorForm(CollectionIdentifier, ShortDescription, CollectionCreator);
			// Modal, and owned by the form that hosts the editor; the dialog is disposed only
			// after it closes.
			dialog.ShowDialog(OwnerEdit.FindForm());
			dialog.Dispose();
		}

		/// <summary>
		///   Identifies whether the specified item exists within the context of the current items found within this collection or not. 
		///   In case none is specified, it will default to true.
		/// </summary>
		/// <param name = "s">The item value to search for.</param>
		/// <returns>Whether this collection contains the specified value.</returns>
		private bool inItems(string s)
		{
			// A null or empty value counts as present, so a cleared editor is never flagged as
			// unknown.
			if (string.IsNullOrEmpty(s)) return true;
			// Ordinal, case-sensitive match: "abc" does not match "ABC".
			return Items.Any(item => item.Equals(s));
		}

		/// <summary>
		///   Adds the specified value to the collection.
		/// </summary>
		/// <param name = "value">A new item to add.</param>
		/// <returns>Whether the item was added successfully or not.</returns>
		public virtual bool AddItem(string value)
		{
			return DataSource.AddItem(value);
		}

		/// <summary>
		///   Deletes the item from the collection.
		/// </summary>
		/// <param name = "value">An item to delete.</param>
		/// <returns>Whether the item was deleted successfully or not.</returns>
		public virtual bool DeleteItem(string value)
		{
			return DataSource.DeleteItem(value);
		}

		/// <summary>
		///   Deletes the specified row from the collection.
		/// </summary>
		/// <param name = "row">A row to delete.</param>
		/// <returns>Whether the specified row was deleted successfully or not.</returns>
		public virtual bool DeleteItem(ComboBoxRowItem row)
		{
			return DataSource.DeleteItem(row);
		}

		/// <summary>
		///   Edits the specified value in the collection.
		/// </summary>
		/// <param name = "oldValue">A value to edit.</param>
		/// <param name = "newValue">A replacement value.</param>
		/// <returns>Whether the specified value was edited successfully or not.</returns>
		public virtual bool EditItem(string oldValue, string newValue)
		{
			return DataSource.EditItem(oldValue, newValue);
		}

		/// <summary>
		///   Edits the value of the specified row in the collection.
		/// </summary>
		/// <param name = "row">A row containing a value to edit.</param>
		/// <param name = "newValue">A replacement value.</param>
		/// <returns>Whether the specified value was edited successfully or not.</returns>
		public virtual bool EditItem(ComboBoxRowItem row, string newValue)
		{
			return DataSource.EditItem(row, newValue);
		}

		/// <summary>
		///   Refreshes the items in the collection, if there are any changes. If no collection is initialised, it will do nothing.
		/// </summary>
		public void RefreshItems()
		{
		    // When refreshing is disabled, this call does nothing.
		    if (!AllowRefresh) return;
		    DataSource.RefreshItems();
		}

		/// <summary>
		///   Copies the settings of another <see cref = "RepositoryItem" />.
		/// </summary>
		/// <param name = "item">A <see cref = "RepositoryItemEditableComboBox" /> to copy the properties from.</param>
		public override void Assign(RepositoryItem item)
		{
			var comparer = item as RepositoryItemEditableComboBox;
			BeginUpdate();
			try
			{
				base.Assign(item);
				// For other repository item types only the base settings are copied.
				if (comparer == null) return;
				CollectionCreator = comparer.CollectionCreator;
				CollectionManager = comparer.CollectionManager;
				// Set after the manager and creator, because the identifier setter loads the
				// collection through them.
				CollectionIdentifier = comparer.CollectionIdentifier;
				AllowRefresh = comparer.AllowRefresh;
				IsEditable = comparer.IsEditable;
				ShortDescription = comparer.ShortDescription;
			}
			finally { EndUpdate(); }
		}

		#endregion

		#region Misc

		private bool _isCurrentValueUnknown;
		internal event EventHandler IsCurrValueUnknownChanged;

		internal bool IsCurrentValueUnknown
		{
			get
			{
				return _isCurrentValueUnknown;
			}
			private set
			{
				if (_isCurrentValueUnknown == value) return;

				// Runs before the flag flips, so the user's NullText is saved while it is still
				// unchanged.
				OnIsCurrentValueUnknownChanging();
				_isCurrentValueUnknown = value;
				OnIsCurrentValueUnknownChanged();
			}
		}

		private string customisedNullText = DEFAULT_NULL_TEXT;
		private void OnIsCurrentValueUnknownChanging()
		{
			// Saves the user's NullText only when entering the unknown state; after that NullText
			// holds the unknown value.
			if (!IsCurrentValueUnknown) customisedNullText = NullText;
		}

		private void OnIsCurrentValueUnknownChanged()
		{
			// On leaving the unknown state the saved NullText is restored.
			if (!IsCurrentValueUnknown) NullText = customisedNullText;

			// Raised with null event args.
			if (IsCurrValueUnknownChanged != null) IsCurrValueUnknownChanged(this, null);
		}

		private void UpdateIsCurrentValueUnknown(string value)
		{
			IsCurrentValueUnknown = !inItems(value);
			// Shows the unknown value through NullText, because it has no matching row to display.
			if (IsCurrentValueUnknown) NullText = value;
		}

		#endregion
	}
}

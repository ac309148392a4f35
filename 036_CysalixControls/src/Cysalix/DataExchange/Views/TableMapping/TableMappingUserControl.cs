/*
 * Maps whole tables. A TableMappingPresenter is created with this control as its view, and the
 * delegates of a MappingListControl read and write the BindingObject rows. Unlike the column tab,
 * rows do not follow a list's events: they are set all at once by InitMappingGrid and changed one
 * at a time through AddMapping and RemoveMapping. A row's target is either an existing ITable or a
 * typed table name, kept in a TargetBO as Target or as TargetText.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraEditors;

namespace Cysalix.DataExchange.Views.TableMapping
{
    /// <summary>
    /// Maps the tables of the source to the tables of the target: one row a mapping, each with
    /// its source and target table. Where the target may create tables, a target can be typed and
    /// rows can be added and removed.
    /// </summary>
    public class TableMappingUserControl : XtraUserControl
    {
        private readonly TableMappingPresenter presenter;
        private readonly MappingListControl mappingList;
        private readonly SimpleButton addMappingButton;

        public TableMappingUserControl()
        {
            presenter = new TableMappingPresenter(this);

            // GetTarget flattens the TargetBO for the list: null when there is no target,
            // otherwise the existing table, or the typed text when there is no table. For example,
            // a typed "Orders" with no table gives the string "Orders". CreateTarget returns the
            // typed text unchanged, and setTarget stores a string as TargetText.
            mappingList = new MappingListControl
            {
                Dock = DockStyle.Fill,
                Name = "mappingList",
                Display = item => item is ITable ? ((ITable)item).DisplayName ?? ((ITable)item).TableName : item.ToString(),
                GetSource = item => ((BindingObject)item).Source,
                SetSource = (item, source) => ((BindingObject)item).Source = (ITable)source,
                GetTarget = item => ((BindingObject)item).Target == null ? null : (object)((BindingObject)item).Target.Target ?? ((BindingObject)item).Target.TargetText,
                SetTarget = setTarget,
                CreateTarget = text => text,
                GetError = item => targetError((BindingObject)item),
                Remove = item => presenter.RemoveMap((BindingObject)item),
            };
            // Hidden until SetVisibleMappingControlButtons(true).
            addMappingButton = new SimpleButton { Text = "Add mapping", Dock = DockStyle.Bottom, Visible = false, Name = "addMappingButton" };
            addMappingButton.Click += delegate { presenter.AddMapping(); };

            Controls.Add(mappingList);
            Controls.Add(addMappingButton);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MappingDetails MappingDetails
        {
            get { return presenter.MappingDetails; }
            set { presenter.MappingDetails = value; }
        }

        /// <summary>
        /// The designer writes this property only when its value differs from Source.
        /// </summary>
        [DefaultValue(DataFocus.Source)]
        public DataFocus DataFocus
        {
            get { return presenter.DataFocus; }
            set { presenter.DataFocus = value; }
        }

        /// <summary>
        /// Lets internal callers reach the presenter itself.
        /// </summary>
        internal TableMappingPresenter DataContext
        {
            get { return presenter; }
        }

        [Browsable(false)]
        public bool IsValid
        {
            get { return presenter.IsValid; }
        }

        [Browsable(false)]
        public string GetIsValidErrorMessage
        {
            get { return presenter.GetIsValidErrorMessage; }
        }

        public void PerformMapping()
        {
            presenter.PerformMapping();
        }

        public void ReloadMappings()
        {
            // Like DataFocusChanged, this reloads only once MappingDetails has been set.
            if (presenter.MappingDetails != null) presenter.ReloadMappingDetails();
        }

        internal void DataFocusChanged()
        {
            if (presenter.MappingDetails != null) presenter.ReloadMappingDetails();
        }

        internal void SetSourceOptions(IEnumerable<ITable> sourceOptions)
        {
            mappingList.SetSourceOptions(sourceOptions);
        }

        internal void SetTargetOptions(IEnumerable<ITable> targetOptions, bool allowCreateTable)
        {
            mappingList.SetTargetOptions(targetOptions, allowCreateTable);
        }

        internal void InitMappingGrid(List<BindingObject> bindingObjects)
        {
            // The rows are replaced as a whole. The list is not observed, so later changes must go
            // through AddMapping and RemoveMapping.
            mappingList.SetRows(bindingObjects);
        }

        internal void SetVisibleMappingControlButtons(bool visible)
        {
            addMappingButton.Visible = visible;
            // One switch controls both the add button and the row remove buttons, so rows can be
            // removed only while rows can be added.
            mappingList.SetRemoveVisible(visible);
        }

        internal void AddMapping(BindingObject bindingObject)
        {
            mappingList.AddRow(bindingObject);
        }

        internal void RemoveMapping(BindingObject bindingObject)
        {
            mappingList.RemoveRow(bindingObject);
        }

        /// <summary>
        /// Null clears the target. Any other value gets a new TargetBO, so no earlier table or text
        /// is kept. An ITable goes into Target, and anything else is cast to string, which throws
        /// for other types.
        /// </summary>
        private static void setTarget(object item, object target)
        {
            var bindingObject = (BindingObject)item;
            if (target == null)
            {
                bindingObject.Target = null;
                return;
            }
            bindingObject.Target = new BindingObject.TargetBO();
            if (target is ITable) bindingObject.Target.Target = (ITable)target;
            else bindingObject.Target.TargetText = (string)target;
        }

        private static string targetError(BindingObject bindingObject)
        {
            // The binding writes its error for "Target" into the ErrorInfo, and its ErrorText
            // becomes the row's error.
            var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
            bindingObject.GetPropertyError("Target", info);
            return info.ErrorText;
        }
    }
}

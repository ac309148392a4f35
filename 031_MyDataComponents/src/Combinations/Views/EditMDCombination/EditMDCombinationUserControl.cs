using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Combinations.Views.DataWrappers;
using Cysalix.Controls.Combinations.Views.EditCombination;
using Cysalix.Controls.Combinations.Views.SelectCombinationState;
using Cysalix.Controls.Utilities;
using DevExpress.XtraEditors;
using MyData.Components.Combinations.Data;
using MyData.Components.Combinations.Views.EditMDCombination;
using MyData.Components.Combinations.Views.SelectMDCombinationState;

namespace MyData.Components.Combinations.Views.EditMDCombination
{
    // ReSharper disable UnusedMember.Local
    // ReSharper disable UnusedAutoPropertyAccessor.Local
    /// <summary>
    /// EditCombinationUserControl handle the change of the combination state
    /// between 'And' / 'Or', and maintaining the combination state list control.
    /// </summary>
    /// <remarks>
    /// EditCombinationUserControl cannot handle adding a combination state. Creating
    /// a combination state is the responsibility of the caller.
    /// </remarks>
    public partial class EditMDCombinationUserControl : XtraUserControl, IEditCombinationView, IDataControlContainer
    {
        /// <summary>
        /// The presenter is created once per control and drives loading of the view.
        /// </summary>
        private readonly EditCombinationPresenter presenter;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="EditMDCombinationUserControl"/> class.
        /// </summary>
        public EditMDCombinationUserControl()
        {
            InitializeComponent();
            // The presenter is built after InitializeComponent so that every child control it may
            // touch already exists.
            presenter = new EditCombinationPresenter(this);
        }

        /// <summary>
        /// Raises the <see cref="E:Load"/> event.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Error handling is set up before the base load runs, so errors raised during load are
            // already managed.
            errorManager.ManagerAllErrors();

            base.OnLoad(e);

            // Outside design time the presenter loads the view; in the designer no mapper or data
            // store is available.
            if (!UIHelper.IsDesignTime(this))
            {
                presenter.OnViewReady();
                // The mapper must be set before load; a null mapper here throws.
                descriptionTB.Text = CombinationMapper.Description;
            }
        }


        /// <summary>
        /// Gets whether the combination state has been changed.
        /// </summary>
        public bool HasChanges
        {
            // An empty collection of changed states means no changes.
            get { return !EnumerableHelper.IsEmpty(selectCombinationStateUserControl1.ChangedCombinationStates); }
        }

        /// <summary>
        /// Gets or sets the <see cref="ICombinationMapper"/> source object.
        /// </summary>
        /// <remarks>The combination source object must contain a valid combination.</remarks>
        [Bindable(false)]
        [Browsable(false)]
        public ICombinationMapper CombinationMapper
        {
            // The mapper is held by the state selection control, which is the single owner.
            get { return selectCombinationStateUserControl1.CombinationMapper; }
            set { selectCombinationStateUserControl1.CombinationMapper = value; }
        }

        object IEditCombinationView.DataObjectID
        {
            get { return ((ISelectCombinationStateView)selectCombinationStateUserControl1).CombinationID; }
            // The combination ID comes only from the state selection control and cannot be set
            // through this view.
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Sets the combination object.
        /// </summary>
        /// <param name="combination">The combination object.</param>
        public void SetDataObject(ICombination combination)
        {
            dataBS.DataSource = new CombinationWrapper(combination);
        }

        #region IDataControlContainer interface implementation

        /// <summary>
        /// Gets the label of a control.
        /// </summary>
        /// <param name="control">The control to get the label.</param>
        /// <returns>The label of the control.</returns>
        public string GetControlLabel(System.Windows.Forms.Control control)
        {
            // Returns the layout item's customization text, for example "Description" for the
            // description box. The control must sit in the layout control.
            return layoutControl1.GetItemByControl(control).CustomizationFormText;
        }
        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using MyData.Components.Combinations.Data;
using MyData.Components.Combinations.Views.EditMDCombination;
using MyData.Components.Control;


namespace MyData.Components.Combinations.Views.EditMDCombination
{
    /// <summary>
    /// EditCombinationForm handles changing the combinations
    /// states between AND and OR. It maintains 
    /// the combinations list view.
    /// </summary>
    /// <remarks>
    /// EditCombinationForm cannot handle adding combination state. Creating a combination is the
    /// responsibility of the caller.
    /// </remarks>
    public partial class EditMDCombinationForm : MyDataBaseForm
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditMDCombinationForm"/> class.
        /// </summary>
        public EditMDCombinationForm()
        {
            // InitializeComponent must run first so the inner control exists before the mapper is
            // passed down.
            InitializeComponent();
            // The mapper is not stored here; it lives in the inner control, so this line copies
            // the inner control's own value back into itself.
            editMDCombinationUserControl1.CombinationMapper = CombinationMapper;
        }

        /// <summary>
        /// Gets or sets the combination mapper.
        /// </summary>
        /// <remarks>The <see cref="CombinationMapper"/> must be initially set by the caller.</remarks>
        [Bindable(false)]
        [Browsable(false)]
        public ICombinationMapper CombinationMapper
        {
            // The form keeps no state of its own; the mapper is read from and written to the inner
            // control.
            get { return editMDCombinationUserControl1.CombinationMapper; }
            set { editMDCombinationUserControl1.CombinationMapper = value; }
        }

        /// <summary>
        /// Gets whether the combination has been changed.
        /// </summary>
        public bool HasChanges
        {
            // True once the state selection control reports at least one changed combination
            // state.
            get { return editMDCombinationUserControl1.HasChanges; }
        }

        /// <summary>
        /// Close button clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

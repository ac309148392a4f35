namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    #region Using Directives

    using System;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

    #endregion

    #region Event Arguments

    /// <summary>
    /// Event arguments for a change of the selected PM Program.
    /// </summary>
    public class SelectedPMProgramChangedEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// The program.
        /// </summary>
        private readonly IPreventativeMaintenanceProgram selectedPMProgram;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="selectedPMProgram">The selected PM Program.</param>
        public SelectedPMProgramChangedEventArgs(IPreventativeMaintenanceProgram selectedPMProgram)
        {
            // Stored as given, with no null check, so a handler may receive null and should check
            // before use. The field is readonly and the class exposes only a getter, so the
            // program reference cannot be swapped after the event is raised; every handler of one
            // notification sees the same program.
            this.selectedPMProgram = selectedPMProgram;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the selected PM Program.
        /// </summary>
        /// <value>The selected Program.</value>
        public IPreventativeMaintenanceProgram SelectedPMProgram { get { return this.selectedPMProgram;} }

        #endregion
    }

    #endregion
}

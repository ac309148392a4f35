/*
 * Modal form that collects audit comments before an operation that changes an asset's valuation.
 * The presenter-taking constructor first runs the designer setup through this(). It then builds
 * the caption and warning text from the operation's description and the asset's original ID. Last,
 * it binds the embedded audit control to the presenter's control presenter.
 */
using MyData.Components.Control;

using System;
using System.Windows.Forms;
using Cysalix.Controls.AuditControl;
using Cysalix.Common.Util;


namespace MyData.Components.AuditControl
{
    public partial class CysalixAuditPopupView : MyDataBaseForm
    {
        private readonly ICysalixAuditPopupViewPresenter _cysalixAuditViewPresenter;
        private readonly IWin32Window _parentForm;

        /// <summary>
        /// Only lays out the designer controls; the other constructor chains here so the label and
        /// audit control exist before their text is set.
        /// </summary>
        public CysalixAuditPopupView()
        {
            InitializeComponent();
        }
        public CysalixAuditPopupView(ICysalixAuditPopupViewPresenter cysalixAuditViewPresenter, OperationType operationType, IWin32Window parentForm) : this()
        {
            _cysalixAuditViewPresenter = cysalixAuditViewPresenter;
            _parentForm = parentForm;

            string operationTypeDescription = EnumHelper.GetDescription(operationType);
            string originalAssetId = cysalixAuditViewPresenter.ControlPresenter.AuditViewModel.OriginalAssetID;
            // The placeholders are swapped relative to the arguments: ID A1 and description
            // Disposal give "Specify Disposal Operation Audit Comments for Asset Id:[A1]".
            Text = string.Format("Specify {1} Operation Audit Comments for Asset Id:[{0}]", originalAssetId, operationTypeDescription);
            // {2} is the newline, used twice to leave a blank line between the warning and the
            // instruction.
            lblInformation.Text = string.Format("[{1}] operation for an asset:[{0}] will update ASSET VALUATION PERMANENTLY and can't be REVERTED.{2}{2}Please specify Audit comments and click [OK] to CONFIRM or [Cancel] otherwise", originalAssetId, operationTypeDescription, Environment.NewLine);
            cysalixAuditControl.InitializeControl(cysalixAuditViewPresenter.ControlPresenter);
        }
    }
}

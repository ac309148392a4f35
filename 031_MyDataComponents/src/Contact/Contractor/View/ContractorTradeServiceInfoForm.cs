/*
 * Hosts a docked trade-service control in a form, then hands that control the presenter and the
 * form itself once the designer layout is built.
 */
namespace MyData.Components.Contact.Contractor.View
{
    #region USING DIRECTIVES

    using System.Windows.Forms;

    using Control;
    using Presenter;

    #endregion

    public partial class ContractorTradeServiceInfoForm : MyDataBaseForm 
    {
        public ContractorTradeServiceInfoForm (IContractorTradeInfoPresenter presenter)
        {
            InitializeComponent ();
            // Overrides the caption set in InitializeComponent.
            Text = "Contractor Trade Service Details";
            contractorTradeServiceInfoControl.AssignTradeServiceInfo(presenter,this);
        }
    }
}

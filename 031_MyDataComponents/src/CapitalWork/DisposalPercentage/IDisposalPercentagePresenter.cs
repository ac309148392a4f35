/*
 * Presenter contract for choosing how a capital work disposal is calculated. It has one Calculate
 * method per DisposalOption and keeps the selected option as state.
 */
using DevExpress.XtraEditors.Controls;
namespace MyData.Components.CapitalWork.DisposalPercentage
{
    /// <summary>
    /// Numbering starts at 1, so default(DisposalOption), which is 0, names no member.
    /// </summary>
    public enum DisposalOption
    {
        Residual = 1,
        CapitalAdition = 2,
        Full = 3,
        NetworkMeasure = 4,
        RV = 5,
    }

    public interface IDisposalPercentagePresenter
    {
        DisposalCapitalWorkViewModel ViewModel { get; }
        bool IsSelected { get; set; }
        void CalculateBaseOnNetworkMeasure();
        void CalculateBaseOnRV();
        void CalculateBaseOnResidual();
        void CalculateBaseOnCapitalAddition();
        void CalculateFullRV();
        DisposalOption SelectedDisposalOption { get; set; }
    }
}

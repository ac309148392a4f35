/*
 * Each public method fixes the disposal option and, where the option needs one, the disposed
 * amount. It then hands both to one shared step, which records the option and stores the
 * calculated percentage on the view model.
 */
namespace MyData.Components.CapitalWork.DisposalPercentage
{
    /// <summary>
    /// Works out the share of the asset a capital work disposes of, by the option chosen: the
    /// network measure or replacement value disposed, the residual, the capital addition, or all.
    /// </summary>
    public class DisposalPercentagePresenter : IDisposalPercentagePresenter
    {
        public DisposalPercentagePresenter(DisposalCapitalWorkViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public DisposalCapitalWorkViewModel ViewModel { get; private set; }

        public bool IsSelected { get; set; }

        public DisposalOption SelectedDisposalOption { get; set; }

        public void CalculateBaseOnNetworkMeasure()
        {
            calculate(DisposalOption.NetworkMeasure, ViewModel.DisposedNetWorkMeasure);
        }

        public void CalculateBaseOnRV()
        {
            calculate(DisposalOption.RV, ViewModel.DisposedRV);
        }

        public void CalculateBaseOnResidual()
        {
            calculate(DisposalOption.Residual, 0);
        }

        public void CalculateBaseOnCapitalAddition()
        {
            calculate(DisposalOption.CapitalAdition, 0);
        }

        public void CalculateFullRV()
        {
            calculate(DisposalOption.Full, 0);
        }

        /// <summary>
        /// A new calculator is built on every call from the model's current figures, so edits made
        /// since the last call are counted. SelectedDisposalOption is set first so the calculator
        /// control can reselect this option when it is shown again. The residual, capital addition
        /// and full options pass 0 as the disposed amount.
        /// </summary>
        private void calculate(DisposalOption option, double disposedValue)
        {
            SelectedDisposalOption = option;
            var calculator = new DisposalPercentageCalculator(ViewModel.OriginalRV, ViewModel.OriginalNetworkMeasure, ViewModel.ResidualPercentage,
                                                              ViewModel.CapitalAddition, ViewModel.ResidualValue);
            ViewModel.DisposalPercentage = calculator.CalculateDisposalPercentage(option, disposedValue);
        }
    }
}

namespace MyData.Components.CapitalWork.OverrideWDVDisposalPercentage
{
    /// <summary>
    /// Works out the share of the written down value a capital work disposes of from the written
    /// down value disposed: 125 of an original 500 is 25 percent.
    /// </summary>
    public class WDVDisposalPercentagePresenter
    {
        public WDVDisposalPercentagePresenter(WDVDisposalPercentageViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public WDVDisposalPercentageViewModel ViewModel { get; private set; }

        public bool IsSelected { get; set; }

        public void CalculateDisposalPercentage()
        {
            ViewModel.DisposalWdvPercentage = ViewModel.OriginalWDV == 0 ? 0 : ViewModel.DisposedWDV / ViewModel.OriginalWDV * 100;
        }
    }
}

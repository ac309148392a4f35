/*
 * Holds the view model passed to its constructor, which cannot be replaced afterwards, together
 * with an IsOk flag that callers set and read.
 */
namespace MyData.Components.SPICalculator
{
    public class SPICalculatorPresenter
    {
        private readonly SPICalculatorViewModal _viewModal;

        public bool IsOk { get; set; }
        public SPICalculatorViewModal ViewModal
        {
            get { return _viewModal; }
        }

        public SPICalculatorPresenter(SPICalculatorViewModal viewModal)
        {
            _viewModal = viewModal;
        }
    }
}

/*
 * Checks NumericTextBox formatting and value coercion under a fixed culture. The culture is pinned
 * to en-AU so the comma group separator and the dot decimal are known, and the finally block
 * restores the previous culture so later tests on this thread are unaffected.
 */
using System.Globalization;
using System.Threading;
using Cysalix.Controls.NumericTextBox;
using Xunit;

namespace MyData.Tests
{
    public class EditorTests
    {
        [Fact]
        public void NumericTextBoxShowsItsPlacesAndSeparatorsAndKeepsWholeNumbersWithoutPlaces()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-AU");
            try
            {
                using (var box = new NumericTextBox())
                {
                    box.Properties.DecimalPlaces = 2;
                    box.Properties.ShowThousandSeparator = true;
                    // The string is parsed into a double; with two places and separators, 1234.5
                    // displays as 1,234.50.
                    box.EditValue = "1234.5";
                    Assert.Equal(1234.5, box.EditValue);
                    Assert.Equal("1,234.50", box.Text);

                    box.EditValue = 0;
                    // Zero shows as empty text until ShowZero is set, then formats with the places
                    // as 0.00.
                    Assert.Equal(string.Empty, box.Text);
                    box.Properties.ShowZero = true;
                    Assert.Equal("0.00", box.Properties.GetDisplayText(box.EditValue));

                    box.Properties.DecimalPlaces = 0;
                    box.EditValue = 2.7;
                    // With no decimal places, 2.7 is stored as 2: the value is truncated, not
                    // rounded to 3.
                    Assert.Equal(2, box.EditValue);
                    // text that is no number leaves the value as it was
                    box.EditValue = "many";
                    Assert.Equal(2, box.EditValue);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}

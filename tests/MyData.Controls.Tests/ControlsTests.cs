/*
 * Tests two custom Windows Forms controls once they are shown on a form: the auto ID box's text
 * for each kind of ID, and the centering panel's layout of its children.
 */
using System.Drawing;
using System.Windows.Forms;
using MyData.Controls;
using MyData.Controls.AutoIdTextBox;
using Xunit;

namespace MyData.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void AutoIdShowsNewForUnsavedRecordsAndNoneForNoId()
        {
            using (var form = new Form())
            {
                var box = new AutoIdTextBox();
                form.Controls.Add(box);
                form.Show();

                // A negative ID reads New, zero reads None, and a positive ID shows as its number.
                box.EditValue = -3;
                Assert.Equal("New", box.Text);
                box.EditValue = 0;
                Assert.Equal("None", box.Text);
                box.EditValue = 42;
                Assert.Equal("42", box.Text);
            }
        }

        [Fact]
        public void CenteringPanelCentresEachVisibleChild()
        {
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                var panel = new CenteringPanel { Size = new Size(200, 100) };
                var label = new Label { AutoSize = false, Size = new Size(80, 20), Margin = new Padding(7) };
                var button = new Button { Size = new Size(120, 30) };
                panel.Controls.Add(label);
                panel.Controls.Add(button);
                form.Controls.Add(panel);
                form.Show();
                panel.PerformLayout();

                // Each child is placed at half the spare room. The label sits at (200 - 80) / 2 =
                // 60 and (100 - 20) / 2 = 40, and the button at (200 - 120) / 2 = 40 and (100 -
                // 30) / 2 = 35; the label's margin is cleared.
                Assert.Equal(new Point(60, 40), label.Location);
                Assert.Equal(new Point(40, 35), button.Location);
                Assert.Equal(new Padding(0), label.Margin);
                // the panel is never smaller than its widest and its tallest child
                Assert.Equal(new Size(120, 30), panel.MinimumSize);
            }
        }
    }
}

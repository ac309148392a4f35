using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MyData.Components.Services;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPatterns.Data.Age;
using MyData.Components.ValuationPatterns.Data.Constants;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Views.DegradationCurveViewer;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    public class ValuationPatternTests
    {
        [Fact]
        public void StraightLinePattern_GivesTheShareOfLifeLeftAtAnAge()
        {
            IValuationPattern pattern = SystemPatterns.GetNewSystemValuationPattern("Age Based (Straight line method)");
            pattern.UL = 20;

            Assert.Equal("75", pattern[5, PatternRules.RUL]);
            Assert.Equal(50, pattern["10"].WDVResult);
            Assert.Equal("0", pattern[25, PatternRules.WDV]);
            Assert.Null(pattern[null, PatternRules.RUL]);
        }

        [Fact]
        public void LifePatterns_AtHalfTheUsefulLife_GiveTheValueAtThatBandEdge()
        {
            IValuationPattern shortLife = SystemPatterns.GetNewSystemValuationPattern("Age Based (Short Life method)");
            shortLife.UL = 10;
            IValuationPattern longLife = SystemPatterns.GetNewSystemValuationPattern("Age Based (Long Life method)");
            longLife.UL = 10;

            Assert.Equal(20, shortLife["5"].WDVResult, 6);
            Assert.Equal(80, longLife["5"].WDVResult, 6);
        }

        [Fact]
        public void SystemPattern_WithoutUsefulLife_Refuses()
        {
            IValuationPattern pattern = SystemPatterns.GetNewSystemValuationPattern("Age Based (Straight line method)");

            Assert.Throws<System.Exception>(() => pattern[5, PatternRules.RUL]);
            Assert.Null(SystemPatterns.GetNewSystemValuationPattern("no such pattern"));
        }

        [Fact]
        public void APatternManagerOverVariablesNotLoadedYetReadsItsBetaSetting()
        {
            var database = Valuation.Database(
                ShippedSchema.Table("VariableManager"),
                ShippedSchema.Table("ValuationPatterns"),
                ShippedSchema.Table("ValuationPatternStates"),
                "INSERT INTO VariableManager VALUES ('Debug.EnableBetaFeature', 'rocketscience')");
            // as the admin utility's install builds them: the variables are left to load later
            var variables = new VariableManagerService(database, true);
            var patterns = new ValuationPatternManager(database, variables);

            patterns.Initialise();
            Assert.Equal("rocketscience", variables.GetValue("Debug.EnableBetaFeature"));
        }

        [Fact]
        public void EachDegradationCurveTabSwapsItsAxesAndBack()
        {
            using (var form = new Form())
            {
                var curves = new DegradationCurveUserControl { Dock = DockStyle.Fill };
                form.Controls.Add(curves);
                form.Show();
                var tabs = curves.Controls.OfType<XtraTabControl>().Single();
                foreach (XtraTabPage page in tabs.TabPages)
                {
                    tabs.SelectedTabPage = page;
                    Application.DoEvents();
                    for (int swap = 0; swap < 2; swap++)
                    {
                        // the swap button shown lies in front of the chart shown, so it can be clicked
                        var button = page.Controls.OfType<SimpleButton>().Single(b => b.Visible);
                        Assert.Same(button, page.GetChildAtPoint(new Point(button.Left + 1, button.Top + 1), GetChildAtPointSkip.Invisible));
                        button.PerformClick();
                    }
                }
            }
        }
    }
}

/*
 * Tests valuation patterns in four ways: the built-in age-based patterns read at an age, the
 * pattern manager's start-up over the shipped tables, CSV import of matrices through preview
 * forms, and the degradation curve control's tabs. The pattern tests need no database. The manager
 * and import tests build SQLite databases through Valuation.Database. The import helper writes two
 * CSV files and runs a transformation. A timer clicks through each preview form that opens, and
 * cancels any preview that is still showing at a later tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Cysalix.Controls.DataExchange.ImportPreviews;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using Cysalix.DataExchange.Provider.Csv;
using MyData.Components.Services;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPatterns.Data.Age;
using MyData.Components.ValuationPatterns.Data.Constants;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.DataExchange;
using MyData.Components.ValuationPatterns.Views.DegradationCurveViewer;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    public class ValuationPatternTests
    {
        /// <summary>
        /// Indexing by age and rule returns text; indexing by an age string returns a result
        /// object.
        /// </summary>
        [Fact]
        public void StraightLinePattern_GivesTheShareOfLifeLeftAtAnAge()
        {
            IValuationPattern pattern = SystemPatterns.GetNewSystemValuationPattern("Age Based (Straight line method)");
            pattern.UL = 20;

            // With UL 20, age 5 leaves (20 − 5) / 20 = 75 percent of the life.
            Assert.Equal("75", pattern[5, PatternRules.RUL]);
            Assert.Equal(50, pattern["10"].WDVResult);
            // Age 25 is past UL 20, and the value left is "0".
            Assert.Equal("0", pattern[25, PatternRules.WDV]);
            Assert.Null(pattern[null, PatternRules.RUL]);
        }

        /// <summary>
        /// At age 5 of a 10-year life, the short life pattern gives 20 and the long life pattern
        /// gives 80, both compared to six decimal places.
        /// </summary>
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

            // Throws<System.Exception> requires that exact type, not a subclass of it.
            Assert.Throws<System.Exception>(() => pattern[5, PatternRules.RUL]);
            // An unknown pattern name returns null rather than throwing.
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
            // The variables service is created with true, matching the install case in the comment
            // above. The assert after Initialise checks that the seeded value can be read.
            var patterns = new ValuationPatternManager(database, variables);

            patterns.Initialise();
            Assert.Equal("rocketscience", variables.GetValue("Debug.EnableBetaFeature"));
        }

        /// <summary>
        /// Import of matrices from CSV files, as the matrix list's Import runs it: rows without a
        /// matrix code are skipped, not made into a blank matrix; a matrix without a description
        /// reaches the preview, which asks for one.
        /// </summary>
        [Fact]
        public void ImportSkipsRowsWithoutAMatrixCodeAndPreviewsOneWithoutADescription()
        {
            var database = Valuation.Database(ShippedSchema.Table("VariableManager"), ShippedSchema.Table("ValuationPatterns"), ShippedSchema.Table("ValuationPatternStates"));
            // The provider is renamed only after the tables were created, so the schema statements
            // ran on Mono's provider.
            database.ProviderType = "MyData.Tests.SqlServerOnSqlite"; // the matrices' save writes SQL Server's dialect
            // the matrices' combinations in the same database, as MyDataServiceHelper joins it
            Cysalix.Controls.Combinations.CombinationManager.ConfigDataStore(database.CreateConnection(), true);
            // The combinations store and XPO's default configuration each get their own connection
            // to this database file.
            Cysalix.Data.Database.XPO.XpoUtilities.SetDefaultConfig(database.CreateConnection());
            // The static manager is set up before importing, because the imported matrices are
            // read back through it.
            ValuationPatternManager.Manager = new ValuationPatternManager(database, new VariableManagerService(database, true));
            ValuationPatternManager.Manager.Initialise();

            // The rows with an empty code in either file must be skipped. An empty result means
            // every preview continued at the first click, and ROADS is saved with its description
            // and its state 1 condition.
            Assert.Empty(import("ROADS,Road matrix\r\n,No code\r\n,No code either\r\n", "ROADS,1,Good,100,100\r\nROADS,2,Poor,0,0\r\n,3,No code,0,0\r\n"));
            var roads = ValuationPatternManager.Manager.GetValuationPattern("ROADS");
            Assert.Equal("Road matrix", roads.Description);
            Assert.Equal("Good", roads[1].Condition);
            // BRIDGES has no description, so its preview is still showing at a later tick. Its
            // title is therefore returned, and that preview is cancelled.
            Assert.Equal(new[] { "Preview the records to save" }, import("BRIDGES,\r\n", "BRIDGES,1,Good,100,100\r\nBRIDGES,2,Poor,0,0\r\n"));

            // Clears XPO's static data layer so that later tests don't reach this database.
            DevExpress.Xpo.XpoDefault.DataLayer = null;
        }

        /// <summary>
        /// Imports the matrix and state rows from CSV files, continuing each preview; returns the
        /// previews that refused to continue, which are then cancelled.
        /// </summary>
        private static List<string> import(string patternRows, string stateRows)
        {
            // Each call gets its own folder. The two file names are mapped to the table names at
            // the transformation below.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string patterns = Path.Combine(folder, "Pattern.csv"), states = Path.Combine(folder, "PatternState.csv");
            File.WriteAllText(patterns, "PatternCode,Description\r\n" + patternRows);
            File.WriteAllText(states, "PatternCode,SPI,Description,RULPercentage,WDVPercentage\r\n" + stateRows);
            var refused = new List<string>();
            using (var owner = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                // Holds the previews already continued once. A preview found visible again has
                // refused to continue.
                var continued = new HashSet<Form>();
                // A Windows Forms timer ticks on the UI thread, so these clicks happen while the
                // previews run a message loop during Transform.
                timer.Tick += delegate
                {
                    // ToList takes a copy, because clicking can close forms and change OpenForms.
                    foreach (var preview in Application.OpenForms.OfType<PreviewForm>().Where(f => f.Visible).ToList())
                    {
                        if (!continued.Add(preview)) refused.Add(preview.Text);
                        // A preview's buttons sit in its single FlowLayoutPanel and are found by
                        // name. A refused preview gets Cancel, any other gets Continue.
                        preview.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<SimpleButton>().Single(b => b.Name == (refused.Contains(preview.Text) ? "cancelButton" : "continueButton")).PerformClick();
                    }
                };
                timer.Start();
                // Each CSV file is keyed to its table name. The previews are shown by a provider
                // given the hidden owner form.
                var details = new TransformationDetails(new ImportFromStrategy(new Dictionary<string, string> { { patterns, "Pattern" }, { states, "PatternState" } }),
                    new ImportStrategy { PreviewProvider = new DefaultImportPreviewFormProvider(owner) });
                // Each table is mapped onto itself, and AutoMapper maps its source columns before
                // Transform runs.
                foreach (var table in new[] { "Pattern", "PatternState" })
                    new AutoMapper(details.MappingDetails.Map(table, table)).MapSource();
                details.Transform();
            }
            // The list is empty when every preview continued at its first click.
            return refused;
        }

        /// <summary>
        /// Every tab's chart axes are swapped twice.
        /// </summary>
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
                    // Two swaps per tab, so each page ends as it began.
                    for (int swap = 0; swap < 2; swap++)
                    {
                        // the swap button shown lies in front of the chart shown, so it can be clicked
                        var button = page.Controls.OfType<SimpleButton>().Single(b => b.Visible);
                        // Hit-testing at the button's top-left corner, skipping invisible
                        // controls, must find the button itself, so no visible control covers it.
                        Assert.Same(button, page.GetChildAtPoint(new Point(button.Left + 1, button.Top + 1), GetChildAtPointSkip.Invisible));
                        button.PerformClick();
                    }
                }
            }
        }
    }
}

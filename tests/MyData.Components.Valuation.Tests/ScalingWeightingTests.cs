/*
 * Covers two kinds of calculator that read their rules from the database through static managers.
 * The scaling calculator maps a raw value (a number, numeric text or a stored raw word) to the
 * first of its indexes whose range or raw values accept it, and gives null when none does. The
 * weighted average multiplies each parameter by its stored weight and divides by the sum of the
 * weights; it throws when the form has no rule for the result. DeleteRedundantRules is shown to
 * keep every rule that some calculator of the form still uses.
 */
using System.Collections.Generic;
using Cysalix.Data.ComboBox.Data;
using MyData.Components.Scaling.Data;
using MyData.Components.Weighting;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    public class ScalingWeightingTests
    {
        [Fact]
        public void ARawValueScalesToTheFirstIndexWhoseRulesAcceptIt()
        {
            var database = Valuation.Database(
                ShippedSchema.Table("ComboBoxItems"),
                ShippedSchema.Table("ScalingRules"),
                ShippedSchema.Table("ScalingRanges"),
                ShippedSchema.Table("ScalingRaws"));
            // Both managers are static, so every later call in this process, the calculator's
            // included, goes through the instances set here; they are set before the calculator is
            // built and its indexes are added.
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(database);
            ScalingRulesManager.Manager = new ScalingRulesManager(database);

            // The calculator reads its raw value from crackWidth, the key under which the values
            // below are given.
            var calculator = new ScalingCalculator("conditionIndex", new ComboBoxCollectionIdentifier("Bridges", "conditionIndex"), "crackWidth");
            var good = calculator.AddIndex("1 - Good");
            var poor = calculator.AddIndex("5 - Poor");
            ScalingRulesManager.Manager.AddRange(0, 0.3, good);
            ScalingRulesManager.Manager.AddRange(2, 10, poor);
            ScalingRulesManager.Manager.AddRawValue("Collapsed", poor);

            // 0.2 lies in the range kept for good, and the text 4.5 is read as a number and lands
            // in the range for poor. Collapsed matches no range but is a raw value of poor. 1
            // falls between the two ranges and empty text matches nothing, so both give null.
            Assert.Equal("1 - Good", calculator.Calculate(new Dictionary<string, object> { { "crackWidth", 0.2 } }));
            Assert.Equal("5 - Poor", calculator.Calculate(new Dictionary<string, object> { { "crackWidth", "4.5" } }));
            Assert.Equal("5 - Poor", calculator.Calculate(new Dictionary<string, object> { { "crackWidth", "Collapsed" } }));
            Assert.Null(calculator.Calculate(new Dictionary<string, object> { { "crackWidth", 1 } }));
            Assert.Null(calculator.Calculate(new Dictionary<string, object> { { "crackWidth", "" } }));

            // The rules are kept in the database: a new start reads them again.
            ScalingRulesManager.Manager = new ScalingRulesManager(database);
            // 3 lies inside the range of 2 to 10 kept for poor, so this answer can only come from
            // the ranges read back from the database.
            Assert.Equal("5 - Poor", calculator.Calculate(new Dictionary<string, object> { { "crackWidth", 3 } }));
        }

        [Fact]
        public void AWeightedAverageWeighsEachParameterByItsStoredWeight()
        {
            var database = Valuation.Database(
                ShippedSchema.Table("Weightings"),
                ShippedSchema.Table("ParameterWeights"),
                "INSERT INTO Weightings (FormName, ResultRef) VALUES ('Bridges', 'overallCondition')",
                "INSERT INTO ParameterWeights (WeightingID, ParameterRef, Weight) VALUES (1, 'deckCondition', 3)",
                "INSERT INTO ParameterWeights (WeightingID, ParameterRef, Weight) VALUES (1, 'pierCondition', 1)",
                "INSERT INTO ParameterWeights (WeightingID, ParameterRef, Weight) VALUES (1, 'railCondition', 0)");
            // The Weightings row inserted first takes WeightingID 1, so all three weights belong
            // to the Bridges overallCondition rule that the calculator below looks up by form and
            // result.
            WeightingManager.Instance = new WeightingManager(database);

            var calculator = new WeigthedAverageCalculator("Bridges", "overallCondition");
            calculator.AddParameter("deckCondition", true);
            calculator.AddParameter("pierCondition", true);
            calculator.AddParameter("railCondition", true);

            // (4 x 3 + 8 x 1) / (3 + 1); the rail, weighted 0, counts for nothing whatever it holds.
            Assert.Equal(5.0, calculator.Calculate(new Dictionary<string, object> { { "deckCondition", 4 }, { "pierCondition", "8" }, { "railCondition", "n/a" } }));

            // No Weightings row names approachCondition, so the calculation throws instead of
            // averaging.
            var missing = new WeigthedAverageCalculator("Bridges", "approachCondition");
            missing.AddParameter("deckCondition", true);
            Assert.Equal("Invalid weighting rule. Please run admin utility.",
                         Assert.Throws<System.Exception>(() => missing.Calculate(new Dictionary<string, object> { { "deckCondition", 4 } })).Message);
        }

        [Fact]
        public void DeletingRedundantRulesKeepsTheRulesOfEveryWeightedAverageOfTheForm()
        {
            // The Bridges form has three rules: overallCondition weighs deck 3 and pier 1,
            // deckRating weighs deck 2, and oldCondition weighs pier 5. Only the first two get
            // calculators in the metadata below.
            var database = Valuation.Database(
                ShippedSchema.Table("Weightings"),
                ShippedSchema.Table("ParameterWeights"),
                "INSERT INTO Weightings (FormName, ResultRef) VALUES ('Bridges', 'overallCondition')",
                "INSERT INTO Weightings (FormName, ResultRef) VALUES ('Bridges', 'deckRating')",
                "INSERT INTO Weightings (FormName, ResultRef) VALUES ('Bridges', 'oldCondition')",
                "INSERT INTO ParameterWeights (WeightingID, ParameterRef, Weight) VALUES (1, 'deckCondition', 3)",
                "INSERT INTO ParameterWeights (WeightingID, ParameterRef, Weight) VALUES (1, 'pierCondition', 1)",
                "INSERT INTO ParameterWeights (WeightingID, ParameterRef, Weight) VALUES (2, 'deckCondition', 2)",
                "INSERT INTO ParameterWeights (WeightingID, ParameterRef, Weight) VALUES (3, 'pierCondition', 5)");
            // Each run points the utilities' shared directory at its own new, empty folder under
            // the temp path before the manager is built.
            string shared = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(shared);
            MyData.Util.MDUtilities.MDPSharedDirPath = shared;
            WeightingManager.Instance = new WeightingManager(database);

            var overall = new WeigthedAverageCalculator("Bridges", "overallCondition");
            overall.AddParameter("deckCondition", true);
            overall.AddParameter("pierCondition", true);
            var deck = new WeigthedAverageCalculator("Bridges", "deckRating");
            deck.AddParameter("deckCondition", true);
            var metadata = new MyData.Metadata.DataMetadata();
            foreach (var field in new[] { "deckCondition", "pierCondition", "overallCondition", "deckRating" })
                metadata.AddField(new MyData.Metadata.FieldItem(field, typeof(double)));
            metadata.AddCalculations(new MyData.Metadata.Calculation(overall));
            metadata.AddCalculations(new MyData.Metadata.Calculation(deck));

            WeightingManager.Instance.DeleteRedundantRules(metadata, new[] { "Bridges" });

            // Only the rule no calculator uses goes; both weighted averages keep their weights.
            WeightingManager.Instance = new WeightingManager(database);
            // The manager is rebuilt just above, so these results come from what the deletion left
            // in the database. Deck 4 and pier 8 give (4 x 3 + 8 x 1) / 4 = 5 for overallCondition
            // and 4 x 2 / 2 = 4 for deckRating, while oldCondition's rule is gone and its
            // calculation throws.
            var values = new Dictionary<string, object> { { "deckCondition", 4 }, { "pierCondition", 8 } };
            Assert.Equal(5.0, overall.Calculate(values));
            Assert.Equal(4.0, deck.Calculate(values));
            var old = new WeigthedAverageCalculator("Bridges", "oldCondition");
            old.AddParameter("pierCondition", true);
            Assert.Throws<System.Exception>(() => old.Calculate(values));
        }
    }
}

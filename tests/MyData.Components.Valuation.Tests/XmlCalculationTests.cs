/*
 * Tests calculations defined in XML and through combinations. A parsed calculation element's
 * expression is evaluated against a dictionary of field values. A combination calculator, with its
 * store in a fresh SQLite file, looks up the result of the stored state its parameters match; the
 * test adds the states through the combination manager and commits them between calculations. The
 * combination editor is also loaded with a site that reports design mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Cysalix.Controls.Combinations;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Database.XPO;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Components.XmlCalculations.XmlParser;
using MyData.Metadata;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    public class XmlCalculationTests
    {
        /// <summary>
        /// Single throws unless the parser returns exactly one calculation, so each string must
        /// hold one calculation element.
        /// </summary>
        private static MDCalculationBase parse(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return new ExpressionParser().ParseNode(document.DocumentElement).Single();
        }

        /// <summary>
        /// Arguments alternate name and value: values("length", 12, "width", 3.5) gives length → 12
        /// and width → 3.5. An odd count fails on pairs[i + 1], and a repeated name fails in
        /// Dictionary.Add.
        /// </summary>
        private static IDictionary<string, object> values(params object[] pairs)
        {
            var result = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
                result.Add((string)pairs[i], pairs[i + 1]);
            return result;
        }

        [Fact]
        public void AnExpressionOfAFormIsEvaluatedWithTheRecordsValues()
        {
            var area = parse("<calculation result=\"deckArea\" eval=\"[length] * [width]\" />");
            Assert.Equal(new[] { "length", "width" }, area.ParameterRefs.Keys.ToArray());
            // 12 × 3.5 = 42 comes back as the string "42"; a null parameter gives a null result
            // instead of a number.
            Assert.Equal("42", area.Calculate(values("length", 12, "width", 3.5)));
            Assert.Null(area.Calculate(values("length", 12, "width", null)));

            var condition = parse("<calculation result=\"rating\" eval=\"[score] &gt;= 7 ? 'Good' : 'Poor'\" />");
            Assert.Equal("Good", condition.Calculate(values("score", 8)));
            Assert.Equal("Poor", condition.Calculate(values("score", 3)));

            var loss = parse("<calculation result=\"gain\" eval=\"[sold] - [cost]\" allowNegative=\"false\" />");
            // With allowNegative false, 100 − 250 = −150 comes back as "0", while a positive 150
            // is kept.
            Assert.Equal("0", loss.Calculate(values("sold", 100, "cost", 250)));
            Assert.Equal("150", loss.Calculate(values("sold", 250, "cost", 100)));
        }

        [Fact]
        public void ACombinationGivesTheResultOfTheStateItsParametersMatch()
        {
            // The database file takes a fresh Guid as its name under the temp folder, so no
            // combination or state from another run is found.
            CombinationManager.ConfigDataStore(new Cysalix.Data.Database.DatabaseService("Data Source=" + System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".db")) { ProviderType = "Mono.Data.Sqlite" }.CreateConnection(), true);
            var deck = field("deckCondition", "Deck condition");
            var pier = field("pierCondition", "Pier condition");
            var calculator = new CombinationCalculator("Bridges", field("condition", "Condition"), new List<IFieldItem> { deck, pier });

            // The first evaluation makes the form's combination, named after its fields; with no
            // states yet it gives nothing.
            Assert.Null(calculator.Calculate(values("deckCondition", "Good", "pierCondition", "Poor")));

            var manager = CombinationManager.CombinationEntityManager;
            using (var persistenceManager = manager.EntityFactory.CreatePersistenceManager())
            {
                var combination = manager.GetObjects<ICombination>(persistenceManager).Single();
                Assert.Equal("Bridges_condition[deckCondition,pierCondition]", combination.Description);
                state(combination, "Good", "Good", "Good");
                state(combination, "Good", "Poor", "Fair");
                state(combination, "Poor", "Poor", "Poor");
                manager.EntityFactory.CommitChanges(persistenceManager);
            }

            Assert.Equal("Fair", calculator.Calculate(values("deckCondition", "Good", "pierCondition", "Poor")));
            Assert.Equal("Poor", calculator.Calculate(values("deckCondition", "Poor", "pierCondition", "Poor")));
            // A Poor deck with a Good pier matches none of the three states, so the result is
            // null.
            Assert.Null(calculator.Calculate(values("deckCondition", "Poor", "pierCondition", "Good")));
        }

        /// <summary>The combination editor opened in the designer (no mapper set) loads.</summary>
        [Fact]
        public void TheCombinationEditorLoadsInTheDesigner()
        {
            using (var editor = new DesignedEditor { Site = new DesignerSite() })
                editor.Load();
        }

        /// <summary>
        /// Exposes the protected OnLoad so the test can raise the control's load directly.
        /// </summary>
        private class DesignedEditor : MyData.Components.Combinations.Views.EditMDCombination.EditMDCombinationUserControl
        {
            public void Load() { OnLoad(EventArgs.Empty); }
        }

        /// <summary>
        /// DesignMode is its only meaningful answer: Component, Container and every service request
        /// give null.
        /// </summary>
        private class DesignerSite : System.ComponentModel.ISite
        {
            public System.ComponentModel.IComponent Component { get { return null; } }
            public System.ComponentModel.IContainer Container { get { return null; } }
            public bool DesignMode { get { return true; } }
            public string Name { get; set; }
            public object GetService(Type serviceType) { return null; }
        }

        /// <summary>
        /// The parameters are looked up by the descriptions that field gives them; Single throws if
        /// a description matches none or several.
        /// </summary>
        private static void state(ICombination combination, string deck, string pier, string result)
        {
            var state = combination.AddCombinationState();
            state[combination.Parameters.Single(p => p.Name == "Deck condition")].Value = deck;
            state[combination.Parameters.Single(p => p.Name == "Pier condition")].Value = pier;
            state.Result = result;
        }

        /// <summary>
        /// The reference name is what the values dictionaries are keyed by; the description is what
        /// the combination's parameters are named after.
        /// </summary>
        private static IFieldItem field(string refName, string description)
        {
            var item = new FieldItem(refName, typeof(string));
            item.SetDescription(description);
            return item;
        }
    }
}

/*
 * Tests that the association manager refuses a parent-child link that would close a loop through
 * links it already stores, and reports the asset the loop would come back round to. It also tests
 * that one ancestor reached by two paths is not taken for a loop. Each test builds a manager over
 * a fresh SubAssets table, so the stored links come only from that test's own Associate calls.
 */
using System;
using System.Linq;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Helper;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    public class AssociationTests
    {
        private static AssetAssociationManager manager()
        {
            return new AssetAssociationManager(Valuation.Database(
                ShippedSchema.Table("SubAssets")));
        }

        /// <summary>
        /// Every link made here is a parent-child pair with the same date, so only the categories
        /// and unique IDs tell two links apart.
        /// </summary>
        private static AssociationPair link(string parentCategory, int parent, string childCategory, int child)
        {
            return new AssociationPair(new DateTime(2021, 1, 15))
            {
                Parent = new AssociationInfo(parentCategory, parent),
                Child = new AssociationInfo(childCategory, child),
                Type = AssociationType.ParentChild
            };
        }

        [Fact]
        public void ALinkClosingACircleThroughStoredLinksIsRefusedAndNothingOfItIsSaved()
        {
            var associations = manager();
            associations.Associate(new[] { link("Bridges", 1, "Culverts", 7), link("Culverts", 7, "Pipes", 3) });
            Assert.True(associations.AlreadyAssociated(link("Culverts", 7, "Pipes", 3)));

            // The chain Bridges 1, Culverts 7, Pipes 3 is already stored, so making Pipes 3 the
            // parent of Bridges 1 would lead back to Bridges 1; the exception lists that one asset
            // under its category.
            var refused = Assert.Throws<CircularReferenceException>(() => associations.Associate(link("Pipes", 3, "Bridges", 1)));
            var circle = refused.CircularReferences.Single();
            Assert.Equal("Bridges", circle.CategoryIdentifier);
            Assert.Equal(new[] { 1 }, circle.AssetUniqueIds);
            Assert.False(associations.AlreadyAssociated(link("Pipes", 3, "Bridges", 1)));

            // A link beside the circle is taken.
            associations.Associate(link("Pipes", 3, "Bridges", 2));
            Assert.True(associations.AlreadyAssociated(link("Pipes", 3, "Bridges", 2)));
        }

        [Fact]
        public void TwoParentsSharingAnAncestorAreNoCircle()
        {
            // Pipes 3 has two parents, Culverts 7 and 8, both children of Bridges 1, which has a parent itself.
            var associations = manager();
            associations.Associate(new[] { link("Roads", 5, "Bridges", 1), link("Bridges", 1, "Culverts", 7), link("Bridges", 1, "Culverts", 8),
                link("Culverts", 7, "Pipes", 3), link("Culverts", 8, "Pipes", 3) });
            Assert.True(associations.AlreadyAssociated(link("Culverts", 8, "Pipes", 3)));
        }
    }
}

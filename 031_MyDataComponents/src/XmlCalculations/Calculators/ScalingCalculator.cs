/*
 * Calculates an index field from one raw field: the result is the value of the first item, in
 * collection order, of the combo box list named by CollectionIdentifier that ScalingRulesManager
 * finds scalable for the raw value. Adding, renaming and deleting indexes go through the same list
 * and keep the rules attached to each index in step with it.
 */
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.ComboBox.Data;
using MyData.Components.Scaling.Data;
using MyData.Metadata;

namespace MyData.Components.XmlCalculations.Calculators
{
    /// <summary>
    /// Gives the index field the first item of its combo box list whose scaling rules accept the
    /// raw field's value; the list's items are the indexes edited with their rules.
    /// </summary>
    public class ScalingCalculator : MDCalculationBase
    {
        public ScalingCalculator(string indexRef, ComboBoxCollectionIdentifier collectionIdentifier, string rawRef, string description = null)
            : base(indexRef)
        {
            CollectionIdentifier = collectionIdentifier;
            RawRef = rawRef;
            Description = description;
            // The raw field is the only parameter.
            AddParameter(rawRef, true);
        }

        public ComboBoxCollectionIdentifier CollectionIdentifier { get; private set; }

        public string RawRef { get; private set; }

        public string Description { get; private set; }

        public IComboBoxItemCollection GetItemsCollection()
        {
            return ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(CollectionIdentifier);
        }

        public ComboBoxRowItem AddIndex(string value)
        {
            var items = GetItemsCollection();
            items.AddItem(value);
            items.SaveChanges();
            // Looks the new item up by its value after the save.
            return items[value];
        }

        /// <summary>
        /// Deletes the index with its rules.
        /// </summary>
        public void DeleteIndex(ComboBoxRowItem index)
        {
            // Rules go before the index so none remains for a deleted item.
            foreach (var rule in ScalingRulesManager.Manager.GetRules(index))
            {
                ScalingRulesManager.Manager.DeleteRule(rule);
            }
            var items = GetItemsCollection();
            items.DeleteItem(index);
            items.SaveChanges();
        }

        /// <summary>
        /// Renames the index; its rules follow it.
        /// </summary>
        public void EditIndex(ComboBoxRowItem index, string newValue)
        {
            // Only ScaleRule rules get the new value; they are gathered before the rename and
            // saved together after it.
            var rules = ScalingRulesManager.Manager.GetRules(index).OfType<ScaleRule>().ToList();
            var items = GetItemsCollection();
            items.EditItem(index, newValue);
            items.SaveChanges();
            rules.ForEach(rule => rule.Index = newValue);
            ScalingRulesManager.Manager.SaveRules();
        }

        public override object Calculate(IDictionary<string, object> parameterValues)
        {
            object raw;
            // A missing, null or empty raw value gives null without consulting any rule.
            if (!parameterValues.TryGetValue(RawRef, out raw) || raw == null || raw.ToString() == string.Empty)
            {
                return null;
            }
            // Items are tried in collection order: if the raw value suits both A and B, A is
            // returned; if it suits none, null.
            foreach (ComboBoxRowItem index in GetItemsCollection())
            {
                if (ScalingRulesManager.Manager.Scalable(raw, index))
                {
                    return index.Value;
                }
            }
            return null;
        }
    }
}

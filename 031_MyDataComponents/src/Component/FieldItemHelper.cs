/*
 * Resolves a field to the non-calculated fields it ultimately depends on by expanding calculation
 * parameters recursively. A plain field resolves to itself.
 */
using System.Collections.Generic;
using MyData.Metadata;
using System.Linq;

namespace MyData.Components.Component
{
    public static class FieldItemHelper
    {
        #region Methods
        
        /// <summary>
        /// For Total = A + B and B = C * D, the result is A, C and D. Distinct drops fields reached
        /// twice. Unlike the GUI helper, internal fields are included.
        /// </summary>
        public static IEnumerable<IFieldItem> GetAllDependentFields(this IMetadata metadata, IFieldItem fieldItem)
        {
            // A null field yields an empty sequence.
            if (fieldItem == null)
                return new IFieldItem[]{};

            List<IFieldItem> editorRows = new List<IFieldItem>();
            ICalculation calculation = metadata.DataMetadata.GetCalculation(fieldItem.RefName);

            if (calculation == null)
            {
                editorRows.Add(fieldItem);
            }
            else
            {
                Dictionary<string, bool> parameters = calculation.GetParameters();
                if (parameters != null)
                {
                    foreach (string key in parameters.Keys)
                    {
                        IFieldItem parentFieldItem = metadata.DataMetadata.GetFieldItem(key);
                        if (parentFieldItem != null)
                        {
                            IEnumerable<IFieldItem> childRows = GetAllDependentFields(metadata, parentFieldItem);
                            if (childRows != null)
                            {
                                editorRows.AddRange(childRows);
                            }
                        }
                    }
                }
            }
            return editorRows.Distinct();
        }
        #endregion
    }
}

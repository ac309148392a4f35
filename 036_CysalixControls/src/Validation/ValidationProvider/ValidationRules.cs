/*
 * Acts as one validation rule built from an ordered list of inner rules, and also as a list of
 * those rules. Validate runs the inner rules in insertion order, converting the value for each to
 * the type of that rule's first parameter. It stops at the first failure and copies that rule's
 * error text and type onto itself. ControlDescription carries the label that ValidationProvider
 * reads when it records a failed control.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Common.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation;

#endregion

namespace Cysalix.Controls.Validation.ValidationProvider
{
    /// <summary>
    /// <para>
    /// Represents a collection of <see cref="ValidationRuleBase"/> objects.
    /// </para>
    /// </summary>
    public class ValidationRules : ValidationRule, IList<ValidationRuleBase>
    {
        #region  Fields

        private readonly List<ValidationRuleBase> innerList;
        private string controlDescription;

        #endregion

        #region Construction

        public ValidationRules() : this(string.Empty)
        {
        }

        public ValidationRules(string name) : base(name)
        {
            innerList = new List<ValidationRuleBase>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read by ValidationProvider.SetControlError as the description stored for a control that
        /// fails validation.
        /// </summary>
        public string ControlDescription
        {
            get { return controlDescription; }
            set { controlDescription = value; }
        }

        #endregion

        #region Validation

        public override bool Validate(Control control, object value)
        {
            foreach (ValidationRuleBase rule in innerList)
            {
                // A null value is passed on as null without conversion. Otherwise the value is
                // converted separately for each rule, so rules expecting different parameter types
                // each get their own form of the same input.
                var ruleParamValue = value == null ? null : CysalixUtilities.ConvertValue(value, getParamType(rule));
                if (!rule.Validate(control, ruleParamValue))
                {
                    // Only the first failing rule's message and type are kept, and the rules after
                    // it are not run.
                    ErrorText = rule.ErrorText;
                    ErrorType = rule.ErrorType;
                    return false;
                }
            }
            // An empty rule list passes every value.
            return true;
        }

        #endregion

        #region  Number methods

        /// <summary>
        /// Appends in the given order, which is the order Validate checks them in.
        /// </summary>
        public void AddRange(IEnumerable<ValidationRuleBase> rules)
        {
            innerList.AddRange(rules);
        }

        private static Type getParamType(ValidationRuleBase rule)
        {
            var parameters = ValidationUtilities.GetRuleParameters(rule);
            // Gives null when the rule has no parameters or its first parameter is null; a first
            // parameter of 5, for example, gives Int32.
            return (parameters.Length == 0 || parameters[0] == null ? null : parameters[0].GetType());
        }

        #endregion

        #region IList<ValidationRuleBase> Members

        public void Add(ValidationRuleBase rule)
        {
            innerList.Add(rule);
        }

        public void Clear()
        {
            innerList.Clear();
        }

        public bool Contains(ValidationRuleBase item)
        {
            return innerList.Contains(item);
        }

        public void CopyTo(ValidationRuleBase[] array, int arrayIndex)
        {
            innerList.CopyTo(array, arrayIndex);
        }

        public bool Remove(ValidationRuleBase item)
        {
            return innerList.Remove(item);
        }

        public int IndexOf(ValidationRuleBase item)
        {
            return innerList.IndexOf(item);
        }

        public void Insert(int index, ValidationRuleBase item)
        {
            innerList.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            innerList.RemoveAt(index);
        }

        public ValidationRuleBase this[int index]
        {
            get { return innerList[index]; }
            set { innerList[index] = value; }
        }

        public int Count
        {
            get { return innerList.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((ICollection<ValidationRuleBase>)innerList).IsReadOnly; }
        }
        #endregion

        #region IEnumerable<ValidationRuleBase> Members

        IEnumerator<ValidationRuleBase> IEnumerable<ValidationRuleBase>.GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// A foreach over a ValidationRules variable binds to this public non-generic enumerator,
        /// so items come back as object unless the loop names their type. The generic enumerator is
        /// reached only through IEnumerable&lt;ValidationRuleBase&gt;.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        #endregion
    }
}

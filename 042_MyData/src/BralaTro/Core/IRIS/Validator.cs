/*
 * Checks one raw datum against a set of rules and reports why it fails. Rules that share a Group
 * are tried in order, and only the first failing rule in each group yields an InvalidField. As a
 * result, each group contributes at most one reason.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Data;
using Cysalix.Integration.IRIS;

#endregion

namespace MyData.Core.IRIS
{
    public static class Validator
    {
        public static IEnumerable<InvalidField> Validate(IEnumerable<Validation> validations, string rawDatum)
        {
            // Calling ToList materializes the result, so each predicate runs once per call.
            // GroupBy keeps groups in order of first appearance. For example, given rules A1 and
            // A2 in group A that both fail and rule B1 in group B that passes, the result is a
            // single InvalidField carrying A1's reason.
            return validations
                .GroupBy(validation => validation.Group)
                .SelectMany(group => group
                    .Where(validation => !validation.IsValid(validation.Data))
                    .Take(1)
                    .Select(validation => new InvalidField { RawDatum = rawDatum, Reason = validation.Reason }))
                .ToList();
        }
    }

    /// <summary>
    /// Each predicate is tested against the rule's own Data, not against the rawDatum passed to
    /// Validate. The rawDatum is only copied into the resulting InvalidField.
    /// </summary>
    public struct Validation
    {
        private readonly string group;
        private readonly string data;
        private readonly Predicate<string> isValid;
        private readonly string reason;

        public Validation(string group, string data, Predicate<string> isValid, string reason)
        {
            this.group = group;
            this.data = data;
            this.isValid = isValid;
            this.reason = reason;
        }

        public string Group
        {
            get { return group; }
        }

        public string Data
        {
            get { return data; }
        }

        public Predicate<string> IsValid
        {
            get { return isValid; }
        }

        public string Reason
        {
            get { return reason; }
        }
    }

}

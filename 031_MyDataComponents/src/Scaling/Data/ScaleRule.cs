/*
 * Defines scaling rules, each tied to a ScalingRulesRow in the typed ScalingDataSet. Range accepts
 * numeric input in a half-open interval, and RawValue accepts input whose text matches a stored
 * string. The base class keeps the row: Index reads and writes the row's indexValue, and Delete
 * acts on the row. Each subclass compares only against its own kind, and its equality uses the
 * rule's values rather than the row.
 */
using System;

namespace MyData.Components.Scaling.Data
{
	abstract class ScaleRule : IScaleRule
	{
		protected ScaleRule(ScalingDataSet.ScalingRulesRow ruleRow)
		{
			scalingRuleRow = ruleRow;
		}

		public abstract string DisplayString { get; }
		public string Index
		{
			get { return scalingRuleRow.indexValue; }
			set { scalingRuleRow.indexValue = value; }
		}
		public abstract ScaleRuleType Type { get; }

		public abstract bool Scalable(object input);

		/// <summary>
		/// DataRow.Delete removes a newly added row outright; otherwise it marks the row Deleted
		/// until changes are accepted.
		/// </summary>
		public void Delete()
		{
			scalingRuleRow.Delete();
		}

		private readonly ScalingDataSet.ScalingRulesRow scalingRuleRow;
	}

	class Range : ScaleRule, IComparable
	{
		public Range(ScalingDataSet.ScalingRulesRow ruleRow, double min, double max) : base(ruleRow)
		{
			this.min = min;
			this.max = max;
		}

		public override string DisplayString
		{
			get { return string.Format(displayString, Min, Max); }
		}
		public override ScaleRuleType Type
		{
			get { return ScaleRuleType.Range; }
		}

		public double Min { get { return min; } }
		public double Max { get { return this.max; } }

		public override bool Scalable(object input)
		{
			double inputD;
			// Parsing uses the current culture, and text that cannot be parsed is not scalable. A
			// null input throws when ToString is called.
			if (!double.TryParse(input.ToString(), out inputD)) { return false; }

			// [min <= value < max)
			return (inputD < this.max && inputD >= this.min);
		}

		/// <summary>
		/// Orders by min only; comparing with a non-Range object throws InvalidCastException.
		/// </summary>
		public int CompareTo(object obj)
		{
			return min.CompareTo(((Range)obj).min);
		}

		/// <summary>
		/// Two Range instances built from different rows are equal if their bounds and format
		/// match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) {return true;}

			var rangeObj = obj as Range;
			if (ReferenceEquals(rangeObj, null)) {return false;}

			if(min != rangeObj.min) {return false;}
			if(max != rangeObj.max) { return false;}
			if (!Equals(displayString, rangeObj.displayString)) {return false;}

			return true;
		}

		public override int GetHashCode()
		{
			int hashCode = min.GetHashCode();
			// Multiplying by 29 before each addition makes min 1 with max 2 hash differently from
			// min 2 with max 1.
			hashCode = (29 * hashCode) + max.GetHashCode();
			hashCode = (29 * hashCode) + displayString.GetHashCode();

			return hashCode;
		}

		private string displayString = "Between '{0}' and '{1}'";
		private readonly double min;
		private readonly double max;
	}

	class RawValue : ScaleRule, IComparable
	{
		public RawValue(ScalingDataSet.ScalingRulesRow ruleRow, string value) : base(ruleRow)
		{
			this.value = value;
		}

		public override string DisplayString
		{
			get { return string.Format(displayString, Value); }
		}
		public override ScaleRuleType Type
		{
			get { return ScaleRuleType.Raw; }
		}

		public string Value { get { return this.value; } }

		public override bool Scalable(object input)
		{
			return Cysalix.Common.Text.StringHelper.IsEqual(input.ToString(),Value);
		}

		/// <summary>
		/// Delegates the ordering of the two stored strings to StringHelper; a non-RawValue
		/// argument throws InvalidCastException.
		/// </summary>
		public int CompareTo(object obj)
		{
			return Cysalix.Common.Text.StringHelper.ComparisonAlphaNumeric(this.Value, ((RawValue)obj).Value);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) { return true; }

			var rangeObj = obj as RawValue;
			if (ReferenceEquals(rangeObj, null)) { return false; }

			if (!Equals(value, rangeObj.value)) { return false; }
			if (!Equals(displayString, rangeObj.displayString)) { return false; }

			return true;
		}

		public override int GetHashCode()
		{
			// The display format field takes part here as well as in Equals, so equal rules always
			// produce equal hashes.
			return this.value.GetHashCode() + (29 * this.displayString.GetHashCode());
		}

		private string displayString = "Matches '{0}'";
		private readonly string value;
	}
}

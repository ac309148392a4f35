using System.Collections.Generic;

namespace MyData.Components.Weighting.Data
{
    /// <summary>
    /// A weighted average over keyed values: the sum of each value times its key's weight, divided
    /// by the sum of the weights (NaN when they sum to zero).
    /// </summary>
    public class WeightedAverageCalculation
    {
        private readonly Dictionary<object, double> weights = new Dictionary<object, double>();

        public void AddKey(object key)
        {
            if (!weights.ContainsKey(key))
            {
                weights.Add(key, 0);
            }
        }

        /// <summary>
        /// The weight of a key; a key never added weighs 0.
        /// </summary>
        public double this[object key]
        {
            get
            {
                double weight;
                return weights.TryGetValue(key, out weight) ? weight : 0;
            }
            set { weights[key] = value; }
        }

        public double Evaluate(IDictionary<object, double> values)
        {
            double weighted = 0;
            double totalWeight = 0;
            foreach (var value in values)
            {
                var weight = this[value.Key];
                weighted += weight * value.Value;
                totalWeight += weight;
            }
            return weighted / totalWeight;
        }
    }
}

/*
 * Enumerable of product instances that always yields nothing. Its private list starts empty and no
 * member adds to it, so both enumerators end at once.
 */
using System.Collections;
using System.Collections.Generic;

namespace MyData.GIS
{
    public class NullEnumerableWrapper : IEnumerable<IProductInstance>
    {
        private List<IProductInstance> productInstances = new List<IProductInstance>();

        public IEnumerator<IProductInstance> GetEnumerator()
        {
            return productInstances.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return productInstances.GetEnumerator();
        }
    }
}

/*
 * Lets an IEnumerable<S> be used as an IEnumerable<D> when S derives from or implements D, by
 * wrapping the source rather than copying it. Convert returns a wrapper. Each GetEnumerator call
 * on the wrapper asks the source for a fresh enumerator, and the inner enumerator forwards
 * MoveNext, Reset and Dispose while upcasting Current. For example, a List<NullProductInstance>
 * converted to IEnumerable<IProductInstance> yields the same objects, and items added to the list
 * later still appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MyData.GIS
{
    public static class VarianceHelper
    {
        public static IEnumerable<D> Convert<S, D>(IEnumerable<S> source) where S : D
        {
            return new EnumerableWrapper<S, D>(source);
        }

        private class EnumerableWrapper<S, D> : IEnumerable<D> where S : D
        {
            private IEnumerable<S> source;

            public EnumerableWrapper(IEnumerable<S> source)
            {
                this.source = source;
            }

            public IEnumerator<D> GetEnumerator()
            {
                return new EnumeratorWrapper(source.GetEnumerator());
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            private class EnumeratorWrapper : IEnumerator<D>
            {
                private IEnumerator<S> source;

                public EnumeratorWrapper(IEnumerator<S> source)
                {
                    this.source = source;
                }

                public D Current
                {
                    // The S : D constraint makes this an implicit upcast, so the cast cannot fail.
                    get { return source.Current; }
                }

                public void Dispose()
                {
                    source.Dispose();
                }

                object IEnumerator.Current
                {
                    get { return source.Current; }
                }

                public bool MoveNext()
                {
                    return source.MoveNext();
                }

                public void Reset()
                {
                    source.Reset();
                }
            }
        }
    }
}

/*
 * Adapts delegates and wrapped values to the comparer interfaces that LINQ operators consume.
 * DelegatingComparer forwards each ordering call to a supplied function. Key wraps a value so that
 * KeyComparer can apply an inner equality comparer to the wrapped value for both equality and
 * hashing.
 */
namespace LinqBridge
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents an <see cref="IComparer{T}" /> based
    /// on a simple <see cref="Func{T,T,int}" />.
    /// </summary>
    internal sealed class DelegatingComparer<T> : IComparer<T>
    {
        private readonly Func<T, T, int> _comparer;

        public DelegatingComparer(Func<T, T, int> comparer)
        {
            // The delegate is not checked for null, so a null delegate fails only when Compare is
            // first called.
            _comparer = comparer;
        }

        public int Compare(T x, T y)
        {
            return _comparer(x, y);
        }
    }

    /// <summary>
    /// Wraps a type in another to force a different type-safe
    /// overload resolution for Concat and SequenceEqual implementations.
    /// </summary>
    internal struct Key<T>
    {
        /// <summary>
        /// default(Key&lt;T&gt;) holds default(T), so a default key is compared by the inner
        /// comparer as a null or zero value.
        /// </summary>
        private T _value;

        public Key(T value)
        {
            _value = value;
        }

        public T Value
        {
            get { return _value; }
            private set { _value = value; }
        }
    }

    /// <summary>
    /// Comparer that works on <see cref="Key{T}" /> values.
    /// </summary>
    internal sealed class KeyComparer<T> : IEqualityComparer<Key<T>>
    {
        private readonly IEqualityComparer<T> _innerComparer;

        public KeyComparer(IEqualityComparer<T> innerComparer)
        {
            // The inner comparer is stored as given and is called for every key, so it must be
            // non-null before any comparison.
            _innerComparer = innerComparer;
        }

        public bool Equals(Key<T> x, Key<T> y)
        {
            // Equals and GetHashCode both delegate to the same inner comparer, so keys that
            // compare equal also share a hash.
            return _innerComparer.Equals(x.Value, y.Value);
        }

        public int GetHashCode(Key<T> obj)
        {
            return _innerComparer.GetHashCode(obj.Value);
        }
    }
}

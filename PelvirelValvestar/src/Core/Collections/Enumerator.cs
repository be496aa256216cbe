/*
 * Wraps a non-generic enumerator and casts each item to T as it is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelvirel.Valvestar.Core.Collections
{
    /// <summary>
    /// Typed view of a non-generic enumerator.
    /// </summary>
    public class Enumerator<T> : IEnumerator<T>
    {
        private readonly IEnumerator _inner;

        public Enumerator(IEnumerator inner)
        {
            _inner = inner;
        }

        public T Current
        {
            // The cast throws InvalidCastException when an item is not a T.
            get { return (T)_inner.Current; }
        }

        object IEnumerator.Current
        {
            get { return _inner.Current; }
        }

        public bool MoveNext()
        {
            return _inner.MoveNext();
        }

        public void Reset()
        {
            _inner.Reset();
        }

        /// <summary>
        /// Does nothing, so the inner enumerator is not disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

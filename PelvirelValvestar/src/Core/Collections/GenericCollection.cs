using System;
using System.Collections.Generic;

namespace Pelvirel.Valvestar.Core.Collections
{
    /// <summary>
    /// Provide a simple typed collection
    /// </summary>
    /// <typeparam name="T">Collection type</typeparam>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(Profiles.VolumeFlowStandard))]
    public class GenericCollection<T> : CollectionWithEvents, IEnumerable<T>
    {
        /// <summary>
        /// Add a value to the collection
        /// </summary>
        /// <param name="value">Value to add</param>
        public int Add(T value)
        {
            return List.Add(value);
        }

        /// <summary>
        /// Remove a value from the collection
        /// </summary>
        /// <param name="value">Value to remove</param>
        public void Remove(T value)
        {
            // Checked first so that removing a value that is not present does nothing.
            if (!Contains(value))
                return;
            
            List.Remove(value);
        }

        /// <summary>
        /// Insert a value in the list
        /// </summary>
        /// <param name="value">Value to insert</param>
        public void Insert(int index, T value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Checks whether the collection contains a value
        /// </summary>
        /// <param name="value">Value to test</param>
        public bool Contains(T value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// Read-only. Items change only through Add, Insert and Remove.
        /// </summary>
        public T this[int index]
        {
            get
            {
                return (T)List[index];
            }
        }

        #region IEnumerable<T>

        /// <summary>
        /// Explicit, so it is reached only through an IEnumerable&lt;T&gt; reference. It wraps the
        /// inherited non-generic enumerator.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return new Enumerator<T>(GetEnumerator());
        }

        #endregion
    }
}

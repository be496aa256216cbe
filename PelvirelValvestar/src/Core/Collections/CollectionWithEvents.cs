/*
 * Keeps its items in a private ArrayList and raises its events from Insert, RemoveAt and Clear.
 * Add, Remove and the explicit IList members reach those same methods, so each way of adding or
 * removing an item raises the matching event. Derived classes get at the explicit members through
 * List.
 */
using System;
using System.Collections;

namespace Pelvirel.Valvestar.Core.Collections
{
    /// <summary>
    /// A list that raises events when items are inserted or removed and when it is cleared.
    /// Inserting is raised before the item is added, so a handler can refuse it by throwing.
    /// Derived classes change the items through List. The non-generic enumerator is not public,
    /// so foreach over a GenericCollection&lt;T&gt; gives T.
    /// </summary>
    [Serializable]
    public class CollectionWithEvents : IList
    {
        public delegate void CollectionClear();
        public delegate void CollectionChange(int index, object value);

        private readonly ArrayList _items = new ArrayList();

        public event CollectionClear Cleared;
        public event CollectionChange Inserting;
        public event CollectionChange Inserted;
        public event CollectionChange Removed;

        /// <summary>
        /// Returns this cast to IList, so the explicit members below, and the events they raise,
        /// are reachable from derived classes.
        /// </summary>
        protected IList List
        {
            get { return this; }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Cleared fires after the items are gone, and no Removed event is raised for each item.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
            if (Cleared != null)
                Cleared();
        }

        public void RemoveAt(int index)
        {
            // The value is read before removal so that Removed handlers still get the item that
            // was at the index.
            object value = _items[index];
            _items.RemoveAt(index);
            if (Removed != null)
                Removed(index, value);
        }

        protected IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        #region IList

        /// <summary>
        /// Goes through Insert so that Inserting and Inserted fire; the returned index is the count
        /// before the add, e.g. 3 for a list of three items.
        /// </summary>
        int IList.Add(object value)
        {
            int index = _items.Count;
            ((IList)this).Insert(index, value);
            return index;
        }

        void IList.Insert(int index, object value)
        {
            if (Inserting != null)
                Inserting(index, value);
            _items.Insert(index, value);
            if (Inserted != null)
                Inserted(index, value);
        }

        /// <summary>
        /// A value not in the list gives index -1 and is ignored, with no event.
        /// </summary>
        void IList.Remove(object value)
        {
            int index = _items.IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }

        bool IList.Contains(object value)
        {
            return _items.Contains(value);
        }

        int IList.IndexOf(object value)
        {
            return _items.IndexOf(value);
        }

        /// <summary>
        /// Replacing an item through this setter raises no event.
        /// </summary>
        object IList.this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        void IList.Clear()
        {
            Clear();
        }

        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            _items.CopyTo(array, index);
        }

        object ICollection.SyncRoot
        {
            get { return _items.SyncRoot; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        #endregion
    }
}

using System;
using System.Collections;

namespace Pelvirel.Valvestar.Core.Collections
{
    /// <summary>
    /// A CollectionBase that raises events when items are inserted or removed and when it is
    /// cleared. Inserting is raised before the item is added, so a handler can refuse it by
    /// throwing.
    /// </summary>
    [Serializable]
    public class CollectionWithEvents : CollectionBase
    {
        public delegate void CollectionClear();
        public delegate void CollectionChange(int index, object value);

        public event CollectionClear Cleared;
        public event CollectionChange Inserting;
        public event CollectionChange Inserted;
        public event CollectionChange Removed;

        protected override void OnClearComplete()
        {
            if (Cleared != null)
                Cleared();
        }

        protected override void OnInsert(int index, object value)
        {
            if (Inserting != null)
                Inserting(index, value);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (Inserted != null)
                Inserted(index, value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (Removed != null)
                Removed(index, value);
        }
    }
}

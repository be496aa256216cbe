using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core;


namespace Pelvirel.Valvestar.StateManagement
{
    /// <summary>
    /// Base for objects that carry validation state. ShallowState holds only this object's own
    /// items. State also mirrors the shallow items of directly aggregated objects, and is kept in
    /// sync only through shallow-state-changed events.
    /// </summary>
    [System.Serializable]
    public abstract class StatefulObject : CanCopy
    {
        /// <summary>
        /// A delegate for handling <see cref="StateChangedEventArgs"/>.
        /// </summary>
        public delegate void StatefulObjectStateChangedEventHandler(object sender, StateChangedEventArgs e);


        // Objects which this statefulobject aggregated
        private readonly ArrayList _aggregatedStatefulObjects;
        // A collection of state item containing only states of this object, not aggregations.
        private readonly StateItemCollection _shallowStateItems;
        // A collection of possible state item attributes. Set by FillPossibleStateItemAttributes()
        private ArrayList _possibleStateItemAttiributes;
        // A collection of all state items (including aggregations)
        private readonly StateItemCollection _stateItems;


        ///<summary>
        ///An event which is raised whenever the state of this StatefulObject changes.
        ///</summary>
        public event StatefulObjectStateChangedEventHandler
            StatefulObjectStateChanged = delegate
                                         { };

        ///<summary>
        ///An event which is raised whenever the shallow state of this StatefulObject changes.
        ///</summary>
        public event StatefulObjectStateChangedEventHandler
            StatefulObjectShallowStateChanged = delegate
                                                {
                                                };

        /// <summary>
        /// Initializes a new, empty instance of the <see cref="StatefulObject"/> class.
        /// </summary>
        protected StatefulObject()
        {
           _aggregatedStatefulObjects = ArrayList.Synchronized(new ArrayList());
            _stateItems = new StateItemCollection();
            _shallowStateItems = new StateItemCollection();
            // This object's own shallow events are routed through the same handler as its
            // children's. That is what copies its own items into State; without it, State would
            // hold only the children's items.
            StatefulObjectShallowStateChanged += AggregatedStatefulObjectStateChanged;
        }


        /// <summary>
        /// Adds an aggregated, inner state to this stateful object.
        /// </summary>
        /// <param name="objectToAdd">AddItem status object.</param>
        protected void AddAggregatedStatefulObject(StatefulObject objectToAdd)
        {
            if (_aggregatedStatefulObjects == null)
                throw new ApplicationException("_AggregatedStatefulObjects == null");
            if (objectToAdd == null)
                throw new ArgumentException("objectToAdd cannot be null", "objectToAdd");

            // Only the child's shallow changes are forwarded, so items of a grandchild do not
            // appear in this object's State. Items the child already holds when added are not
            // copied; only changes raised afterwards reach State.
            _aggregatedStatefulObjects.Add(objectToAdd);
            objectToAdd.StatefulObjectShallowStateChanged += AggregatedStatefulObjectStateChanged;
        }


        /// <summary>
        /// Removes an aggregated, inner state from this stateful object.
        /// </summary>
        /// <param name="objectToRemove">Removes status object.</param>
        protected void RemoveAggregatedStatefulObject(StatefulObject objectToRemove)
        {
            if (_aggregatedStatefulObjects == null)
                throw new ApplicationException("_AggregatedStatefulObjects == null");
            if (objectToRemove == null)
                throw new ArgumentException("objectToRemove cannot be null", "objectToRemove");

            // Detached first so that no further changes from the child reach State.
            objectToRemove.StatefulObjectShallowStateChanged -= AggregatedStatefulObjectStateChanged;

            // Each of the child's State items goes through RemoveStateItem. That raises this
            // object's shallow Remove event, which takes the item out of State and also reports
            // the removal to this object's own parent.
            for (int i = 0; i < objectToRemove.State.Count; i++)
            {
                RemoveStateItem(objectToRemove.State[i]);
            }

            _aggregatedStatefulObjects.Remove(objectToRemove);
        }


        /// <summary>
        /// Mirrors shallow Add and Remove events, from this object and from aggregated children,
        /// into State. It then raises them again as StatefulObjectStateChanged with this object as
        /// sender. Other actions are ignored.
        /// </summary>
        private void AggregatedStatefulObjectStateChanged(object sender, StateChangedEventArgs e)
        {
            if (e == null)
                return;

            if (_stateItems == null)
                throw new ApplicationException("_StateItems == null");

            switch (e.Action)
            {
                case StateChangeAction.Add:
                    _stateItems.StateItems.Add(e.StateItem);
                    OnStatefulObjectStateChanged(new StateChangedEventArgs(e.StateItem, StateChangeAction.Add));
                    break;

                case StateChangeAction.Remove:
                    _stateItems.StateItems.Remove(e.StateItem);
                    OnStatefulObjectStateChanged(new StateChangedEventArgs(e.StateItem, StateChangeAction.Remove));
                    break;
            }
        }


        /// <summary>
        /// Gets a collection of <see cref="StateItem"/> list with states of only this object, no aggregated objects.
        /// </summary>
        /// <value>A collection of <see cref="StateItem"/>.</value>
        [XmlIgnore]
        public IStateItemCollection ShallowState
        {
            get { return _shallowStateItems; }
        }

        /// <summary>
        /// Finds an item of a certain type in the _ShallowStateItems - collection
        /// </summary>
        /// <param name="stateItemType">Type of <see cref="StateItem"/> to find.</param>
        /// <returns></returns>
        private StateItem FindStateItemByType(Type stateItemType)
        {
            for (int i = 0; i < _shallowStateItems.Count; i++)
            {
                if (_shallowStateItems[i].GetType() == stateItemType)
                    return _shallowStateItems[i];
            }
            return null;
        }

        /// <summary>
        /// Adds an item to the object's state list.
        /// </summary>
        /// <param name="itemToAdd"><see cref="StateItem"/> to add to state list.</param>
        /// <param name="replaceExisting">Wether to replace an existing, maybe same type, item.</param>
        protected void AddStateItem(StateItem itemToAdd, bool replaceExisting)
        {
            if (_shallowStateItems == null)
                throw new ApplicationException("_ShallowStateItems == null");

            // Make sure that the stateitem type is possible for this type of object
            Type stateItemType = itemToAdd.GetType();
            PossibleStateItemAttribute psAttr = FindPossibleStateItemAttributeByStateItemType(stateItemType);

            if (psAttr == null)
                throw new ApplicationException("State item of type '" + stateItemType + "' is not possible for object of type '" + GetType() + "'");

            // Check whether the stateitem type can be multiple in the state collection
            // If multiple is not allowed, replace the existing with the new one
            if (replaceExisting)
            {
                StateItem existingItem = FindStateItemByType(stateItemType);

                // Every item of the same type is removed, not only the first. Each removal raises
                // its own Remove event before the new item's Add.
                while (existingItem != null)
                {
                    RemoveStateItem(existingItem);
                    existingItem = FindStateItemByType(stateItemType);
                }
            }
            else
            {
                StateItem existingItem = FindStateItemByType(stateItemType);
                // Without replacement, the first item of a type is always accepted. A further one
                // is allowed only when the attribute permits multiple.
                if (existingItem != null && !psAttr.AllowMultiple)
                    throw new ApplicationException("State item of type '" + stateItemType + "' for object of type '" + GetType() + "' is not allowed for multiple use.");
            }
            
            // Added before the event is raised, so handlers already see the item in ShallowState.
            _shallowStateItems.StateItems.Add(itemToAdd);

            // Fire event
            OnShallowStateChanged(new StateChangedEventArgs(itemToAdd, StateChangeAction.Add));
        }

        /// <summary>
        /// Adds an item to the object's state list and replace the existing state item.
        /// </summary>
        /// <param name="itemToAdd"><see cref="StateItem"/> to add to state list.</param>
        protected void AddStateItem(StateItem itemToAdd)
        {
            // Always replaces, so this overload leaves at most one item of each type.
            AddStateItem(itemToAdd, true);
        }

        /// <summary>
        /// Removes an item from the object's state list.
        /// </summary>
        /// <param name="itemToRemove"><see cref="StateItem"/> to remove from state list.</param>
        protected void RemoveStateItem(StateItem itemToRemove)
        {
            if (_shallowStateItems == null)
                throw new ApplicationException("_ShallowStateItems == null");

            // The Remove event is raised even when the item was not in the list.
            _shallowStateItems.StateItems.Remove(itemToRemove);
            OnShallowStateChanged(new StateChangedEventArgs(itemToRemove, StateChangeAction.Remove));
        }

        /// <summary>
        /// Clears the object's all state.
        /// </summary>
        protected internal void ClearState()
        {
            if (_shallowStateItems == null)
                throw new ApplicationException("_StateItems == null");

            // The snapshot is taken before clearing so that a Remove event can be raised per item
            // afterwards. By the time handlers run, ShallowState is already empty.
            StateItem[] tempStateItems = _shallowStateItems.StateItems.ToArray(typeof (StateItem)) as StateItem[];

            _shallowStateItems.StateItems.Clear();

            if (tempStateItems == null)
                return;

            for (int i = 0; i < tempStateItems.Length; i++)
            {
                OnShallowStateChanged(new StateChangedEventArgs(tempStateItems[i], StateChangeAction.Remove));
            }
        }

        /// <summary>
        /// Gets a collection of <see cref="StateItem"/>.
        /// </summary>
        /// <value>A collection of <see cref="StateItem"/>.</value>
        [XmlIgnore]
        public IStateItemCollection State
        {
            get { return _stateItems; }
        }

        #region Criticality

        private static int StateCriticalityToInt(StateCriticality criticality)
        {
            return ((int) criticality);
        }

        /// <summary>
        /// Gets the most critical state item in this object
        /// </summary>
        /// <value>The most critical <see cref="StateItem"/> in this object.</value>
        [XmlIgnore]
        public StateItem MostCriticalStateItem
        {
            // Returns the item with the highest integer Criticality, first from State, then from
            // each aggregated object's own MostCriticalStateItem, which recurses through its
            // children. On a tie the earlier item wins, since only a strictly greater value
            // replaces it. Returns null when no item exists anywhere in the tree.
            get
            {
                StateItem mostCriticalItem = null;

                if (State.Count > 0)
                {
                    mostCriticalItem = State[0];

                    for (int i = 0; i < State.Count; i++)
                    {
                        if (StateCriticalityToInt(State[i].Criticality) > StateCriticalityToInt(mostCriticalItem.Criticality))
                            mostCriticalItem = State[i];
                    }
                }

                if (_aggregatedStatefulObjects.Count > 0)
                {
                    for (int i = 0; i < _aggregatedStatefulObjects.Count; i++)
                    {
                        if (((StatefulObject)_aggregatedStatefulObjects[i]).MostCriticalStateItem != null && mostCriticalItem != null)
                        {
                            if (StateCriticalityToInt(((StatefulObject)_aggregatedStatefulObjects[i]).MostCriticalStateItem.Criticality) > StateCriticalityToInt(mostCriticalItem.Criticality))
                                mostCriticalItem = ((StatefulObject)_aggregatedStatefulObjects[i]).MostCriticalStateItem;
                        }
                        else if (((StatefulObject)_aggregatedStatefulObjects[i]).MostCriticalStateItem != null)
                            mostCriticalItem = ((StatefulObject)_aggregatedStatefulObjects[i]).MostCriticalStateItem;
                    }
                }

                return mostCriticalItem;
            }
        }

        #endregion

        #region State Raising

        /// <summary>
        /// Raise a <see cref="StateItem"/> status change event
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected void OnStatefulObjectStateChanged(StateChangedEventArgs e)
        {
            StatefulObjectStateChanged?.Invoke(this, e);
        }


        /// <summary>
        /// Raise a <see cref="StateItem"/> shallow status change event
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected void OnShallowStateChanged(StateChangedEventArgs e)
        {
            StatefulObjectShallowStateChanged?.Invoke(this, e);
        }

        #endregion State Raising


        /// <summary>
        /// Updates the object's states and informs all aggregated objects to update their state.
        /// </summary>
        public void UpdateState()
        {
            // Children are updated first, so this object's OnUpdateState runs after all aggregated
            // states are current.
            for (int i = 0; i < _aggregatedStatefulObjects.Count; i++)
            {
                ((StatefulObject)_aggregatedStatefulObjects[i]).UpdateState();
            }

            OnUpdateState();
        }


        /// <summary>
        /// Updates the object's own state.
        /// </summary>
        protected abstract void OnUpdateState();


        /// <summary>
        /// Gets the possible state item attributes.
        /// </summary>
        /// <value>The ArrayList with possible state items.</value>
        [XmlIgnore]
        private ArrayList PossibleStateItemAttiributes
        {
            get
            {
                // Filled once per instance by reflection and then reused.
                if (_possibleStateItemAttiributes == null)
                    FillPossibleStateItemAttiributes();

                return _possibleStateItemAttiributes;
            }
        }

        /// <summary>
        /// Fill the _PossibleStateItemAttiributes attribute of the object with the custom <see cref="PossibleStateItemAttribute"/> attributes
        /// that are set to the object itself.
        /// </summary>
        private void FillPossibleStateItemAttiributes()
        {
            // inherit set to true also picks up attributes declared on base classes.
            object[] psAttr = GetType().GetCustomAttributes(typeof (PossibleStateItemAttribute), true);
            _possibleStateItemAttiributes = new ArrayList();

            for (int i = 0; i < psAttr.Length; i++)
            {
                _possibleStateItemAttiributes.Add(psAttr[i]);
            }
        }

        /// <summary>
        /// Finds the <see cref="PossibleStateItemAttribute"/> associated with a <see cref="StateItem"/> type.
        /// </summary>
        /// <param name="stateItemType">Type of <see cref="StateItem"/> to find.</param>
        /// <returns>Type of found <see cref="PossibleStateItemAttribute"/>.</returns>
        private PossibleStateItemAttribute FindPossibleStateItemAttributeByStateItemType(Type stateItemType)
        {
            // Returns the first attribute whose StateItemType equals the given type exactly, or
            // null.
            for (int i = 0; i < PossibleStateItemAttiributes.Count; i++)
            {
                PossibleStateItemAttribute psAttr = PossibleStateItemAttiributes[i] as PossibleStateItemAttribute;
                if (psAttr != null && psAttr.StateItemType == stateItemType)
                    return psAttr;
            }
            return null;
        }

        #region nested StateItemCollection class

        /// <summary>
        /// Wrapper over a synchronized ArrayList. StatefulObject edits the list directly through
        /// StateItems, while outside code receives it as IStateItemCollection.
        /// </summary>
        [System.Serializable]
        private class StateItemCollection : IStateItemCollection, IEnumerable<StateItem>, IEnumerable
        {
            private readonly ArrayList _stateItems;


            public StateItemCollection()
            {
                _stateItems = ArrayList.Synchronized(new System.Collections.ArrayList());
            }


            /// <summary>
            /// Gets the ArrayList with state items. DOES NOT WORK WITH Xml SERIALIZATION.
            /// </summary>
            /// <value>The ArrayList with state items.</value>
            [XmlIgnore]
            public ArrayList StateItems
            {
                get { return _stateItems; }
            }

            /// <summary>
            /// Gets the number of state items in the collection.
            /// </summary>
            /// <value>The number of state items as <c>int</c>.</value>
            [XmlIgnore]
            public int Count
            {
                get
                {
                    if (_stateItems == null)
                        throw new ApplicationException("_StateItems == null");

                    return _stateItems.Count;
                }
            }

            /// <summary>
            /// Gets the value of the <see cref="Pelvirel.Valvestar.StateManagement.StateItem"/> at a specified index.
            /// </summary>
            /// <value>A <see cref="Pelvirel.Valvestar.StateManagement.StateItem"/>.</value>
            [XmlIgnore]
            public StateItem this[int index]
            {
                get
                {
                    if (_stateItems == null)
                        throw new ApplicationException("_StateItems == null");

                    // An index outside 0..Count-1 throws ArgumentOutOfRangeException from
                    // ArrayList. An element that is not a StateItem comes back as null.
                    return _stateItems[index] as StateItem;
                }
            }


            #region IEnumerable Members

            public IEnumerator<StateItem> GetEnumerator()
            {
                // Enumerating the synchronized list is not itself synchronized, and a change to
                // the list during enumeration throws InvalidOperationException.
                if(_stateItems != null)
                    foreach (StateItem item in _stateItems)
                        yield return item;
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                if (_stateItems != null)
                    foreach (object item in _stateItems)
                        yield return item;
            }

            #endregion



        }
        #endregion
    }
}

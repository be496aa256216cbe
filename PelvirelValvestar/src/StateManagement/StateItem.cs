/*
 * Base class for state entries. Each entry records the StatefulObject it was created for, which is
 * fixed at construction, plus a settable message and a criticality that every subclass must
 * supply.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.StateManagement
{
    [Serializable]
    public abstract class StateItem
    {
        private string _message;
        private readonly StatefulObject _associatedObject;

        protected StateItem(StatefulObject associatedObject)
        {
            _associatedObject = associatedObject;
        }

        public abstract StateCriticality Criticality { get; }

        public virtual string Message
        {
            get { return _message; }
            set { _message = value; }
        }


        [Skip]
        public StatefulObject AssociatedObject
        {
            get { return _associatedObject; }
        }
    }
}

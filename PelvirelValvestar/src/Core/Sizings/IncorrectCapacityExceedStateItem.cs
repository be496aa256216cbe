/*
 * A Warning-level state item for the capacity exceed check; it carries only its criticality and
 * leaves the message to the code that adds it.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings
{
    [Serializable()]
    public class IncorrectCapacityExceedStateItem : StateItem
    {
        public IncorrectCapacityExceedStateItem(StatefulObject associatedObject) : base(associatedObject) { }

        public override StateCriticality Criticality
        {
            get
            {
                return StateCriticality.Warning;
            }
        }

    }
}

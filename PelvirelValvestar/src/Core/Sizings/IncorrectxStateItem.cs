/*
 * An Error-level state item for an invalid x value; the wetted steam condition adds it with
 * XRule's error message.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings
{
    [Serializable()]
    public class IncorrectxStateItem : StateItem
    {
        public IncorrectxStateItem(StatefulObject associatedObject)
            : base(associatedObject)
        {
        }

        public override StateCriticality Criticality
        {
            get
            {
                return StateCriticality.Error;
            }
        }

    }
}

/*
 * A Warning-level state item for a back pressure that does not fit; it has no text of its own, so
 * the code that adds it must assign the message.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings
{
    /// <summary>
    /// Состояние несоответствия противодавления.
    /// </summary>
    [Serializable()]
    public class IncorrectBuiltUpBackPressureStateItem : StateItem
    {
        
        public IncorrectBuiltUpBackPressureStateItem(StatefulObject associatedObject) : base(associatedObject) { }

        public override StateCriticality Criticality
        {
            get
            {
                return StateCriticality.Warning;
            }
        }

    }

}

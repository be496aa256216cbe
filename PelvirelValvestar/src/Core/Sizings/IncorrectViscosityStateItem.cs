/*
 * Flags an out-of-range viscosity at Warning level; the ISO 4126 liquid condition adds it with the
 * ViscosityTooHigh resource text while its sizing has no valves.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings
{
    /// <summary>
    /// Неккоректное значение вязкости
    /// </summary>
    [Serializable()]
    public class IncorrectViscosityStateItem : StateItem
    {
        
        public IncorrectViscosityStateItem(StatefulObject associatedObject) : base(associatedObject) { }

        public override StateCriticality Criticality
        {
            get
            {
                return StateCriticality.Warning;
            }
        }
    }
}

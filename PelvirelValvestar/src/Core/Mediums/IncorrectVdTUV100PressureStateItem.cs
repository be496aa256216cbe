/*
 * An Error-level state item for a pressure outside the range allowed for VdTÜV 100 sizing; its
 * message is assigned by the code that adds it.
 */
using System;
using Pelvirel.Valvestar.StateManagement;


namespace Pelvirel.Valvestar.Core.Mediums
{
    /// <summary>
    /// Состояние недопустимого давления для подбора по VdTÜV 100.
    /// </summary>
    [Serializable()]
    public class IncorrectVdTUV100PressureStateItem : StateItem
    {
        public IncorrectVdTUV100PressureStateItem(StatefulObject associatedObject)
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

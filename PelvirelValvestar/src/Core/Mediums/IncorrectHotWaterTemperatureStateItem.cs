/*
 * A state item that HotWater declares as possible for itself; its criticality is always Error, and
 * it carries only the associated object and the inherited message.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
    [Serializable]
    public class IncorrectHotWaterTemperatureStateItem : StateItem
    {
        public IncorrectHotWaterTemperatureStateItem(StatefulObject associatedObject) : base(associatedObject)
        {
        }

        public override StateCriticality Criticality
        {
            get { return StateCriticality.Error; }
        }
    }
}

/*
 * A Warning-level state item about the medium in VdTÜV 100 sizing; unlike most items it supplies
 * its own text, read from the WarningVdTUV100Medium resource each time Message is requested.
 */
using System;
using Pelvirel.Valvestar.StateManagement;


namespace Pelvirel.Valvestar.Core.Mediums
{
    /// <summary>
    /// Предупреждающее состояние о среде для подбора по VdTÜV 100.
    /// </summary>
    [Serializable()]
    public class WarningVdTUV100MediumStateItem : StateItem
    {
        
        public WarningVdTUV100MediumStateItem(StatefulObject associatedObject) : base(associatedObject) {}

        public override StateCriticality Criticality
        {
            get
            {
                return StateCriticality.Warning;
            }
        }
        public override string Message
        {
            get
            {
                return Utils.GetResourceString("WarningVdTUV100Medium");
            }
        }
    }
}

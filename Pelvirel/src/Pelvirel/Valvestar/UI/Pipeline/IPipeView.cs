/*
 * Describes the view of one pipe: set-only properties let the caller push text or lists for
 * display, read-write properties carry values both ways, and events report changes from the view.
 */
using System;

using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI.Pipeline
{
    public interface IPipeView
    {
        void DropSubscribers();

        PipeKindEnum PipeKind { get; set; }
        string PipeDesignation { set; }
        bool PipeEnabled { get; set; }
        event EventHandler PipeEnabledChanged;
        string PipeResistance { set; }

        /// <summary>
        /// Set-only; DnSelected reads back which of these entries is chosen.
        /// </summary>
        string[] DnList { set; }
        string DnSelected { get; set; }
        event EventHandler DnSelectedChanged;
        Diameter Diameter { get; set; }
        event EventHandler DiameterChanged;
        /// <summary>
        /// Separate from DiameterChanged, so a change of unit can be handled apart from a change of
        /// value.
        /// </summary>
        event EventHandler DiameterSelectedUnitChanged;
        ItemWithoutUnit Roughness { get; set; }
        event EventHandler RoughnessChanged;
        Length Length { get; set; }
        event EventHandler LengthChanged;
        event EventHandler LengthSelectedUnitChanged;
        Length MaxLength { set; }
        event EventHandler EditPipe;
    }
}

/*
 * Nominal diameter of a connection, held three ways: a metric Diameter, an ASME string and a
 * display string. Changes of the Diameter, through its Changed event, and of Display report a
 * Content change to the parent valve if one is attached; ASME changes raise nothing.
 */
using System;
using Pelvirel.Valvestar.Core.Units;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Valves.Connections 
{
	[Serializable()]
	public sealed class DN : CanCopy 
    {
		private Diameter _din;
		private string _asme;
		private string _display;

        private Valve _parentValve;

		[XmlIgnore()]
		public Valve ParentValve 
        {
			get { return _parentValve; }
            set { _parentValve = value; }
		}

        private void ItemChanged(object sender, EventArgs e)
        {
            if (ParentValve != null)
            {
                ParentValve.OnChanged(Sizings.SizingChangeKind.Content);
            }
        }

        private void OnChanged()
        {
            ItemChanged(this, System.EventArgs.Empty);
        }
		public event EventHandler DisplayChanged = delegate { };

		private void OnDisplayChanged()
        {
			Utils.SafeCall(DisplayChanged, this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Each assignment subscribes ItemChanged to the new Diameter's Changed event, so edits to
		/// the diameter itself reach the parent valve. The value must not be null.
		/// </summary>
		public Diameter DIN 
        {
			get 
            {
				return _din;
			}
			set 
            {
				_din = value;
				_din.Changed += new EventHandler(this.ItemChanged);
			}
		}

		public string ASME 
        {
			get 
            {
				return _asme;
			}
			set 
            {
				_asme = value;
			}
		}

		public string Display 
        {
			get 
            {
				return _display;
			}
			set 
            {
				_display = value;
				OnDisplayChanged();
				OnChanged();
			}
		}

		/// <summary>
		/// din is taken as millimetres. Display is set through its property, so DisplayChanged
		/// fires, but a fresh DN has no parent valve, so OnChanged does nothing.
		/// </summary>
		public static DN Create(double din, string asme, string display)
		{
			DN d = new DN();
			d.DIN = new Diameter(din, LengthUnit.mm);
			d.ASME = asme;
			d.Display = display;

			return d;
		}
	}
}

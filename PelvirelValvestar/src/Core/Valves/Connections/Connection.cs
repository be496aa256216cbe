/*
 * Abstract base for valve end connections. It holds the shared dimensions A, B, C and H, the inlet
 * and outlet code strings, a DN and a connection type, plus the parent valve link used for change
 * notification. XmlInclude lists the three subclasses so XmlSerializer can write and read them
 * through a Connection reference. Subclasses build instances through the generic Create and then
 * set their own parts.
 */
using Pelvirel.Valvestar.Core.Units;
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Valves.Connections {

    [Serializable()]
    [XmlInclude(typeof( FlangedConnection ))]
    [XmlInclude(typeof( CleanServiceConnection ))]
    [XmlInclude(typeof( ThreadedConnection ))]
	public abstract class Connection {
        
        /// <summary>
        /// XmlIgnore keeps this back link out of XML serialization. A deserialized connection
        /// therefore has no parent, and its changes notify nothing until one is set.
        /// </summary>
        private Valve _parentValve;
		
		[XmlIgnore()]
		public Valve ParentValve 
        {
			get { return _parentValve; }
            set { _parentValve = value; }
		}
		
        protected void ItemChanged( object sender, EventArgs e )
        {
            if ( ParentValve != null )
            {
                // Both flags are combined with |, marking the change as affecting content and the
                // valve connection.
                ParentValve.OnChanged( SizingChangeKind.Content | SizingChangeKind.ValveConn );
            }
        }
        
        protected void OnChanged() {
            ItemChanged( this, System.EventArgs.Empty );
        }
		private DN _dn;

		private double _a;

		private double _b;

		private double _c;

		private double _h;

		private string _codeInlet;

		private string _codeOutlet;

		private ValveConnection _connectionType;

		/// <summary>
		/// Plain virtual get and set. FlangedConnection overrides only the getter.
		/// </summary>
		public virtual ValveConnection ConnectionType
        {
            get { return _connectionType; }
            set { _connectionType = value; }
		}

		/// <summary>
		/// The DN takes this connection's parent at assignment time, so the value must not be null.
		/// </summary>
		public virtual Valves.Connections.DN DN 
        {
			get 
            {
				return _dn;
			}
			set 
            {
				_dn = value;
				_dn.ParentValve = ParentValve;
			}
		}

		/// <summary>
		/// The dimension setters raise no change events, unlike the text properties of the derived
		/// classes.
		/// </summary>
		public virtual double A 
        {
			get 
            {
				return _a;
			}
			set 
            {
				_a = value;
			}
		}

		public virtual double B 
        {
			get 
            {
				return _b;
			}
			set 
            {
				_b = value;
			}
		}

		public virtual double C 
        {
			get 
            {
				return _c;
			}
			set 
            {
				_c = value;
			}
		}

		public virtual double H 
        {
			get 
            {
				return _h;
			}
			set 
            {
				_h = value;
			}
		}

		public virtual string CodeInlet 
        {
			get 
            {
				return _codeInlet;
			}
			set 
            {
				_codeInlet = value;
			}
		}

		public virtual string CodeOutlet 
        {
			get 
            {
				return _codeOutlet;
			}
			set 
            {
				_codeOutlet = value;
			}
		}

		/// <summary>
		/// Needs a parameterless constructor. DN.Create stores dnDIN as a Diameter in millimetres.
		/// </summary>
		protected static T Create<T>( double a, double b, double c, double h, string codeInlet, string codeOutlet, double dnDIN, string dnAsme, string dnDisplay ) where T : Connection, new()
		{
			T connection = new T();
			connection.A = a;
			connection.B = b;
			connection.C = c;
			connection.H = h;
			connection.CodeInlet = codeInlet;
			connection.CodeOutlet = codeOutlet;
            connection.DN = Valves.Connections.DN.Create(dnDIN, dnAsme, dnDisplay);
			
			return connection;
		}
	}
}

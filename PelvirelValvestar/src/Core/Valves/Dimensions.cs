/*
 * Holds a valve's main dimensions and weight as unit-aware Diameter, Area and Mass objects and
 * forwards their change events to the owning valve. The constructor creates every object through
 * the property setters, which subscribe on first assignment; later assignments copy a value into
 * the existing object instead of replacing it. D0 and A0 are linked by handlers that rewrite the
 * partner without raising its event, and a change to either asks the parent for a forced
 * recalculation, while the other fields only report a content change. Three Create factories build
 * instances: from raw millimetre and kilogram numbers, as a unit-normalised copy of another
 * instance, or from body values combined with inlet and outlet connections, which then delegates
 * to the first factory.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves.Connections;

namespace Pelvirel.Valvestar.Core.Valves
{
    /// <summary>
    /// Main valve dimensions and weight as unit-aware values. D0 and A0 are kept consistent with
    /// each other, and every change is reported to the parent valve.
    /// </summary>
    [Serializable]
    public class Dimensions
    {
        #region Private fields
        /// <summary>
        /// Owning valve, null until assigned; every notification path checks it first, so an
        /// instance without a parent changes its values without informing anything.
        /// </summary>
        Valve _parentValve;
        #endregion

        /// <summary>
        /// Each backing field is still null here, so every setter takes its first-assignment branch
        /// and subscribes its handler to the new object.
        /// </summary>
        public Dimensions()
        {
            D0 = new Diameter();
            DNInlet = new Diameter();
            DNOutlet = new Diameter();
            // The D0 and A0 handlers each dereference the other field, so both objects must exist
            // before any value change is raised; the constructor creates them before any caller
            // can write a value.
            A0 = new Area();
            A = new Diameter();
            B = new Diameter();
            C = new Diameter();
            D = new Diameter();
            E = new Diameter();
            S1 = new Diameter();
            S2 = new Diameter();
            H = new Diameter();
            Weight = new Mass();
        }

        #region Properties
        /// <summary>
        /// XmlIgnore keeps the owner out of XML output, so after deserialization this stays null
        /// and no valve is notified until it is set again.
        /// </summary>
        [XmlIgnore]
        public Valve ParentValve
        {
            get { return _parentValve; }
            set { _parentValve = value; }
        }

        /// <summary>
        /// Shared handler for every field except D0 and A0; it passes NoNeedUpdateState where the
        /// D0 and A0 handlers pass ForceRecalc.
        /// </summary>
        void ItemChanged(object sender, EventArgs e)
        {
            if (ParentValve != null)
                ParentValve.OnChanged(SizingChangeKind.Content | SizingChangeKind.NoNeedUpdateState);
        }

        Diameter _D0;
        /// <summary>
        /// The setter reads value in both branches, so assigning null throws rather than clearing
        /// the field.
        /// </summary>
        public Diameter D0
        {
            get { return _D0; }
            set
            {
                // The first assignment adopts the object and subscribes to it. Later assignments
                // copy only the value in the incoming unit, so existing subscribers stay attached.
                if (_D0 == null)
                {
                    _D0 = value;
                    _D0.Changed += _D0_Changed;
                }
                else
                {
                    // The incoming object itself is not kept, so later changes to it do not reach
                    // this field; only its value in its own selected unit is written into the
                    // existing _D0.
                    _D0[value.SelectedUnit] = value[value.SelectedUnit];

                }
            }
        }

        /// <summary>
        /// Converts the new D0 to an area through GetArea and writes it in A0's current unit, so A0
        /// keeps whatever unit it displays.
        /// </summary>
        private void _D0_Changed(object sender, EventArgs e)
        {
            // Writing A0 without its event stops A0's handler from writing D0 back and starting an
            // endless loop; Update then notifies A0's own listeners.
            _A0.SetValueWithoutEvent(_D0.GetArea()[_A0.SelectedUnit], _A0.SelectedUnit);
            _A0.Update();

            if (ParentValve != null)
                ParentValve.OnChanged(SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
        }

        Area _A0;
        public Area A0
        {
            get { return _A0; }
            set
            {
                if (_A0 == null)
                {
                    _A0 = value;
                    _A0.Changed += _A0_Changed;
                }
                else
                {
                    _A0[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// Runs when A0 changes and derives D0 from it through GetDiameter, read in D0's current
        /// unit.
        /// </summary>
        private void _A0_Changed(object sender, EventArgs e)
        {
            // Mirrors the D0 handler: D0 is written without its event so the two handlers do not
            // call each other.
            _D0.SetValueWithoutEvent(_A0.GetDiameter()[_D0.SelectedUnit], _D0.SelectedUnit);
            _D0.Update();

            if (ParentValve != null)
                ParentValve.OnChanged(SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
        }

        /// <summary>
        /// A through H, S1, S2 and Weight all follow the D0 setter pattern but subscribe
        /// ItemChanged, so their changes reach the parent without ForceRecalc.
        /// </summary>
        Diameter _A;
        public Diameter A
        {
            get { return _A; }
            set
            {
                if (_A == null)
                {
                    _A = value;
                    _A.Changed += ItemChanged;
                }
                else
                {
                    _A[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        Diameter _B;
        public Diameter B
        {
            get { return _B; }
            set
            {
                if (_B == null)
                {
                    _B = value;
                    _B.Changed += ItemChanged;
                }
                else
                {
                    _B[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        Diameter _C;
        public Diameter C
        {
            get { return _C; }
            set
            {
                if (_C == null)
                {
                    _C = value;
                    _C.Changed += ItemChanged;
                }
                else
                {
                    _C[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        Diameter _d;
        public Diameter D
        {
            get { return _d; }
            set
            {
                if (_d == null)
                {
                    _d = value;
                    _d.Changed += ItemChanged;
                }
                else
                {
                    _d[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        Diameter _e;
        public Diameter E
        {
            get { return _e; }
            set
            {
                if (_e == null)
                {
                    _e = value;
                    _e.Changed += ItemChanged;
                }
                else
                {
                    _e[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        Diameter _S1;
        public Diameter S1
        {
            get { return _S1; }
            set
            {
                if (_S1 == null)
                {
                    _S1 = value;
                    _S1.Changed += ItemChanged;
                }
                else
                {
                    _S1[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        Diameter _S2;
        public Diameter S2
        {
            get { return _S2; }
            set
            {
                if (_S2 == null)
                {
                    _S2 = value;
                    _S2.Changed += ItemChanged;
                }
                else
                {
                    _S2[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        Diameter _H;
        public Diameter H
        {
            get { return _H; }
            set
            {
                if (_H == null)
                {
                    _H = value;
                    _H.Changed += ItemChanged;
                }
                else
                {
                    _H[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// None of the Create factories write DNInlet or DNOutlet, so instances they build, copies
        /// included, keep the empty Diameter objects made by the constructor.
        /// </summary>
        Diameter _DNInlet;
        public Diameter DNInlet
        {
            get { return _DNInlet; }
            set
            {
                // Unlike the other properties, these replace the object on every set and add a
                // handler each time; the old object keeps its subscription.
                _DNInlet = value;
                _DNInlet.Changed += ItemChanged;
            }
        }

        Diameter _DNOutlet;
        public Diameter DNOutlet
        {
            get { return _DNOutlet; }
            set
            {
                _DNOutlet = value;
                _DNOutlet.Changed += ItemChanged;
            }
        }

        Mass _weight;
        public Mass Weight
        {
            get { return _weight; }
            set
            {
                if (_weight == null)
                {
                    _weight = value;
                    _weight.Changed += ItemChanged;
                }
                else
                {
                    _weight[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// Plain string with no change event: setting it does not notify the parent valve.
        /// </summary>
        String _connectionDisplay;
        public String ConnectionDisplay
        {
            get { return _connectionDisplay; }
            set { _connectionDisplay = value; }
        }
        #endregion

        /// <summary>
        /// Inputs are in millimetres and kilograms and are converted into each field's selected
        /// unit. The plain A, B and H values are not stored here; the connection-derived inlet and
        /// outlet values are stored instead.
        /// </summary>
        public static Dimensions Create(
            double D0,
            double A,
            double B,
            double D,
            double E,
            double H,
            double weight,
            String display,
            double inletA,		// Длинна входного коннектора
            double inletH,		// Величина H
            double outletB,		// Длинна выходного коннектора
            double inletC,		// Ширина входного коннектора
            double inletS1,	    // Ширина фланца входного коннектора
            double outletS2	    // Ширина фланца выходного коннектора
            )
        {
            // The new instance has no parent, so any change events raised by the writes below
            // reach no valve.
            Dimensions dim = new Dimensions();
            // Each input is wrapped as millimetres and read back in the field's selected unit;
            // when that unit is mm the number passes through unchanged.
            dim._D0[dim._D0.SelectedUnit] = new Diameter(D0, LengthUnit.mm)[dim._D0.SelectedUnit];
            // A0 is derived from D0 rather than taken as input, so the two agree from the start.
            dim._A0[dim._A0.SelectedUnit] = dim._D0.GetArea()[dim._A0.SelectedUnit];
            // The connection-derived values map onto fields as inletA to A, outletB to B, inletC
            // to C, inletH to H, inletS1 to S1 and outletS2 to S2; D and E are the only plain body
            // lengths stored.
            dim._A[dim._A.SelectedUnit] = new Diameter(inletA, LengthUnit.mm)[dim._A.SelectedUnit];
            dim._B[dim._B.SelectedUnit] = new Diameter(outletB, LengthUnit.mm)[dim._B.SelectedUnit];
            dim._C[dim._C.SelectedUnit] = new Diameter(inletC, LengthUnit.mm)[dim._C.SelectedUnit];
            dim._d[dim._d.SelectedUnit] = new Diameter(D, LengthUnit.mm)[dim._d.SelectedUnit];
            dim._e[dim._e.SelectedUnit] = new Diameter(E, LengthUnit.mm)[dim._e.SelectedUnit];
            dim._S1[dim._S1.SelectedUnit] = new Diameter(inletS1, LengthUnit.mm)[dim._S1.SelectedUnit];
            dim._S2[dim._S2.SelectedUnit] = new Diameter(outletS2, LengthUnit.mm)[dim._S2.SelectedUnit];
            dim._H[dim._H.SelectedUnit] = new Diameter(inletH, LengthUnit.mm)[dim._H.SelectedUnit];
            // Weight goes through the same wrap-and-read step with kilograms as the input unit.
            dim._weight[dim._weight.SelectedUnit] = new Mass(weight, MassUnit.kg)[dim._weight.SelectedUnit];
            dim._connectionDisplay = display;
            return dim;
        }

        /// <summary>
        /// A copy made through millimetres and kilograms, so it holds the same physical values even
        /// when the source uses other display units. A0 is derived again from the copied D0.
        /// </summary>
        public static Dimensions Create(Dimensions rootDimensions)
        {
            // Fields are read straight from the source's backing fields, so rootDimensions must
            // not be null; ParentValve is not copied, so the copy starts without a parent.
            Dimensions dim = new Dimensions();

            dim._D0[dim._D0.SelectedUnit] = new Diameter(
                rootDimensions._D0[LengthUnit.mm], LengthUnit.mm)[dim._D0.SelectedUnit];
            dim._A0[dim._A0.SelectedUnit] = dim._D0.GetArea()[dim._A0.SelectedUnit];

            // Every length is read in millimetres and rewritten in the copy's own selected unit,
            // so a source showing another unit still gives the same physical length.
            dim._A[dim._A.SelectedUnit] = new Diameter(rootDimensions._A[
                LengthUnit.mm], LengthUnit.mm)[dim._A.SelectedUnit];
            dim._B[dim._B.SelectedUnit] = new Diameter(rootDimensions._B[
                LengthUnit.mm], LengthUnit.mm)[dim._B.SelectedUnit];
            dim._C[dim._C.SelectedUnit] = new Diameter(rootDimensions._C[
                LengthUnit.mm], LengthUnit.mm)[dim._C.SelectedUnit];
            dim._d[dim._d.SelectedUnit] = new Diameter(rootDimensions._d[
                LengthUnit.mm], LengthUnit.mm)[dim._d.SelectedUnit];
            dim._e[dim._e.SelectedUnit] = new Diameter(rootDimensions._e[
                LengthUnit.mm], LengthUnit.mm)[dim._e.SelectedUnit];
            dim._S1[dim._S1.SelectedUnit] = new Diameter(rootDimensions._S1[
                LengthUnit.mm], LengthUnit.mm)[dim._S1.SelectedUnit];
            dim._S2[dim._S2.SelectedUnit] = new Diameter(rootDimensions._S2[
                LengthUnit.mm], LengthUnit.mm)[dim._S2.SelectedUnit];
            dim._H[dim._H.SelectedUnit] = new Diameter(rootDimensions._H[
                LengthUnit.mm], LengthUnit.mm)[dim._H.SelectedUnit];

            dim._weight[dim._weight.SelectedUnit] = new Mass(rootDimensions._weight[
                MassUnit.kg], MassUnit.kg)[dim._weight.SelectedUnit];

            // The display string is shared by reference, which is harmless because strings cannot
            // be modified.
            dim._connectionDisplay = rootDimensions._connectionDisplay;

            return dim;
        }

        public static Dimensions Create(
                                        double D0,
                                        double A,
                                        double B,
                                        double D,
                                        double E,
                                        double H,
                                        double weight,
                                        String display,
                                        Connection inletConnection,
                                        Connection outletConnection
                                        )
        {
            // The four branches below cover every combination of null and non-null connections, so
            // dim is always assigned before it is returned.
            Dimensions dim = null;

            // Lengths default to 0 and flange widths to NaN; a connection whose type matches none
            // of the tests below leaves these defaults in place.
            double inletA = 0;
            double outletB = 0;
            double inletH = 0;
            double inletC = 0;
            double inletS1 = Double.NaN;
            double outletS2 = Double.NaN;

            // For a flanged inlet the connection length and height add to the body values; for
            // threaded or clean-service connections a nonzero connection value replaces the body
            // value. For example, a body A of 100 with a flange A of 20 gives 120, and a threaded
            // A of 0 keeps 100.
            if (inletConnection != null)
            {
                if (inletConnection.ConnectionType == ValveConnection.Flanged)
                {
                    inletA = A + inletConnection.A;
                    inletH = H + inletConnection.H;

                    if ((inletConnection.ConnectionType == ValveConnection.Flanged)
                         || (inletConnection.ConnectionType == ValveConnection.CSFlanged))
                    {
                        // S1 is read only for a flanged inlet, through a cast to
                        // FlangedConnection; threaded and clean-service inlets keep S1 as NaN.
                        inletS1 = ((FlangedConnection)inletConnection).S1;
                    }
                }
                else if (inletConnection.ConnectionType == ValveConnection.Threaded
                      || (inletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                {
                    // A zero on the connection means it has no own value, so the body value is
                    // kept; otherwise the connection value wins, so a threaded H of 60 with a body
                    // H of 80 gives 60.
                    inletA = (inletConnection.A == 0.0d) ? A : inletConnection.A;
                    inletH = (inletConnection.H == 0.0d) ? H : inletConnection.H;
                }
            }

            // The outlet contributes only B and S2; it has no height term, so H always comes from
            // the inlet.
            if (outletConnection != null)
            {
                if (outletConnection.ConnectionType == ValveConnection.Flanged)
                {
                    // For example, a body B of 150 with a flange B of 25 gives an outlet length of
                    // 175.
                    outletB = B + outletConnection.B;

                    if ((outletConnection.ConnectionType == ValveConnection.Flanged)
                         || (outletConnection.ConnectionType == ValveConnection.CSFlanged))
                    {
                        outletS2 = ((FlangedConnection)outletConnection).S2;
                    }
                }
                else if ((outletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0
                      || outletConnection.ConnectionType == ValveConnection.Threaded)

                {
                    // Same zero rule as the inlet: a connection B of 0 keeps the body B.
                    outletB = (outletConnection.B == 0.0d) ? B : outletConnection.B;
                }
            }

            if ((inletConnection != null) && (outletConnection != null))
            {
                // C is taken straight from the inlet connection here rather than from the local
                // inletC, which stays 0.
                dim = Create(D0, A, B, D, E, H, weight, display, inletA, inletH, outletB,
                    inletConnection.C, inletS1, outletS2);
            }
            else if ((inletConnection == null) && (outletConnection == null))
            {
                // With neither connection, all connection-derived lengths are 0 and the flange
                // widths are NaN.
                dim = Create(D0, A, B, D, E, H, weight, display, 0, 0, 0, 0, Double.NaN, Double.NaN);
            }
            else if (inletConnection == null)
            {
                // With only an outlet, inletC stays at its initial 0.
                dim = Create(D0, A, B, D, E, H, weight, display, 0, 0, outletB, inletC, Double.NaN, outletS2);
            }
            else if (outletConnection == null)
            {
                // With only an inlet, the outlet length is 0 and S2 is NaN, mirroring the
                // inlet-less branch above.
                dim = Create(D0, A, B, D, E, H, weight, display, inletA, inletH, 0, inletConnection.C, inletS1, Double.NaN);
            }

            return dim;
        }
    }
}

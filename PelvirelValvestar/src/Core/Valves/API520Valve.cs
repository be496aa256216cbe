/*
 * Describes one API 520 valve candidate and links it to the sizing it belongs to and to its
 * calculation result. Create copies a dataset row into the fields, reading A0 in square inches,
 * and leaves ParentSizing and CalculationResult unset. Setting CalculationResult points the result
 * back at this valve. It also points the result at the parent sizing, but only when ParentSizing
 * is already set, so ParentSizing should be set first. The capacity and certified flow properties
 * read from the result and need both links in place.
 */
using System;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Sizings;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.API520;

namespace Pelvirel.Valvestar.Core.Valves
{
    [Serializable()]
    public class API520Valve
    {
        private Sizing _parentSizing;
        private InitialSizingCalculationResult _calculationResult;
        private int _liftingDeviceId;
        private int _bodyId;
        private String _prInlet;
        private String _prOutlet;
        private String _connectionDisplay;
        private String _articleNumber;
        private String _orifice;
        private Area _a0;

        public Area A0
        {
            get { return _a0; }
            set { _a0 = value; }
        }

        public Diameter D0
        {
            // Derived on each read from A0, so it changes whenever A0 is replaced.
            get { return _a0.GetDiameter(); }
        }

        public string PRInlet
        {
            get { return _prInlet; }
            set { _prInlet = value; }
        }

        public string PROutlet
        {
            get { return _prOutlet; }
            set { _prOutlet = value; }
        }

        public string ConnectionDisplay
        {
            get { return _connectionDisplay; }
            set { _connectionDisplay = value; }
        }

        public int LiftingDeviceId
        {
            get { return _liftingDeviceId; }
            set { _liftingDeviceId = value; }
        }

        public int BodyId
        {
            get { return _bodyId; }
            set { _bodyId = value; }
        }

        public string ArticleNumber
        {
            get { return _articleNumber; }
            set { _articleNumber = value; }
        }

        public string Orifice
        {
            get { return _orifice; }
            set { _orifice = value; }
        }

        public InitialSizingCalculationResult CalculationResult
        {
            get { return _calculationResult; }
            // The value must not be null, since the result's back-reference to this valve is
            // written unconditionally.
            set
            {
                _calculationResult = value;
				if (ParentSizing != null)
				{
					_calculationResult.ParentSizing = ParentSizing;
				}
                _calculationResult.API520ParentValve = this;
            }
        }

        public double CapacityExceed
        {
            // Reads the result's capacity exceed in its "percent" unit.
            get { return CalculationResult.CapacityExceed["percent"]; }
        }

        public double CertifiedMassflow
        {
            // Returned in the unit currently selected on the sizing's required mass flow, so the
            // number changes with that selection.
            get { return CalculationResult.CertifiedMassFlow[ParentSizing.ServiceCondition.RequiredMassFlow.SelectedUnit]; }
        }

        public double CertifiedVolumeflow
        {
            get { return CalculationResult.CertifiedVolumeFlow[ParentSizing.ServiceCondition.RequiredVolumeFlow.SelectedUnit]; }
        }

        /// <summary>
        /// Left out of XML serialization, so a deserialized valve has no parent sizing until one is
        /// assigned.
        /// </summary>
        [XmlIgnore()]
		public Sizing ParentSizing
        {
            get { return _parentSizing; }
            set { _parentSizing = value; }
        }

        public static API520Valve Create(API520DataSet.API520Row valveRow)
        {
            return new API520Valve()
            {
                _a0 = new Area(valveRow.A0, AreaUnit.in2),
                _articleNumber = valveRow.ARTICLE,
                _bodyId = valveRow.BODYMAT,
                _connectionDisplay = valveRow.Connection,
                _liftingDeviceId = valveRow.LIFTDEVID,
                _orifice = valveRow.ORIFICE,
                _prInlet = valveRow.PRINLET,
                _prOutlet = valveRow.PROUTLET
            };
        }
    }
}

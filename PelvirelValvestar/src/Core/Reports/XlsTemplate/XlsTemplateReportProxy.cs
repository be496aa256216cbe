/*
 * Flattens one valve and its surroundings into named getters that a spreadsheet report template
 * reads. Most getters return preformatted text, with a separate unit getter beside each one. The
 * constructor captures the parameters and project. Initialize then sets CurrentValve, whose
 * private setter loads spare parts and recalculates the parent sizing and the valve result. From
 * then on, the sizing, medium, pipe, fire-case and two-phase getters find their data through
 * CurrentValve and CurrentSizing on each read. Physical quantities pass through
 * GetPhysicalEntityValue and GetPhysicalEntityUnit, which share one blank rule, visibility flags
 * gate groups of getters, and the drawing getters reload a static cache when the recorded valve
 * differs from the current one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Valves.Connections;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Reports.XlsTemplate
{
    using Utils = Pelvirel.Valvestar.Core.Utils;

    /// <summary>
    /// Flattens the project, profile, sizing and one valve into properties for a spreadsheet report
    /// template. Most values are preformatted strings with separate unit properties. A missing or
    /// zero physical value prints as an empty string.
    /// </summary>
    public class XlsTemplateReportProxy
    {
        #region Members

        #region Reports fields



        /// <summary>
        /// Holds the comment list returned by Comments. That getter replaces this field on each
        /// read: with a freshly built array of the same items, or with null when the list had no
        /// items. After it becomes null, every later read returns null.
        /// </summary>
        CommentItem[] _comments = null;

        #endregion



        #region Outlet Pipe fields

        /// <summary>
        /// Filled by the CurrentPipe setter from the selected pipe's components, in list order. It
        /// is null when the pipe is null or has no components, so the template sees null rather
        /// than an empty array.
        /// </summary>
        PipeComponent[] _outletPipeComponents = null;

        #endregion
               
        #region Pipe fields
        
        /// <summary>
        /// Backing store for CurrentPipe. Always assign through the property rather than this
        /// field, because the property setter also rebuilds the component array and resets the
        /// current component.
        /// </summary>
        OutletLine.Pipe _pipe = null;

        #endregion

        #region SparePart fields

        /// <summary>
        /// Spare parts of the current valve, loaded by the CurrentValve setter and set to null when
        /// the valve is cleared. Valve_SpareParts and GetSparePartByPosition both read this field
        /// without reloading it.
        /// </summary>
        SparePart[] _spareParts = null;

        #endregion

        #region Valve fields

        /// <summary>
        /// The component whose icon OutletPipeComponentIcon returns. The CurrentPipe setter resets
        /// it to the first component of a new pipe, or to null when the pipe has none.
        /// </summary>
        PipeComponent _pipeComponent = null;

        /// <summary>
        /// Backing field of CurrentValve. Writing it directly would skip the spare-part reload and
        /// the recalculation that the property setter performs.
        /// </summary>
        Valve _valve = null;

        /// <summary>
        /// Records the valve whose plain drawing was last loaded into the static cache.
        /// ValveDrawing compares it to CurrentValve by reference and reloads when they differ.
        /// </summary>
        Valve _drawingValve = null;
        /// <summary>
        /// Same role as _drawingValve, but for the drawing with position numbers.
        /// </summary>
        Valve _drawingWithNumberValve = null;
        /// <summary>
        /// Same role as _drawingValve, but for the list of sectional focus images.
        /// </summary>
        Valve _focusesValve = null;
        /// <summary>
        /// Same role as _drawingValve, but for the sectional drawing with numbers.
        /// </summary>
        Valve _sectionalDrawingWithNumberValve = null;
        #endregion

        /// <summary>
        /// A single shared NaN item is returned by every hidden ItemWithoutUnit getter in the
        /// two-phase section. Callers receive the same instance each time.
        /// </summary>
        readonly Units.ItemWithoutUnit _emptyIwu = new Units.ItemWithoutUnit(double.NaN);

        /// <summary>
        /// Captured once in the constructor from parameters.Project. Assigning a different project
        /// to the parameters later does not change what the project getters read.
        /// </summary>
        readonly Projects.Project _project = null;
        /// <summary>
        /// Source of the unit designation and of the selected units that the Profile_ getters
        /// format. It is never null after construction.
        /// </summary>
        readonly XlsTemplateReportParameters _parameters = null;


        /// <summary>
        /// Set and read only through CurrentPageNo. No getter in this class reads it, so it affects
        /// nothing here.
        /// </summary>
        int _currentPageNo = 0;
        /// <summary>
        /// Backing store for TotalPages, which is also a plain stored value that nothing in this
        /// class reads.
        /// </summary>
        int _totalPages = 0;

        #endregion

        /// <summary>
        /// Parameters are required. The project is captured once here, so the project getters
        /// assume parameters.Project is not null.
        /// </summary>
        public XlsTemplateReportProxy(XlsTemplateReportParameters parameters)
        {
            // Failing here keeps every later getter from reaching a null _parameters, because none
            // of them check it again.
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }

            _parameters = parameters;
            // The project getters dereference _project without a check. A null project therefore
            // surfaces only when one of them is read, not here.
            _project = parameters.Project;
        }

        /// <summary>
        /// Each call switches the report to another valve. It reloads the spare parts and
        /// recalculates the valve before any getter is read.
        /// </summary>
        public void Initialize(Valve valve)
        {
            // Passing null is allowed. It clears the spare parts and skips the recalculation, and
            // the valve-dependent getters then return blanks, placeholders or throw, depending on
            // whether they guard CurrentValve.
            CurrentValve = valve;
        }

        #region Static members
        /// <summary>
        /// Gets the correctly formatted string value; 
        /// returned value contains a value and unit in tense that
        /// was specified before invoking this method
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string GetPhysicalEntityValue(PhysicalEntity entity)
        {
            // A value is blank when the entity is null, NaN, or zero in its selected unit. A real
            // zero therefore prints as an empty cell, not "0".
            if (entity == null || entity.IsNaN || entity.IsZeroInSelectedUnit)
            {
                return string.Empty;
            }

            // The text comes from the entity's own ValueAsString. The number is not rounded or
            // reformatted here, so its precision is whatever that method produces.
            string value = entity.ValueAsString();

            return value;
        }

        /// <summary>
        /// Gets the correctly formatted string value;         
        /// returned value contains tense that
        /// was specified before invoking this method
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string GetPhysicalEntityUnit(PhysicalEntity entity)
        {
            // This uses the same three blank rules as GetPhysicalEntityValue. A blank value
            // therefore always comes with a blank unit, and a shown value always comes with its
            // unit.
            if (entity == null || entity.IsNaN || entity.IsZeroInSelectedUnit)
            {
                return string.Empty;
            }

            // Called without an argument on the entity itself. The Profile_ getters instead pass
            // the selected unit explicitly to a freshly built entity.
            string value = entity.LocalizedUnit();

            return value;
        }
        #endregion
        #region Page specific fields

        /// <summary>
        /// This is a plain stored value. Nothing in this class changes it.
        /// </summary>
        public int CurrentPageNo
        {
            // The template host can write the page number into the proxy and read it back. Nothing
            // else in this class depends on it.
            get { return _currentPageNo; }
            set { _currentPageNo = value; }
        }

        /// <summary>
        /// Like CurrentPageNo, a plain stored value that this class never changes or uses.
        /// </summary>
        public int TotalPages
        {
            get { return _totalPages; }
            set { _totalPages = value; }
        }

        #endregion

        #region Profile fields

        public string Profile_UnitsInfoDesignation
        {
            get
            {
                // A null designation is returned as an empty string so the template cell stays
                // blank.
                if (string.IsNullOrEmpty(_parameters.UnitsInfoDesignation))
                {
                    return string.Empty;
                }

                // A non-empty designation is returned unchanged, with no trimming or formatting.
                return _parameters.UnitsInfoDesignation;
            }
        }

        public string Profile_PressureUnits
        {
            get
            {
                // A temporary Pressure is created only to turn the selected unit into its
                // localized text. The other profile unit getters use the same pattern.
                return new Pressure().LocalizedUnit(_parameters.SelectedUnitsInfo.Pressure.Unit);
            }
        }

        public string Profile_TemperatureUnits
        {
            get
            {
                // Uses the temperature unit selected on the report parameters, so it reflects the
                // chosen profile rather than the unit stored on any service condition value.
                return new Temperature().LocalizedUnit(_parameters.SelectedUnitsInfo.Temperature.Unit);
            }
        }

        public string Profile_MassFlowUnits
        {
            get
            {
                // Same pattern for mass flow: a temporary MassFlow is only a carrier for turning
                // the selected unit into its localized text.
                return new MassFlow().LocalizedUnit(_parameters.SelectedUnitsInfo.MassFlow.Unit);
            }
        }

        public string Profile_VolumeFlowUnits
        {
            get
            {
                // Same pattern for volume flow, using the volume flow unit from the selected
                // units.
                return new VolumeFlow().LocalizedUnit(_parameters.SelectedUnitsInfo.VolumeFlow.Unit);
            }
        }

        public string Profile_LengthUnits
        {
            get
            {
                // Same pattern for length, using the length unit from the selected units.
                return new Length().LocalizedUnit(_parameters.SelectedUnitsInfo.Length.Unit);
            }
        }

        public string Profile_AreaUnits
        {
            get
            {
                // Same pattern for area, using the area unit from the selected units.
                return new Area().LocalizedUnit(_parameters.SelectedUnitsInfo.Area.Unit);
            }
        }

        #endregion

        #region Sizing specific fields

        /// <summary>
        /// Derived rather than stored. Each access reads the current valve's ParentSizing again,
        /// and the result is null when no valve has been set.
        /// </summary>
        public Sizings.Sizing CurrentSizing
        {
            get
            {
                if (CurrentValve != null)
                {
                    // A valve with no parent sizing also yields null here. Most sizing getters do
                    // not guard against that and would throw.
                    return CurrentValve.ParentSizing;
                }

                return null;
            }
        }

        #endregion

        #region Valve specific fields

        public Valve CurrentValve
        {
            get
            {
                // Returns the valve set by Initialize, or null before the first call and after
                // Initialize(null).
                return _valve;
            }

            private set
            {
                // The field is written first so that CurrentSizing, which reads CurrentValve,
                // already points at the new valve's sizing when Recalculate runs below.
                _valve = value;                

                if (_valve != null)
                {
                    // Spare parts are loaded before the recalculation. They are therefore in place
                    // even when the recalculation below throws.
                    _spareParts = SpareParts.GetSpareParts(_valve);

                    // Exceptions from either recalculation are swallowed, so setting the valve
                    // never fails. If the valve has no parent sizing, the first call throws and
                    // the valve's own result is not recalculated either. The report then shows
                    // whatever results the objects already hold.
                    try
                    {
                        // The parent sizing is recalculated before the valve's result. Both run
                        // again on every assignment of a non-null valve.
                        CurrentSizing.Recalculate();
                        // Runs only if the sizing recalculation returned normally, because both
                        // calls share one try block.
                        _valve.CalculationResult.Recalculate();
                    }
                    catch 
                    { }
                }
                else
                {
                    // Clearing the spare parts prevents a null valve from leaving the previous
                    // valve's parts visible through Valve_SpareParts.
                    _spareParts = null;
                }
            }
        }
         
        #endregion

        #region Preferences fields

         /// <summary>
        /// Gets the warning text - "No data available"
        /// </summary>         
        public string ReportsPartListWarning
        {
            get
            {
               // Looked up by resource key on each read. Nothing is cached in the proxy.
               return Utils.GetResourceString("Reports.PartListWarning");
            }
        }

        #endregion
                
        #region Other members

        public string ProfilePhone   
        {
            get
            {
                // Reads the globally current profile, not the report parameters. The phone, fax
                // and email cells therefore reflect whichever profile is active when the template
                // reads them, and this chain assumes Company and Phones are set.
                return Profiles.Profile.CurrentProfile.Company.Phones.Phone;
            }
        }

        public string ProfileFax   
        {
            get
            {
                // Same global profile chain as ProfilePhone, returning the fax entry.
                return Profiles.Profile.CurrentProfile.Company.Phones.Fax;
            }
        }

        public string ProfileEmail
        {
            get
            {
                // Reads the company email directly from the current profile's company.
                return Profiles.Profile.CurrentProfile.Company.Email;
            }
        }

        /// <summary>
        /// This always returns an empty string. The selected pressure unit comes from
        /// Profile_PressureUnits.
        /// </summary>
        public string Profile_PressureUnit
        {
            get
            {
                return string.Empty;
            }
        }

        #region Project

        public string ProjectName
        {
            get
            {
                // Reads the project captured in the constructor. There is no null check, so it
                // requires parameters.Project to have been set.
                return _project.Name;
            }
        }

        public string ProjectDescription  
        {
            get
            {
                // Returns the project's description as stored, possibly null.
                return _project.Description;
            }
        }

        public string ApplicationVersion   
        {
            get
            {
                // Taken from the project's stored info, not from the running assembly.
                return _project.ProjectInfo.ApplicationVersion; 
            }
        }

        #endregion

        #region Label

        public string ProjectJob
        {
            get
            {                
              // Each project field is looked up by its designation number. The ...Text twin
              // returns the label for the same field.
              return _project.Fields[DAL.Designations.DesignationNumbers.Commission].Value;                
            }
        }

        public string ProjectJobText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Commission].Designation;
            }
        }

        public string ProjectCustomer
        {
            get
            {
                // Every Value and Designation pair below follows the same lookup by designation
                // number. Only the number differs.
                return _project.Fields[DAL.Designations.DesignationNumbers.Customer].Value;
            }
        }

        public string ProjectCustomerText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Customer].Designation;
            }
        }

        public string ProjectClient
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Client].Value;
            }
        }

        public string ProjectClientText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Client].Designation;
            }
        }

        public string ProjectProject_site
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Project_site].Value;
            }
        }

        public string ProjectProject_siteText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Project_site].Designation;
            }
        }

        public string ProjectPlant
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Plant].Value;
            }
        }

        public string ProjectPlantText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Plant].Designation;
            }
        }

        public string ProjectLocation
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Location].Value;
            }
        }

        public string ProjectLocationText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Location].Designation;
            }
        }

        public string ProjectContractor
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Contractor].Value;
            }
        }

        public string ProjectContractorText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Contractor].Designation;
            }
        }

        public string ProjectProject_reference
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Project_reference].Value;
            }
        }

        public string ProjectProject_referenceText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Project_reference].Designation;
            }
        }

        public string ProjectDoc
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Doc].Value;
            }
        }

        public string ProjectDocText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Doc].Designation;
            }
        }

        public string ProjectPlace_of_installation
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Place_of_installation].Value;
            }
        }

        public string ProjectPlace_of_installationText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Place_of_installation].Designation;
            }
        }

        public string ProjectJobNo
        {
            get
            {
                // ProjectJob reads the Commission designation, while this reads the Job
                // designation. The two names refer to separate project fields.
                return _project.Fields[DAL.Designations.DesignationNumbers.Job].Value;
            }
        }

        public string ProjectJobNoText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Job].Designation;
            }
        }

        public string ProjectProtected_equipment
        {
            get
            {
                // The last pair in this group reads the Protected_equipment designation by the
                // same pattern.
                return _project.Fields[DAL.Designations.DesignationNumbers.Protected_equipment].Value;
            }
        }

        public string ProjectProtected_equipmentText
        {
            get
            {
                return _project.Fields[DAL.Designations.DesignationNumbers.Protected_equipment].Designation;
            }
        }

        #endregion

        #region Medium
        Core.Mediums.Medium CurrentMedium
        {
            get
            {
                if (CurrentSizing == null)
                {
                    // When there is no sizing, a fresh blank Gas is returned on each call. Medium
                    // getters can then read properties without a null check. Gas-specific getters
                    // still run against this placeholder.
                    return new Core.Mediums.Gas
                    {
                        Name = string.Empty
                    };
                }
                else
                {
                    // With a sizing present, its medium is returned as stored and can be any
                    // medium subtype. Each getter below picks its own subtype with an as cast and
                    // falls back to an empty string.
                    return CurrentSizing.Medium;
                }
            }
        }
        #region Gas

        public string Gas_Molarmass
        {
            get
            {
                // The as cast yields null for any non-gas medium, so the getter returns an empty
                // string. With no sizing, the placeholder Gas passes the cast, and its property
                // goes through the blank rules of GetPhysicalEntityValue.
                var gas = CurrentMedium as Core.Mediums.Gas;
                if (gas != null)
                {
                    return GetPhysicalEntityValue(gas.Molarmass1);
                }
                return string.Empty;
            }
        }

        public string Gas_K
        {
            get
            {
                var gas = CurrentMedium as Core.Mediums.Gas;
                if (gas != null)
                {
                    // Same cast-and-fallback as Gas_Molarmass. Only the property read differs.
                    return GetPhysicalEntityValue(gas.k1);
                }
                return string.Empty;
            }
        }

        public string Gas_Z
        {
            get
            {
                var gas = CurrentMedium as Core.Mediums.Gas;
                if (gas != null)
                {
                    // Same cast-and-fallback as the other gas getters.
                    return GetPhysicalEntityValue(gas.Z1);
                }
                return string.Empty;
            }
        }

        public string OperSpGr
        {
            get
            {
                if (CurrentSizing != null && Standard.ASMEVIII == CurrentSizing.Standard && MediumType.Liquid == CurrentSizing.MediumType)
                {
                    // Only ASME VIII liquid sizings get a specific gravity. The cast relies on the
                    // medium being a Liquid whenever MediumType is Liquid.
                    double g = Calculations.ASMEVIII.GetG(((Core.Mediums.Liquid)CurrentSizing.Medium).Density1);
                    // The plain double is wrapped in an ItemWithoutUnit only to reuse its ToString
                    // formatting. A NaN or zero result is not blanked, because the blank rules of
                    // GetPhysicalEntityValue are not applied.
                    return new ItemWithoutUnit(g).ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        #region Liquid

        public string Liquid_Density
        {
            get
            {
                // Only a Liquid medium yields text. With no sizing, the placeholder is a Gas, so
                // the cast fails and the cell is blank.
                var liquid = CurrentMedium as Core.Mediums.Liquid;
                if (liquid != null)
                {
                    return GetPhysicalEntityValue(liquid.Density1);
                }
                return string.Empty;
            }
        }

        public string Liquid_Viscosity
        {
            get
            {
                var liquid = CurrentMedium as Core.Mediums.Liquid;
                // Same liquid-only pattern, reading the viscosity.
                if (liquid != null)
                {
                    return GetPhysicalEntityValue(liquid.Viscosity);
                }
                return string.Empty;
            }
        }
        #endregion

        #region Medium

        public string Medium_State
        {
            get
            {
                if (CurrentSizing != null)
                {
                    // This is formatted as "name (medium type)", where the type is the localized
                    // enum text.
                    return string.Format("{0} ({1})", Medium_Name, new EnumInfo(CurrentSizing.MediumType, typeof(MediumType)));
                }
                return string.Empty;
            }
        }

        public string Medium_Name
        {
            get
            {
                // CurrentMedium returns null only when the sizing's own Medium is null. Without a
                // sizing, the placeholder already carries an empty name.
                if (CurrentMedium == null)
                {
                    return string.Empty;
                }

                return CurrentMedium.Name;
            }
        }

        public string Medium_Formula
        {
            get
            {
                // Unlike Medium_Name, this has no null check, so it needs CurrentMedium to be
                // non-null.
                return CurrentMedium.Formula;
            }
        }
        #endregion

        #region Steam

        public string Steam_K
        {
            get
            {
                // Steam values show only for a Steam medium. Any other medium, including the
                // no-sizing placeholder Gas, gives an empty string.
                var steam = CurrentMedium as Core.Mediums.Steam;
                if (steam != null)
                {
                    return GetPhysicalEntityValue(steam.k);
                }
                return string.Empty;
            }
        }

        public string Steam_V
        {
            get
            {
                var steam = CurrentMedium as Core.Mediums.Steam;
                // Same steam-only pattern as Steam_K.
                if (steam != null)
                {
                    return GetPhysicalEntityValue(steam.v);
                }
                return string.Empty;
            }
        }
        #endregion

        #region HotWater

        public string HotWater_k
        {
            get
            {
                // All six hot-water getters share this shape, and each returns an empty string for
                // any medium that is not HotWater.
                var hotWater = CurrentMedium as Core.Mediums.HotWater;
                if (hotWater != null)
                {
                    return GetPhysicalEntityValue(hotWater.k);
                }
                return string.Empty;
            }
        }
        public string HotWater_xd
        {
            get
            {
                var hotWater = CurrentMedium as Core.Mediums.HotWater;
                // Same hot-water pattern as HotWater_k, reading xd.
                if (hotWater != null)
                {
                    return GetPhysicalEntityValue(hotWater.xd);
                }
                return string.Empty;
            }
        }
        public string HotWater_xf
        {
            get
            {
                var hotWater = CurrentMedium as Core.Mediums.HotWater;
                // Same hot-water pattern, reading xf.
                if (hotWater != null)
                {
                    return GetPhysicalEntityValue(hotWater.xf);
                }
                return string.Empty;
            }
        }
        public string HotWater_h
        {
            get
            {
                var hotWater = CurrentMedium as Core.Mediums.HotWater;
                // Same hot-water pattern, reading h.
                if (hotWater != null)
                {
                    return GetPhysicalEntityValue(hotWater.h);
                }
                return string.Empty;
            }
        }
        public string HotWater_h_
        {
            get
            {
                var hotWater = CurrentMedium as Core.Mediums.HotWater;
                // Same hot-water pattern, reading h_ rather than h.
                if (hotWater != null)
                {
                    return GetPhysicalEntityValue(hotWater.h_);
                }
                return string.Empty;
            }
        }
        public string HotWater_r
        {
            get
            {
                var hotWater = CurrentMedium as Core.Mediums.HotWater;
                // Same hot-water pattern, reading r.
                if (hotWater != null)
                {
                    return GetPhysicalEntityValue(hotWater.r);
                }
                return string.Empty;
            }
        }
        #endregion
        #endregion

        #region Sizing

        public string Sizing_Name
        {
            get
            {
                if (CurrentSizing != null)
                {
                    // The sizing's ToString supplies the display text. With no current valve or
                    // sizing, the cell is blank.
                    return CurrentSizing.ToString();
                }

                return string.Empty;
            }
        }

        public string Sizing_FullName
        {
            get
            {
                // No null check, unlike Sizing_Name, so this needs a current valve with a parent
                // sizing.
                return CurrentSizing.FullName;
            }
        }

        public Image LogoImageLeft
        {
            get
            {
                // Logotypes come from the globally current profile, not from the report
                // parameters, and this assumes CurrentProfile itself is set.
                if (Profiles.Profile.CurrentProfile.Logotypes == null)
                {
                    return null;
                }

                // The left slot shows LogoImage2 and the right slot LogoImage1. Without logotypes,
                // both slots are null.
                return Profiles.Profile.CurrentProfile.Logotypes.LogoImage2;
            }
        }

        public Image LogoImageRight
        {
            get
            {
                // Same null guard as LogoImageLeft. With logotypes present, this slot returns
                // LogoImage1.
                if (Profiles.Profile.CurrentProfile.Logotypes == null)
                {
                    return null;
                }

                return Profiles.Profile.CurrentProfile.Logotypes.LogoImage1;
            }
        }

        public string SizingDateOfCreation
        {
            get
            {
                // Returns the stored Created text unchanged. It requires a current sizing and its
                // SizingInfo.
                return CurrentSizing.SizingInfo.Created;
            }
        }

        /// <summary>
        /// This assumes CurrentSizing is not null. It yields null for any standard other than API
        /// 520.
        /// </summary>
        Sizings.API520.API520Sizing CurrentSizingAPI520
        {
            get
            {
                // The cast assumes every sizing whose Standard is API520 is an API520Sizing
                // instance. Callers such as InitialSizingVisible check the standard before relying
                // on it.
                if (CurrentSizing.Standard == Standard.API520)
                {
                    return (API520Sizing)CurrentSizing;
                }
                else
                {
                    return null;
                }
            }
        }

        public string SizingTag_No
        {
            get
            {
                // Returns the tag number as stored. There is no null check, so it needs a current
                // sizing.
                return CurrentSizing.TagNo;
            }
        }

        #endregion

        #region Comments

        public CommentItem[] Comments
        {
            get
            {
                // An empty comment list is turned into null, so the template sees either null or a
                // non-empty array.
                if (_comments != null)
                {
                    // The collection is used to count and re-enumerate the items. The result is a
                    // new array holding the same items in the same order, and it replaces
                    // _comments.
                    GenericCollection<CommentItem> tempComments = new GenericCollection<CommentItem>();
                    foreach (CommentItem item in _comments)
                    {
                        tempComments.Add(item);
                    }

                    if (tempComments.Count > 0)
                    {
                        // Because the new array replaces the field, each later read rebuilds from
                        // the previous result. Repeated reads therefore keep returning arrays with
                        // equal contents.
                        _comments = new CommentItem[tempComments.Count];
                        int i = 0;
                        foreach (CommentItem item in tempComments)
                        {
                            _comments.SetValue(item, i);
                            i++;
                        }
                    }
                    else
                    {
                        // Once the field is null, the outer check skips this block on every later
                        // read, so Comments keeps returning null.
                        _comments = null;
                    }
                }

                return _comments;
            }
        }



        #endregion

        #region Process data

        public string LatentHeatOfVaporization
        {
            get
            {
                // Checking once here lets the branches below read the Case property without
                // further null tests, because ServiceConditionTwoPhaseFlow is re-evaluated but
                // stays the same for one sizing.
                if (ServiceConditionTwoPhaseFlow == null)
                {
                    return string.Empty;
                }

                // The Case values are combined as bit flags. D1 and D2 take the D21 figure. Any
                // case other than D9 takes the D22 figure, and otherwise the D23 figure is used.
                // The order matters, because more than one process data check could otherwise
                // apply.
                if (ProcessData_D21 != null && (ServiceConditionTwoPhaseFlow.Case & (Sizings.API520.Case.CaseD1 | Sizings.API520.Case.CaseD2)) != 0)
                {
                    // The D21 value is blank unless its section is None or SectionD212. So a D1 or
                    // D2 case in another section prints nothing here, even when D22 or D23 data
                    // would exist.
                    return ProcessDataD21hvl0;
                }
                else
                {
                    // Reached when there is no D21 data or the case is neither D1 nor D2. For
                    // example, D22 data with case D8 prints hvls here, while D22 data with case D9
                    // skips this and falls to the D23 check.
                    if (ProcessData_D22 != null && ServiceConditionTwoPhaseFlow.Case != Sizings.API520.Case.CaseD9)
                    {
                        return ProcessDataD22hvls;
                    }
                    else
                    {
                        if (ProcessData_D23 != null)
                        {
                            // The D23 figure is itself blank unless the section is SectionD23,
                            // because ProcessDataD23hvl0 applies ProcessDataD23Visible.
                            return ProcessDataD23hvl0;
                        }
                    }
                }

                // Reached when no branch produced a value, for example when the process data is
                // D22 and the case is D9.
                return string.Empty;
            }
        }

        public string LatentHeatOfVaporizationUnit
        {
            get
            {
                // The same branch order as LatentHeatOfVaporization keeps the value and its unit
                // from the same process data. A non-null ProcessData_D21 or ProcessData_D22
                // implies the two-phase service condition exists, so Case is only read when it is
                // present.
                if (ProcessData_D21 != null && (ServiceConditionTwoPhaseFlow.Case & (Sizings.API520.Case.CaseD1 | Sizings.API520.Case.CaseD2)) != 0)
                {
                    // Blank under the same section rule as ProcessDataD21hvl0, so an empty value
                    // always comes with an empty unit.
                    return ProcessDataD21hvl0Unit;
                }
                else
                {
                    if (ProcessData_D22 != null && ServiceConditionTwoPhaseFlow.Case != Sizings.API520.Case.CaseD9)
                    {
                        return ProcessDataD22hvlsUnit;
                    }
                    else
                    {
                        if (ProcessData_D23 != null)
                        {
                            return ProcessDataD23hvl0Unit;
                        }
                    }
                }

                // Unlike LatentHeatOfVaporization, there is no early return when the two-phase
                // condition is missing. The null ProcessData_ checks cover that case before Case
                // is read.
                return string.Empty;
            }
        }

        #endregion

        #region Fire Case

        public FireCase.FireCaseAPI520 Firecase
        {
            get
            {
                // Returned as stored, and null means the sizing has no fire case. This reads
                // CurrentSizing without a check, so every getter that goes through Firecase needs
                // a current valve with a parent sizing.
                return CurrentSizing.FireCase;
            }
        }

        public bool FireCaseVisible
        {
            get
            {
                // Gives the template a flag to hide the fire-case block when the sizing has none.
                return CurrentSizing.FireCase != null;
            }
        }

        public string FireCaseCalculationType
        {
            get
            {
                // With no fire case, enum and string rows print blank and ItemWithoutUnit rows
                // return NaN.
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The cell shows the ToString of an EnumInfo built from the value and its enum
                // type. The other enum rows below follow the same pattern.
                return new EnumInfo(Firecase.CalculationType, typeof(FireCaseCalculationType)).ToString();
            }
        }

        public string FireCaseVesselType
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same enum-to-text pattern as FireCaseCalculationType, using the VesselType enum.
                return new EnumInfo(Firecase.VesselType, typeof(VesselType)).ToString();
            }
        }

        public string FireCaseVesselHead
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same enum-to-text pattern, using VesselHeadType.
                return new EnumInfo(Firecase.VesselHead, typeof(VesselHeadType)).ToString();
            }
        }

        public string FireCaseVesselDiameter
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Lengths go through the shared blank rules, so a zero or NaN diameter prints as
                // an empty cell.
                return GetPhysicalEntityValue(Firecase.VesselDiameter);
            }
        }

        public string FireCaseVesselLength
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same as the diameter row: zero, NaN or null prints as an empty cell.
                return GetPhysicalEntityValue(Firecase.VesselLength);
            }
        }

        public string FireCaseVesselElevation
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same blank rules. An elevation of exactly zero in the selected unit therefore
                // prints empty, not "0".
                return GetPhysicalEntityValue(Firecase.VesselElevation);
            }
        }

        public string FireCaseLiquidDepth
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same blank rules, applied to the liquid depth.
                return GetPhysicalEntityValue(Firecase.LiquidDepth);
            }
        }

        public string FireCaseVesselIsolation
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Enum row built from IsolationType with the VesselIsolationType enum.
                return new EnumInfo(Firecase.IsolationType, typeof(VesselIsolationType)).ToString();
            }
        }

        public ItemWithoutUnit FireCaseEnvFactor
        {
            get
            {
                if (Firecase == null)
                {
                    // Builds a fresh NaN item on each call, unlike the two-phase getters, which
                    // all share the single _emptyIwu instance.
                    return new ItemWithoutUnit(double.NaN);
                }

                // With a fire case present, the factor object is returned as stored and is not
                // formatted here. A caller receives the fire case's own instance.
                return Firecase.EnvironmentFactor;
            }
        }

        public string FireCaseEvaporationHeat
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same blank rules as the other physical fire-case rows.
                return GetPhysicalEntityValue(Firecase.EvaporationHeat);
            }
        }

        public string FireCaseDrainagePresence
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The drainage flag is shown through the YesNoEnum text rather than as a bool.
                return new EnumInfo(Firecase.DrainagePresence, typeof(YesNoEnum)).ToString();
            }
        }

        public string FireCaseWettedSurfaceCalc
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The calculated and manual wetted surfaces are separate rows. Both print, and
                // neither takes priority here, unlike the manual override in Valve_CDTP.
                return GetPhysicalEntityValue(Firecase.WettedSurfaceCalculated);
            }
        }

        public string FireCaseWettedSurfaceManual
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The manual surface row. A manual value of zero prints as an empty cell under the
                // shared blank rules.
                return GetPhysicalEntityValue(Firecase.WettedSurfaceManual);
            }
        }

        public string FireCaseVesselWallTemperature
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same blank rules, applied to the wall temperature. A temperature of exactly zero
                // in the selected unit prints as an empty cell.
                return GetPhysicalEntityValue(Firecase.VesselWallTemperature);
            }
        }

        public string FireCaseGasNormalPressure
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same blank rules, applied to the gas normal pressure.
                return GetPhysicalEntityValue(Firecase.GasNormalPressure);
            }
        }

        public string FireCaseGasNormalTemperature
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Same blank rules, applied to the gas normal temperature.
                return GetPhysicalEntityValue(Firecase.GasNormalTemperature);
            }
        }

        public string FireCaseLiquidLevel
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The row named LiquidLevel reads EffectiveLiquidLevel from the fire case. The
                // matching unit getter reads the same property.
                return GetPhysicalEntityValue(Firecase.EffectiveLiquidLevel);
            }
        }

        public ItemWithoutUnit FireCaseEnvFactorMin
        {
            get
            {
                if (Firecase == null)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Returned as stored, like FireCaseEnvFactor. Only a missing fire case produces
                // the fresh NaN item.
                return Firecase.MinimumFactorValue;
            }
        }
        

        public ItemWithoutUnit FireCaseDischargeCoef
        {
            get
            {
                if (Firecase == null)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Same unitless pattern as the other factor rows.
                return Firecase.DischargeCoefficient;
            }
        }

        public string FireCaseUnwettedSurfaceCalc
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The calculated and manual unwetted surfaces are separate rows, like the wetted
                // pair.
                return GetPhysicalEntityValue(Firecase.UnwettedSurfaceCalculated);
            }
        }

        public string FireCaseUnwettedSurfaceManual
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The manual unwetted surface row, which follows the same blank rules.
                return GetPhysicalEntityValue(Firecase.UnwettedSurfaceManual);
            }
        }

        public string FireCaseMinimumMassFlow
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The row named MinimumMassFlow reads RequiredMassFlow, and its unit getter reads
                // the same property.
                return GetPhysicalEntityValue(Firecase.RequiredMassFlow);
            }
        }

        public string FireCaseMinimumFlowArea
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // The row named MinimumFlowArea reads RequiredFlowArea from the fire case.
                return GetPhysicalEntityValue(Firecase.RequiredFlowArea);
            }
        }

        #endregion

        #region Service condition

        public string MAWP
        {
            get
            {
                // The service-condition getters read CurrentSizing.ServiceCondition without null
                // checks. Each one needs a current sizing that has a service condition.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.MAWP);
            }
        }

        public string SetPressure
        {
            get
            {
                // Same pattern. A set pressure of zero in the selected unit prints as an empty
                // cell.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.SetPressure);
            }
        }

        public string PressureDrop
        {
            get
            {
                // Same pattern, reading the pressure drop.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.PressureDrop);
            }
        }

        public string Pressure
        {
            get
            {
                // The service pressure. Valve_Kw also reads this property, together with
                // BackPressure, to compute Kw.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.Pressure);
            }
        }

        public string BackPressure
        {
            get
            {
                // The total back pressure. The three rows below expose its parts separately, and
                // nothing here adds them up.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressure);
            }
        }

        public string BackPressureConstant
        {
            get
            {
                // One of the back-pressure parts, printed on its own row.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressureConstant);
            }
        }

        public string BackPressureSupImpVariable
        {
            get
            {
                // One of the back-pressure parts, printed on its own row.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressureSupImpVariable);
            }
        }

        public string BackPressureBuiltUp
        {
            get
            {
                // One of the back-pressure parts, printed on its own row.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressureBuiltUp);
            }
        }


        public string Temperature
        {
            get
            {
                // Always prints the service temperature, whereas RelTemperature prints it only for
                // saturated steam.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.Temperature);
            }
        }
        public string OperatingTemperature
        {
            get
            {
                // The operating temperature is a separate value from Temperature and goes through
                // the same blank rules.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.OperatingTemperature);
            }
        }

        public string RelTemperature
        {
            get
            {
                // Only saturated steam shows the service temperature in this row. Every other
                // medium type leaves it blank.
                if (CurrentSizing != null && CurrentSizing.MediumType == MediumType.SaturatedSteam)
                {
                    return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.Temperature);
                }
                // This row is empty for every medium except saturated steam, even when a
                // temperature is set.
                return string.Empty;
            }
        }

        public string Overpressure
        {
            get
            {
                // Same service-condition pattern, reading the overpressure.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.Overpressure);
            }
        }

        public string RequiredMassFlow
        {
            get
            {
                // Required flows are three separate rows: mass, volume and standard volume. Each
                // blanks independently, so a sizing that sets only one of them shows one filled
                // cell.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.RequiredMassFlow);
            }
        }

        public string RequiredVolumeFlow
        {
            get
            {
                // The volume-flow row of the three required flows.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.RequiredVolumeFlow);
            }
        }

        public string RequiredStandardVolumeFlow
        {
            get
            {
                // The standard-volume-flow row of the three required flows.
                return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.RequiredStandardVolumeFlow);
            }
        }

        #endregion

        #region Stand

        public string EnvironmentalPressure
        {
            get
            {
                // Read from the sizing's configuration, not its service condition, so it does not
                // depend on the service condition being set.
                return GetPhysicalEntityValue(CurrentSizing.Configuration.EnvironmentalPressure);
            }
        }

        public bool RaptureDiskVisible
        {
            get
            {
                // This flag follows IsAPI alone, while RaptureDisk returns a Kc for ASME VIII and
                // API 520 service conditions. The two are computed independently.
                return CurrentSizing.IsAPI;
            }
        }

        public ItemWithoutUnit RaptureDisk
        {
            get
            {
                ItemWithoutUnit result = null;
                // Kc is read only from ASME VIII and API 520 service conditions. Any other service
                // condition yields null.
                if (CurrentSizing.ServiceCondition is Sizings.ASMEVIII.ServiceConditionASMEVIII)
                {
                    result = ((Sizings.ASMEVIII.ServiceConditionASMEVIII)CurrentSizing.ServiceCondition).Kc;
                }
                else if (CurrentSizing.ServiceCondition is Sizings.API520.ServiceConditionAPI520)
                {
                    result = ((Sizings.API520.ServiceConditionAPI520)CurrentSizing.ServiceCondition).Kc;
                }

                // Null is returned for any other service-condition type, and also when the service
                // condition itself is null, because the is tests fail on null.
                return result;
            }
        }

        public bool DrynessVisible
        {
            get
            {
                // Needs a current sizing. The flag is true only for EN ISO 4126 combined with
                // wetted steam, and Dryness gates on it.
                return CurrentSizing.Standard == Standard.ENISO4126 && CurrentSizing.MediumType == MediumType.WettedSteam;
            }
        }

        public ItemWithoutUnit Dryness
        {
            get
            {
                // The dryness x exists only for EN ISO 4126 wetted steam. In every other case the
                // result is null, not a NaN item.
                if (DrynessVisible)
                {
                    if (CurrentSizing.ServiceCondition != null)
                    {
                        if (CurrentSizing.ServiceCondition is Sizings.ISO4126.ServiceConditionWettedSteamISO4126)
                        {
                            // A sizing that passes DrynessVisible but holds another
                            // service-condition type still returns null.
                            return ((Sizings.ISO4126.ServiceConditionWettedSteamISO4126)CurrentSizing.ServiceCondition).x;
                        }
                    }                    
                }
                return null;
            }
        }

        public string CaseForBlowOff
        {
            get
            {
                // Passes the sizing's CaseForBlowOf text through unchanged.
                return CurrentSizing.CaseForBlowOf;
            }
        }

        public bool InitialSizingVisible
        {
            get
            {
                // The later InitialSizing getters read only the first API 520 valve. This check
                // guarantees that at least one exists before they index it.
                bool result = CurrentSizing.Standard == Standard.API520 && CurrentSizingAPI520 != null;
                // The checks are done one at a time so that CurrentSizingAPI520 is dereferenced
                // only after it is known to be non-null.
                if (!result)
                {
                    return false;
                }
                result = CurrentSizingAPI520.API520Valves != null;
                if (!result)
                {
                    return false;
                }
                // An empty valve list also hides the initial sizing, so the getters below can
                // index element 0 safely.
                result = CurrentSizingAPI520.API520Valves.Count > 0;
                return result;
            }
        }

        public string InitialSizingNPS
        {
            get
            {
                if (!InitialSizingVisible)
                {
                    return string.Empty;
                }

                // Each InitialSizing getter re-evaluates InitialSizingVisible, so the full chain
                // of sizing checks runs again on every read.
                return CurrentSizingAPI520.API520Valves[0].ConnectionDisplay;
            }
        }

        public string InitialSizingPR
        {
            get
            {
                if (!InitialSizingVisible)
                {
                    return string.Empty;
                }

                // This is formatted as "inlet x outlet". For example, inlet rating 150 and outlet
                // rating 300 give "150 x 300".
                return CurrentSizingAPI520.API520Valves[0].PRInlet + " x " + CurrentSizingAPI520.API520Valves[0].PROutlet;
            }
        }

        public string InitialSizingMaterial
        {
            get
            {
                if (!InitialSizingVisible)
                {
                    return string.Empty;
                }

                // BodyId is turned into the name of the matching API520Material item. No localized
                // text is used.
                return Utils.GetEnumItemName<API520Material>(CurrentSizingAPI520.API520Valves[0].BodyId);
            }
        }

        public string InitialSizingRequiredOrifice
        {
            get
            {
                if (!InitialSizingVisible)
                {
                    return string.Empty;
                }

                // The initial-sizing data lives on an API520CalculationResult. Any other result
                // type prints an empty string even when the visibility check passed.
                if (CurrentSizingAPI520.CalculationResult is Pelvirel.Valvestar.Core.Sizings.API520.API520CalculationResult)
                {
                    return ((Pelvirel.Valvestar.Core.Sizings.API520.API520CalculationResult)CurrentSizingAPI520.CalculationResult).InitialSizingCalculationResult.RequiredOrifice;
                }

                return string.Empty;
            }
        }

        public string InitialSizingSelectedOrifice
        {
            get
            {
                if (!InitialSizingVisible)
                {
                    return string.Empty;
                }

                if (CurrentSizingAPI520.CalculationResult is Pelvirel.Valvestar.Core.Sizings.API520.API520CalculationResult)
                {
                    // SelectedOrifice goes through ToString, while RequiredOrifice above is
                    // returned as stored.
                    return ((Pelvirel.Valvestar.Core.Sizings.API520.API520CalculationResult)CurrentSizingAPI520.CalculationResult).InitialSizingCalculationResult.SelectedOrifice.ToString();
                }

                return string.Empty;
            }
        }        

        #endregion

        #region Inlet Pipe

        InletLine InletPipeLine
        {
            get
            {
                // No null check. Callers first test IsInletPipeLineVisible, which reads
                // CurrentSizing without a check as well, so a current sizing is required.
                return CurrentSizing.InletLine;                
            }
        }

        bool IsInletPipeLineVisible
        {
            get
            {
                // An inlet line is optional. When it is missing, strings print blank and
                // ItemWithoutUnit values are NaN.
                if (CurrentSizing.InletLine == null)
                {
                    return false;
                }

                return true;
            }
        }

        public string InletPipeLength
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Goes through the blank rules, so a zero length prints as an empty cell.
                return GetPhysicalEntityValue(InletPipeLine.Length);
            }
        }

        public string InletAccordingTo
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                string value = string.Empty;

                // Only AD 2000 and EN ISO 4126 lines get a "calculated according to" text. Other
                // standards print an empty string.
                if (InletPipeLine.Standard == Standard.AD2000A2)
                {
                    // The AD 2000 text comes from a shared Utils member. The outlet line uses the
                    // same two texts.
                    value = Utils.CalculationAccordingToAD2000;
                }
                else if (InletPipeLine.Standard == Standard.ENISO4126)
                {
                    value = Utils.CalculationAccordingToISO;
                }

                return value;
            }
        }

        public string InletPipeInnerDiameter
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Each inlet getter reads CurrentSizing.InletLine twice, once in the visibility
                // test and once through InletPipeLine.
                return GetPhysicalEntityValue(InletPipeLine.InnerDiameter);
            }
        }

        public ItemWithoutUnit InletPipeRoughness
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    // Unitless rows return a fresh NaN item when the line is hidden, so the
                    // template still receives an ItemWithoutUnit to format.
                    return new ItemWithoutUnit(double.NaN);
                }

                return InletPipeLine.Roughness;
            }
        }

        public ItemWithoutUnit InletPipeResistenceOfCompleteLine
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Returned as stored when the line exists, so the caller receives the line's own
                // item.
                return InletPipeLine.ResistanceOfCompleteLine;
            }
        }

        public ItemWithoutUnit InletPipeResistenceOfPipeComponents
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Same unitless pattern, reading the resistance of the pipe components.
                return InletPipeLine.ResistanceOfPipeComponents;
            }
        }

        public string InletPipePressureLoss
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Physical inlet values use the blank rules, so a zero pressure loss prints as an
                // empty cell.
                return GetPhysicalEntityValue(InletPipeLine.PressureLoss);
            }
        }

        public ItemWithoutUnit InletPipeResistanceOfStraightLine
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Same unitless pattern, reading the resistance of the straight line.
                return InletPipeLine.ResistanceOfStraightLine;
            }
        }

        public ItemWithoutUnit InletPipeLambda
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // The line's friction factor, returned as stored under the same visibility rule.
                return InletPipeLine.Lambda;
            }
        }

        public string InletPipeAllowablePressureLoss
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // The allowable loss is printed independently of PressureLoss. No comparison
                // between them happens here.
                return GetPhysicalEntityValue(InletPipeLine.AllowablePressureLoss);
            }
        }

        public string InletPipePressureLossPercentage
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // The percentage also passes through the blank rules, so a zero percentage prints
                // as an empty cell.
                return GetPhysicalEntityValue(InletPipeLine.PressureLossPercentage);
            }
        }

        public ItemWithoutUnit InletPipePermitedResistance
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Same unitless pattern, reading the permitted resistance.
                return InletPipeLine.PermitedResistance;
            }
        }

        public string InletPipeMaximumLengthOfStraightLine
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Same blank rules, applied to the maximum straight-line length.
                return GetPhysicalEntityValue(InletPipeLine.MaximumLengthOfStraightLine);
            }
        }

        public string InletPipeMaximumLengthOfStraightLineWithoutComponents
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Same blank rules, applied to the maximum length without components.
                return GetPhysicalEntityValue(InletPipeLine.MaximumLengthOfStraightLineWithoutComponents);
            }
        }

        public string InletPipeH
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Same blank rules, applied to H.
                return GetPhysicalEntityValue(InletPipeLine.H);
            }
        }

        #endregion

        #region Outlet Piep

        bool IsOutletPipeLineVisible
        {
            get
            {
                // This guards against both a missing sizing and a missing outlet line.
                // OutletPipeLine relies on it to return null.
                if (CurrentSizing == null)
                {
                    return false;
                }

                if (CurrentSizing.OutletLine == null)
                {
                    return false;
                }

                return true;
            }
        }

        OutletLine OutletPipeLine
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    return null;
                }

                // Because the visibility test passed, this returns a non-null outlet line.
                return CurrentSizing.OutletLine;
            }
        }

        public string OutletAccordingTo
        {
            get
            {
                // Unlike InletAccordingTo, this reads CurrentSizing.OutletLine directly rather
                // than through IsOutletPipeLineVisible, so it needs a current sizing.
                string value = "";
                if (CurrentSizing.OutletLine != null)
                {
                    if (CurrentSizing.OutletLine.Standard == Standard.AD2000A2)
                    {
                        value = Utils.CalculationAccordingToAD2000;
                    }
                    else if (CurrentSizing.OutletLine.Standard == Standard.ENISO4126)
                    {
                        value = Utils.CalculationAccordingToISO;
                    }
                }

                // Stays an empty string when the line is missing or its standard is neither AD
                // 2000 nor EN ISO 4126.
                return value;
            }
        }
        /// <summary>
        /// Assigning a pipe here is what fills OutletPipeComponents and resets
        /// CurrentPipeComponent. The outlet pipe getters below read this property without a null
        /// check.
        /// </summary>
        Pelvirel.Valvestar.Core.Pipes.OutletLine.Pipe CurrentPipe
        {
            get
            {
                return _pipe;
            }

            set
            {
                // Stored before the component check, so the getter returns the new pipe even when
                // it has no components.
                _pipe = value;

                // A pipe with no components clears both the component array and the current
                // component. So OutletPipeComponents is null, not empty, in that case.
                if (_pipe != null && _pipe.Components.Count > 0)
                {
                    // The array is sized from Components.Count but filled from the binding list
                    // over the same member. Both must therefore yield the same items in the same
                    // order.
                    System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource(_pipe, "Components");

                    _outletPipeComponents = new PipeComponent[_pipe.Components.Count];

                    int index = 0;
                    // Each list item is cast to PipeComponent by the foreach. For example, a pipe
                    // with three components gives an array of length 3, filled at indexes 0, 1 and
                    // 2.
                    foreach (PipeComponent item in bs.List)
                    {
                        _outletPipeComponents.SetValue(item, index);
                        index++;
                    }

                    // The first component becomes the current one. OutletPipeComponentIcon then
                    // shows that component's icon.
                    CurrentPipeComponent = _outletPipeComponents[0];
                }
                else
                {
                    _outletPipeComponents = null;
                    // Clearing the current component makes OutletPipeComponentIcon return null for
                    // an empty or missing pipe.
                    CurrentPipeComponent = null;
                }

            }
        }

        public PipeComponent CurrentPipeComponent
        {
            get
            {
                return _pipeComponent;
            }

            set
            {
                // A plain store. Nothing checks that the component belongs to the current pipe's
                // array.
                _pipeComponent = value;
            }
        }

        public Image OutletPipeComponentIcon
        {
            get
            {
                if (_pipeComponent != null)
                {
                    // IconIndex indexes the shared pipe icon image list. It must lie within that
                    // list's range.
                    return Pelvirel.Valvestar.Core.Pipes.Line.GetPipeIconsImageList().Images[_pipeComponent.IconIndex];
                }

                // Returns no icon when no component is selected.
                return null;
            }
        }

        public PipeComponent[] OutletPipeComponents
        {
            // Returns the array itself, not a copy, so changes a caller makes to its elements show
            // in later reads.
            get { return _outletPipeComponents; }
        }


        public string OutletPipeLength
        {
            get
            {
                // Reads CurrentPipe without a null check, so a pipe must be selected first. The
                // blank rules still apply to the length.
                return GetPhysicalEntityValue(CurrentPipe.Length);
            }
        }

        public string OutletPipeInnerDiameter
        {
            get
            {
                // Same requirement as OutletPipeLength: a selected pipe.
                return GetPhysicalEntityValue(CurrentPipe.InnerDiameter);
            }
        }

        public ItemWithoutUnit OutletPipeRoughness
        {
            get
            {
                // The pipe's roughness is returned as stored, with no NaN fallback, unlike
                // InletPipeRoughness.
                return CurrentPipe.Roughness;
            }
        }

        public ItemWithoutUnit OutletPipeResistenceOfPipeComponents
        {
            get
            {
                // Returns the fittings resistance raw. OutletPipeComponentsZetaTotal prints the
                // same property as text.
                return CurrentPipe.EffResistanceFittings;
            }
        }

        public string OutletPipePressureLossInReductor
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Read from the outlet line rather than CurrentPipe, so it is guarded by
                // IsOutletPipeLineVisible instead.
                return GetPhysicalEntityValue(OutletPipeLine.SilencerPressureDrop);
            }
        }

        public ItemWithoutUnit OutletPipeResistanceOfStraightLine
        {
            get
            {
                // Reads the straight-line part of the selected pipe's effective resistance.
                return CurrentPipe.EffResistanceStraight;
            }
        }

        public ItemWithoutUnit OutletPipeLambda
        {
            get
            {
                // The pipe's friction coefficient is shown in the lambda row, matching the inlet
                // line's Lambda.
                return CurrentPipe.FrictionCoefficient;
            }
        }

        public ItemWithoutUnit OutletPipeResistenceOfCompleteLine
        {
            get
            {
                // The selected pipe's total effective resistance, as opposed to the whole line's
                // EffTotalResistance in OutletPipePermitedResistance.
                return CurrentPipe.EffResistance;
            }
        }

        public ItemWithoutUnit OutletPipePermitedResistance
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    // Returns a fresh NaN item when there is no sizing or outlet line, the same
                    // fallback the inlet rows use.
                    return new ItemWithoutUnit(double.NaN);
                }

                // The permitted resistance comes from the whole outlet line of the parent sizing,
                // not from CurrentPipe.
                return CurrentValve.ParentSizing.OutletLine.EffTotalResistance;
            }
        }

        public string OutletPipeMaximumLengthOfStraightLine
        {
            get
            {
                // Reads the selected pipe's MaxLength through the blank rules.
                return GetPhysicalEntityValue(CurrentPipe.MaxLength);
            }
        }

        public string OutletPipeComponentsZetaTotal
        {
            get
            {
                // Passes EffResistanceFittings to the value formatter, while
                // OutletPipeResistenceOfPipeComponents returns the same property unformatted.
                return GetPhysicalEntityValue(CurrentPipe.EffResistanceFittings);
            }
        }

        public string OutletPipeH
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Guarded by the outlet line check, because it reads the line's
                // HeightOfLiquidColumn rather than the selected pipe.
                return GetPhysicalEntityValue(OutletPipeLine.HeightOfLiquidColumn);
            }
        }

        public string OutletPipeBuiltupRatio
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Same guard and blank rules, reading the built-up ratio of the outlet line.
                return GetPhysicalEntityValue(OutletPipeLine.BuiltupRatio);
            }
        }
        #endregion

        #region First sizing

        public string Sizing_CertifiedMassFlow
        {
            get
            {
                // The first-sizing getters read the sizing's own calculation result. The Valve_
                // getters further down read the valve's result, and both were recalculated when
                // the valve was set, unless that recalculation threw.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CertifiedMassFlow);
            }
        }

        public string Sizing_CapacityExceed
        {
            get
            {
                // Needs a current sizing with a calculation result. Neither is checked here.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CapacityExceed);
            }
        }

        public string Sizing_Ksh
        {
            get
            {
                // Ksh has no matching unit getter in the unit section.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.Ksh);
            }
        }

        public string Sizing_CertifiedStandardVolumeFlow
        {
            get
            {                
                // Same pattern as the other sizing result rows, reading the certified standard
                // volume flow.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CertifiedStandardVolumeFlow);
            }
        }

        public string Sizing_CertifiedVolumeFlow
        {
            get
            {
                // Same pattern, reading the certified volume flow.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CertifiedVolumeFlow);
            }
        }

        public string Sizing_MaximumMassFlow
        {
            get
            {
                // Same pattern, reading the maximum mass flow.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.MaximumMassFlow);
            }
        }

        public string Sizing_MaximumStandardVolumeFlow
        {
            get
            {
                // Same pattern, reading the maximum standard volume flow.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.MaximumStandardVolumeFlow);
            }
        }

        public string Sizing_MaximumVolumeFlow
        {
            get
            {
                // Same pattern, reading the maximum volume flow.
                return GetPhysicalEntityValue(CurrentSizing.CalculationResult.MaximumVolumeFlow);
            }
        }

        #endregion

        #region Valve

        public string Valve_ArticleNumber
        {
            get
            {
                // The article and lift-characteristic getters read CurrentValve without a null
                // check, so they need Initialize to have been called with a valve.
                return CurrentValve.ArticleNumber;
            }
        }

        public string Valve_ArticleNumberCustomized
        {
            get
            {
                // The customized article number is returned as stored, beside the plain
                // ArticleNumber.
                return CurrentValve.ArticleNumberCustomized;
            }
        }

        public string Valve_ASMENBGS
        {
            get
            {
                // Returned as stored, with no null guard on the valve.
                return CurrentValve.ASMENBGS;
            }
        }

        public string Valve_ASMENBL
        {
            get
            {
                // Returned as stored, with no null guard on the valve.
                return CurrentValve.ASMENBL;
            }
        }

        public LiftCharacteristic Valve_LiftCharacteristicGasAD2000A2
        {
            get
            {
                // The four lift characteristics are returned as stored objects.
                // Valve_SafetyOrRelief picks one of them by standard and medium type and prints
                // its ToString.
                return CurrentValve.LiftCharacteristicGasAD2000A2;
            }
        }

        public LiftCharacteristic Valve_LiftCharacteristicGasAPI
        {
            get
            {
                // Read by Valve_SafetyOrRelief for API sizings with a Gas medium.
                return CurrentValve.LiftCharacteristicGasAPI;
            }
        }

        public LiftCharacteristic Valve_LiftCharacteristicLiquidAD2000A2
        {
            get
            {
                // Read by Valve_SafetyOrRelief for AD 2000 sizings with any medium other than Gas.
                return CurrentValve.LiftCharacteristicLiquidAD2000A2;
            }
        }

        public LiftCharacteristic Valve_LiftCharacteristicLiquidAPI
        {
            get
            {
                // Read by Valve_SafetyOrRelief for API sizings with any medium other than Gas.
                return CurrentValve.LiftCharacteristicLiquidAPI;
            }
        }

        public string Valve_SafetyOrRelief
        {
            get
            {
                if (CurrentSizing != null && CurrentValve != null)
                {
                    // For API sizings, every medium type other than Gas uses the liquid lift
                    // characteristic. Standards other than API and AD 2000 print an empty string.
                    if (CurrentSizing.IsAPI)
                    {
                        if (CurrentSizing.MediumType != MediumType.Gas)
                        {
                            // For example, an API sizing with saturated steam prints the liquid
                            // characteristic here, because only Gas takes the gas one.
                            return Valve_LiftCharacteristicLiquidAPI.ToString();
                        }
                        else
                        {
                            return Valve_LiftCharacteristicGasAPI.ToString();
                        }
                    }
                    else if (CurrentSizing.Standard == Standard.AD2000A2)
                    {
                        if (CurrentSizing.MediumType != MediumType.Gas)
                        {
                            return Valve_LiftCharacteristicLiquidAD2000A2.ToString();
                        }
                        else
                        {
                            return Valve_LiftCharacteristicGasAD2000A2.ToString();
                        }
                    }
                }

                // Also reached when there is no sizing or valve.
                return string.Empty;
            }
        }

        public Bonnet Valve_Bonnet
        {
            get
            {
                if (CurrentValve == null)
                {
                    // A missing valve or bonnet yields a new empty Bonnet, so template bindings
                    // never see null. Body and LiftingDevice follow the same rule.
                    return new Bonnet();
                }

                if (CurrentValve.Bonnet == null)
                {
                    // A valve without a bonnet also gets a new empty Bonnet. Every call returns a
                    // different instance.
                    return new Bonnet();
                }

                return CurrentValve.Bonnet;
            }
        }

        public bool Valve_OrifiseVisible
        {
            get
            {
                if (CurrentSizing == null)
                {
                    return false;
                }
                // Orifice data is shown only for API sizings, the same rule that Valve_Orifice
                // applies.
                return CurrentSizing.IsAPI;
            }
        }

        public string Valve_OrderCode
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }
                // Returned as stored. Only a missing valve is mapped to an empty string.
                return CurrentValve.OrderCode;
            }
        }

        public string Valve_ShortOrderCode
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard as Valve_OrderCode, returning the short form.
                return CurrentValve.ShortOrderCode;
            }
        }

        public string Valve_Orifice
        {
            get
            {
                string result = "";
                // The orifice letter is shown only for API sizings. It is empty for other
                // standards.
                if (CurrentSizing.IsAPI)
                {
                    // For API sizings, this needs a current valve with an Orifice object. Non-API
                    // sizings never read it. CurrentSizing itself is not null-checked.
                    result = CurrentValve.Orifice.ASME;
                }

                return result;
            }
        }

        public LiftingDevice Valve_LiftingDevice
        {
            get
            {
                if (CurrentValve == null)
                {
                    return new LiftingDevice();
                }

                // Unlike Valve_Bonnet, a valve whose LiftingDevice is null returns null here. Only
                // a missing valve gets a new empty instance.
                return CurrentValve.LiftingDevice;
            }
        }

        public Body Valve_Body
        {
            get
            {
                if (CurrentValve == null)
                {
                    return new Body();
                }

                // Same rule as Valve_LiftingDevice: only a missing valve produces a new Body, and
                // a valve with a null Body returns null.
                return CurrentValve.Body;
            }
        }

        public string Valve_Manufacturer
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Returned as stored when a valve is set.
                return CurrentValve.Manufacturer;
            }
        }

        public string Valve_Orifice_ASME
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Unlike Valve_Orifice, this prints the ASME orifice for any standard. It guards
                // the valve but not its Orifice object.
                return CurrentValve.Orifice.ASME;
            }
        }

        public string Valve_Orifice_LEO_GS
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard as Valve_Orifice_ASME, returning the LEO_GS designation.
                return CurrentValve.Orifice.LEO_GS;
            }
        }

        public string Valve_Orifice_LEO_L
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard, returning the LEO_L designation.
                return CurrentValve.Orifice.LEO_L;
            }
        }

        public ItemWithoutUnit Valve_SBMAX
        {
            get
            {
                if (CurrentValve == null)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Returned as stored. The fresh NaN item above is created only when there is no
                // valve.
                return CurrentValve.SBMAX;
            }
        }

        public ItemWithoutUnit Valve_SBMIN
        {
            get
            {
                if (CurrentValve == null)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Same pattern as Valve_SBMAX.
                return CurrentValve.SBMIN;
            }
        }

        public string Valve_TUVLISTNO
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Returned as stored under the same valve guard.
                return CurrentValve.TUVLISTNO;
            }
        }

        public string Valve_NozzleDesign
        {
            get
            {
                // The nozzle design is looked up by article number on every read. CurrentValve is
                // not null-checked here.
                NozzleDesign nd = Pelvirel.Valvestar.Core.DAL.Valves.Valves.GetNozzleDesign(CurrentValve.ArticleNumber);
                // Any known nozzle design prints the same "present" resource text. Unknown prints
                // an empty string.
                if (nd == NozzleDesign.NozzleAbsent)
                {
                    return "";
                }

                // The resource text is looked up per read, and any value other than NozzleAbsent
                // reaches this line.
                return Utils.GetResourceString("NozzleDesign.NozzlePresent");
            }
        }

        public PartList Valve_PartList
        {
            get
            {
                // Returns the valve's part list itself, without filtering or copying.
                return CurrentValve.Components.Parts;
            }
        }
        
        public SparePart[] Valve_SpareParts
        {
            get
            {
                // Returns the array stored by the CurrentValve setter. Reading it does not reload
                // the spare parts.
                return _spareParts;
            }
        }

        public SparePart GetSparePartByPosition(int position)
        {
            SparePart result = null;
            if (Valve_SpareParts != null)
            {
                // This returns the first spare part with the given position. It returns null when
                // the valve has no spare part list or nothing matches.
                result = Array.Find(Valve_SpareParts,
                                    delegate(SparePart sparePart)
                                    {
                                        // Positions are compared by equality. For example, with
                                        // parts at positions 10, 20 and 20, a call with 20 returns
                                        // the first of the two.
                                        return sparePart.PosNo == position;
                                    }
                                    );
            }

            return result;
        }

        public string Valve_CertifiedMassFlow
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // The valve result getters guard the valve but read CalculationResult without a
                // check, so a valve must carry a result object.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.CertifiedMassFlow);
            }
        }

        public string Valve_CapacityExceed
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard and blank rules, reading the capacity excess.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.CapacityExceed);
            }
        }

        public string Valve_CertifiedStandardVolumeFlow
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard and blank rules, reading the certified standard volume flow.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.CertifiedStandardVolumeFlow);
            }
        }

        public string Valve_CertifiedVolumeFlow
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard and blank rules, reading the certified volume flow.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.CertifiedVolumeFlow);
            }
        }

        public string Valve_MaximumMassFlow
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard and blank rules, reading the maximum mass flow.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.MaximumMassFlow);
            }
        }

        public string Valve_MaximumStandardVolumeFlow
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard and blank rules, reading the maximum standard volume flow.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.MaximumStandardVolumeFlow);
            }
        }

        public string Valve_MaximumVolumeFlow
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Same guard and blank rules, reading the maximum volume flow.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.MaximumVolumeFlow);
            }
        }

        public string Valve_NoiseAD2000A2
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // All three standards' noise values are exposed. None is chosen here by the
                // sizing's standard, so unused ones simply print blank when they are zero or NaN.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.NoiseAD2000A2);
            }
        }

        public string Valve_NoiseAPI520
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // The API 520 noise row, under the same guard and blank rules.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.NoiseAPI520);
            }
        }

        public string Valve_NoiseISO4126
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // The ISO 4126 noise row, under the same guard and blank rules.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.NoiseISO4126);
            }
        }

        public string Valve_ReactionForceAD2000A2
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // As with noise, one reaction-force row exists for each standard, and each row
                // blanks independently.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.ReactionForceAD2000A2);
            }
        }

        public string Valve_ReactionForceAPI520
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // The API 520 reaction-force row.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.ReactionForceAPI520);
            }
        }

        public string Valve_ReactionForceISO4126
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // The ISO 4126 reaction-force row.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.ReactionForceISO4126);
            }
        }

        public string Valve_RequiredDischargeArea
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Required discharge area, under the same guard and blank rules.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.RequiredDischargeArea);
            }
        }

        public string Valve_RequiredDischargeDiameter
        {
            get
            {
                if (CurrentValve == null)
                {
                    return string.Empty;
                }

                // Required discharge diameter, under the same guard and blank rules.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.RequiredDischargeDiameter);
            }
        }

        public ItemWithoutUnit Valve_Re 
        {
            get
            {
                if (CurrentValve == null)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Returned as stored, with a fresh NaN item only when there is no valve.
                return CurrentValve.CalculationResult.Re;
            }
        }

        public ItemWithoutUnit Valve_Kv
        {
            get
            {
                if (CurrentValve == null)
                {
                    return new ItemWithoutUnit(double.NaN);
                }

                // Same pattern as Valve_Re.
                return CurrentValve.CalculationResult.Kv;
            }
        }

        public string Valve_Kb
        {
            get
            {
                // Kb is shown only for non-liquid API sizings.
                if (CurrentSizing != null && CurrentSizing.MediumType != MediumType.Liquid && CurrentSizing.IsAPI)
                {
                    // Kb is printed through its own ToString rather than GetPhysicalEntityValue,
                    // so the NaN and zero blank rules do not apply here.
                    return CurrentValve.CalculationResult.Kb.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public ItemWithoutUnit Valve_Ktpf
        {
            get
            {
                // No guard on CurrentValve here, unlike Valve_Re and Valve_Kv.
                return CurrentValve.CalculationResult.Ktpf;
            }
        }

        public string Valve_Kw
        {
            get
            {
                // The cell is blank unless the sizing is API and a valve is set.
                if (CurrentSizing == null || !CurrentSizing.IsAPI || CurrentValve == null)
                {
                    return string.Empty;
                }

                // Kw is computed on each read from the service pressure, the back pressure and
                // whether the valve has steel bellows.
                double kw = Calculations.ASMEVIII.GetKw(CurrentSizing.ServiceCondition.Pressure, CurrentSizing.ServiceCondition.BackPressure, CurrentValve.Components.HasSteelBellows);
                // The computed double is wrapped only to reuse ItemWithoutUnit's ToString, so NaN
                // is not blanked.
                return new ItemWithoutUnit(kw).ToString();
            }
        }

        public string Valve_CDTP
        {
            get
            {
                string result = string.Empty;

                if (CurrentValve != null && CurrentValve.CalculationResult != null)
                {
                    // CdtpManual is read once into a local variable, so the override test and the
                    // formatting use the same object.
                    Pressure cdtp = CurrentValve.CalculationResult.CdtpManual;

                    // A manual CDTP overrides the calculated one only when it is set, not NaN, and
                    // non-zero in its own selected unit. Valve_CDTPUnit applies the same test so
                    // the value and unit always match.
                    if (cdtp != null && !cdtp.IsNaN && !Utils.IsZero(cdtp[cdtp.SelectedUnit]))
                    {
                        // return CdtpManual
                        result = GetPhysicalEntityValue(cdtp);
                    }
                    else
                    {
                        // return Cdtp
                        result = GetPhysicalEntityValue(CurrentValve.CalculationResult.Cdtp);
                    }
                }

                // Stays empty when there is no valve or result. For example, a manual CDTP of 0 in
                // the selected unit fails the zero test and the calculated Cdtp prints, while a
                // manual 12 prints 12.
                return result;
            }
        }

        public string Valve_CDTP_Manual
        {
            get
            {                
                // Prints the manual CDTP alone. A zero or NaN manual value gives an empty cell
                // even while Valve_CDTP shows the calculated one.
                return GetPhysicalEntityValue(CurrentValve.CalculationResult.CdtpManual);
            }
        }

        public string Valve_PMAXASME
        {
            get
            {                
                // Approval limits go through the blank rules, so a limit of exactly zero in the
                // selected unit prints as an empty cell. They need a valve with Approvals set.
                return GetPhysicalEntityValue(CurrentValve.Approvals.PMAXASME);
            }
        }

        public string Valve_PMAXTUEV
        {
            get
            {
                // Same approvals pattern, reading the TUEV maximum pressure.
                return GetPhysicalEntityValue(CurrentValve.Approvals.PMAXTUEV);
            }
        }

        public string Valve_PMINASME
        {
            get
            {
                // A minimum pressure of zero also prints empty under the shared blank rules.
                return GetPhysicalEntityValue(CurrentValve.Approvals.PMINASME);
            }
        }
        public string Valve_PMINTUEV
        {
            get
            {
                // Same approvals pattern, reading the TUEV minimum pressure.
                return GetPhysicalEntityValue(CurrentValve.Approvals.PMINTUEV);
            }
        }

        public string Valve_TMAXASME
        {
            get
            {
                // Same approvals pattern, reading the ASME maximum temperature.
                return GetPhysicalEntityValue(CurrentValve.Approvals.TMAXASME);
            }
        }
        public string Valve_TMAXTUEV
        {
            get
            {
                // Same approvals pattern, reading the TUEV maximum temperature.
                return GetPhysicalEntityValue(CurrentValve.Approvals.TMAXTUEV);
            }
        }
        public string Valve_TMINASME
        {
            get
            {
                // Same approvals pattern, reading the ASME minimum temperature.
                return GetPhysicalEntityValue(CurrentValve.Approvals.TMINASME);
            }
        }
        public string Valve_TMINTUEV
        {
            get
            {
                // Same approvals pattern, reading the TUEV minimum temperature.
                return GetPhysicalEntityValue(CurrentValve.Approvals.TMINTUEV);
            }
        }

        public DischargeCoefficient Valve_ALPHA_DG
        {
            get
            {
                // The coefficient getters return the valve's coefficient objects without
                // formatting. Valve_Certified_Ad and Valve_DischargeCoefficient turn some of them
                // into text.
                return CurrentValve.Coefficients.ALPHA_DG;
            }
        }
        public DischargeCoefficient Valve_ALPHA_F
        {
            get
            {
                // The liquid partner of ALPHA_DG. Valve_Certified_Ad selects this pair for AD 2000
                // sizings.
                return CurrentValve.Coefficients.ALPHA_F;
            }
        }
        public Coefficient Valve_HD0GS_A
        {
            get
            {
                // The HD0GS and HD0L groups below are returned the same way, each straight from
                // CurrentValve.Coefficients.
                return CurrentValve.Coefficients.HD0GS_A;
            }
        }
        public Coefficient Valve_HD0GS_B
        {
            get
            {
                return CurrentValve.Coefficients.HD0GS_B;
            }
        }
        public Coefficient Valve_HD0GS_C
        {
            get
            {
                return CurrentValve.Coefficients.HD0GS_C;
            }
        }
        public Coefficient Valve_HD0GS_MAX
        {
            get
            {
                return CurrentValve.Coefficients.HD0GS_MAX;
            }
        }
        public Coefficient Valve_HD0GS_MIN
        {
            get
            {
                return CurrentValve.Coefficients.HD0GS_MIN;
            }
        }
        public Coefficient Valve_HD0L_A
        {
            get
            {
                // The first of the HD0L coefficients, returned as stored.
                return CurrentValve.Coefficients.HD0L_A;
            }
        }
        public Coefficient Valve_HD0L_B
        {
            get
            {
                return CurrentValve.Coefficients.HD0L_B;
            }
        }
        public Coefficient Valve_HD0L_C
        {
            get
            {
                return CurrentValve.Coefficients.HD0L_C;
            }
        }
        public Coefficient Valve_HD0L_MAX
        {
            get
            {
                return CurrentValve.Coefficients.HD0L_MAX;
            }
        }
        public Coefficient Valve_HD0L_MIN
        {
            get
            {
                return CurrentValve.Coefficients.HD0L_MIN;
            }
        }

        /// <summary>
        /// Chooses appropriate discharge coefficien (_K_DG or _K_F) and prints out it
        /// in order to print correct one in reports (see LMS_281)
        /// </summary>
        public string Valve_DischargeCoefficient
        {
            get
            {
                // Unlike Valve_Certified_Ad, only Gas and Liquid yield a coefficient here. Every
                // other medium type prints an empty string.
                switch (CurrentValve.ParentSizing.MediumType)
                {
                    case MediumType.Gas:
                        // The medium type is read from CurrentValve.ParentSizing, which is the
                        // same object as CurrentSizing.
                        return Valve_K_DG.ToString();
                    case MediumType.Liquid:
                        // Only Liquid reaches K_F. For example, a Steam sizing matches neither
                        // case and prints an empty string.
                        return Valve_K_F.ToString();                    
                }

                return "";
            }
        }

        public DischargeCoefficient Valve_K_DG
        {
            get
            {
                // The default gas coefficient. Valve_Certified_Ad uses it unless the standard
                // switches to another pair.
                return CurrentValve.Coefficients.K_DG;
            }
        }
        public DischargeCoefficient Valve_K_F
        {
            get
            {
                // The default liquid coefficient, used unless the standard switches to another
                // pair.
                return CurrentValve.Coefficients.K_F;
            }
        }
        public DischargeCoefficient Valve_K_DR_DG
        {
            get
            {
                // The gas coefficient that Valve_Certified_Ad uses for EN ISO 4126 sizings.
                return CurrentValve.Coefficients.K_DR_DG;
            }
        }
        public DischargeCoefficient Valve_K_DR_F
        {
            get
            {
                // The liquid coefficient that Valve_Certified_Ad uses for EN ISO 4126 sizings.
                return CurrentValve.Coefficients.K_DR_F;
            }
        }        
        public string Valve_Certified_Ad
        {
            get
            {
                // The defaults are read first and overwritten by the switch, so the K_DG and K_F
                // getters run even when the standard then replaces them.
                DischargeCoefficient gas = Valve_K_DG;
                DischargeCoefficient liquid = Valve_K_F;

                // The API and ASME rows keep the default K_DG and K_F pair. EN ISO 4126 switches
                // to the K_DR pair, and AD 2000 switches to the ALPHA pair.
                switch (CurrentSizing.Standard)
                {
                    case Standard.ENISO4126:
                        gas = Valve_K_DR_DG;
                        liquid = Valve_K_DR_F;
                        // For example, an EN ISO 4126 sizing with a Liquid medium ends up printing
                        // K_DR_F.
                        break;
                    case Standard.AD2000A2:
                        gas = Valve_ALPHA_DG;
                        liquid = Valve_ALPHA_F;
                        // For example, an AD 2000 sizing with Gas prints ALPHA_DG, and the same
                        // sizing with Liquid prints ALPHA_F.
                        break;
                }

                // Only Liquid takes the liquid coefficient. Every other medium type, including
                // steam and two-phase, prints the gas coefficient.
                if (CurrentSizing.MediumType == MediumType.Liquid)
                {
                    return liquid.ToString();
                }
                else
                {
                    // Reached for every medium type except Liquid.
                    return gas.ToString();
                }
            }
        }
        public Coefficient Valve_PA0_P0
        {
            get
            {
                // The PA0_P0 coefficients below are returned as stored objects, like the HD0
                // groups.
                return CurrentValve.Coefficients.PA0_P0;
            }
        }
        public Coefficient Valve_PA0_P0_A
        {
            get
            {
                return CurrentValve.Coefficients.PA0_P0_A;
            }
        }
        public Coefficient Valve_PA0_P0_B
        {
            get
            {
                return CurrentValve.Coefficients.PA0_P0_B;
            }
        }
        public Coefficient Valve_PA0_P0_C
        {
            get
            {
                return CurrentValve.Coefficients.PA0_P0_C;
            }
        }
        public Coefficient Valve_PA0_P0_D
        {
            get
            {
                return CurrentValve.Coefficients.PA0_P0_D;
            }
        }
        public Coefficient Valve_PA0_P0_E
        {
            get
            {
                return CurrentValve.Coefficients.PA0_P0_E;
            }
        }
        public Coefficient Valve_PA0_P0_F
        {
            get
            {
                return CurrentValve.Coefficients.PA0_P0_F;
            }
        }
        
        public Coefficient Valve_PA0_P0_MAX
        {
            get
            {
                return CurrentValve.Coefficients.PA0_P0_MAX;
            }
        }

        public string Valve_A
        {
            get
            {
                // Dimension getters read CurrentValve.Dimensions without checks and print through
                // the blank rules, so a zero dimension shows as an empty cell.
                return GetPhysicalEntityValue(CurrentValve.Dimensions.A);
            }
        }

        public string Valve_A0
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.A0);
            }
        }

        public string Valve_B
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.B);
            }
        }

        public string Valve_D0
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.D0);
            }
        }

        public string Valve_DNInlet
        {
            get
            {
                // Inlet and outlet DN are physical values here, whereas the connection getters
                // print DN.Display text.
                return GetPhysicalEntityValue(CurrentValve.Dimensions.DNInlet);
            }
        }

        public string Valve_DNOutlet
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.DNOutlet);
            }
        }

        public string Valve_H
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.H);
            }
        }

        public string Valve_S1
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.S1);
            }
        }

        public string Valve_S2
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.S2);
            }
        }
        public string Valve_D
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.D);
            }
        }
        public string Valve_E
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.E);
            }
        }
        public string Valve_Hsb
        {
            get
            {
                // Hsb comes from the valve itself, not from its Dimensions.
                return GetPhysicalEntityValue(CurrentValve.Hsb);
            }
        }
        public string Valve_C
        {
            get
            {
                return GetPhysicalEntityValue(CurrentValve.Dimensions.C);
            }
        }
        public string Valve_Weight
        {
            get
            {
                // Even the weight goes through the blank rules, so a zero weight prints as an
                // empty cell.
                return GetPhysicalEntityValue(CurrentValve.Dimensions.Weight);                
            }
        }
        public string Valve_Lift
        {
            get
            {
               // Read from the valve's Lift object. It needs that object to be set.
               return GetPhysicalEntityValue(CurrentValve.Lift.LiftValue);                
            }
        }
        #endregion

        #region Connections

        public string FlangedInletConnectionText
        {
            get
            {
                // The is test already rules out null, so the explicit null check only repeats it.
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is FlangedConnection)
                {
                    // Flanged connections carry a Code object whose Text is shown. Clean-service
                    // connections instead expose Code as a plain string.
                    return ((FlangedConnection)CurrentValve.InletConnection).Code.Text;
                }

                return string.Empty;
            }
        }

        public string FlangedInletConnectionDN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null)
                {
                    // The DN is read for any connection type, so the flanged, clean-service and
                    // threaded DN getters all return the same text.
                    return CurrentValve.InletConnection.DN.Display;
                }

                return string.Empty;
            }
        }

        public string FlangedInletConnectionPN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is FlangedConnection)
                {
                    // The rating is the PN's Value, returned as stored.
                    return ((FlangedConnection)CurrentValve.InletConnection).PN.Value;
                }

                return string.Empty;
            }
        }

        public string FlangedInletConnectionFacing
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is FlangedConnection)
                {
                    // Facing exists only on flanged connections, and any other type gives an empty
                    // string.
                    return ((FlangedConnection)CurrentValve.InletConnection).Facing;
                }

                return string.Empty;
            }
        }

        public string FlangedOutletConnectionText
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is FlangedConnection)
                {
                    // Outlet counterpart of FlangedInletConnectionText, using the same type test.
                    return ((FlangedConnection)CurrentValve.OutletConnection).Code.Text;
                }

                return string.Empty;
            }
        }

        public string FlangedOutletConnectionDN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null)
                {
                    // Like the inlet DN getter, this reads the DN whatever the outlet connection
                    // type is.
                    return CurrentValve.OutletConnection.DN.Display;
                }

                return string.Empty;
            }
        }

        public string FlangedOutletConnectionPN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is FlangedConnection)
                {
                    // Outlet counterpart of FlangedInletConnectionPN.
                    return ((FlangedConnection)CurrentValve.OutletConnection).PN.Value;
                }

                return string.Empty;
            }
        }

        public string FlangedOutletConnectionFacing
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is FlangedConnection)
                {
                    // Outlet counterpart of FlangedInletConnectionFacing.
                    return ((FlangedConnection)CurrentValve.OutletConnection).Facing;
                }

                return string.Empty;
            }
        }

        public string CleanServiceInletConnectionText
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection)
                {
                    // The clean-service text comes from the pipe standard. Its Code has a separate
                    // getter.
                    return ((CleanServiceConnection)CurrentValve.InletConnection).PipeStandard.Text;
                }

                return string.Empty;
            }
        }

        public string CleanServiceInletConnectionDN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null)
                {
                    return CurrentValve.InletConnection.DN.Display;
                }

                return string.Empty;
            }
        }

        public string CleanServiceInletConnectionCode
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection)
                {
                    // Code is a plain string on clean-service connections, returned as stored.
                    return ((CleanServiceConnection)CurrentValve.InletConnection).Code;
                }

                return string.Empty;
            }
        }

        public string CleanServiceInletConnectionPN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection)
                {
                    // Clean-service connections also carry a PN. The combined
                    // InletConnectionRating does not use it, because that getter reads only
                    // flanged ratings.
                    return ((CleanServiceConnection)CurrentValve.InletConnection).PN.Value;
                }

                return string.Empty;
            }
        }

        public string CleanServiceInletConnectionDesignation
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection)
                {
                    // Designation and Information below are clean-service-only text fields,
                    // returned as stored.
                    return ((CleanServiceConnection)CurrentValve.InletConnection).Designation;
                }

                return string.Empty;
            }
        }

        public string CleanServiceInletConnectionInformation
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection)
                {
                    return ((CleanServiceConnection)CurrentValve.InletConnection).Information;
                }

                return string.Empty;
            }
        }

        public string CleanServiceOutletConnectionText
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection)
                {
                    // Outlet counterpart of CleanServiceInletConnectionText.
                    return ((CleanServiceConnection)CurrentValve.OutletConnection).PipeStandard.Text;
                }

                return string.Empty;
            }
        }

        public string CleanServiceOutletConnectionDN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null)
                {
                    return CurrentValve.OutletConnection.DN.Display;
                }

                return string.Empty;
            }
        }

        public string CleanServiceOutletConnectionCode
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection)
                {
                    // Outlet counterpart of CleanServiceInletConnectionCode.
                    return ((CleanServiceConnection)CurrentValve.OutletConnection).Code;
                }

                return string.Empty;
            }
        }

        public string CleanServiceOutletConnectionPN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection)
                {
                    return ((CleanServiceConnection)CurrentValve.OutletConnection).PN.Value;
                }

                return string.Empty;
            }
        }

        public string CleanServiceOutletConnectionDesignation
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection)
                {
                    return ((CleanServiceConnection)CurrentValve.OutletConnection).Designation;
                }

                return string.Empty;
            }
        }

        public string CleanServiceOutletConnectionInformation
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection)
                {
                    return ((CleanServiceConnection)CurrentValve.OutletConnection).Information;
                }

                return string.Empty;
            }
        }

        public string ThreadedInletConnectionText
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null && CurrentValve.InletConnection is ThreadedConnection)
                {
                    // Threaded text comes from the thread standard's Standard property.
                    return ((ThreadedConnection)CurrentValve.InletConnection).ThreadStandard.Standard;
                }

                return string.Empty;
            }
        }

        public string ThreadedInletConnectionDN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.InletConnection != null)
                {
                    // Like the other DN getters, this does not check the connection type.
                    return CurrentValve.InletConnection.DN.Display;
                }

                return string.Empty;
            }
        }

        public string ThreadedOutletConnectionText
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is ThreadedConnection)
                {
                    // Outlet counterpart of ThreadedInletConnectionText.
                    return ((ThreadedConnection)CurrentValve.OutletConnection).ThreadStandard.Standard;
                }

                return string.Empty;
            }
        }

        public string ThreadedOutletConnectionDN
        {
            get
            {
                if (CurrentValve != null && CurrentValve.OutletConnection != null)
                {
                    return CurrentValve.OutletConnection.DN.Display;
                }

                return string.Empty;
            }
        }

        public string InletConnectionText
        {
            get
            {
                // This dispatch reads CurrentValve without a check, unlike the per-type getters it
                // calls.
                if (CurrentValve.InletConnection != null)
                {
                    // Flanged and Threaded are matched by equality. Clean service matches any bit
                    // of CleanServiceAny, so every clean-service variant shares one branch. Any
                    // other connection type prints an empty string.
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return this.FlangedInletConnectionText;
                    }
                    else if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        // For example, a connection whose type has any CleanServiceAny bit set
                        // reaches this branch and prints the pipe standard text.
                        return this.CleanServiceInletConnectionText;
                    }
                    else if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return this.ThreadedInletConnectionText;
                    }
                }

                return "";
            }
        }

        public string InletConnectionSize
        {
            get
            {
                if (CurrentValve.InletConnection != null)
                {
                    // All three branches return the same DN text, since every DN getter reads
                    // InletConnection.DN whatever the type.
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return this.FlangedInletConnectionDN;
                    }
                    else if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        return this.CleanServiceInletConnectionDN;
                    }
                    else if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return this.ThreadedInletConnectionDN;
                    }
                }

                return "";
            }
        }

        public string InletConnectionRating
        {
            get
            {
                // Only flanged connections have a rating. Every other type prints an empty string.
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        // A clean-service PN is not shown here, because only Flanged passes the
                        // test.
                        return this.FlangedInletConnectionPN;
                    }
                }

                return "";
            }
        }

        public string InletConnectionFacing
        {
            get
            {
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        // Facing follows the same flanged-only rule as the rating.
                        return this.FlangedInletConnectionFacing;
                    }
                }

                return "";
            }
        }

        public string OutletConnectionText
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    // Outlet counterpart of InletConnectionText, using the same dispatch order.
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return this.FlangedOutletConnectionText;
                    }
                    else if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        return this.CleanServiceOutletConnectionText;
                    }
                    else if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return this.ThreadedOutletConnectionText;
                    }
                }

                return "";
            }
        }

        public string OutletConnectionSize
        {
            get
            {
                // As with the inlet size, every branch yields the outlet DN text.
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return this.FlangedOutletConnectionDN;
                    }
                    else if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        return this.CleanServiceOutletConnectionDN;
                    }
                    else if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return this.ThreadedOutletConnectionDN;
                    }
                }

                return "";
            }
        }

        public string OutletConnectionRating
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    // Flanged-only rating, the outlet counterpart of InletConnectionRating.
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return this.FlangedOutletConnectionPN;
                    }
                }          
                return "";
            }
        }

        public string OutletConnectionFacing
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    // Flanged-only facing, the outlet counterpart of InletConnectionFacing.
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return this.FlangedOutletConnectionFacing;
                    }
                }                
                return "";
            }
        }

        public string InletConnectionCode
        {
            get
            {
                if (CurrentValve.InletConnection != null)
                {
                    // Only clean-service connections carry a code, so flanged and threaded inlets
                    // print an empty string.
                    if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        return this.CleanServiceInletConnectionCode;
                    }
                }
                return "";
            }
        }

        public string OutletConnectionCode
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    // Outlet counterpart of InletConnectionCode.
                    if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        return this.CleanServiceOutletConnectionCode;
                    }
                }                
                return "";
            }
        }
        #endregion

        #region Two phase flow

        public ServiceConditionTwoPhaseFlowAPI520 ServiceConditionTwoPhaseFlow
        {
            get
            {
                // This is non-null only for an API 520 sizing whose service condition is
                // two-phase. All the D21, D22 and D23 getters below depend on it.
                if (CurrentSizingAPI520 != null && CurrentSizingAPI520.ServiceCondition is ServiceConditionTwoPhaseFlowAPI520)
                {
                    // The cast goes through CurrentSizing, which is the same object as
                    // CurrentSizingAPI520.
                    return CurrentSizing.ServiceCondition as ServiceConditionTwoPhaseFlowAPI520;
                }

                return null;
            }
        }

        public ProcessDataD21 ProcessData_D21
        {
            get
            {
                // Each ProcessData_ getter resolves the two-phase condition again, so one read of
                // a D21 value evaluates the whole chain several times.
                if (ServiceConditionTwoPhaseFlow != null && ServiceConditionTwoPhaseFlow.ProcessData is ProcessDataD21)
                {
                    return ServiceConditionTwoPhaseFlow.ProcessData as ProcessDataD21;
                }

                return null;
            }
        }

        public ProcessDataD22 ProcessData_D22
        {
            get
            {
                if (ServiceConditionTwoPhaseFlow != null && ServiceConditionTwoPhaseFlow.ProcessData is ProcessDataD22)
                {
                    // Only one of the D21, D22 and D23 getters matches the process data's actual
                    // type, unless those types are related by inheritance.
                    return ServiceConditionTwoPhaseFlow.ProcessData as ProcessDataD22;
                }

                return null;
            }
        }

        public ProcessDataD23 ProcessData_D23
        {
            get
            {
                if (ServiceConditionTwoPhaseFlow != null && ServiceConditionTwoPhaseFlow.ProcessData is ProcessDataD23)
                {
                    // The D23 counterpart of ProcessData_D21.
                    return ServiceConditionTwoPhaseFlow.ProcessData as ProcessDataD23;
                }

                return null;
            }
        }

        public bool ProcessDataD21Visible
        {
            get
            {
                // D21 data is shown for Section None as well as SectionD212. D22 and D23 each need
                // their own exact section.
                return ProcessData_D21 != null && (ServiceConditionTwoPhaseFlow.Section == Sizings.API520.Section.SectionNONE || ServiceConditionTwoPhaseFlow.Section == Sizings.API520.Section.SectionD212);
            }
        }

        public ItemWithoutUnit ProcessDataD21x0
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return _emptyIwu;
                }

                // When the D21 section is hidden, the shared NaN item is returned instead of the
                // stored value.
                return ProcessData_D21.x0;
            }
        }

        public string ProcessDataD21v0
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // Physical D21 values go through the blank rules on top of the visibility gate, so
                // a visible zero still prints as an empty cell.
                return GetPhysicalEntityValue(ProcessData_D21.v0);
            }
        }

        public ItemWithoutUnit ProcessDataD21k
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return _emptyIwu;
                }

                // Returned as stored when visible. When hidden, the shared NaN item is returned
                // instead.
                return ProcessData_D21.k;
            }
        }

        public string ProcessDataD21Cp
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // Same gate and blank rules, reading Cp.
                return GetPhysicalEntityValue(ProcessData_D21.Cp);
            }
        }

        public string ProcessDataD21vvg0
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // Same gate and blank rules, reading vvg0.
                return GetPhysicalEntityValue(ProcessData_D21.vvg0);
            }
        }

        public string ProcessDataD21vv0
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // Same gate and blank rules, reading vv0.
                return GetPhysicalEntityValue(ProcessData_D21.vv0);
            }
        }

        public string ProcessDataD21hvl0
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // LatentHeatOfVaporization returns this value for cases D1 and D2.
                return GetPhysicalEntityValue(ProcessData_D21.hvl0);
            }
        }

        public string ProcessDataD21vvl0
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // Same gate and blank rules, reading vvl0.
                return GetPhysicalEntityValue(ProcessData_D21.vvl0);
            }
        }

        public ItemWithoutUnit ProcessDataD21nc
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return _emptyIwu;
                }

                // Unitless and gated like ProcessDataD21x0.
                return ProcessData_D21.nc;
            }
        }

        public string ProcessDataD21v9
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // Same gate and blank rules, reading v9.
                return GetPhysicalEntityValue(ProcessData_D21.v9);
            }
        }

        public Image ProcessDataD21Picture
        {
            get
            {
                // Only cases D1 to D4 have a D21 equation image. Any other case returns null.
                if (ServiceConditionTwoPhaseFlow == null)
                {
                    return null;
                }

                // The image depends only on the case, not on which process data exists or whether
                // its section is visible.
                switch (ServiceConditionTwoPhaseFlow.Case)
                {
                    case Case.CaseD1:
                        // Each image is loaded by resource name on every read, and nothing is
                        // cached here.
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D1.png");
                    case Case.CaseD2:
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D2.png");
                    case Case.CaseD3:
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D3.png");
                    case Case.CaseD4:
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D4.png");
                }

                return null;
            }
        }

        public string ProcessDataD21Omega
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // Same gate and blank rules, reading omega.
                return GetPhysicalEntityValue(ProcessData_D21.omega);
            }
        }

        public bool ProcessDataD22Visible
        {
            get
            {
                // D22 data shows only in SectionD22. Outside that section ProcessDataD22hvls is
                // empty, and LatentHeatOfVaporization inherits that.
                return ProcessData_D22 != null && ServiceConditionTwoPhaseFlow.Section == Sizings.API520.Section.SectionD22;
            }
        }

        public string ProcessDataD22Cp
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // Gated by ProcessDataD22Visible. The D22 getters below all share this gate.
                return GetPhysicalEntityValue(ProcessData_D22.Cp);
            }
        }

        public ItemWithoutUnit ProcessDataD22nc
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return _emptyIwu;
                }

                // Unitless D22 value, replaced by the shared NaN item when hidden.
                return ProcessData_D22.nc;
            }
        }

        public string ProcessDataD22hvls
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // LatentHeatOfVaporization returns this for D22 data with any case other than D9.
                return GetPhysicalEntityValue(ProcessData_D22.hvls);
            }
        }

        public string ProcessDataD22vvls
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // Same D22 gate and blank rules, reading vvls.
                return GetPhysicalEntityValue(ProcessData_D22.vvls);
            }
        }

        public string ProcessDataD22rho9
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // Same D22 gate and blank rules, reading rho9.
                return GetPhysicalEntityValue(ProcessData_D22.rho9);
            }
        }

        public string ProcessDataD22Ps
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // Same D22 gate and blank rules, reading Ps.
                return GetPhysicalEntityValue(ProcessData_D22.Ps);
            }
        }

        public string ProcessDataD22rhol0
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // Same D22 gate and blank rules, reading rhol0.
                return GetPhysicalEntityValue(ProcessData_D22.rhol0);
            }
        }

        public Image ProcessDataD22Picture
        {
            get
            {
                // Only cases D8 and D9 have a D22 equation image. Any other case returns null.
                if (ServiceConditionTwoPhaseFlow == null)
                {
                    return null;
                }

                // As with the D21 picture, the choice of image ignores the section and the data
                // type.
                switch (ServiceConditionTwoPhaseFlow.Case)
                {
                    case Case.CaseD8:
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D8.png");
                    case Case.CaseD9:
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D9.png");
                }

                return null;
            }
        }

        public string ProcessDataD22Omega
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // Same D22 gate and blank rules, reading omega.
                return GetPhysicalEntityValue(ProcessData_D22.omega);
            }
        }

        public bool ProcessDataD23Visible
        {
            get
            {
                // D23 data needs SectionD23 exactly, mirroring the D22 rule.
                return ProcessData_D23 != null && ServiceConditionTwoPhaseFlow.Section == Sizings.API520.Section.SectionD23;
            }
        }

        public ItemWithoutUnit ProcessDataD23x0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return _emptyIwu;
                }

                // Unitless D23 value, replaced by the shared NaN item when hidden.
                return ProcessData_D23.x0;
            }
        }

        public string ProcessDataD23v0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading v0.
                return GetPhysicalEntityValue(ProcessData_D23.v0);
            }
        }

        public ItemWithoutUnit ProcessDataD23k
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return _emptyIwu;
                }

                // Unitless D23 value, replaced by the shared NaN item when hidden.
                return ProcessData_D23.k;
            }
        }

        public string ProcessDataD23Cp
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading Cp.
                return GetPhysicalEntityValue(ProcessData_D23.Cp);
            }
        }

        public string ProcessDataD23Pv0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading Pv0.
                return GetPhysicalEntityValue(ProcessData_D23.Pv0);
            }
        }

        public string ProcessDataD23hvl0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // LatentHeatOfVaporization falls back to this when neither the D21 nor the D22
                // branch applies.
                return GetPhysicalEntityValue(ProcessData_D23.hvl0);
            }
        }

        public string ProcessDataD23vvl0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading vvl0.
                return GetPhysicalEntityValue(ProcessData_D23.vvl0);
            }
        }

        public ItemWithoutUnit ProcessDataD23nc
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return _emptyIwu;
                }

                // Unitless D23 value, replaced by the shared NaN item when hidden.
                return ProcessData_D23.nc;
            }
        }

        public string ProcessDataD23v9
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading v9.
                return GetPhysicalEntityValue(ProcessData_D23.v9);
            }
        }

        public string ProcessDataD23Pg0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading Pg0.
                return GetPhysicalEntityValue(ProcessData_D23.Pg0);
            }
        }

        public string ProcessDataD23vvg0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading vvg0.
                return GetPhysicalEntityValue(ProcessData_D23.vvg0);
            }
        }

        public string ProcessDataD23rhol0
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading rhol0.
                return GetPhysicalEntityValue(ProcessData_D23.rhol0);
            }
        }

        public ItemWithoutUnit ProcessDataD23ngc
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return _emptyIwu;
                }

                // ngc and nvc exist only on D23 data, and both share the D23 gate and the shared
                // NaN fallback.
                return ProcessData_D23.ngc;
            }
        }

        public ItemWithoutUnit ProcessDataD23nvc
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return _emptyIwu;
                }

                return ProcessData_D23.nvc;
            }
        }

        public Image ProcessDataD23Picture
        {
            get
            {
                // Only cases D14 and D15 have a D23 equation image. Any other case returns null.
                if (ServiceConditionTwoPhaseFlow == null)
                {
                    return null;
                }

                // Only cases D14 and D15 yield an image, whatever the section is.
                switch (ServiceConditionTwoPhaseFlow.Case)
                {
                    case Case.CaseD14:
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D14.png");
                    case Case.CaseD15:
                        return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D15.png");
                }

                return null;
            }
        }

        public string ProcessDataD23Omega
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // Same D23 gate and blank rules, reading omega.
                return GetPhysicalEntityValue(ProcessData_D23.omega);
            }
        }
        #endregion

        #region Drawing

        public Image ValveDrawing
        {
            get
            {                

                // The drawing lives in a static cache in the data layer. Once it is loaded, this
                // getter returns it until another valve becomes current. The same applies to the
                // three other drawing getters below.
                if (DAL.Drawings.Drawings.Drawing == null || _drawingValve != CurrentValve)
                {
                    // LoadDrawings fills the static Drawing for this valve. The next line then
                    // records which valve that is.
                    DAL.Drawings.Drawings.LoadDrawings(CurrentValve, DAL.Drawings.DrawingType.Drawing);
                    _drawingValve = CurrentValve;
                }                

                // Returns the static cache itself, so the image object is shared with any other
                // reader of that cache.
                return DAL.Drawings.Drawings.Drawing;
            }
        }

        public Image ValveDrawingWithNumber
        {
            get
            {                

                if (DAL.Drawings.Drawings.DrawingWithNumber == null || _drawingWithNumberValve != CurrentValve)
                {
                    // Loads the numbered drawing type, which fills DrawingWithNumber.
                    DAL.Drawings.Drawings.LoadDrawings(CurrentValve, DAL.Drawings.DrawingType.DrawingWithNumbers);
                    _drawingWithNumberValve = CurrentValve;
                }                

                return DAL.Drawings.Drawings.DrawingWithNumber;
            }
        }

        public List<Image> Focuses
        {
            get
            {
                if (DAL.Drawings.Drawings.SectionalFocuses == null || _focusesValve != CurrentValve)
                {
                    // Loads the sectional focus images into the static SectionalFocuses list.
                    DAL.Drawings.Drawings.LoadDrawings(CurrentValve, DAL.Drawings.DrawingType.SectionalFocuses);
                    _focusesValve = CurrentValve;
                }
                // Returns the static list itself, not a copy.
                return DAL.Drawings.Drawings.SectionalFocuses;
            }
        }

        public Image ValveSectionalDrawingWithNumber
        {
            get
            {              
                if (DAL.Drawings.Drawings.SectionalDrawingWithNumber == null || _sectionalDrawingWithNumberValve != CurrentValve)
                {
                    // Loads the numbered sectional drawing, which fills
                    // SectionalDrawingWithNumber.
                    DAL.Drawings.Drawings.LoadDrawings(CurrentValve, DAL.Drawings.DrawingType.SectionalDrawingWithNumbers);
                    _sectionalDrawingWithNumberValve = CurrentValve;
                }

                return DAL.Drawings.Drawings.SectionalDrawingWithNumber;
            }
        }

        #endregion
        #region Unit fields

        #region Medium

        #region Gas

        public string Gas_MolarmassUnit
        {
            get
            {
                // Unlike the value getters, the unit getters for a medium of the wrong type return
                // null, not an empty string.
                if (CurrentMedium != null && CurrentMedium is Core.Mediums.Gas)
                {
                    // The null check before the is test only repeats what is already does.
                    return GetPhysicalEntityUnit(((Core.Mediums.Gas)CurrentMedium).Molarmass1);
                }

                return null;
            }
        }

        #endregion

        #region Liquid

        public string Liquid_DensityUnit
        {
            get
            {
                if (CurrentMedium != null && CurrentMedium is Core.Mediums.Liquid)
                {
                    // Liquid units follow the same rule: null for any other medium, and blank for
                    // a zero or NaN value.
                    return GetPhysicalEntityUnit(((Core.Mediums.Liquid)CurrentMedium).Density1);
                }

                return null;
            }
        }

        public string Liquid_ViscosityUnit
        {
            get
            {
                if (CurrentMedium != null && CurrentMedium is Core.Mediums.Liquid)
                {
                    // Same liquid-only rule, for the viscosity unit.
                    return GetPhysicalEntityUnit(((Core.Mediums.Liquid)CurrentMedium).Viscosity);
                }

                return null;
            }
        }


        public string Steam_VUnit
        {
            get
            {
                if (CurrentMedium != null && CurrentMedium is Core.Mediums.Steam)
                {
                    // Steam_K has no unit getter here. Only v gets one.
                    return GetPhysicalEntityUnit(((Core.Mediums.Steam)CurrentMedium).v);
                }
                return null;
            }
        }

        public string HotWater_hUnit
        {
            get
            {
                if (CurrentMedium != null && CurrentMedium is Core.Mediums.HotWater)
                {
                    // Only three of the six hot-water values have unit getters: h, h_ and r.
                    return GetPhysicalEntityUnit(((Core.Mediums.HotWater)CurrentMedium).h);
                }
                return null;
            }
        }
        public string HotWater_h_Unit
        {
            get
            {
                if (CurrentMedium != null && CurrentMedium is Core.Mediums.HotWater)
                {
                    return GetPhysicalEntityUnit(((Core.Mediums.HotWater)CurrentMedium).h_);
                }
                return null;
            }
        }
        public string HotWater_rUnit
        {
            get
            {
                if (CurrentMedium != null && CurrentMedium is Core.Mediums.HotWater)
                {
                    return GetPhysicalEntityUnit(((Core.Mediums.HotWater)CurrentMedium).r);
                }
                return null;
            }
        }
        #endregion
        #endregion

        #region FireCase

        public string FireCaseVesselDiameterUnit
        {
            get
            {
                if (Firecase == null)
                {
                    // Fire-case unit getters return an empty string, not null, when there is no
                    // fire case, which matches their value getters.
                    return string.Empty;
                }

                // Reads the same property as FireCaseVesselDiameter, so the value and its unit
                // blank together.
                return GetPhysicalEntityUnit(Firecase.VesselDiameter);
            }
        }

        public string FireCaseVesselLengthUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.VesselLength);
            }
        }

        public string FireCaseVesselElevationUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.VesselElevation);
            }
        }

        public string FireCaseLiquidDepthUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.LiquidDepth);
            }
        }

        public string FireCaseEvaporationHeatUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.EvaporationHeat);
            }
        }

        public string FireCaseWettedSurfaceCalcUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.WettedSurfaceCalculated);
            }
        }

        public string FireCaseWettedSurfaceManualUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.WettedSurfaceManual);
            }
        }

        public string FireCaseVesselWallTemperatureUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.VesselWallTemperature);
            }
        }

        public string FireCaseGasNormalPressureUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.GasNormalPressure);
            }
        }

        public string FireCaseGasNormalTemperatureUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.GasNormalTemperature);
            }
        }

        public string FireCaseLiquidLevelUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Reads EffectiveLiquidLevel, the same property as FireCaseLiquidLevel.
                return GetPhysicalEntityUnit(Firecase.EffectiveLiquidLevel);
            }
        }

        public string FireCaseUnwettedSurfaceCalcUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.UnwettedSurfaceCalculated);
            }
        }

        public string FireCaseUnwettedSurfaceManualUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.UnwettedSurfaceManual);
            }
        }

        public string FireCaseMinimumMassFlowUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                // Reads RequiredMassFlow, the same property as FireCaseMinimumMassFlow.
                return GetPhysicalEntityUnit(Firecase.RequiredMassFlow);
            }
        }

        public string FireCaseMinimumFlowAreaUnit
        {
            get
            {
                if (Firecase == null)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(Firecase.RequiredFlowArea);
            }
        }
        #endregion

        #region ServiceCondition

        public string MAWPUnit
        {
            get
            {
                // Each unit getter reads the same property as its value getter, so the pair blanks
                // out together under the shared rules. Like the value getters, these need a
                // current sizing with a service condition.
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.MAWP);
            }
        }

        public string SetPressureUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.SetPressure);
            }
        }

        public string PressureDropUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.PressureDrop);
            }
        }

        public string PressureUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.Pressure);
            }
        }

        public string BackPressureUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressure);
            }
        }

        public string BackPressureConstantUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressureConstant);
            }
        }

        public string BackPressureSupImpVariableUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressureSupImpVariable);
            }
        }

        public string BackPressureBuiltUpUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressureBuiltUp);
            }
        }


        public string TemperatureUnit
        {
            get
            {
                // Always returns the temperature unit, while RelTemperatureUnit applies the
                // saturated-steam gate.
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.Temperature);
            }
        }
        public string OperatingTemperatureUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.OperatingTemperature);
            }
        }

        public string RelTemperatureUnit
        {
            get
            {
                if (CurrentSizing != null && CurrentSizing.MediumType == MediumType.SaturatedSteam)
                {
                    // Uses the same saturated-steam gate as RelTemperature, so the unit appears
                    // only together with its value.
                    return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.Temperature);
                }

                return string.Empty;
            }
        }

        public string OverpressureUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.Overpressure);
            }
        }

        public string RequiredMassFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.RequiredMassFlow);
            }
        }

        public string RequiredVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.RequiredVolumeFlow);
            }
        }

        public string RequiredStandardVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.RequiredStandardVolumeFlow);
            }
        }

        #endregion

        #region Stand

        public string EnvironmentalPressureUnit
        {
            get
            {
                // Reads the configuration, matching EnvironmentalPressure.
                return GetPhysicalEntityUnit(CurrentSizing.Configuration.EnvironmentalPressure);
            }
        }
        #endregion        

        #region Inlet line

        public string InletPipeLengthUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Uses the same visibility gate as InletPipeLength, so a missing inlet line blanks
                // both.
                return GetPhysicalEntityUnit(InletPipeLine.Length);
            }
        }

        public string InletPipeInnerDiameterUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(InletPipeLine.InnerDiameter);
            }
        }

        public string InletPipePressureLossUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(InletPipeLine.PressureLoss);
            }
        }

        public string InletPipeAllowablePressureLossUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(InletPipeLine.AllowablePressureLoss);
            }
        }

        public string InletPipePressureLossPercentageUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(InletPipeLine.PressureLossPercentage);
            }
        }

        public string InletPipeMaximumLengthOfStraightLineUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(InletPipeLine.MaximumLengthOfStraightLine);
            }
        }

        public string InletPipeMaximumLengthOfStraightLineWithoutComponentsUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(InletPipeLine.MaximumLengthOfStraightLineWithoutComponents);
            }
        }

        public string InletPipeHUnit
        {
            get
            {
                if (!IsInletPipeLineVisible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(InletPipeLine.H);
            }
        }

        #endregion

        #region Outlet line

        public string OutletPipeLengthUnit
        {
            get
            {
                // Needs a selected CurrentPipe, like OutletPipeLength.
                return GetPhysicalEntityUnit(CurrentPipe.Length);
            }
        }

        public string OutletPipeInnerDiameterUnit
        {
            get
            {
                // Needs a selected CurrentPipe, like OutletPipeInnerDiameter.
                return GetPhysicalEntityUnit(CurrentPipe.InnerDiameter);
            }
        }
        public string OutletPipePressureLossInReductorUnit
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Uses the same outlet-line guard as OutletPipePressureLossInReductor.
                return GetPhysicalEntityUnit(OutletPipeLine.SilencerPressureDrop);
            }
        }

        public string OutletPipeMaximumLengthOfStraightLineUnit
        {
            get
            {
                // Reads MaxLength from the selected pipe, the same as its value getter.
                return GetPhysicalEntityUnit(CurrentPipe.MaxLength);
            }
        }

        public string OutletPipeMaximumLengthOfStraightLineWithoutComponentsUnit
        {
            get
            {
                // This always returns null.
                return null;
            }
        }

        public string OutletPipeHUnit
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Uses the same guard as OutletPipeH, so both blank when the outlet line is
                // missing.
                return GetPhysicalEntityUnit(OutletPipeLine.HeightOfLiquidColumn);
            }
        }

        public string OutletPipeBuiltupRatioUnit
        {
            get
            {
                if (!IsOutletPipeLineVisible)
                {
                    return string.Empty;
                }

                // Uses the same guard as OutletPipeBuiltupRatio.
                return GetPhysicalEntityUnit(OutletPipeLine.BuiltupRatio);
            }
        }

        #endregion
        #region First sizing

        public string Sizing_CertifiedMassFlowUnit
        {
            get
            {
                // Reads the sizing's result, matching Sizing_CertifiedMassFlow.
                return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CertifiedMassFlow);
            }
        }

        public string Sizing_CapacityExceedUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CapacityExceed);
            }
        }

        public string Sizing_CertifiedStandardVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CertifiedStandardVolumeFlow);
            }
        }

        public string Sizing_CertifiedVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CertifiedVolumeFlow);
            }
        }

        public string Sizing_MaximumMassFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.MaximumMassFlow);
            }
        }

        public string Sizing_MaximumStandardVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.MaximumStandardVolumeFlow);
            }
        }

        public string Sizing_MaximumVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.MaximumVolumeFlow);
            }
        }

        #endregion
        #region Valve specific fields

        public string Valve_CertifiedMassFlowUnit
        {
            get
            {
                // Unlike their value getters, the valve unit getters read CurrentValve without a
                // guard, so they need a current valve.
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CertifiedMassFlow);
            }
        }

        public string Valve_CapacityExceedUnit
        {
            get
            {
                // Pairs with Valve_CapacityExceed through the shared blank rules.
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CapacityExceed);
            }
        }

        public string Valve_CertifiedStandardVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CertifiedStandardVolumeFlow);
            }
        }

        public string Valve_CertifiedVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CertifiedVolumeFlow);
            }
        }

        public string Valve_MaximumMassFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.MaximumMassFlow);
            }
        }

        public string Valve_MaximumStandardVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.MaximumStandardVolumeFlow);
            }
        }

        public string Valve_MaximumVolumeFlowUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.MaximumVolumeFlow);
            }
        }

        public string Valve_NoiseAD2000A2Unit
        {
            get
            {
                // One noise unit per standard, each pairing with its value row.
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.NoiseAD2000A2);
            }
        }

        public string Valve_NoiseAPI520Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.NoiseAPI520);
            }
        }

        public string Valve_NoiseISO4126Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.NoiseISO4126);
            }
        }

        public string Valve_ReactionForceAD2000A2Unit
        {
            get
            {
                // One reaction-force unit per standard, each pairing with its value row.
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.ReactionForceAD2000A2);
            }
        }

        public string Valve_ReactionForceAPI520Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.ReactionForceAPI520);
            }
        }

        public string Valve_ReactionForceISO4126Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.ReactionForceISO4126);
            }
        }

        public string Valve_RequiredDischargeAreaUnit
        {
            get
            {
                // Pairs with Valve_RequiredDischargeArea.
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.RequiredDischargeArea);
            }
        }

        public string Valve_RequiredDischargeDiameterUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.RequiredDischargeDiameter);
            }
        }

        public string Valve_CDTPUnit
        {
            get
            {
                string result = string.Empty;
                if (CurrentValve != null && CurrentValve.CalculationResult != null)
                {
                    Pressure cdtp = CurrentValve.CalculationResult.CdtpManual;

                    // This must stay identical to the test in Valve_CDTP. Otherwise the unit
                    // printed could belong to the other CDTP value.
                    if (cdtp != null && !cdtp.IsNaN && !Utils.IsZero(cdtp[cdtp.SelectedUnit]))
                    {
                        // return CdtpManual
                        result = GetPhysicalEntityUnit(cdtp);
                    }
                    else
                    {
                        // return Cdtp
                        result = GetPhysicalEntityUnit(CurrentValve.CalculationResult.Cdtp);
                    }
                }

                // Empty when there is no valve or no result, as in Valve_CDTP.
                return result;
            }
        }

        public string Valve_CDTP_ManualUnit
        {
            get
            {                
                // Blank whenever Valve_CDTP_Manual is blank, because both apply the same rules to
                // CdtpManual.
                return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CdtpManual);
            }
        }

        public string Valve_PMAXASMEUnit
        {
            get
            {                
                // Each approval unit reads the same property as its value getter.
                return GetPhysicalEntityUnit(CurrentValve.Approvals.PMAXASME);
            }
        }

        public string Valve_PMAXTUEVUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Approvals.PMAXTUEV);
            }
        }

        public string Valve_PMINASMEUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Approvals.PMINASME);
            }
        }
        public string Valve_PMINTUEVUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Approvals.PMINTUEV);
            }
        }

        public string Valve_ProductGroup
        {
            get
            {
                // The filter data is fetched for the current thread's culture, so the product text
                // follows the UI language.
                var valveFiltersDataSet = Pelvirel.Valvestar.Core.DAL.ValveFilter.ValveFilter.GetValveFilter(System.Threading.Thread.CurrentThread.CurrentCulture.LCID);

                // The first row for this valve's type id decides the product. A missing row or
                // product gives an empty string.
                System.Data.DataRow[] rows = valveFiltersDataSet.HASTYPES.Select(string.Format("{0} = {1}", valveFiltersDataSet.HASTYPES.TYPEIDColumn.ColumnName, CurrentValve.TypeId));

                // DataTable.Select returns an empty array rather than null when nothing matches.
                // For example, a TypeId of 42 builds a filter of the form "type id column = 42",
                // and with no such row the cell is blank.
                if (rows != null && rows.Length > 0)
                {
                    Pelvirel.Valvestar.Core.DAL.ValveFilter.ValveFilterDataSet.HASTYPESRow hastTypesRow = (Pelvirel.Valvestar.Core.DAL.ValveFilter.ValveFilterDataSet.HASTYPESRow)rows[0];

                    // The product is found by the PRODUCTID of the first matching row.
                    // FindByProductId returns null when no product has that key.
                    Pelvirel.Valvestar.Core.DAL.ValveFilter.ValveFilterDataSet.ProductsRow productRow = valveFiltersDataSet.Products.FindByProductId(hastTypesRow.PRODUCTID);

                    if (productRow != null)
                    {
                        return productRow.TEXT;
                    }

                    return string.Empty;
                }

                return string.Empty;
            }
        }
        public string Valve_TMAXASMEUnit
        {
            get
            {
                // Same approvals pairing, for the ASME maximum temperature unit.
                return GetPhysicalEntityUnit(CurrentValve.Approvals.TMAXASME);
            }
        }
        public string Valve_TMAXTUEVUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Approvals.TMAXTUEV);
            }
        }
        public string Valve_TMINASMEUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Approvals.TMINASME);
            }
        }
        public string Valve_TMINTUEVUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Approvals.TMINTUEV);
            }
        }
        public string Valve_AUnit
        {
            get
            {
                // Dimension units read the same properties as the dimension values, with no guard
                // on the valve.
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.A);
            }
        }

        public string Valve_A0Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.A0);
            }
        }

        public string Valve_BUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.B);
            }
        }

        public string Valve_D0Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.D0);
            }
        }

        public string Valve_DNInletUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.DNInlet);
            }
        }

        public string Valve_DNOutletUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.DNOutlet);
            }
        }

        public string Valve_HUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.H);
            }
        }

        public string Valve_S1Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.S1);
            }
        }

        public string Valve_S2Unit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.S2);
            }
        }
        public string Valve_DUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.D);
            }
        }
        public string Valve_EUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.E);
            }
        }
        public string Valve_HsbUnit
        {
            get
            {
                // Reads Hsb from the valve itself, matching Valve_Hsb.
                return GetPhysicalEntityUnit(CurrentValve.Hsb);
            }
        }
        public string Valve_CUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.C);
            }
        }
        public string Valve_WeightUnit
        {
            get
            {
                return GetPhysicalEntityUnit(CurrentValve.Dimensions.Weight);
            }
        }
        public string Valve_LiftUnit
        {
            get
            {
                // Reads the Lift object's value, matching Valve_Lift.
                return GetPhysicalEntityUnit(CurrentValve.Lift.LiftValue);
            }
        }
        #endregion
        #region Two phase flow

        public string ProcessDataD21v0Unit
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // The two-phase unit getters share the visibility gates of their value getters, so
                // a hidden section blanks both.
                return GetPhysicalEntityUnit(ProcessData_D21.v0);
            }
        }

        public string ProcessDataD21CpUnit
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D21.Cp);
            }
        }

        public string ProcessDataD21vvg0Unit
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D21.vvg0);
            }
        }

        public string ProcessDataD21vv0Unit
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D21.vv0);
            }
        }

        public string ProcessDataD21hvl0Unit
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                // LatentHeatOfVaporizationUnit returns this unit for cases D1 and D2.
                return GetPhysicalEntityUnit(ProcessData_D21.hvl0);
            }
        }

        public string ProcessDataD21vvl0Unit
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D21.vvl0);
            }
        }

        public string ProcessDataD21v9Unit
        {
            get
            {
                if (!ProcessDataD21Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D21.v9);
            }
        }

        public string ProcessDataD22CpUnit
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D22.Cp);
            }
        }

        public string ProcessDataD22hvlsUnit
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                // LatentHeatOfVaporizationUnit returns this unit for D22 data with any case other
                // than D9.
                return GetPhysicalEntityUnit(ProcessData_D22.hvls);
            }
        }

        public string ProcessDataD22vvlsUnit
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D22.vvls);
            }
        }

        public string ProcessDataD22rho9Unit
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D22.rho9);
            }
        }

        public string ProcessDataD22PsUnit
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D22.Ps);
            }
        }

        public string ProcessDataD22rhol0Unit
        {
            get
            {
                if (!ProcessDataD22Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D22.rhol0);
            }
        }

        public string ProcessDataD23v0Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.v0);
            }
        }

        public string ProcessDataD23CpUnit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.Cp);
            }
        }

        public string ProcessDataD23Pv0Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.Pv0);
            }
        }

        public string ProcessDataD23hvl0Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                // LatentHeatOfVaporizationUnit falls back to this unit.
                return GetPhysicalEntityUnit(ProcessData_D23.hvl0);
            }
        }

        public string ProcessDataD23vvl0Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.vvl0);
            }
        }

        public string ProcessDataD23v9Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.v9);
            }
        }

        public string ProcessDataD23Pg0Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.Pg0);
            }
        }

        public string ProcessDataD23vvg0Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.vvg0);
            }
        }

        public string ProcessDataD23rhol0Unit
        {
            get
            {
                if (!ProcessDataD23Visible)
                {
                    return string.Empty;
                }

                return GetPhysicalEntityUnit(ProcessData_D23.rhol0);
            }
        }
        #endregion
        #endregion
        #region select function for jqgrid ...
        public Part GetPartItemByPosNo(int posNo, Core.Valves.Valve valve)
        {
            Part partItemMainGrid = null;
            // The first part with the position wins. The method returns null when no part matches,
            // and the valve must not be null.
            foreach (Part item in valve.Components.Parts)
            {
                // Positions are compared by value, and the loop stops at the first match.
                if (item.Position == posNo)
                {
                    partItemMainGrid = item;
                    break;
                }
            }
            return partItemMainGrid;
        }

        public string ValvePart_Seat
        {
            get 
            {
                // Looks up position 5. The text joins the part's EU and US materials with "/"; for
                // example, EU "A" and US "B" give "A/B". With no such part, the cell is blank.
                Part x = GetPartItemByPosNo(5, this.CurrentValve);
                if (x != null)
                {
                    return x.MaterialEU + "/" + x.MaterialUS;
                }

                return String.Empty;
            }
        }
        public string ValvePart_Disc
        {
            get 
            {
                // Same format as ValvePart_Seat, looking up position 7.
                Part x = GetPartItemByPosNo(7, this.CurrentValve);
                if (x != null)
                {
                    return x.MaterialEU + "/" + x.MaterialUS;
                }

                return String.Empty;
            }
        }
        public string ValvePart_ResilentSeatSeal
        {
            get
            {
                // Same format, looking up position 85.
                Part x = GetPartItemByPosNo(85, this.CurrentValve);
                if (x != null)
                {
                    return x.MaterialEU + "/" + x.MaterialUS;
                }

                return String.Empty;
            }
        }
        public string ValvePart_Guide
        {
            get
            {
                // Same format, looking up position 8.
                Part x = GetPartItemByPosNo(8, this.CurrentValve);
                if (x != null)
                {
                    return x.MaterialEU + "/" + x.MaterialUS;
                }

                return String.Empty;
            }
        }
        public string ValvePart_Rings
        {
            get
            {
                string x = String.Empty;

                // The materials are joined in this list's order, and positions the valve lacks are
                // skipped. For example, if only positions 6 and 59 exist with EU/US materials
                // E6/U6 and E59/U59, the result is "E6/U6, E59/U59".
                int[] listPosNo = { 6, 14, 91, 59, 27 };
                foreach (var item in listPosNo)
                {
                    var itemPart = GetPartItemByPosNo(item, this.CurrentValve);
                    if (itemPart != null)
                    {
                        // The separator is added only after some text exists, so the result never
                        // starts with a comma.
                        if (x != String.Empty)
                        {
                            x = x + ", ";
                        }
                        x = x + itemPart.MaterialEU + "/" + itemPart.MaterialUS;
                    }

                }
                // x is already a string, so ToString returns the same text.
                return x.ToString();
            }
        }
        public string ValvePart_Spring
        {
            get
            {
                // Same format as ValvePart_Seat, looking up position 54.
                Part x = GetPartItemByPosNo(54, this.CurrentValve);
                if (x != null)
                {
                    return x.MaterialEU + "/" + x.MaterialUS;
                }

                return String.Empty;
            }
        }
        public string ValvePart_Bellows
        {
            get
            {
                // The first selected accessory with either code supplies the text. Unselected
                // accessories are ignored.
                foreach (Accessory item in this.CurrentValve.Components.Accessories)
                {
                    if (item.Selected == true)
                    {
                        if (item.Code == "J68" || item.Code == "J78")
                        {
                            // The accessory's own Text is returned, not its code.
                            return item.Text;
                        }
                    }
                }                
                return String.Empty;
            }
        }
        public string Valve_CapKind
        {
            get
            {
                // "H2" is tested before "H1", so a name containing both is reported as Screwed.
                // The returned words are fixed English text, not resource strings.
                if (this.CurrentValve.LiftingDevice.Name.Contains("H2") == true)
                {
                    return "Screwed";
                }
                // Reached only when "H2" is absent. A name with neither code gives an empty
                // string, and a null Name would throw on Contains.
                if (this.CurrentValve.LiftingDevice.Name.Contains("H1") == true)
                {
                    return "Bolted";
                }
                return string.Empty;
            }
        }
        public string Valve_LeverKind
        {
            get
            {
                // "H4" is tested before "H6", so a name containing both is reported as Plain. The
                // returned words are fixed English text.
                if (this.CurrentValve.LiftingDevice.Name.Contains("H4") == true)
                {
                    return "Plain";
                }
                // Reached only when "H4" is absent.
                if (this.CurrentValve.LiftingDevice.Name.Contains("H6") == true)
                {
                    return "Packed";
                }
                return String.Empty;
            }
        }
        public string ValvePart_TestGag
        {
            get
            {
                // The first selected accessory with either code supplies the text. If none
                // matches, the result is an empty string.
                foreach (Accessory item in this.CurrentValve.Components.Accessories)
                {
                    if (item.Selected == true)
                    {
                        if (item.Code == "J69" || item.Code == "J70")
                        {
                            // The accessory's own Text is returned, as in ValvePart_Bellows.
                            return item.Text;
                        }
                    }
                }
                return String.Empty;
            }
        }
        public string ValvePart_Code
        {
            get
            {
                // This is the enum name of the parent sizing's standard, not a localized text.
                return CurrentValve.ParentSizing.Standard.ToString();
            }
        }
        public string ValveFirecase
        {
            get
            {
                // Stays empty when the parent sizing has no fire case. It needs a current valve
                // with a parent sizing.
                string f=string.Empty;
                // Any fire case prints the fixed English text.
                if (this.CurrentValve.ParentSizing.FireCase != null)
                {
                    f = "Fire Case according to API 520";
                }
                return f;
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Builds and hands out the display unit and number format for each physical quantity, per design
 * standard. UnitsInfo keeps one UnitInfo per quantity behind plain properties, and its Type
 * indexer reaches them by reflection on the property name. Three private static getters each build
 * a fresh metric, English or American set. GetUnitsByStandard picks one set per UnitsByStandard
 * value, calling Copy on the base set for the standards it names and following
 * CultureInfo.CurrentUICulture for the rest. GetDefaultUnits walks the enum and fills a
 * UnitsInfoCollection whose positions equal the enum values, and DefaultUnits returns that as a
 * new collection on each read.
 */
using System;
using System.Reflection;
using System.Globalization;
using Pelvirel.Valvestar.Core.Collections;

namespace Pelvirel.Valvestar.Core.Profiles
{
   #region Class UnitsInfo

   /// <summary>
   /// Holds the display unit and number format for each physical quantity; one instance per design
   /// standard.
   /// </summary>
   [Serializable]
   public sealed class UnitsInfo : CanCopy
   {
      #region Private Fields

      /// <summary>
      /// Every field starts null, and only the three static set getters fill all of them, so a
      /// UnitsInfo made with new has no units until its properties are assigned.
      /// </summary>
      private UnitInfo _pressure;
      private UnitInfo _pressureA;
      private UnitInfo _energy;
      private UnitInfo _length;
      private UnitInfo _diameter;
      private UnitInfo _area;
      private UnitInfo _massflow;
      private UnitInfo _volumeflow;
      private UnitInfo _force;
      private UnitInfo _density;
      private UnitInfo _temperature;
      private UnitInfo _viscosity;
      private UnitInfo _availableEnergy;
      private UnitInfo _heatFlowRate;
      private UnitInfo _mass;
      private UnitInfo _noise;
      private UnitInfo _power;
      private UnitInfo _time;
      private UnitInfo _velocity;
      private UnitInfo _specificHeatCapacity;
      private UnitInfo _specificVolume;
      private UnitInfo _volume;
      private UnitInfo _molarMass;
      private UnitInfo _percentage;
      private UnitInfo _angle;
      private UnitInfo _itemWithoutUnit;
      private UnitInfo _overpressure;
      /// <summary>
      /// The field keeps its spelling as shown; DischargeCoefficient is the property that reads and
      /// writes it, and the Type indexer matches property names, not field names.
      /// </summary>
      private UnitInfo _discharegeCoefficient;
      private UnitInfo _coefficient;

      #endregion

      #region Public Properties

      /// <summary>
      /// In every built-in set Pressure carries the unit with the _g suffix (bar_g or psi_g) and
      /// PressureA the same unit without it, both with the format #,##0.###.
      /// </summary>
      public UnitInfo Pressure { get { return _pressure; } set { _pressure = value; } }

      public UnitInfo PressureA { get { return _pressureA; } set { _pressureA = value; } }

      public UnitInfo Length { get { return _length; } set { _length = value; } }

      public UnitInfo Diameter { get { return _diameter; } set { _diameter = value; } }

      public UnitInfo Area { get { return _area; } set { _area = value; } }

      public UnitInfo MassFlow { get { return _massflow; } set { _massflow = value; } }

      public UnitInfo VolumeFlow { get { return _volumeflow; } set { _volumeflow = value; } }

      /// <summary>
      /// Being get-only and rebuilt on each read, it follows later changes to VolumeFlow; for
      /// example a VolumeFlow of ("0.00", "ft3_h") gives ("0.00", "m3_h").
      /// </summary>
      public UnitInfo StandardVolumeFlow
      {
         // Always "m3_h" whatever the chosen volume flow unit, keeping only its format. Throws if
         // VolumeFlow is null.
         get { return new UnitInfo(_volumeflow.Format, "m3_h"); }
      }

      public UnitInfo Force { get { return _force; } set { _force = value; } }

      public UnitInfo Density { get { return _density; } set { _density = value; } }

      public UnitInfo Temperature { get { return _temperature; } set { _temperature = value; } }

      public UnitInfo Viscosity { get { return _viscosity; } set { _viscosity = value; } }

      public UnitInfo AvailableEnergy { get { return _availableEnergy; } set { _availableEnergy = value; } }

      public UnitInfo HeatFlowRate { get { return _heatFlowRate; } set { _heatFlowRate = value; } }

      public UnitInfo Mass { get { return _mass; } set { _mass = value; } }

      public UnitInfo Noise { get { return _noise; } set { _noise = value; } }

      public UnitInfo Power { get { return _power; } set { _power = value; } }

      public UnitInfo Time { get { return _time; } set { _time = value; } }

      public UnitInfo Velocity { get { return _velocity; } set { _velocity = value; } }

      public UnitInfo SpecificHeatCapacity { get { return _specificHeatCapacity; } set { _specificHeatCapacity = value; } }

      public UnitInfo SpecificVolume { get { return _specificVolume; } set { _specificVolume = value; } }

      public UnitInfo Volume { get { return _volume; } set { _volume = value; } }

      public UnitInfo MolarMass { get { return _molarMass; } set { _molarMass = value; } }

      /// <summary>
      /// Percentage and Overpressure both use "0.00", which always shows two decimals, so 12.5
      /// appears as 12.50.
      /// </summary>
      public UnitInfo Percentage { get { return _percentage; } set { _percentage = value; } }

      public UnitInfo Angle { get { return _angle; } set { _angle = value; } }

      public UnitInfo Energy { get { return _energy; } set { _energy = value; } }

      /// <summary>
      /// "#,##0.000" keeps trailing zeros, so 2 shows as 2.000, while DischargeCoefficient's
      /// "#,##0.###" shows the same value as 2.
      /// </summary>
      public UnitInfo ItemWithoutUnit { get { return _itemWithoutUnit; } set { _itemWithoutUnit = value; } }

      public UnitInfo Overpressure { get { return _overpressure; } set { _overpressure = value; } }

      public UnitInfo DischargeCoefficient { get { return _discharegeCoefficient; } set { _discharegeCoefficient = value; } }

      /// <summary>
      /// "G" is general formatting, so a tiny or huge value can come out in scientific notation
      /// (0.00001 as 1E-05) instead of being rounded to three decimals like most quantities.
      /// </summary>
      public UnitInfo Coefficient { get { return _coefficient; } set { _coefficient = value; } }

      /// <summary>
      /// Looks up the property whose name equals the type's simple name, e.g. a type named Pressure
      /// gives the Pressure property. Any unmatched name throws.
      /// </summary>
      public UnitInfo this[Type physicalEntityType]
      {
         get
         {
            // GetProperty with only a name searches public instance and static properties,
            // case-sensitively, so a type named pressure finds nothing, and the private set
            // getters such as MetricUnits are never reached. A null argument throws at .Name
            // before any lookup.
            PropertyInfo info = this.GetType().GetProperty(physicalEntityType.Name);
            if(info != null)
            {
               // This returns whatever the field holds, so an unset quantity gives null rather
               // than an exception.
               return (UnitInfo)info.GetValue(this, null);
            }
            else
            {
               // The exception type is NullReferenceException, not an ArgumentException, so
               // callers that catch by type must catch this one.
               throw new NullReferenceException("Incorrect parameter. " + physicalEntityType.Name);
            }
         }
      }

      #endregion

      #region Public Static Methods and Properties

      private static UnitsInfoCollection GetDefaultUnits()
      {
         // A new collection on every call, so callers of DefaultUnits never share entries.
         UnitsInfoCollection collection = new UnitsInfoCollection();

         // The collection is filled in enum order and indexed by the enum's integer value, so the
         // values must run 0, 1, 2 and so on without gaps, or Insert throws.
         foreach (int standardConstant in Enum.GetValues(typeof(UnitsByStandard)))
         {
            // Each Insert lands at the end of the list, because Count equals the value being
            // inserted at that moment: for 0 the list is empty, and for 1 it holds one entry.
            collection.Insert((UnitsByStandard)standardConstant, GetUnitsByStandard((UnitsByStandard)standardConstant));
         }

         return collection;
      }

      private static UnitsInfo GetUnitsByStandard(UnitsByStandard standard)
      {
         UnitsInfo info;

         switch (standard)
         {
            case UnitsByStandard.AD2000A2:
               // Copy is taken so later edits to one standard's units do not change another's.
               info = MetricUnits.Copy() as UnitsInfo;
               return info;
            case UnitsByStandard.ENISO4126:
               // ENISO4126 is the only named standard that departs from its base set: its copy
               // gets "K" for temperature, so MetricUnits and the other metric standards keep "C".
               info = MetricUnits.Copy() as UnitsInfo;
               // Set absolute temperature
               info.Temperature = new UnitInfo("#,##0.###", "K");
               return info;
            case UnitsByStandard.HotWater:
               info = MetricUnits.Copy() as UnitsInfo;
               return info;
            case UnitsByStandard.VdTÜV_100_2:
               info = MetricUnits.Copy() as UnitsInfo;
               return info;
            // ASMEVIII and API520 take the American set, with "R" temperature and Btu-based
            // energy, whatever the UI culture.
            case UnitsByStandard.ASMEVIII:
               info = AmericanUnits.Copy() as UnitsInfo;
               return info;
            case UnitsByStandard.API520:
               info = AmericanUnits.Copy() as UnitsInfo;
               return info;
            case UnitsByStandard.Gost:
               info = MetricUnits.Copy() as UnitsInfo;
               return info;
            // Members without a fixed standard follow the UI culture, and receive a fresh instance
            // since each getter builds a new object.
            default:
               // CurrentUICulture is used rather than CurrentCulture, so the display language
               // decides the units, not the regional number settings.
               CultureInfo currentCulture = CultureInfo.CurrentUICulture;
               // Only these two exact culture ids match; any other English culture, such as en-AU
               // or the neutral en, falls through to MetricUnits.
               switch (currentCulture.LCID)
               {
                  // LCID 1033 is en-US and 2057 is en-GB.
                  case 1033: // United States
                     // Returned without Copy, since each set getter already builds a new instance.
                     return AmericanUnits;
                  case (int)Language.English: // England (United Kingdom)
                     return EnglishUnits;
                  default:
                     return MetricUnits;
               }
         }
      }

      /// <summary>
      /// Rebuilt on every read, so callers may change the result freely.
      /// </summary>
      public static UnitsInfoCollection DefaultUnits
      {
         get
         {
            return GetDefaultUnits();
         }
      }

      private static UnitsInfo MetricUnits
      {
         get
         {
            // Every quantity except Percentage, Overpressure, ItemWithoutUnit and Coefficient uses
            // "#,##0.###": thousands grouping and up to three decimals, so 1234.5678 shows as
            // 1,234.568 under en-US.
            return new UnitsInfo
            {
               Pressure = new UnitInfo("#,##0.###", "bar_g"),
               PressureA = new UnitInfo("#,##0.###", "bar"),
               Energy = new UnitInfo("#,##0.###", "kJ"),
               Length = new UnitInfo("#,##0.###", "m"),
               Diameter = new UnitInfo("#,##0.###", "mm"),
               Area = new UnitInfo("#,##0.###", "mm2"),
               MassFlow = new UnitInfo("#,##0.###", "kg_h"),
               VolumeFlow = new UnitInfo("#,##0.###", "m3_h"),
               Force = new UnitInfo("#,##0.###", "N"),
               Density = new UnitInfo("#,##0.###", "kg_m3"),
               Temperature = new UnitInfo("#,##0.###", "C"),
               Viscosity = new UnitInfo("#,##0.###", "Pas"),
               AvailableEnergy = new UnitInfo("#,##0.###", "kJ_kg"),
               HeatFlowRate = new UnitInfo("#,##0.###", "kW"),
               Mass = new UnitInfo("#,##0.###", "kg"),
               Noise = new UnitInfo("#,##0.###", "dB"),
               Power = new UnitInfo("#,##0.###", "kW"),
               Time = new UnitInfo("#,##0.###", "s"),
               Velocity = new UnitInfo("#,##0.###", "m_s"),
               SpecificHeatCapacity = new UnitInfo("#,##0.###", "kJ_kg_K"),
               SpecificVolume = new UnitInfo("#,##0.###", "m3_kg"),
               Volume = new UnitInfo("#,##0.###", "m3"),
               MolarMass = new UnitInfo("#,##0.###", "kg_kmol"),
               Percentage = new UnitInfo("0.00", "percent"),
               Angle = new UnitInfo("#,##0.###", "degree"),
               ItemWithoutUnit = new UnitInfo("#,##0.000", "free"),
               Overpressure = new UnitInfo("0.00", "percent"),
               DischargeCoefficient = new UnitInfo("#,##0.###", "free"),
               Coefficient = new UnitInfo("G", "free")
            };
         }
      }

      /// <summary>
      /// Imperial units but keeps Celsius, kJ and kJ_kg_K, unlike the American set.
      /// </summary>
      private static UnitsInfo EnglishUnits
      {
         get
         {
            // MolarMass stays kg_kmol here, as it does in the metric and American sets.
            return new UnitsInfo
            {
               Pressure = new UnitInfo("#,##0.###", "psi_g"),
               PressureA = new UnitInfo("#,##0.###", "psi"),
               Energy = new UnitInfo("#,##0.###", "kJ"),
               Length = new UnitInfo("#,##0.###", "inch"),
               Diameter = new UnitInfo("#,##0.###", "inch"),
               Area = new UnitInfo("#,##0.###", "in2"),
               MassFlow = new UnitInfo("#,##0.###", "lb_h"),
               VolumeFlow = new UnitInfo("#,##0.###", "ft3_h"),
               Force = new UnitInfo("#,##0.###", "lbf"),
               Density = new UnitInfo("#,##0.###", "lb_ft3"),
               Temperature = new UnitInfo("#,##0.###", "C"),
               Viscosity = new UnitInfo("#,##0.###", "cP"),
               AvailableEnergy = new UnitInfo("#,##0.###", "kJ_kg"),
               HeatFlowRate = new UnitInfo("#,##0.###", "Btu_h"),
               Mass = new UnitInfo("#,##0.###", "lb"),
               Noise = new UnitInfo("#,##0.###", "dB"),
               Power = new UnitInfo("#,##0.###", "ft_lbf_h"),
               Time = new UnitInfo("#,##0.###", "s"),
               Velocity = new UnitInfo("#,##0.###", "ft_h"),
               SpecificHeatCapacity = new UnitInfo("#,##0.###", "kJ_kg_K"),
               SpecificVolume = new UnitInfo("#,##0.###", "ft3_lb"),
               Volume = new UnitInfo("#,##0.###", "ft3"),
               MolarMass = new UnitInfo("#,##0.###", "kg_kmol"),
               Percentage = new UnitInfo("0.00", "percent"),
               Angle = new UnitInfo("#,##0.###", "degree"),
               ItemWithoutUnit = new UnitInfo("#,##0.000", "free"),
               Overpressure = new UnitInfo("0.00", "percent"),
               DischargeCoefficient = new UnitInfo("#,##0.###", "free"),
               Coefficient = new UnitInfo("G", "free")
            };
         }
      }

      /// <summary>
      /// Fully imperial, with Rankine for temperature and Btu for energy.
      /// </summary>
      private static UnitsInfo AmericanUnits
      {
         get
         {
            // Differs from EnglishUnits in exactly four quantities: Energy (Btu), Temperature (R),
            // AvailableEnergy (Btu_lb) and SpecificHeatCapacity (Btu_lb_R); the other quantities
            // carry the same units and formats.
            return new UnitsInfo
            {
               Pressure = new UnitInfo("#,##0.###", "psi_g"),
               PressureA = new UnitInfo("#,##0.###", "psi"),
               Energy = new UnitInfo("#,##0.###", "Btu"),
               Length = new UnitInfo("#,##0.###", "inch"),
               Diameter = new UnitInfo("#,##0.###", "inch"),
               Area = new UnitInfo("#,##0.###", "in2"),
               MassFlow = new UnitInfo("#,##0.###", "lb_h"),
               VolumeFlow = new UnitInfo("#,##0.###", "ft3_h"),
               Force = new UnitInfo("#,##0.###", "lbf"),
               Density = new UnitInfo("#,##0.###", "lb_ft3"),
               Temperature = new UnitInfo("#,##0.###", "R"),
               Viscosity = new UnitInfo("#,##0.###", "cP"),
               AvailableEnergy = new UnitInfo("#,##0.###", "Btu_lb"),
               HeatFlowRate = new UnitInfo("#,##0.###", "Btu_h"),
               Mass = new UnitInfo("#,##0.###", "lb"),
               Noise = new UnitInfo("#,##0.###", "dB"),
               Power = new UnitInfo("#,##0.###", "ft_lbf_h"),
               Time = new UnitInfo("#,##0.###", "s"),
               Velocity = new UnitInfo("#,##0.###", "ft_h"),
               SpecificHeatCapacity = new UnitInfo("#,##0.###", "Btu_lb_R"),
               SpecificVolume = new UnitInfo("#,##0.###", "ft3_lb"),
               Volume = new UnitInfo("#,##0.###", "ft3"),
               MolarMass = new UnitInfo("#,##0.###", "kg_kmol"),
               Percentage = new UnitInfo("0.00", "percent"),
               Angle = new UnitInfo("#,##0.###", "degree"),
               ItemWithoutUnit = new UnitInfo("#,##0.000", "free"),
               Overpressure = new UnitInfo("0.00", "percent"),
               DischargeCoefficient = new UnitInfo("#,##0.###", "free"),
               Coefficient = new UnitInfo("G", "free")
            };
         }
      }

      #endregion
   }

   #endregion

   #region Class UnitsInfoCollection

   /// <summary>
   /// Stores one UnitsInfo per UnitsByStandard value, at the position of that value's integer, and
   /// is read back by the same enum through the indexer.
   /// </summary>
   [Serializable]
   public sealed class UnitsInfoCollection : GenericCollection<UnitsInfo>
   {
      #region Public Methods and Indexer

      /// <summary>
      /// Position equals the enum's integer value; inserting out of order shifts earlier entries
      /// and breaks the indexer.
      /// </summary>
      public void Insert(UnitsByStandard index, UnitsInfo value)
      {
         List.Insert((int)index, value);
      }

      public UnitsInfo this[UnitsByStandard index]
      {
         // Reading a standard that was never inserted fails at the list lookup rather than
         // returning null, and the cast expects every entry to be a UnitsInfo.
         get { return (UnitsInfo)List[(int)index]; }
      }

      #endregion
   }

   #endregion
}

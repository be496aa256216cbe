/*
 * Computes the API 520 sizing results for one valve, or for a whole sizing, from the parent
 * sizing's medium, its service condition and the valve's coefficients and dimensions. Recalculate
 * picks a branch by medium type and works out certified flows, required discharge area and
 * diameter, and noise and reaction forces under API 520, AD 2000 A2 and ISO 4126. It then copies
 * every figure into the inherited result properties. When there is no parent valve, the
 * sizing-level result recalculates each valve's result and adds up their certified flows. A nested
 * initial-sizing result shares the same parent sizing and is recalculated after these figures are
 * set.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
  using API520 = Pelvirel.Valvestar.Calculations.API520;
  using AD2000A2 = Pelvirel.Valvestar.Calculations.AD2000A2;
  using ISO4126 = Pelvirel.Valvestar.Calculations.ISO4126;

  /// <summary>
  /// API 520 specialisation of CalculationResult; it adds a nested initial-sizing result and
  /// overrides Ksh, Kb and Recalculate.
  /// </summary>
  [Serializable]
  public class API520CalculationResult : CalculationResult
  {
    /// <summary>
    /// Created in the constructor, so it is non-null unless the public setter assigns null.
    /// </summary>
    private InitialSizingCalculationResult _initialSizingCalculationResult;

    public API520CalculationResult()
    {
      _initialSizingCalculationResult = new InitialSizingCalculationResult();
    }

    public InitialSizingCalculationResult InitialSizingCalculationResult
    {
      get { return _initialSizingCalculationResult; }
      set { _initialSizingCalculationResult = value; }
    }

    /// <summary>
    /// Excluded from XmlSerializer output; setting it also passes the same sizing down to the
    /// nested initial-sizing result.
    /// </summary>
    [XmlIgnore]
    public override Sizing ParentSizing
    {
      get { return base.ParentSizing; }
      set
      {
        base.ParentSizing = value;
        // Keeps the nested result pointed at the same sizing, so its own Recalculate at the end of
        // Recalculate reads the same inputs.
        InitialSizingCalculationResult.ParentSizing = value;
      }
    }

    /// <summary>
    /// Recomputed on every read instead of cached; excluded from XML serialization.
    /// </summary>
    [XmlIgnore]
    public override ItemWithoutUnit Ksh
    {
      get
      {
        // Ksh is only defined for superheated steam with both temperature and pressure present. In
        // any other case the field is reset, and the reset is skipped when it already reads as
        // NaN.
        if (ParentSizing != null && ParentSizing.MediumType == MediumType.SuperheatedSteam 
          && ParentSizing.ServiceCondition != null && ParentSizing.ServiceCondition.Temperature != null 
          && ParentSizing.ServiceCondition.Pressure != null)
        {
          KshField["free"] = API520.GetKsh(ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure);
        }
        else
          if (!KshField.IsNaN) KshField.Reset();
        return KshField;
      }
    }

    /// <summary>
    /// Only exposes KbField; Recalculate is what fills or resets it.
    /// </summary>
    [XmlIgnore]
    public override ItemWithoutUnit Kb { get { return KbField; } }

    /// <summary>
    /// Rebuilds all result figures from the current sizing and valve. Each output starts as a new
    /// default quantity, and only the branch chosen for the medium type overwrites some of them.
    /// Everything is copied into the inherited properties at the end, so figures a branch never
    /// assigns end up at their default value.
    /// </summary>
    public override void Recalculate()
    {
      // When true, the whole medium switch is skipped and only default quantities are written to
      // the results.
      bool ksetLessPMINASME = false;
      // Both factors are cleared before any early return, so values from an earlier run never
      // survive when this run does not recompute them.
      KbField.Reset();
      KtpfField.Reset();

      // Without a sizing there are no inputs, and the result properties keep their previous
      // values; only Kb and Ktpf have been cleared.
      if (ParentSizing == null)
      {
        return;
      }

      // A set pressure below the valve's PMINASME approval value suppresses the calculation. For
      // example, a set pressure of 1 bar against a PMINASME of 2 bar yields default (empty)
      // results.
      if (ParentValve != null && ParentSizing.ServiceCondition.SetPressure != null && ParentValve.Approvals.PMINASME != null && ParentSizing.ServiceCondition.SetPressure < ParentValve.Approvals.PMINASME)
      {
        ksetLessPMINASME = true;
      }

      // Defaults that stay in place for any figure the selected branch does not compute, for
      // example noise and the API 520 reaction force for liquids.
      MassFlow qmiCertified = new MassFlow();
      VolumeFlow qviCertified = new VolumeFlow();
      StandardVolumeFlow qniCertified = new StandardVolumeFlow();
      Percentage capacityExceed = new Percentage();

      Area a0 = new Area();
      Diameter d0 = new Diameter();
      Force rfAD2000A2 = new Force();
      Noise l = new Noise();
      Force rfAPI520 = new Force();
      Noise la = new Noise();
      Force rfISO4126 = new Force();
      Noise laiso = new Noise();

      if (!ksetLessPMINASME)
      {
        if (ParentValve != null)
        {
          ServiceCondition sc = ParentSizing.ServiceCondition;
          // Pressure and back pressure are both read in the "psi_a" unit before being passed to
          // the Kb lookup.
          double[] pBarg = { sc.Pressure["psi_a"], sc.BackPressure["psi_a"] };
          bool isLiquid = ParentSizing.MediumType == MediumType.Liquid;
          ValveData valveData = ParentValve.GetData();
          // Kb stays reset (NaN) when the valve has no data, and the fallback below then applies.
          if (valveData != null)
          {
            KbField["free"] = ValveCalc.GetKb(valveData, pBarg[0], pBarg[1], isLiquid, true);
          }
        }
        // A missing Kb falls back to the neutral factor 1.0, so the flow formulas are left
        // unscaled.
        Double kb = KbField.IsNaN ? 1.0 : KbField["free"];

        switch (ParentSizing.MediumType)
        {
          // Every ParentValve branch computes a single valve. Every ParentValve == null branch is
          // the sizing-level result, which totals its valves.
          case MediumType.Gas:
            if (ParentValve != null)
            {
              // The casts to ServiceConditionAPI520 and Gas throw InvalidCastException if the
              // sizing holds other types. Certified flow uses the valve's actual D0.
              qmiCertified = API520.GetQmGas(ParentValve.Coefficients.K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, ParentValve.Dimensions.D0, 
                ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, 
                ParentSizing.ServiceCondition.Temperature, ((Gas)ParentSizing.Medium).k, ((Gas)ParentSizing.Medium).Z, ((Gas)ParentSizing.Medium).Molarmass);
              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              qniCertified = API520.CalculateStandardVolumeFlow(ParentSizing, qmiCertified);
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);

              // The required area comes from the required mass flow, not the certified one, so it
              // shows what the duty needs. The diameter is then derived from that area.
              a0 = API520.GetA0Gas(ParentValve.Coefficients.K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, ParentSizing.ServiceCondition.RequiredMassFlow, 
                ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure,
                ParentSizing.ServiceCondition.Temperature, ((Gas)ParentSizing.Medium).k, ((Gas)ParentSizing.Medium).Z, ((Gas)ParentSizing.Medium).Molarmass);
              d0 = a0.GetDiameter();

              // Noise and reaction forces use the flow at the full, non-derated capacity. For
              // example, 900 kg/h certified gives 900 / 0.9 = 1000 kg/h, kept in the same unit.
              MassFlow qm90 = new MassFlow(qmiCertified[qmiCertified.SelectedUnit] / 0.9, qmiCertified.SelectedUnit);

              // The AD 2000 A2 sound level is given a fixed Diameter argument of 2.0 m.
              l = AD2000A2.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature, new Diameter(2.0, LengthUnit.m));

              rfAD2000A2 = AD2000A2.CalculateReactionForceGas(((Gas)ParentSizing.Medium).k, ((Gas)ParentSizing.Medium).Molarmass1,
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, ParentValve.Dimensions.D0, ParentValve.OutletConnection.DN.DIN,
                         ParentValve.Coefficients.K_DG, ((Gas)ParentSizing.Medium).Z);

              la = API520.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature,
                           ((Gas)ParentSizing.Medium).k, ((Gas)ParentSizing.Medium).Molarmass1, ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0, LengthUnit.m));

              rfAPI520 = API520.CalculateReactionForceGas(((Gas)ParentSizing.Medium).k, ((Gas)ParentSizing.Medium).Molarmass1,
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.BackPressure, ParentValve.OutletConnection.DN.DIN);

              // The ISO 4126 reaction force is computed here, but the ISO 4126 noise (laiso) is
              // not, so NoiseISO4126 stays at its default for gas.
              rfISO4126 = ISO4126.CalculateReactionForceGas(((Gas)ParentSizing.Medium).k, ((Gas)ParentSizing.Medium).Molarmass1,
                           qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, ParentValve.Dimensions.D0, ParentValve.OutletConnection.DN.DIN,
                           ParentValve.Coefficients.K_DG);

            }
            else
            {
              // The total only starts at zero in the sizing's mass-flow unit when valves exist.
              // With no valves, the default MassFlow is what gets passed on.
              if (ParentSizing.Valves.Count > 0)
              {
                qmiCertified = new MassFlow(0.0, ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
              }
              foreach (Valve valve in ParentSizing.Valves)
              {
                // Each valve is recalculated first so that its CertifiedMassFlow is current before
                // it is added. For example, valves with 500 kg/h and 700 kg/h give 1200 kg/h.
                valve.CalculationResult.Recalculate();
                qmiCertified += valve.CalculationResult.CertifiedMassFlow;
              }

              // Volume flow and capacity exceed are derived from the summed mass flow. Area,
              // diameter, noise and forces stay at their defaults at sizing level.
              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              qniCertified = API520.CalculateStandardVolumeFlow(ParentSizing, qmiCertified);
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);
            }
            break;
          case MediumType.Liquid:
            if (ParentValve != null)
            {
              // The liquid back-pressure factor depends on pressure, back pressure and whether the
              // valve has steel bellows.
              double kw = API520.GetKw(ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, 
                ParentValve.Components.HasSteelBellows);

              qmiCertified = API520.GetQmLiquid(ParentValve.Coefficients.K_F, kw, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, ParentValve.Dimensions.D0,
                            ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure,
                            ((Liquid)ParentSizing.Medium).Density1, ((Liquid)ParentSizing.Medium).Viscosity);
              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              // Standard volume flow is not computed for liquids, so it is left empty.
              qniCertified = new StandardVolumeFlow();
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);

              // Kw is computed again here from the same inputs as kw above, with K_F used in place
              // of K_DG.
              a0 = API520.GetA0Liquid(ParentValve.Coefficients.K_F,
                         API520.GetKw(ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, ParentValve.Components.HasSteelBellows),
                         ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, ParentSizing.ServiceCondition.RequiredMassFlow, ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure,
                         ((Liquid)ParentSizing.Medium).Density1, ((Liquid)ParentSizing.Medium).Viscosity);
              d0 = a0.GetDiameter();

              MassFlow qm90 = new MassFlow(qmiCertified[qmiCertified.SelectedUnit] / 0.9, qmiCertified.SelectedUnit);

              rfAD2000A2 = AD2000A2.CalculateReactionForceLiquid(qm90, ((Liquid)ParentSizing.Medium).Density1, ParentValve.OutletConnection.DN.DIN);

              rfISO4126 = ISO4126.CalculateReactionForceLiquid(qm90, ((Liquid)ParentSizing.Medium).Density1, ParentValve.OutletConnection.DN.DIN, ParentSizing.ServiceCondition.BackPressure, ParentSizing.ServiceCondition.BackPressureConstant);

              // The Reynolds number uses the valve's actual A0 and the certified volume flow, and
              // Kv is then taken from that Re. Both are written straight to the inherited fields
              // and are not reset at the start of Recalculate.
              Re["free"] = API520.GetR(ParentValve.Dimensions.A0, qviCertified, ((Liquid)ParentSizing.Medium).Viscosity, API520.GetG(((Liquid)ParentSizing.Medium).Density1));
              Kv["free"] = API520.GetKv(Re);
            }
            else
            {
              if (ParentSizing.Valves.Count > 0)
              {
                qmiCertified = new MassFlow(0.0, ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
              }
              foreach (Valve valve in ParentSizing.Valves)
              {
                valve.CalculationResult.Recalculate();
                qmiCertified += valve.CalculationResult.CertifiedMassFlow;
              }

              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              qniCertified = new StandardVolumeFlow();
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);
            }
            break;
          // Saturated steam passes 1.0 as the superheat factor to both the flow and area formulas.
          case MediumType.SaturatedSteam:
            if (ParentValve != null)
            {
              qmiCertified = API520.GetQmSteam(ParentValve.Coefficients.K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc,
                          1.0, ParentValve.Dimensions.D0, ParentSizing.ServiceCondition.Pressure);
              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              qniCertified = new StandardVolumeFlow();
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);

              a0 = API520.GetA0Steam(ParentValve.Coefficients.K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc, 1.0, ParentSizing.ServiceCondition.RequiredMassFlow, ParentSizing.ServiceCondition.Pressure);
              d0 = a0.GetDiameter();

              MassFlow qm90 = new MassFlow(qmiCertified[qmiCertified.SelectedUnit] / 0.9, qmiCertified.SelectedUnit);

              l = AD2000A2.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature, new Diameter(2.0, LengthUnit.m));

              // Steam formulas take a fixed molar mass of 18 kg/kmol, not a value read from the
              // medium.
              rfAD2000A2 = AD2000A2.CalculateReactionForceSteam(((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol),
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure,
                         ParentSizing.ServiceCondition.BackPressure, ParentValve.Dimensions.D0, ParentValve.OutletConnection.DN.DIN, ParentValve.Coefficients.K_DG);

              la = API520.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature,
                           ((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), ParentSizing.ServiceCondition.Pressure,
                           ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0, LengthUnit.m));

              rfAPI520 = API520.CalculateReactionForceGas(((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol),
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.BackPressure, ParentValve.OutletConnection.DN.DIN);

              // The ISO 4126 noise level is computed only in the two steam branches.
              laiso = ISO4126.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature,
                           ((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), ParentValve.OutletConnection.DN.DIN,
                           ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0, LengthUnit.m));

              rfISO4126 = ISO4126.CalculateReactionForceSteam(((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol),
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure, ParentSizing.ServiceCondition.BackPressure, ParentValve.Dimensions.D0, ParentValve.OutletConnection.DN.DIN,
                         ParentValve.Coefficients.K_DG);
            }
            else
            {
              if (ParentSizing.Valves.Count > 0)
              {
                qmiCertified = new MassFlow(0.0, ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
              }
              foreach (Valve valve in ParentSizing.Valves)
              {
                ((Steam)ParentSizing.Medium).Update();
                valve.CalculationResult.Recalculate();
                qmiCertified += valve.CalculationResult.CertifiedMassFlow;
              }

              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              qniCertified = new StandardVolumeFlow();
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);
            }
            break;
          case MediumType.SuperheatedSteam:
            if (ParentValve != null)
            {
              // The superheat factor comes from the same GetKsh(temperature, pressure) call that
              // the Ksh property uses.
              qmiCertified = API520.GetQmSteam(ParentValve.Coefficients.K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc,
                          API520.GetKsh(ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure), ParentValve.Dimensions.D0, ParentSizing.ServiceCondition.Pressure);
              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              qniCertified = new StandardVolumeFlow();
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);

              a0 = API520.GetA0Steam(ParentValve.Coefficients.K_DG, kb, ((ServiceConditionAPI520)ParentSizing.ServiceCondition).Kc,
                         API520.GetKsh(ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure),
                          ParentSizing.ServiceCondition.RequiredMassFlow, ParentSizing.ServiceCondition.Pressure);
              d0 = a0.GetDiameter();


              MassFlow qm90 = new MassFlow(qmiCertified[qmiCertified.SelectedUnit] / 0.9, qmiCertified.SelectedUnit);

              l = AD2000A2.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature, new Diameter(2.0, LengthUnit.m));

              rfAD2000A2 = AD2000A2.CalculateReactionForceSteam(((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol),
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure,
                         ParentSizing.ServiceCondition.BackPressure, ParentValve.Dimensions.D0, ParentValve.OutletConnection.DN.DIN, ParentValve.Coefficients.K_DG);

              la = API520.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature,
                           ((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), ParentSizing.ServiceCondition.Pressure,
                           ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0, LengthUnit.m));

              rfAPI520 = API520.CalculateReactionForceGas(((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol),
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.BackPressure, ParentValve.OutletConnection.DN.DIN);

              laiso = ISO4126.CalculateSoundPressureLevel(qm90, ParentSizing.ServiceCondition.Temperature,
                           ((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol), ParentValve.OutletConnection.DN.DIN,
                           ParentSizing.ServiceCondition.BackPressure, new Diameter(2.0, LengthUnit.m));

              rfISO4126 = ISO4126.CalculateReactionForceSteam(((Steam)ParentSizing.Medium).k, new MolarMass(18, MolarMassUnit.kg_kmol),
                         qm90, ParentSizing.ServiceCondition.Temperature, ParentSizing.ServiceCondition.Pressure,
                         ParentSizing.ServiceCondition.BackPressure, ParentValve.Dimensions.D0, ParentValve.OutletConnection.DN.DIN,
                         ParentValve.Coefficients.K_DG);
            }
            else
            {
              if (ParentSizing.Valves.Count > 0)
              {
                qmiCertified = new MassFlow(0.0, ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
              }
              foreach (Valve valve in ParentSizing.Valves)
              {
                valve.CalculationResult.Recalculate();
                qmiCertified += valve.CalculationResult.CertifiedMassFlow;
              }

              qviCertified = API520.CalculateVolumeFlow(ParentSizing, qmiCertified);
              qniCertified = new StandardVolumeFlow();
              capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);
            }
            break;
          // Two-phase results use the section and case chosen on the two-phase service condition.
          case MediumType.TwoPhaseFlow:
            // The two-phase coefficient is the mean of the gas and liquid coefficients; for
            // example, K_DG 0.8 and K_F 0.6 give 0.7. If there is no valve or no coefficients,
            // Ktpf stays reset.
            if (ParentValve != null && ParentValve.Coefficients != null)
            {
              KtpfField["free"] = (ParentValve.Coefficients.K_DG["free"]
                                   + ParentValve.Coefficients.K_F["free"]) / 2.0;
            }
            // A direct cast, so it throws if the two-phase medium is paired with another
            // service-condition type. With no ProcessData, every figure keeps its default.
            ServiceConditionTwoPhaseFlowAPI520 sctp = (ServiceConditionTwoPhaseFlowAPI520)ParentSizing.ServiceCondition;
            if (sctp.ProcessData != null)
            {
              // Section D22 is worked in volume flow, and capacity exceed is measured against
              // RequiredVolumeFlow. The other sections use mass flow.
              if (sctp.Section == Section.SectionD22)
              {
                if (ParentValve != null)
                {
                  qviCertified = API520.GetQOmega(sctp.Section, sctp.Case, ParentValve.Dimensions.D0, KtpfField["free"],
                    kb, sctp.Kc, sctp.Pressure, sctp.BackPressure, sctp.Temperature, sctp.ProcessData);
                  capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredVolumeFlow, qviCertified);
                  a0 = API520.GetA0Omega(sctp.Section, sctp.Case, sctp.RequiredVolumeFlow, KtpfField["free"],
                    kb, sctp.Kc, sctp.Pressure, sctp.BackPressure, sctp.Temperature, sctp.ProcessData);
                  d0 = a0.GetDiameter();
                }
                else
                {
                  if (sctp.Section == Section.SectionD22)
                  {
                    // At sizing level the D22 mass-flux step is run on the shared process data
                    // before any valve is recalculated.
                    API520.CalcMassFluxD22(sctp.Case, sctp.Pressure, sctp.BackPressure, sctp.Temperature,
                      ((ProcessDataD22)sctp.ProcessData));
                  }
                  if (ParentSizing.Valves.Count > 0)
                  {
                    // Same zero-start rule as the mass-flow totals, using the sizing's volume-flow
                    // unit.
                    qviCertified = new VolumeFlow(0.0, ParentSizing.UnitsInfo[typeof(VolumeFlow)].Unit);
                  }
                  foreach (Valve valve in ParentSizing.Valves)
                  {
                    valve.CalculationResult.Recalculate();
                    qviCertified += valve.CalculationResult.CertifiedVolumeFlow;
                  }
                  capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredVolumeFlow, qviCertified);
                }
              }
              else if (ParentValve != null)
              {
                qmiCertified = API520.GetQmOmega(sctp.Section, sctp.Case, ParentValve.Dimensions.D0, KtpfField["free"],
                  kb, sctp.Kc, sctp.Pressure, sctp.BackPressure, sctp.Temperature, sctp.ProcessData);
                capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);
                a0 = API520.GetA0Omega(sctp.Section, sctp.Case, sctp.RequiredMassFlow, KtpfField["free"],
                  kb, sctp.Kc, sctp.Pressure, sctp.BackPressure, sctp.Temperature, sctp.ProcessData);
                d0 = a0.GetDiameter();
              }
              else
              {
                // Sections D211 and D212 share the D21 mass-flux step, and D23 has its own. Any
                // other section runs no step before the valve loop.
                switch (sctp.Section)
                {
                  case Section.SectionD211:
                  case Section.SectionD212:
                    API520.CalcMassFluxD21(sctp.Case, sctp.Pressure, sctp.BackPressure, sctp.Temperature,
                      ((ProcessDataD21)sctp.ProcessData));
                    break;
                  case Section.SectionD23:
                    API520.CalcMassFluxD23(sctp.Case, sctp.Pressure, sctp.BackPressure, sctp.Temperature,
                      ((ProcessDataD23)sctp.ProcessData));
                    break;
                }
                if (ParentSizing.Valves.Count > 0)
                {
                  qmiCertified = new MassFlow(0.0, ParentSizing.UnitsInfo[typeof(MassFlow)].Unit);
                }
                foreach (Valve valve in ParentSizing.Valves)
                {
                  valve.CalculationResult.Recalculate();
                  qmiCertified += valve.CalculationResult.CertifiedMassFlow;
                }
                capacityExceed = API520.CapacityExceed(ParentSizing.ServiceCondition.RequiredMassFlow, qmiCertified);
              }
            }
            break;
          default:
            // Any medium type not handled above stops the recalculation with an exception before
            // any result is written.
            throw new ArgumentOutOfRangeException();
        }
      }

      // Each value is read in the target property's own selected unit, so the stored quantity
      // keeps its display unit whatever unit the computation produced.
      CertifiedMassFlow[CertifiedMassFlow.SelectedUnit] = qmiCertified[CertifiedMassFlow.SelectedUnit];
      CertifiedVolumeFlow[CertifiedVolumeFlow.SelectedUnit] = qviCertified[CertifiedVolumeFlow.SelectedUnit];
      CertifiedStandardVolumeFlow[CertifiedStandardVolumeFlow.SelectedUnit] = qniCertified[CertifiedStandardVolumeFlow.SelectedUnit];

      // The maximum flows are the certified flows divided by 0.9, the same scaling used for qm90
      // above.
      MaximumMassFlow[MaximumMassFlow.SelectedUnit] = CertifiedMassFlow[MaximumMassFlow.SelectedUnit] / 0.9;
      MaximumVolumeFlow[MaximumVolumeFlow.SelectedUnit] = CertifiedVolumeFlow[MaximumVolumeFlow.SelectedUnit] / 0.9;
      MaximumStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] = CertifiedStandardVolumeFlow[MaximumStandardVolumeFlow.SelectedUnit] / 0.9;


      // Written even when the calculation was suppressed, so an earlier value is replaced by the
      // default.
      CapacityExceed[CapacityExceed.SelectedUnit] = capacityExceed[CapacityExceed.SelectedUnit];

      RequiredDischargeArea[RequiredDischargeArea.SelectedUnit] = a0[RequiredDischargeArea.SelectedUnit];
      RequiredDischargeDiameter[RequiredDischargeDiameter.SelectedUnit] = d0[RequiredDischargeDiameter.SelectedUnit];

      NoiseAD2000A2[NoiseAD2000A2.SelectedUnit] = l[NoiseAD2000A2.SelectedUnit];
      NoiseAPI520[NoiseAPI520.SelectedUnit] = la[NoiseAPI520.SelectedUnit];
      NoiseISO4126[NoiseISO4126.SelectedUnit] = laiso[NoiseISO4126.SelectedUnit];

      ReactionForceAD2000A2[ReactionForceAD2000A2.SelectedUnit] = rfAD2000A2[ReactionForceAD2000A2.SelectedUnit];
      ReactionForceAPI520[ReactionForceAPI520.SelectedUnit] = rfAPI520[ReactionForceAPI520.SelectedUnit];
      ReactionForceISO4126[ReactionForceISO4126.SelectedUnit] = rfISO4126[ReactionForceISO4126.SelectedUnit];

      // The nested initial-sizing result is recalculated only after this result's figures are in
      // place. The base Recalculate runs last.
      InitialSizingCalculationResult.Recalculate();

      base.Recalculate();
    }

  }
}

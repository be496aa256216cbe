/*
 * Holds a valve's coefficient set: tabulated originals, back-pressure polynomial terms, lift
 * quadratic terms, and working values derived from them. Input coefficients are adopted on first
 * assignment and report their Changed events to the parent valve; later assignments copy values
 * into the instance already held. Setting ParentValve subscribes Recalculate to the valve's
 * ParentSizingChanged event, so the working values are rebuilt from the originals whenever the
 * sizing changes. GetDischargeCoefficient computes the same kind of value for caller-given
 * pressures without writing any field. The Create overloads build a set from a database row or as
 * a copy of another set.
 */
using System;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Valves;

namespace Pelvirel.Valvestar.Core.Valves
{
  /// <summary>
  /// Binary-serializable; for XML, XmlSerializer builds instances through the parameterless
  /// constructor and then assigns the public read-write properties, which go through the adopt
  /// branch of each setter.
  /// </summary>
  [Serializable]
  public sealed class Coefficients
  {
    static public readonly double Max_K_DR_DG_Liquid = 0.05;
    static public readonly double Max_K_DR_DG_GasSteam = 0.08;

    /// <summary>
    /// Null until ParentValve is set; while it is null, ItemChanged drops change notifications.
    /// </summary>
    private Valve _parentValve = null;
    /// <summary>
    /// Back-pressure terms: PA0_P0 is the pressure ratio up to which the gas alpha is left
    /// unchanged, PA0_P0_MAX is the top of the polynomial range, and F down to A are the
    /// coefficients of powers 0 through 5 in CalculateAlphaGas.
    /// </summary>
    Coefficient _PA0_P0 = null;
    Coefficient _PA0_P0_MAX = null;
    Coefficient _PA0_P0_F = null;
    Coefficient _PA0_P0_E = null;
    Coefficient _PA0_P0_D = null;
    Coefficient _PA0_P0_C = null;
    Coefficient _PA0_P0_B = null;
    Coefficient _PA0_P0_A = null;
    /// <summary>
    /// Working values, written into their "free" slot by Recalculate. They are created in the
    /// constructor and never subscribed to ItemChanged here, so updating them raises no change on
    /// the parent valve from this class.
    /// </summary>
    DischargeCoefficient _ALPHA_DG = null;
    DischargeCoefficient _ALPHA_F = null;
    DischargeCoefficient _K_DG = null;
    DischargeCoefficient _K_F = null;
    DischargeCoefficient _K_DR_DG = null;
    DischargeCoefficient _K_DR_F = null;
    /// <summary>
    /// Tabulated base values that Recalculate and GetDischargeCoefficient start from; null until
    /// assigned, usually by Create.
    /// </summary>
    DischargeCoefficient _ALPHA_DG_Original = null;
    DischargeCoefficient _ALPHA_F_Original = null; 
    DischargeCoefficient _K_DG_Original = null;
    DischargeCoefficient _K_F_Original = null; 
    /// <summary>
    /// Gas/steam lift terms for the quadratic A·x² + B·x + C, where x is the lift in mm divided by
    /// the valve's D0.
    /// </summary>
    Coefficient _HD0GS_A = null;
    Coefficient _HD0GS_B = null;
    Coefficient _HD0GS_C = null;
    Coefficient _HD0GS_MIN = null;
    Coefficient _HD0GS_MAX = null;
    /// <summary>
    /// Liquid lift terms, used in the same quadratic as the gas ones but applied without the
    /// back-pressure scaling.
    /// </summary>
    Coefficient _HD0L_A = null;
    Coefficient _HD0L_B = null;
    Coefficient _HD0L_C = null;
    Coefficient _HD0L_MIN = null;
    Coefficient _HD0L_MAX = null;

    /// <summary>
    /// XmlSerializer skips the parent link, so after deserialization ParentValve must be assigned
    /// again before Recalculate or GetDischargeCoefficient, which both dereference it.
    /// </summary>
    [XmlIgnore()]
    public Valve ParentValve
    {
      get { return _parentValve; }
      set
      {
        _parentValve = value;
        // This subscription is what makes Recalculate run whenever the parent's sizing changes.
        // The value must not be null, because it is dereferenced here.
        _parentValve.ParentSizingChanged += new EventHandler(ParentSizingChanged);
      }
    }

    void ItemChanged(object sender, EventArgs e)
    {
      // Child coefficient edits reach the valve flagged as both a content change and a
      // valve-coefficient change.
      if (ParentValve != null)
        ParentValve.OnChanged(SizingChangeKind.Content | SizingChangeKind.ValveCoef);
    }

    void OnChanged()
    {
      ItemChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Only the six working values are created up front, so Recalculate can write their "free" slot
    /// without null checks. The input Coefficient fields stay null until assigned.
    /// </summary>
    public Coefficients()
    {
      _ALPHA_DG = new DischargeCoefficient();
      _ALPHA_F = new DischargeCoefficient();
      _K_DG = new DischargeCoefficient();
      _K_F = new DischargeCoefficient();
      _K_DR_DG = new DischargeCoefficient();
      _K_DR_F = new DischargeCoefficient();
    }

    public Coefficient PA0_P0
    {
      get { return _PA0_P0; }
      set
      {
        // The first assignment adopts the given instance and subscribes it. Later ones copy only
        // the value in the incoming object's selected unit into the existing instance, so outside
        // references and the subscription stay valid. A null value throws in either branch.
        if (_PA0_P0 == null)
        {
          _PA0_P0 = value;
          _PA0_P0.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }

    public Coefficient PA0_P0_MAX
    {
      get { return _PA0_P0_MAX; }
      set
      {
        if (_PA0_P0_MAX == null)
        {
          _PA0_P0_MAX = value;
          _PA0_P0_MAX.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0_MAX[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }

    public Coefficient PA0_P0_F
    {
      get { return _PA0_P0_F; }
      set
      {
        if (_PA0_P0_F == null)
        {
          _PA0_P0_F = value;
          _PA0_P0_F.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0_F[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient PA0_P0_E
    {
      get { return _PA0_P0_E; }
      set
      {
        if (_PA0_P0_E == null)
        {
          _PA0_P0_E = value;
          _PA0_P0_E.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0_E[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient PA0_P0_D
    {
      get { return _PA0_P0_D; }
      set
      {

        if (_PA0_P0_D == null)
        {
          _PA0_P0_D = value;
          _PA0_P0_D.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0_D[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient PA0_P0_C
    {
      get { return _PA0_P0_C; }
      set
      {
        if (_PA0_P0_C == null)
        {
          _PA0_P0_C = value;
          _PA0_P0_C.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0_C[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient PA0_P0_B
    {
      get { return _PA0_P0_B; }
      set
      {
        if (_PA0_P0_B == null)
        {
          _PA0_P0_B = value;
          _PA0_P0_B.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0_B[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient PA0_P0_A
    {
      get { return _PA0_P0_A; }
      set
      {
        if (_PA0_P0_A == null)
        {
          _PA0_P0_A = value;
          _PA0_P0_A.Changed += new EventHandler(ItemChanged);
        }
        else
          _PA0_P0_A[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0GS_A
    {
      get { return _HD0GS_A; }
      set
      {
        if (_HD0GS_A == null)
        {
          _HD0GS_A = value;
          _HD0GS_A.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0GS_A[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0GS_B
    {
      get { return _HD0GS_B; }
      set
      {
        if (_HD0GS_B == null)
        {
          _HD0GS_B = value;
          _HD0GS_B.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0GS_B[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0GS_C
    {
      get { return _HD0GS_C; }
      set
      {
        if (_HD0GS_C == null)
        {
          _HD0GS_C = value;
          _HD0GS_C.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0GS_C[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0GS_MIN
    {
      get { return _HD0GS_MIN; }
      set
      {
        if (_HD0GS_MIN == null)
        {
          _HD0GS_MIN = value;
          _HD0GS_MIN.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0GS_MIN[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0GS_MAX
    {
      get { return _HD0GS_MAX; }
      set
      {
        if (_HD0GS_MAX == null)
        {
          _HD0GS_MAX = value;
          _HD0GS_MAX.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0GS_MAX[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0L_A
    {
      get { return _HD0L_A; }
      set
      {
        if (_HD0L_A == null)
        {
          _HD0L_A = value;
          _HD0L_A.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0L_A[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0L_B
    {
      get { return _HD0L_B; }
      set
      {
        if (_HD0L_B == null)
        {
          _HD0L_B = value;
          _HD0L_B.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0L_B[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0L_C
    {
      get { return _HD0L_C; }
      set
      {
        if (_HD0L_C == null)
        {
          _HD0L_C = value;
          _HD0L_C.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0L_C[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0L_MIN
    {
      get { return _HD0L_MIN; }
      set
      {
        if (_HD0L_MIN == null)
        {
          _HD0L_MIN = value;
          _HD0L_MIN.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0L_MIN[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }
    
    public Coefficient HD0L_MAX
    {
      get { return _HD0L_MAX; }
      set
      {
        if (_HD0L_MAX == null)
        {
          _HD0L_MAX = value;
          _HD0L_MAX.Changed += new EventHandler(ItemChanged);
        }
        else
          _HD0L_MAX[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }

    public DischargeCoefficient ALPHA_DG
    {
      get { return _ALPHA_DG; }
      // Replaces the working instance without subscribing it to ItemChanged; Recalculate writes
      // into whichever instance is set here.
      set { _ALPHA_DG = value; }
    }

    public DischargeCoefficient ALPHA_DG_Original
    {
      get { return _ALPHA_DG_Original; }
      set
      {
        if (_ALPHA_DG_Original == null)
        {
          _ALPHA_DG_Original = value;
          _ALPHA_DG_Original.Changed += new EventHandler(ItemChanged);
        }
        else
          _ALPHA_DG_Original[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }

    public DischargeCoefficient ALPHA_F
    {
      get { return _ALPHA_F; }
      set { _ALPHA_F = value; }
    }

    public DischargeCoefficient ALPHA_F_Original
    {
      get { return _ALPHA_F_Original; }
      set
      {
        if (_ALPHA_F_Original == null)
        {
          _ALPHA_F_Original = value;
          _ALPHA_F_Original.Changed += new EventHandler(ItemChanged);
        }
        else
          _ALPHA_F_Original[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }

    public DischargeCoefficient K_DG
    {
      get { return _K_DG; }
      set { _K_DG = value; }
    }

    public DischargeCoefficient K_DG_Original
    {
      get { return _K_DG_Original; }
      set
      {
        if (_K_DG_Original == null)
        {
          _K_DG_Original = value;
          _K_DG_Original.Changed += new EventHandler(ItemChanged);
        }
        else
          _K_DG_Original[value.SelectedUnit] = value[value.SelectedUnit];
      }
    }

    public DischargeCoefficient K_F
    {
      get { return _K_F; }
      set { _K_F = value; }
    }

    public DischargeCoefficient K_F_Original
  {
    get { return _K_F_Original; }
    set
    {
      if (_K_F_Original == null)
      {
        _K_F_Original = value;
        _K_F_Original.Changed += new EventHandler(ItemChanged);
      }
      else
        _K_F_Original[value.SelectedUnit] = value[value.SelectedUnit];
    }
  }

    /// <summary>
    /// Read-only from outside: only Recalculate and Create set it. As a read-only property it is
    /// not written by XmlSerializer.
    /// </summary>
    public DischargeCoefficient K_DR_F
    {
      get { return _K_DR_F; }
    }

    public DischargeCoefficient K_DR_DG
    {
      get { return _K_DR_DG; }
    }


    /// <summary>
    /// Returns the gas alpha corrected for back pressure. At or below PA0_P0 it returns the base
    /// ALPHA_DG, up to PA0_P0_MAX it returns the fifth-degree polynomial, and above that it returns
    /// NaN. For example, 1.5 bar_a over 10 bar_a gives a ratio of 0.15. With PA0_P0 = 0.1, MAX =
    /// 0.5, F = 1, E = -0.5 and the other terms 0, the result is 1 - 0.075 = 0.925.
    /// </summary>
    static public double CalculateAlphaGas(Pressure relievingPressure, Pressure backPressure, double ALPHA_DG, double PA0_P0, double PA0_P0_MAX, double PA0_P0_F, 
                                           double PA0_P0_E, double PA0_P0_D, double PA0_P0_C, double PA0_P0_B, double PA0_P0_A)
    {
      // Without both pressures no ratio can be formed, so the uncorrected base value is returned
      // rather than NaN.
      if (backPressure.IsNaN || relievingPressure.IsNaN)
        return ALPHA_DG;

      // Both pressures are taken in absolute bar. A zero relieving pressure gives an infinite or
      // NaN ratio, which falls through to the NaN result.
      double P2_P1 = backPressure["bar_a"] / relievingPressure["bar_a"];
      // The ratio is compared after rounding to three decimals. Math.Round rounds midpoints to
      // even by default, so a ratio that lands on a midpoint can move to either side of a
      // threshold.
      P2_P1 = Math.Round(P2_P1, 3);

      // If PA0_P0 is NaN, for example from a null database column, both comparisons are false, so
      // any valid pair of pressures yields NaN.
      if (P2_P1 <= PA0_P0)
        return ALPHA_DG;
      else if (P2_P1 > PA0_P0 && P2_P1 <= PA0_P0_MAX)
        return
               (PA0_P0_F +
                PA0_P0_E * P2_P1 +
                PA0_P0_D * Math.Pow(P2_P1, 2) +
                PA0_P0_C * Math.Pow(P2_P1, 3) +
                PA0_P0_B * Math.Pow(P2_P1, 4) +
                PA0_P0_A * Math.Pow(P2_P1, 5)
               );
      else
        return double.NaN;
    }

    static public double CalculateAlphaGas(Pressure relievingPressure, Pressure backPressure, Coefficients coeffs)
    {
      // Uses ALPHA_DG_Original as the base, not the working ALPHA_DG, so earlier Recalculate
      // results do not feed back in. Each Coefficient argument converts implicitly to double.
      return CalculateAlphaGas(relievingPressure, backPressure,
                               coeffs.ALPHA_DG_Original, coeffs.PA0_P0, coeffs.PA0_P0_MAX, coeffs.PA0_P0_F,
                               coeffs.PA0_P0_E, coeffs.PA0_P0_D, coeffs.PA0_P0_C, coeffs.PA0_P0_B, coeffs.PA0_P0_A);
    }

    void ParentSizingChanged(object sender, EventArgs e)
    {
      Recalculate();
    }

    public void Recalculate()
    {
      // Without a sizing or lift data the working values keep whatever they held before.
      // ParentValve itself must already be set, or this line throws.
      if (ParentValve.ParentSizing == null || ParentValve.Lift == null)
        return;

      // Each pass starts again from the originals, so repeated recalculation never compounds
      // corrections.
      _ALPHA_F["free"] = _ALPHA_F_Original;
      _ALPHA_DG["free"] = CalculateAlphaGas(ParentValve.ParentSizing.ServiceCondition.ReleifingPressure, ParentValve.ParentSizing.ServiceCondition.BackPressure,
                                               _ALPHA_DG_Original, PA0_P0, PA0_P0_MAX, PA0_P0_F, PA0_P0_E, PA0_P0_D, PA0_P0_C, PA0_P0_B, PA0_P0_A);

      // Change coeffs by lift data
      if (ParentValve.Lift.LiftSource != LiftSource.Standard)
      {
        // Lift ratio x, for example 5 mm of lift over a D0 of 20 gives 0.25.
        double x = ParentValve.Lift.LiftValue["mm"] / ParentValve.D0;
        // The quadratic is scaled by the ratio of the back-pressure-corrected alpha to the
        // original. With A = 0, B = 2, C = 0.3 and x = 0.25 the quadratic is 0.8. With ALPHA_DG at
        // 0.6 against an original of 0.75, the result is 0.8 × 0.8 = 0.64.
        double K_DR_DG = ((x * x) * _HD0GS_A + x * _HD0GS_B + _HD0GS_C) * _ALPHA_DG / _ALPHA_DG_Original;
        double K_DR_F = (x * x) * _HD0L_A + x * _HD0L_B + _HD0L_C;

        // A zero result keeps the back-pressure-only value. NaN is not equal to zero, so a NaN
        // from missing lift terms or a zero D0 is stored.
        if (K_DR_DG != 0)
          _ALPHA_DG["free"] = ((x * x) * _HD0GS_A + x * _HD0GS_B + _HD0GS_C) * _ALPHA_DG / _ALPHA_DG_Original;
        if (K_DR_F != 0)
          _ALPHA_F["free"] = (x * x) * _HD0L_A + x * _HD0L_B + _HD0L_C;
      }

      // The K values get no back-pressure or lift correction; they are simply reset to their
      // tabulated originals.
      _K_DG["free"] = _K_DG_Original;
      _K_F["free"] = _K_F_Original;
      // These copies must come after the lift step so the K_DR values mirror the final alphas.
      _K_DR_DG["free"] = _ALPHA_DG["free"];
      _K_DR_F["free"] = _ALPHA_F["free"];
    }

    /// <summary>
    /// Same calculation as Recalculate, but for the pressures passed in and without touching any
    /// field. Non-API sizings use the alpha path with lift correction. API sizings return the
    /// tabulated K for the medium and ignore lift and back pressure.
    /// </summary>
    public double GetDischargeCoefficient(Pressure relievingPressure, Pressure backPressure)
    {
      // Returns NaN, unlike Recalculate, which returns silently; ParentValve must still be set.
      if (ParentValve.ParentSizing == null || ParentValve.Lift == null)
        return double.NaN;

      if (!ParentValve.ParentSizing.IsAPI)
      {
        double result;
        if (ParentValve.ParentSizing.MediumType == MediumType.Liquid)
        {
          // Liquid starts from the tabulated alpha; back pressure plays no part here.
          result = _ALPHA_F_Original;

          if (ParentValve.Lift.LiftSource != LiftSource.Standard)
          {
            double x = ParentValve.Lift.LiftValue["mm"] / ParentValve.D0;
            // The liquid quadratic replaces the base value outright. Unlike Recalculate, a zero
            // result is returned as it is.
            result = (x * x) * _HD0L_A + x * _HD0L_B + _HD0L_C;
          }
        }
        else
        {
          // Gas first gets the back-pressure correction for these specific pressures.
          result = CalculateAlphaGas(relievingPressure, backPressure,
                                     _ALPHA_DG_Original, PA0_P0, PA0_P0_MAX, PA0_P0_F, PA0_P0_E, PA0_P0_D, PA0_P0_C, PA0_P0_B, PA0_P0_A);
          if (ParentValve.Lift.LiftSource != LiftSource.Standard)
          {
            double x = ParentValve.Lift.LiftValue["mm"] / ParentValve.D0;
            double value = (x * x) * _HD0GS_A + x * _HD0GS_B + _HD0GS_C;
            // Scaling by result / original keeps the back-pressure factor. When the ratio is at or
            // below PA0_P0, result equals the original and this reduces to the plain quadratic
            // value.
            result = value * result / _ALPHA_DG_Original;
          }
        }
        return result;
      }
      else
      {
        if (ParentValve.ParentSizing.MediumType == MediumType.Liquid)
          return _K_F_Original;
        else
          return _K_DG_Original;
      }
    }

    /// <summary>
    /// Builds a set from a valve table row, turning each null column into NaN. The instance is
    /// fresh, so each property takes the adopt branch and is subscribed. The working K_DR values
    /// start at the raw alphas, replacing the constructor's instances. ALPHA_DG, ALPHA_F, K_DG and
    /// K_F stay empty until Recalculate runs.
    /// </summary>
    static public Coefficients Create(ValveDataSet.ValveRow row)
    {
      return new Coefficients()
      {
        PA0_P0 = new Coefficient(row.IsPA0P0Null() ? double.NaN : row.PA0P0),
        PA0_P0_A = new Coefficient(row.IsPA0P0_ANull() ? double.NaN : row.PA0P0_A),
        PA0_P0_B = new Coefficient(row.IsPA0P0_BNull() ? double.NaN : row.PA0P0_B),
        PA0_P0_C = new Coefficient(row.IsPA0P0_CNull() ? double.NaN : row.PA0P0_C),
        PA0_P0_D = new Coefficient(row.IsPA0P0_DNull() ? double.NaN : row.PA0P0_D),
        PA0_P0_E = new Coefficient(row.IsPA0P0_ENull() ? double.NaN : row.PA0P0_E),
        PA0_P0_F = new Coefficient(row.IsPA0P0_FNull() ? double.NaN : row.PA0P0_F),
        PA0_P0_MAX = new Coefficient(row.IsPA0P0_MAXNull() ? double.NaN : row.PA0P0_MAX),
        ALPHA_DG_Original = new DischargeCoefficient(row.IsALPHA_GSNull() ? double.NaN : row.ALPHA_GS),
        ALPHA_F_Original = new DischargeCoefficient(row.IsALPHA_LNull() ? double.NaN : row.ALPHA_L),
        K_DG_Original = new DischargeCoefficient(row.IsKD_GASNull() ? double.NaN : row.KD_GAS),
        K_F_Original = new DischargeCoefficient(row.IsKD_LNull() ? double.NaN : row.KD_L),
        // initial values
        _K_DR_DG = new DischargeCoefficient(row.IsALPHA_GSNull() ? double.NaN : row.ALPHA_GS),
        _K_DR_F = new DischargeCoefficient(row.IsALPHA_LNull() ? double.NaN : row.ALPHA_L),
        HD0GS_A = new Coefficient(row.IsHD0GS_ANull() ? double.NaN : row.HD0GS_A),
        HD0GS_B = new Coefficient(row.IsHD0GS_BNull() ? double.NaN : row.HD0GS_B),
        HD0GS_C = new Coefficient(row.IsHD0GS_CNull() ? double.NaN : row.HD0GS_C),
        HD0GS_MIN = new Coefficient(row.IsHD0GS_MINNull() ? double.NaN : row.HD0GS_MIN),
        HD0GS_MAX = new Coefficient(row.IsHD0GS_MAXNull() ? double.NaN : row.HD0GS_MAX),
        HD0L_A = new Coefficient(row.IsHD0L_ANull() ? double.NaN : row.HD0L_A),
        HD0L_B = new Coefficient(row.IsHD0L_BNull() ? double.NaN : row.HD0L_B),
        HD0L_C = new Coefficient(row.IsHD0L_CNull() ? double.NaN : row.HD0L_C),
        HD0L_MIN = new Coefficient(row.IsHD0L_MINNull() ? double.NaN : row.HD0L_MIN),
        HD0L_MAX = new Coefficient(row.IsHD0L_MAXNull() ? double.NaN : row.HD0L_MAX)
      };
    }

    /// <summary>
    /// Copies another set by reading each value's "free" slot into new instances, so the copy
    /// shares no coefficient objects with the source. ParentValve is not copied, so change
    /// notifications go nowhere and Recalculate cannot run until a parent is assigned.
    /// </summary>
    static public Coefficients Create(Coefficients rootCoefficients)
    {
      return new Coefficients()
      {
        PA0_P0 = new Coefficient(rootCoefficients.PA0_P0[ItemWithoutUnitUnit.free]),
        PA0_P0_A = new Coefficient(rootCoefficients.PA0_P0_A[ItemWithoutUnitUnit.free]),
        PA0_P0_B = new Coefficient(rootCoefficients.PA0_P0_B[ItemWithoutUnitUnit.free]),
        PA0_P0_C = new Coefficient(rootCoefficients.PA0_P0_C[ItemWithoutUnitUnit.free]),
        PA0_P0_D = new Coefficient(rootCoefficients.PA0_P0_D[ItemWithoutUnitUnit.free]),
        PA0_P0_E = new Coefficient(rootCoefficients.PA0_P0_E[ItemWithoutUnitUnit.free]),
        PA0_P0_F = new Coefficient(rootCoefficients.PA0_P0_F[ItemWithoutUnitUnit.free]),
        PA0_P0_MAX = new Coefficient(rootCoefficients.PA0_P0_MAX[ItemWithoutUnitUnit.free]),
        ALPHA_DG_Original = new DischargeCoefficient(rootCoefficients.ALPHA_DG_Original[ItemWithoutUnitUnit.free]),
        ALPHA_F_Original = new DischargeCoefficient(rootCoefficients.ALPHA_F_Original[ItemWithoutUnitUnit.free]),
        K_DG_Original = new DischargeCoefficient(rootCoefficients.K_DG_Original[ItemWithoutUnitUnit.free]),
        K_F_Original = new DischargeCoefficient(rootCoefficients.K_F_Original[ItemWithoutUnitUnit.free]),
        _K_DR_DG = new DischargeCoefficient(rootCoefficients._K_DR_DG[ItemWithoutUnitUnit.free]),
        _K_DR_F = new DischargeCoefficient(rootCoefficients._K_DR_F[ItemWithoutUnitUnit.free]),
        HD0GS_A = new Coefficient(rootCoefficients.HD0GS_A[ItemWithoutUnitUnit.free]),
        HD0GS_B = new Coefficient(rootCoefficients.HD0GS_B[ItemWithoutUnitUnit.free]),
        HD0GS_C = new Coefficient(rootCoefficients.HD0GS_C[ItemWithoutUnitUnit.free]),
        HD0GS_MIN = new Coefficient(rootCoefficients.HD0GS_MIN[ItemWithoutUnitUnit.free]),
        HD0GS_MAX = new Coefficient(rootCoefficients.HD0GS_MAX[ItemWithoutUnitUnit.free]),
        HD0L_A = new Coefficient(rootCoefficients.HD0L_A[ItemWithoutUnitUnit.free]),
        HD0L_B = new Coefficient(rootCoefficients.HD0L_B[ItemWithoutUnitUnit.free]),
        HD0L_C = new Coefficient(rootCoefficients.HD0L_C[ItemWithoutUnitUnit.free]),
        HD0L_MIN = new Coefficient(rootCoefficients.HD0L_MIN[ItemWithoutUnitUnit.free]),
        HD0L_MAX = new Coefficient(rootCoefficients.HD0L_MAX[ItemWithoutUnitUnit.free])
      };
    }
  }
}

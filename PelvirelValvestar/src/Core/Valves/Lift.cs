/*
 * Holds a valve's lift as three Diameter values: the database default, the ASME lift and the
 * working LiftValue. Any change to one of them is reported to the parent valve. LiftSource
 * controls LiftValue. Standard copies Default. Calculated solves a fitted curve from the parent
 * valve's coefficients for the sizing's medium, and it recomputes whenever the parent valve raises
 * ParentSizingChanged. Default must be set before LiftSource or CalculateLift runs, because both
 * read Default["mm"]. The Create factories follow that order.
 */
using System;

using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.DAL.Names;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Valves
{
  [Serializable]
  public class Lift
  {
    public Lift()
    {
    }

    public static readonly Diameter LowLiftRestriction = new Diameter( 1, LengthUnit.mm );

    Valve _parentValve = null;
    /// <summary>
    /// Gets or sets the parent <see cref="Valve"/> object.
    /// </summary>
    /// <value>
    /// The parent <see cref="Valve"/> object.
    /// </value>
    [System.Xml.Serialization.XmlIgnore]
    public Valve ParentValve
    {
      get { return _parentValve; }
      // The handler moves from the previous valve to the new one, whether or not the new valve
      // already has a parent sizing.
      set
      {
        // Unsubscribing from the old valve first means a replaced valve no longer triggers
        // recalculation here. Assigning the same valve twice still leaves exactly one
        // subscription.
        if( _parentValve != null )
          _parentValve.ParentSizingChanged -= new EventHandler( ParentSizing_Changed );
        _parentValve = value;
        if( _parentValve != null )
        {
          _parentValve.ParentSizingChanged += new EventHandler( ParentSizing_Changed );
        }
      }
    }

    void ParentSizing_Changed( object sender, EventArgs e )
    {
      // A Standard lift only mirrors Default, so a sizing change recalculates only when the source
      // is Calculated.
      if( _liftSource == LiftSource.Calculated )
        CalculateLift();
    }

    private void ItemChanged( object sender, System.EventArgs e )
    {
      // This handler is shared by the Changed events of Default, ASME and LiftValue. It reports a
      // content change and a lift change as combined flags. Before a parent valve is attached,
      // changes are silently ignored.
      if( ParentValve != null )
        ParentValve.OnChanged( SizingChangeKind.Content | SizingChangeKind.ValveLift );
    }

    Diameter _Default;

    public Diameter Default
    {
      get { return _Default; }
      set
      {
        // The first assignment adopts the incoming instance and subscribes to it. Later
        // assignments copy the number into the existing instance, in the incoming value's selected
        // unit. The ItemChanged subscription is therefore never duplicated or lost, and holders of
        // the original Diameter see the new value.
        if( _Default != null )
        {
          _Default[value.SelectedUnit] = value[value.SelectedUnit];
        }
        else
        {
          _Default = value;
          _Default.Changed += new EventHandler( ItemChanged );
        }
      }
    }

    Diameter _ASME;

    public Diameter ASME
    {
      get { return _ASME; }
      set
      {
        // Same adopt-once, then copy-value pattern as Default.
        if( _ASME != null )
        {
          _ASME[value.SelectedUnit] = value[value.SelectedUnit];
        }
        else
        {
          _ASME = value;
          _ASME.Changed += new EventHandler( ItemChanged );
        }
      }
    }

    LiftSource _liftSource = LiftSource.Standard;

    public LiftSource LiftSource
    {
      get { return _liftSource; }
      set
      {
        // Any assignment, even of the same value, triggers a full recalculation. Default must
        // already be non-null here.
        _liftSource = value;
        CalculateLift();
      }
    }

    Diameter _liftValue;

    public Diameter LiftValue
    {
      get { return _liftValue; }
      set
      {
        // Same adopt-once, then copy-value pattern as Default. CalculateLift relies on this by
        // writing into the existing _liftValue instead of replacing it.
        if( _liftValue != null )
        {
          _liftValue[value.SelectedUnit] = value[value.SelectedUnit];
        }
        else
        {
          _liftValue = value;
          _liftValue.Changed += new EventHandler( ItemChanged );
        }
      }
    }

    public void CalculateLift()
    {
      // On first use, LiftValue is seeded from Default, so the later write-back always has an
      // instance to update.
      if( _liftValue == null )
      {
        LiftValue = new Diameter( Default["mm"], LengthUnit.mm );
      }

      // The work is done on a temporary copy in millimetres. If a case below does not assign a
      // value, the current lift is kept.
      Diameter lift = new Diameter( LiftValue["mm"], LengthUnit.mm );
      switch( this.LiftSource )
      {
        case LiftSource.Standard:
          lift["mm"] = Default["mm"];
          break;
        case LiftSource.Calculated:
          // Without a parent valve and sizing, a Calculated lift keeps its previous value. The
          // same happens for a medium type not listed below.
          if( ParentValve != null && ParentValve.ParentSizing != null )
          {
            switch( ParentValve.ParentSizing.MediumType )
            {
              case MediumType.Gas:
                lift["mm"] = GetLiftGasAD200A2();
                break;
              case MediumType.SaturatedSteam:
              case MediumType.SuperheatedSteam:
              case MediumType.WettedSteam:
                lift["mm"] = GetLiftSteamAD200A2();
                break;
              case MediumType.Liquid:
                lift["mm"] = GetLiftLiquidAD200A2();
                break;
            }
          }
          break;
      }

      // Rounds to one decimal in millimetres, for example 4.37 becomes 4.4.
      lift["mm"] = Math.Round( lift["mm"], 1 );
      if( _liftValue != lift )
        _liftValue[_liftValue.SelectedUnit] = lift[_liftValue.SelectedUnit];
    }

    double GetLiftGasAD200A2()
    {
      // The coefficients object is read from the parent valve, and it is also passed to
      // CalculateAlphaGas for the correction factor below.
      Pelvirel.Valvestar.Core.Valves.Coefficients originalCoefficients = ParentValve.Coefficients;
      double Alpha_original = Pelvirel.Valvestar.Calculations.AD2000A2.GetAlphaGas(
        ParentValve.Dimensions.D0,
        ParentValve.ParentSizing.ServiceCondition.RequiredMassFlow,
        ParentValve.ParentSizing.ServiceCondition.ReleifingPressure,
        ParentValve.ParentSizing.ServiceCondition.BackPressureConstant,
        ParentValve.ParentSizing.ServiceCondition.Temperature,
        ( ( Pelvirel.Valvestar.Core.Mediums.Gas )ParentValve.ParentSizing.Medium ).k,
        ( ( Pelvirel.Valvestar.Core.Mediums.Gas )ParentValve.ParentSizing.Medium ).Z,
        ( ( Pelvirel.Valvestar.Core.Mediums.Gas )ParentValve.ParentSizing.Medium ).Molarmass );

      // F_ is the ratio of the stored original alpha to the alpha recalculated for the current
      // relieving pressure and back pressure. The required alpha is scaled by F_ before it is
      // compared.
      double F_ = ParentValve.Coefficients.ALPHA_DG_Original / Coefficients.CalculateAlphaGas(
        ParentValve.ParentSizing.ServiceCondition.ReleifingPressure,
        ParentValve.ParentSizing.ServiceCondition.BackPressureConstant,
        originalCoefficients );

      Alpha_original *= F_;
      // If the required alpha reaches the valve's original alpha, the full Default lift is needed.
      if( Alpha_original >= ParentValve.Coefficients.ALPHA_DG_Original )
      {
        return Default["mm"];
      }
      else
      {
        // This solves HD0GS_A·x² + HD0GS_B·x + HD0GS_C = alpha. For example, with A=-1, B=2, C=0
        // and alpha=0.75: -B/2A = 1 and sqrt(1 - 0.75) = 0.5, so x = 0.5.
        double DownValue = Math.Sqrt(
          originalCoefficients.HD0GS_B * originalCoefficients.HD0GS_B / originalCoefficients.HD0GS_A / originalCoefficients.HD0GS_A / 4
          - ( originalCoefficients.HD0GS_C - Alpha_original ) / originalCoefficients.HD0GS_A );
        double ret = -originalCoefficients.HD0GS_B / originalCoefficients.HD0GS_A / 2 - DownValue;
        // If the smaller root is zero or negative, adding twice DownValue switches to the other
        // root.
        if( ret <= 0 )
          ret += DownValue * 2;

        // The root is relative to D0. Scaling by ParentValve.D0 gives millimetres, and 0.1 is then
        // added.
        ret *= ParentValve.D0;
        ret += 0.1;

        // This lower bound is 30% of Default. With Default 5 mm the bound is 1.5, so a result of
        // 0.9 returns 1.5 and 2.0 returns 2.0. With Default 2 mm the bound is 0.6, so 0.8 returns
        // 1 and 1.4 returns 1.4.
        double def = 0.3 * Default["mm"];
        if( def > 1 && ret > def )
          return ret;
        else
          if( def > 1 && ret < def )
            return def;
          else
            if( def < 1 && ret > 1 )
              return ret;

        return 1;
      }
    }

    double GetLiftSteamAD200A2()
    {
      Pelvirel.Valvestar.Core.Valves.Coefficients originalCoefficients = ParentValve.Coefficients;
      // Steam uses the same solve and limits as gas. Its alpha comes from the steam's k and its
      // specific volume in m3/kg. The correction factor is still taken from CalculateAlphaGas.
      double Alpha_original = Pelvirel.Valvestar.Calculations.AD2000A2.GetAlphaSteam(
        ParentValve.Dimensions.D0,
        ParentValve.ParentSizing.ServiceCondition.RequiredMassFlow,
        ParentValve.ParentSizing.ServiceCondition.ReleifingPressure,
        ParentValve.ParentSizing.ServiceCondition.BackPressureConstant,
        ( ( Pelvirel.Valvestar.Core.Mediums.Steam )ParentValve.ParentSizing.Medium ).k,
        ( ( Pelvirel.Valvestar.Core.Mediums.Steam )ParentValve.ParentSizing.Medium ).v["m3_kg"] );

      double F_ = ParentValve.Coefficients.ALPHA_DG_Original / Coefficients.CalculateAlphaGas(
        ParentValve.ParentSizing.ServiceCondition.ReleifingPressure,
        ParentValve.ParentSizing.ServiceCondition.BackPressureConstant,
        originalCoefficients );

      Alpha_original *= F_;
      if( Alpha_original >= ParentValve.Coefficients.ALPHA_DG_Original )
      {
        return Default["mm"];
      }
      else
      {
        double DownValue = Math.Sqrt(
          originalCoefficients.HD0GS_B * originalCoefficients.HD0GS_B / originalCoefficients.HD0GS_A / originalCoefficients.HD0GS_A / 4
          - ( originalCoefficients.HD0GS_C - Alpha_original ) / originalCoefficients.HD0GS_A );
        double ret = -originalCoefficients.HD0GS_B / originalCoefficients.HD0GS_A / 2 - DownValue;
        if( ret <= 0 )
          ret += DownValue * 2;

        ret *= ParentValve.D0;
        ret += 0.1;

        double def = 0.3 * Default["mm"];
        if( def > 1 && ret > def )
          return ret;
        else
          if( def > 1 && ret < def )
            return def;
          else
            if( def < 1 && ret > 1 )
              return ret;

        return 1;
      }
    }

    double GetLiftLiquidAD200A2()
    {
      Pelvirel.Valvestar.Core.Valves.Coefficients typedCoefficients = ParentValve.Coefficients;
      // Liquid alpha comes from density and viscosity. Unlike gas and steam, no pressure
      // correction factor is applied.
      double Alpha_typed = Pelvirel.Valvestar.Calculations.AD2000A2.GetAlphaLiquid(
        ParentValve.Dimensions.D0,
        ParentValve.ParentSizing.ServiceCondition.RequiredMassFlow,
        ParentValve.ParentSizing.ServiceCondition.ReleifingPressure,
        ParentValve.ParentSizing.ServiceCondition.BackPressureConstant,
        ( ( Pelvirel.Valvestar.Core.Mediums.Liquid )ParentValve.ParentSizing.Medium ).Density1,
        ( ( Pelvirel.Valvestar.Core.Mediums.Liquid )ParentValve.ParentSizing.Medium ).Viscosity );

      if( Alpha_typed >= ParentValve.Coefficients.ALPHA_DG_Original )
      {
        return Default["mm"];
      }
      else
      {
        double ret;
        // A zero HD0L_A turns the fit linear. For example, C=0.1, B=2 and alpha=0.5 give
        // (0.5-0.1)/2 = 0.2. Otherwise the smaller quadratic root is used, with no fallback to the
        // other root.
        if( typedCoefficients.HD0L_A == 0 )
          ret = ( Alpha_typed - typedCoefficients.HD0L_C ) / typedCoefficients.HD0L_B;
        else
          ret = -typedCoefficients.HD0L_B / typedCoefficients.HD0L_A / 2 - Math.Sqrt(
            typedCoefficients.HD0L_B * typedCoefficients.HD0L_B / typedCoefficients.HD0L_A / typedCoefficients.HD0L_A / 4
            - ( typedCoefficients.HD0L_C - Alpha_typed ) / typedCoefficients.HD0L_A );

        // Scaled by D0 like the other media, but without the 0.1 addition.
        ret *= ParentValve.D0;

        double def = 0.3 * Default["mm"];
        if( def > 1 && ret > def )
          return ret;
        else
          if( def > 1 && ret < def )
            return def;
          else
            if( def < 1 && ret > 1 )
              return ret;

        return 1;
      }
    }

    public static Lift Create( ValveDataSet.ValveRow row )
    {
      Lift lift = new Lift();

      // Null database columns become NaN lifts rather than exceptions.
      lift.Default = new Diameter( row.IsLIFTNull() ? double.NaN : row.LIFT, LengthUnit.mm );
      lift.ASME = new Diameter( row.IsLIFTASMENull() ? double.NaN : row.LIFTASME, LengthUnit.mm );
      lift.LiftValue = new Diameter( lift.Default["mm"], LengthUnit.mm );
      // Setting the source last runs CalculateLift once Default and LiftValue exist. No parent
      // valve is attached yet, so nothing is notified.
      lift.LiftSource = LiftSource.Standard;

      return lift;
    }

    /// <summary>
    /// Deep copy that takes values only, not event subscriptions or the parent. A null root gives
    /// NaN values for Default and ASME.
    /// </summary>
    public static Lift Create( Lift rootLift )
    {
      Lift lift = new Lift();

      if( rootLift != null )
      {
        if( rootLift.Default != null )
          lift.Default = new Diameter( rootLift.Default[LengthUnit.mm], LengthUnit.mm );
        else
          lift.Default = new Diameter( double.NaN, LengthUnit.mm );

        if( rootLift.ASME != null )
          lift.ASME = new Diameter( rootLift.ASME[LengthUnit.mm], LengthUnit.mm );
        else
          lift.ASME = new Diameter( double.NaN, LengthUnit.mm );

        lift.LiftValue = new Diameter( lift.Default["mm"], LengthUnit.mm );
      }
      else
      {
        lift.Default = new Diameter( double.NaN, LengthUnit.mm );
        lift.ASME = new Diameter( double.NaN, LengthUnit.mm );
      }
      // When the root is null, LiftValue is still unset at this point. The CalculateLift run from
      // this setter then creates it from the NaN Default.
      lift.LiftSource = LiftSource.Standard;

      return lift;
    }
  }

}

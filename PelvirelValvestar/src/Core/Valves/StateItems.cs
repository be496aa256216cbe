/*
 * Defines state items that attach warnings or errors to a stateful object. Each one fixes its
 * criticality, and some also build a localized message. Several read a resource format string and
 * fill it with a caller-supplied text or with the valve's discharge coefficient and its limit.
 * Items that do not override Message rely on the base StateItem for their text.
 */
using System;

using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Valves
{
  [Serializable()]
  public class AbsenceValveDataPressureInletStateItem : StateItem
  {
    #region Lifecycle

    /// <summary>
    /// The private constructor only loads the format string. The public overload chains through it
    /// so the format is ready before string.Format runs.
    /// </summary>
    private AbsenceValveDataPressureInletStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
      _formatString = Utils.GetResourceString( "AbsenceValveDataPressureInlet" );
    }
    public AbsenceValveDataPressureInletStateItem( StatefulObject associatedObject, string message )
      : this( associatedObject )
    {
      // The caller's text fills the placeholder of the resource format.
      _message = string.Format( _formatString, message );
    }

    #endregion // Lifecycle

    #region Methods and Properties

    string _formatString;

    string _message = string.Empty;

    public override StateCriticality Criticality
    {
      get
      {
        return StateCriticality.Warning;
      }
    }

    /// <summary>
    /// The getter returns the message formatted at construction. A value assigned through the
    /// setter goes to base.Message and is not returned here.
    /// </summary>
    public override string Message
    {
      get
      {
        return _message;
      }
      set
      {
        base.Message = value;
      }
    }

    #endregion // Methods
  }

  [Serializable()]
  public class AbsenceValveDataPressureOutletStateItem : StateItem
  {
    #region Lifecycle

    private AbsenceValveDataPressureOutletStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
      // Mirrors the inlet item, using the outlet resource format.
      _formatString = Utils.GetResourceString( "AbsenceValveDataPressureOutlet" );
    }
    public AbsenceValveDataPressureOutletStateItem( StatefulObject associatedObject, string message )
      : this( associatedObject )
    {
      _message = string.Format( _formatString, message );
    }

    #endregion // Lifecycle

    #region Methods and Properties

    string _formatString;

    string _message = string.Empty;

    public override StateCriticality Criticality
    {
      get
      {
        return StateCriticality.Warning;
      }
    }

    /// <summary>
    /// As with the inlet item, the getter ignores values assigned through the setter.
    /// </summary>
    public override string Message
    {
      get
      {
        return _message;
      }
      set
      {
        base.Message = value;
      }
    }

    #endregion // Methods
  }

  [Serializable()]
  public class CdtpTemperatureOutStateItem : StateItem
  {
    #region Lifecycle

    /// <summary>
    /// Carries only a Warning criticality, and its message comes from the base class.
    /// </summary>
    public CdtpTemperatureOutStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
    }

    #endregion // Lifecycle

    #region Methods and Properties

    public override StateCriticality Criticality
    {
      get
      {
        return StateCriticality.Warning;
      }
    }

    #endregion // Methods
  }

  [Serializable()]
  public class SuperimposedBackpressureIsNotAllowedCDTPStateItem : StateItem
  {
    #region Lifecycle

    /// <summary>
    /// Carries only a Warning criticality, and its message comes from the base class.
    /// </summary>
    public SuperimposedBackpressureIsNotAllowedCDTPStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
    }

    #endregion // Lifecycle

    #region Methods and Properties

    public override StateCriticality Criticality
    {
      get
      {
        return StateCriticality.Warning;
      }
    }

    #endregion // Methods
  }

  [Serializable()]
  public class NeedSpecialSpringStateItem : StateItem
  {
    #region Lifecycle

    public NeedSpecialSpringStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
    }

    #endregion // Lifecycle

    #region Methods and Properties

    public override StateCriticality Criticality
    {
      get
      {
        return StateCriticality.Warning;
      }
    }

    public override string Message
    {
      get
      {
        // The resource text is looked up on every read instead of being stored, so the setter's
        // value is not what the getter returns.
        return Utils.GetResourceString( "SpecialSpringIsNeed" );
      }
      set
      {
        base.Message = value;
      }
    }

    #endregion // Methods
  }

  [Serializable()]
  public class IncorrectSetPressureStateItem : StateItem
  {
    #region Lifecycle

    public IncorrectSetPressureStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
    }

    #endregion // Lifecycle

    #region Methods and Properties

    public override StateCriticality Criticality
    {
      get
      {
        // This is the only item in this set raised as an Error rather than a Warning.
        return StateCriticality.Error;
      }
    }

    #endregion // Methods
  }

  [Serializable()]
  public class IncorrectViscosityForValveStateItem : StateItem
  {
    #region Lifecycle

    /// <summary>
    /// Carries only a Warning criticality, and its message comes from the base class.
    /// </summary>
    public IncorrectViscosityForValveStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
    }

    #endregion // Lifecycle

    #region Methods and Properties

    public override StateCriticality Criticality
    {
      get
      {
        return StateCriticality.Warning;
      }
    }

    #endregion // Methods
  }

  [Serializable()]
  public class IncorrectCoefficientOfDischargeStateItem : StateItem
  {
    #region Lifecycle

    public IncorrectCoefficientOfDischargeStateItem( StatefulObject associatedObject )
      : base( associatedObject )
    {
      // The associated object must be a Valve with a non-null ParentSizing. Otherwise the cast or
      // the MediumType read throws during construction.
      Valve valve = ( Valve )associatedObject;
      Sizing sizing = valve.ParentSizing;

      string formatString = Utils.GetResourceString( "IncorrectCoefficientOfDischarge" );
      // Liquid is matched by exact equality. Steam is matched through the Utils.SteamMediumType
      // mask, and gas by equality. For any other medium, the message stays empty.
      if( MediumType.Liquid == sizing.MediumType )
      {
        // The unitless K_DR_DG value is formatted together with the limit for the medium.
        _message = string.Format( formatString, valve.Coefficients.K_DR_DG[Units.ItemWithoutUnitUnit.free], Coefficients.Max_K_DR_DG_Liquid );
      }
      else if( ( Utils.SteamMediumType & sizing.MediumType ) != 0 || MediumType.Gas == sizing.MediumType )
      {
        _message = string.Format( formatString, valve.Coefficients.K_DR_DG[Units.ItemWithoutUnitUnit.free], Coefficients.Max_K_DR_DG_GasSteam );
      }
    }

    #endregion // Lifecycle

    #region Properties and Methods

    string _message = string.Empty;

    public override StateCriticality Criticality
    {
      get
      {
        return StateCriticality.Warning;
      }
    }

    /// <summary>
    /// Returns the message built in the constructor. A value assigned through the setter reaches
    /// only base.Message.
    /// </summary>
    public override string Message
    {
      get
      {
        return _message;
      }
      set
      {
        base.Message = value;
      }
    }

    #endregion // Methods

  }
}

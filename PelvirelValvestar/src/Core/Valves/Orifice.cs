/*
 * Holds a valve's three orifice designation strings. Each setter raises its own change event and
 * then reports a content change to the parent valve, if one is attached. The database factory
 * copies the ORIFICE, LEO_GAS and LEO_LIQUID columns. For API sizings it replaces ASME with a
 * letter that API520 derives from the gas or liquid area string, read as square inches. The copy
 * factory duplicates only the three strings.
 */
using System;

using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.DAL.Names;

namespace Pelvirel.Valvestar.Core.Valves
{
  /// <summary>
  /// Orifice object.
  /// </summary>
  [Serializable()]
  [System.Xml.Serialization.XmlType( "OrificeClass" )]
  public class Orifice
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="Orifice"/> class.
    /// </summary>
    public Orifice()
    {
    }

    Valve _parentValve = null;
    /// <summary>
    /// Gets or sets the parent <see cref="Valve"/> object.
    /// </summary>
    /// <value>
    /// The parent <see cref="Valve"/> object.
    /// </value>
    [System.Xml.Serialization.XmlIgnore()]
    public Valve ParentValve
    {
      get { return _parentValve; }
      set { _parentValve = value; }
    }

    #region Event Handlers/Raisers

    private void ItemChanged( object sender, System.EventArgs e )
    {
      if( ParentValve != null )
        ParentValve.OnChanged( Sizings.SizingChangeKind.Content );
    }

    void OnChanged()
    {
      ItemChanged( this, EventArgs.Empty );
    }

    /// <summary>
    /// Initializing with an empty delegate means raising the event never meets a null invocation
    /// list.
    /// </summary>
    EventHandler ASMEChanged_ = delegate { };
    public event EventHandler ASMEChanged
    {
      add { ASMEChanged_ += value; }
      remove { ASMEChanged_ -= value; }
    }
    private void OnASMEChanged()
    {
      Utils.SafeCall( ASMEChanged_, this, EventArgs.Empty );
    }

    EventHandler LEO_GSChanged_ = delegate { };
    public event EventHandler LEO_GSChanged
    {
      add { LEO_GSChanged_ += value; }
      remove { LEO_GSChanged_ -= value; }
    }
    private void OnLEO_GSChanged()
    {
      Utils.SafeCall( LEO_GSChanged_, this, EventArgs.Empty );
    }

    EventHandler LEO_LChanged_ = delegate { };
    public event EventHandler LEO_LChanged
    {
      add { LEO_LChanged_ += value; }
      remove { LEO_LChanged_ -= value; }
    }
    private void OnLEO_LChanged()
    {
      Utils.SafeCall( LEO_LChanged_, this, EventArgs.Empty );
    }

    #endregion // Event Handlers/Raisers


    string _ASME;

    public string ASME
    {
      get { return _ASME; }
      set
      {
        _ASME = value;
        OnASMEChanged();
        OnChanged();
      }
    }

    string _LEO_GS;

    public string LEO_GS
    {
      get { return _LEO_GS; }
      set
      {
        _LEO_GS = value;
        OnLEO_GSChanged();
        OnChanged();
      }
    }

    string _LEO_L;

    public string LEO_L
    {
      get { return _LEO_L; }
      set
      {
        _LEO_L = value;
        OnLEO_LChanged();
        OnChanged();
      }
    }

    public static Orifice Create( ValveDataSet.ValveRow valveRow, Sizings.Sizing sizing )
    {
      // ParentValve is null during construction, so the setters below raise their own events but
      // notify no valve.
      Orifice orifice = new Orifice();

      orifice.ASME = valveRow.ORIFICE;
      orifice.LEO_GS = valveRow.LEO_GAS;
      orifice.LEO_L = valveRow.LEO_LIQUID;

      // Valve rows with TYPEID 28 keep the ORIFICE column even under API sizing.
      if( sizing.IsAPI && 28 != valveRow.TYPEID )
      {
        string leo = string.Empty;
        MediumType gasOrSteam = MediumType.Gas | MediumType.SaturatedSteam | MediumType.SuperheatedSteam | MediumType.WettedSteam;
        // Any gas or steam flag selects the gas area. Liquid is matched only by exact equality.
        // For any other medium type, leo stays empty and is still converted.
        if( ( sizing.MediumType & gasOrSteam ) != 0 )
        {
          leo = valveRow.LEO_GAS;
        }
        else if( MediumType.Liquid == sizing.MediumType )
        {
          leo = valveRow.LEO_LIQUID;
        }

        orifice.ASME = API520.GetOrificeLetter( new Area( Utils.GetValueAlt( leo ), AreaUnit.in2 ) );
      }

      return orifice;
    }

    public static Orifice Create( Orifice rootOrifice )
    {
      Orifice orifice = new Orifice();

      // The copy has no ParentValve and no event subscribers. The caller must attach it to a
      // valve.
      orifice.ASME = rootOrifice.ASME;
      orifice.LEO_GS = rootOrifice.LEO_GS;
      orifice.LEO_L = rootOrifice.LEO_L;

      return orifice;
    }
  }
}

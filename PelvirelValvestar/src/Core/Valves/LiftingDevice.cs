using System;
using System.Globalization;

using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.DAL.Names;

namespace Pelvirel.Valvestar.Core.Valves
{
  /// <summary>
  /// Lifting Device object.
  /// </summary>
  [Serializable()]
  public sealed class LiftingDevice
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LiftingDevice"/> class.
    /// </summary>
    public LiftingDevice()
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

    private void ItemChanged( object sender, System.EventArgs e )
    {
      if( ParentValve != null )
        ParentValve.OnChanged( Sizings.SizingChangeKind.Content );
    }

    void OnChanged()
    {
      ItemChanged( this, EventArgs.Empty );
    }

    int _id;

    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }

    int _typeId;

    public int TypeId
    {
      get { return _typeId; }
      set { _typeId = value; }
    }

    int _textId;

    public int TextId
    {
      get
      {
        return _textId;
      }
      set
      {
        _textId = value;
      }
    }

    string _name = string.Empty;

    public string Name
    {
      get
      {
        // The stored name is never returned. Any lookup failure, including a missing names table,
        // gives an empty string.
        try
        {
          return Names.TEXTCONTENT.GetLocalizedText( CultureInfo.CurrentCulture.LCID, _textId );
        }
        catch
        {
          return string.Empty;
        }
      }
      set
      {
        _name = value == null ? string.Empty : value;
        OnNameChanged();
        OnChanged();
      }
    }

    EventHandler NameChanged_ = delegate { };
    public event EventHandler NameChanged
    {
      add { NameChanged_ += value; }
      remove { NameChanged_ -= value; }
    }
    private void OnNameChanged()
    {
      Utils.SafeCall( NameChanged_, this, EventArgs.Empty );
    }

    NamesDataSet _namesDataSet;
    /// <summary>
    /// Gets or sets the <see cref="NamesDataSet"/> object.
    /// </summary>
    /// <value>
    /// The <see cref="NamesDataSet"/> object.
    /// </value>
    public NamesDataSet Names
    {
      get
      {
        if( _namesDataSet == null )
          _namesDataSet = Pelvirel.Valvestar.Core.DAL.Names.Name.GetNames( _textId );

        return _namesDataSet;
      }
      set
      {
        _namesDataSet = value;
      }
    }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      return Name;
    }

    public static LiftingDevice Create( ValveDataSet.ValveCapsRow row )
    {
      LiftingDevice liftingDevice = new LiftingDevice();

      liftingDevice.Id = row.LIFTDEVID;
      liftingDevice.TypeId = row.TYPEID;
      liftingDevice.TextId = row.TEXTID;

      return liftingDevice;
    }

    /// <summary>
    /// Copies only identifiers, so the name is looked up again for the copy.
    /// </summary>
    public static LiftingDevice Create( LiftingDevice rootLiftingDevice )
    {
      LiftingDevice liftingDevice = new LiftingDevice();

      liftingDevice.Id = rootLiftingDevice.Id;
      liftingDevice.TypeId = rootLiftingDevice.TypeId;
      liftingDevice.TextId = rootLiftingDevice.TextId;

      return liftingDevice;
    }
  }
}

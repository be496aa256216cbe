using System;
using System.Globalization;

using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.DAL.Names;

namespace Pelvirel.Valvestar.Core.Valves
{
  /// <summary>
  /// Lift characteristic object.
  /// </summary>
  [Serializable()]
  public sealed class LiftCharacteristic
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LiftCharacteristic"/> class.
    /// </summary>
    public LiftCharacteristic()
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

    /// <summary>
    /// Holds the text that was set; the getter returns it only when no localized names are loaded.
    /// </summary>
    string _name = string.Empty;

    public string Name
    {
      get
      {
        // A localized text is returned when no name is set or when the set name matches any row's
        // text. Otherwise the stored name is returned as it is.
        if( Names != null && Names.TEXTCONTENT != null )
        {
          foreach( NamesDataSet.TEXTCONTENTRow row in Names.TEXTCONTENT.Rows )
          {
            if( string.IsNullOrEmpty( _name ) || row.TEXT == _name )
              return Names.TEXTCONTENT.GetLocalizedText( CultureInfo.CurrentCulture.LCID, _textId );
          }
        }

        return _name;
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
      // Loaded on first access for the current TextId; changing TextId later does not reload it.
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

    /// <summary>
    /// An empty array leaves Id and TextId at zero. When there are several rows only the first is
    /// used.
    /// </summary>
    public static LiftCharacteristic Create( ValveDataSet.LiftCharsRow[] rows )
    {
      LiftCharacteristic liftCharacteristic = new LiftCharacteristic();

      if( rows.Length > 0 )
      {
        liftCharacteristic.Id = rows[0].LIFTCHARID;
        liftCharacteristic.TextId = rows[0].TEXTID;
      }

      return liftCharacteristic;
    }

    /// <summary>
    /// Copies only the identifiers; the name and the loaded names table are not carried over, and a
    /// null root throws.
    /// </summary>
    public static LiftCharacteristic Create( LiftCharacteristic rootLiftCharacteristic )
    {
      LiftCharacteristic liftCharacteristic = new LiftCharacteristic();

      liftCharacteristic.Id = rootLiftCharacteristic.Id;
      liftCharacteristic.TextId = rootLiftCharacteristic.TextId;

      return liftCharacteristic;
    }
  }
}

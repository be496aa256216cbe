using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Both properties have public setters, so any handler can overwrite the values seen by
    /// handlers that run after it.
    /// </summary>
    public class ConnectionTypeChangedEventArgs : EventArgs
    {
        private ValveConnection _oldConnectionType;
        private ValveConnection _newConnectionType;

        public ValveConnection OldConnectionType
        {
            get { return _oldConnectionType; }
            set { _oldConnectionType = value; }
        }

        public ValveConnection NewConnectionType
        {
            get { return _newConnectionType; }
            set { _newConnectionType = value; }
        }

        public ConnectionTypeChangedEventArgs( ValveConnection oldConnectionType, ValveConnection newConnectionType )
        {
            _oldConnectionType = oldConnectionType;
            _newConnectionType = newConnectionType;
        }

        /// <summary>
        /// With no known previous type, OldConnectionType is set to ValveConnection.None, so
        /// handlers can tell a first assignment from a real change.
        /// </summary>
        public ConnectionTypeChangedEventArgs( ValveConnection newConnectionType )
            : this( ValveConnection.None, newConnectionType )
        {
        }
    }
}

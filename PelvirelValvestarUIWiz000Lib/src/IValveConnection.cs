namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    using Pelvirel.Valvestar.Core;
    using System;

    /// <summary>
    /// Interface for valves that are capable of inlet and outlet connection.
    /// </summary>
    public interface IValveConnection
    {
        /// <summary>
        /// Raised when inlet or outlet connection has changed.
        /// </summary>
        event EventHandler<ConnectionTypeChangedEventArgs> ConnectionTypeChanged;
    }
}

/*
 * Exception type that passes a caller-supplied message to the base Exception.
 */
using System;

namespace Pelvirel.Valvestar.Core
{
    public class ValveConnectionsIsAbscentException : Exception
    {
        public ValveConnectionsIsAbscentException(string message) : base(message) { }
    }
}

/*
 * A flags enum where Normal is zero, so Warning combined with Error gives three.
 */
using System;

namespace Pelvirel.Valvestar.StateManagement
{
    [Flags]
    public enum StateCriticality
    {
        Normal = 0,
        Warning = 1,
        Error = 2
    }
}

/*
 * Exposes StateItem values as a countable, index-readable sequence that can also be enumerated.
 */
using System.Collections.Generic;

namespace Pelvirel.Valvestar.StateManagement
{
    public interface IStateItemCollection : IEnumerable<StateItem>
    {
        int Count { get; }
        StateItem this[int index] { get; }
    }
}

/*
 * Gives thread kinds explicit values 40 and 42, so the default value zero matches neither member.
 */
namespace Pelvirel.Valvestar.Core.Valves.Connections
{
    public enum ThreadType
    {
        Male = 40,
        Female = 42,
    }
}

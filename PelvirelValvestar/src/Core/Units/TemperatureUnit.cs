/*
 * Lists four temperature units; K is zero, the enum's default value.
 */
namespace Pelvirel.Valvestar.Core.Units
{
    public enum TemperatureUnit
    {
        K,
        C,
        R,
        F
    }
}

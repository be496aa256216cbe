/*
 * Defines five pipe kinds and a pipeline view that returns pipe views by zero-based index,
 * alongside pressure, length and ratio values for the whole pipeline.
 */
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI.Pipeline
{
    public enum PipeKindEnum
    {
        Pipe0,
        Pipe1,
        Pipe2,
        Pipe3,
        Pipe4
    }

    public interface IPipelineView
    {
        IPipeView this[int zeroIndex] { get; }

        PressureA Silencer { get; set; }
        Length ValveSeatDistance { get; set; }
        ItemWithoutUnit EffTotalResistance { get; set; }
        PressureA BuiltupBackPressure { get; set; }
        Percentage BuiltupRatio { get; set; }
    }
}

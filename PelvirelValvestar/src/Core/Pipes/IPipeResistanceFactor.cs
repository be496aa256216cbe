/*
 * Contract for getting the resistance factor of the pipe at a given index.
 */
namespace Pelvirel.Valvestar.Core.Pipes
{
	internal interface IPipeResistanceFactor
	{
		double GetResistanceFactor(int pipeIndex);
	}
}

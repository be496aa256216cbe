/*
 * Forwards the sizing and valve data unchanged to AD2000A2.AddCalculation.
 */
using System.Data;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Calculations
{
    public static class Gost
    {
        public static void AddCalculation(Sizing sizing, DataSet valveDataSet)
        {
            AD2000A2.AddCalculation(sizing, valveDataSet);

        }
    }
}

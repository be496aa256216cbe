/*
 * Loads pipe lookup data from the application database into typed datasets, filtered by language
 * ID. GetPipeComponents fills four tables and keeps one dataset per LCID in a static dictionary,
 * so repeat calls return the stored instance. GetInletPipes lists up to five pipes at least as
 * wide as the valve inlet and adds each row's maximum length and pressure drop, calculated by the
 * given inlet line.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Pipes;

namespace Pelvirel.Valvestar.Core.DAL.Pipes
{
	public static class Pipes
	{

		#region Fields
		/// <summary>
		/// Created on first use; stored datasets are shared by reference, so edits one caller makes
		/// are seen by later callers with the same LCID.
		/// </summary>
		private static Dictionary<Int32, PipesDataSet> _pipes;
		#endregion


		#region Methods
		public static PipesDataSet GetPipeComponents(Int32 LCID)
		{
			#region Create and populate pipe component adapters
			if(_pipes == null)
				_pipes = new Dictionary<Int32, PipesDataSet>();

			DbDataAdapter adapter = Utils.CreateApplicationDataAdapter("SELECT ID, TEXTID, IconIndex, [TEXT] FROM GetPipeComponents WHERE LANGID = @LANGID");
			adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));

			DbDataAdapter bendAdapter = Utils.CreateApplicationDataAdapter("SELECT ID, DIAMETER, RADIAMETER, TEXTID, IconIndex, [TEXT] FROM GetBends WHERE LANGID = @LANGID");
			bendAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));

			DbDataAdapter zetaAdapter = Utils.CreateApplicationDataAdapter("SELECT ID, ZETA, TEXTID, IconIndex, [TEXT] FROM GetComponentsWithZeta WHERE LANGID = @LANGID");
			zetaAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));

			DbDataAdapter straightLineAdapter = Utils.CreateApplicationDataAdapter("SELECT ID, DIAMETER, TEXTID, IconIndex, [TEXT] FROM GetStraightLine WHERE LANGID = @LANGID");
			straightLineAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));
			PipesDataSet result = new PipesDataSet();
			#endregion


			#region Populate resulting dataset
			// Adapters are built on every call, but they run only when the LCID is not yet cached;
			// otherwise the fresh empty dataset is replaced by the cached one.
			if(!_pipes.ContainsKey(LCID))
			{
				adapter.Fill(result, "PipeComponents");
				bendAdapter.Fill(result, "Bends");
				zetaAdapter.Fill(result, "ComponentsWithZeta");
				straightLineAdapter.Fill(result, "StraightLine");
				_pipes.Add(LCID, result);
			}
			else
				result = _pipes[LCID];
			#endregion


			#region Return result
			return result;
			#endregion

		}//method: GetPipeComponents


		public static InletPipeDataSet GetInletPipes(Int32 LCID, Valve valve, InletLine line)
		{
			#region Null-check parameters
			// Without an inlet connection there is no diameter to filter on, so an empty dataset
			// is returned.
			if(valve.InletConnection == null)
				return new InletPipeDataSet();
			#endregion


			#region Create and populate adapter
			DbDataAdapter adapter = Utils.CreateApplicationDataAdapter("SELECT TOP 5 DIAMETER, ID, TEXTID, LANGID, [TEXT] FROM GetAllPipes WHERE LANGID = @LANGID and Diameter >= @DIAMETER");
			adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));
			// The inlet size in millimetres is the lower bound on pipe diameter.
			adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@DIAMETER", valve.InletConnection.DN.DIN["mm"]));
			
			#region Populate resulting table
			InletPipeDataSet result = new InletPipeDataSet();
			adapter.Fill(result, "InletPipes");
			#endregion
			#endregion


			#region Populate result with Lmax and PressureDrop
			Diameter dia;

			foreach(InletPipeDataSet.InletPipesRow row in result.InletPipes.Rows)
			{
				// Row diameters are read as millimetres, matching the unit used in the query
				// filter.
				dia = new Diameter(row.DIAMETER, LengthUnit.mm);

				row.Lmax = line.GetMaximumLength(dia)["m"];
				row.PressureDrop = line.GetPressureDrop(dia)["percent"];
			}

			// Marks the computed Lmax and PressureDrop values as unchanged, so the returned
			// dataset shows no pending edits.
			result.AcceptChanges();
			#endregion


			#region Return the result
			return result;
			#endregion
		}//method: GetInletPipes
		#endregion

	}//class: Pipes
}

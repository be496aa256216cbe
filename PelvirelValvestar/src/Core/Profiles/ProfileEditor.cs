/*
 * Loads the default valve type data from an XML resource embedded in this assembly. It also
 * describes a volume flow standard as an id plus a reference temperature, an absolute pressure and
 * a unit. DefaultValvesInfo builds a new TypeInfoDataSet on every read, so two callers never get
 * the same instance. VolumeFlowStandard stores no names of its own: Denomination and ShortName
 * look up resource strings keyed by its id.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Utility;
using System.Reflection;
using DorriliaUnits = Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Profiles
{
	#region ValvesInfo

	[Serializable]
	public sealed class ValvesInfo
	{
		/// <summary>
		/// Manifest name of the embedded XML. If no resource has exactly this name,
		/// DefaultValvesInfo throws a NullReferenceException whose message is this name.
		/// </summary>
		private const string ResourceName = "Pelvirel.Valvestar.Core.BodyCap.xml";
		private DAL.Types.TypeInfoDataSet _valveTypeInfo;
		public DAL.Types.TypeInfoDataSet ValveTypeInfo
		{
			get { return _valveTypeInfo; }
			set { _valveTypeInfo = value; }
		}
		public static ValvesInfo DefaultValvesInfo
		{
			get
			{
				ValvesInfo info = new ValvesInfo();
				DAL.Types.TypeInfoDataSet typeInfoDataSet = new DAL.Types.TypeInfoDataSet();
				// With constraints turned off, ReadXml still loads rows that break the data set's
				// keys or relations.
				typeInfoDataSet.EnforceConstraints = false;
				using (System.IO.Stream xmlStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName))
				{
					if (xmlStream == null)
						throw new NullReferenceException(ResourceName);
					typeInfoDataSet.ReadXml(xmlStream);
					// Marks the loaded rows as unchanged, so later edits are the only changes
					// pending in the data set.
					typeInfoDataSet.AcceptChanges();
					info.ValveTypeInfo = typeInfoDataSet;
					xmlStream.Close();
				}
				return info;
			}
		}
	}
	#endregion

	[Serializable]
	public sealed class VolumeFlowStandard : IRequireId
	{
		private int _id;
		private Temperature _temperature;
		private PressureA _pressure;
		private string _unit;
		public VolumeFlowStandard()
		{
		}
		public VolumeFlowStandard(int id, Temperature temperature, PressureA pressure, string unit)
		{
			Id = id;
			Temperature = temperature;
			Pressure = pressure;
			Unit = unit;
		}

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		public string Denomination
		{
			// Id 3, for instance, reads the resource "VolumeFlowStandardName3".
			get { return Utils.GetResourceString("VolumeFlowStandardName" + this.Id); }
		}
		public string ShortName
		{
			get { return Utils.GetResourceString("VolumeFlowStandardShortName" + this.Id); }
		}
		public Temperature Temperature
		{
			get { return _temperature; }
			set { _temperature = value; }
		}
		public PressureA Pressure
		{
			get { return _pressure; }
			set { _pressure = value; }
		}
		public string Unit
		{
			get { return _unit; }
			set { _unit = value; }
		}
		public override string ToString()
		{
			return this.ShortName;
		}
	}
}

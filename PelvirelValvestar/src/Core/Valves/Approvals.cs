/*
 * Holds a valve's approval limits: minimum and maximum pressures and temperatures under ASME and
 * TUEV headings, each kept as a unit-aware Pressure or Temperature object. Each property keeps its
 * first assigned object for good, subscribes ItemChanged to that object's Changed event, and
 * copies later assignments into it, so the subscription survives. ItemChanged forwards any change
 * to the parent valve as a Content change, but only once ParentValve is set. The two Create
 * factories build instances from a database row or from another Approvals. After binary
 * deserialization, OnDeserializedMethod reattaches the handlers.
 */
using System;
using Pelvirel.Valvestar.Core.Units;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Valves
{
	[Serializable]
	public class Approvals
	{
		/// <summary>
		/// Back-reference used only to forward change notifications; while it is null, changes are
		/// silently dropped.
		/// </summary>
		private Valve _parentValve;
		private Pressure _PMINASME;
		private Pressure _PMAXASME;
		private Temperature _TMINASME;
		private Temperature _TMAXASME;
		private Pressure _PMINTUEV;
		private Pressure _PMAXTUEV;
		private Pressure _PMAXTUEVSO;
		private Pressure _PMINTUEVLOWSB;
		private Pressure _PMINTUEVSB;
		private Temperature _TMINTUEV;
		private Temperature _TMAXTUEV;

		#region Constructor

		public Approvals()
		{
			// Because PMAXTUEVSO starts non-null, the first assignment to it, including the one in
			// Create, copies the value into this object instead of replacing it.
			PMAXTUEVSO = new Pressure();
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Excluded from XML output, so the back-reference to the owning valve is not written out;
		/// it must be restored by the owner.
		/// </summary>
		[XmlIgnore]
		public Valve ParentValve
		{
			get { return _parentValve; }
			set { _parentValve = value; }
		}

		private void ItemChanged(object sender, EventArgs e)
		{
			if (ParentValve != null)
			{
				ParentValve.OnChanged(Sizings.SizingChangeKind.Content);
			}
		}

		private void OnChanged()
		{
			ItemChanged(this, EventArgs.Empty);
		}

		public Pressure PMINASME
		{
			get { return _PMINASME; }
			// The first assignment stores the object and subscribes to it. Later assignments copy
			// only the value in the incoming object's selected unit, for example 5 bar_g written
			// as bar_g, into the stored object, so its Changed subscription is kept. A null value
			// throws on either path because a member of value is read.
			set
			{
				if (_PMINASME != null)
				{
					_PMINASME[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_PMINASME = value;
					_PMINASME.Changed += ItemChanged;
				}
			}
		}

		public Pressure PMAXASME
		{
			get { return _PMAXASME; }
			set
			{
				if (_PMAXASME != null)
				{
					_PMAXASME[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_PMAXASME = value;
					_PMAXASME.Changed += ItemChanged;
				}
			}
		}

		public Temperature TMINASME
		{
			get { return _TMINASME; }
			set
			{
				if (_TMINASME != null)
				{
					_TMINASME[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_TMINASME = value;
					_TMINASME.Changed += ItemChanged;
				}
			}
		}

		public Temperature TMAXASME
		{
			get { return _TMAXASME; }
			set
			{
				if (_TMAXASME != null)
				{
					_TMAXASME[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_TMAXASME = value;
					_TMAXASME.Changed += ItemChanged;
				}
			}
		}

		public Pressure PMINTUEV
		{
			get { return _PMINTUEV; }
			set
			{
				if (_PMINTUEV != null)
				{
					_PMINTUEV[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_PMINTUEV = value;
					_PMINTUEV.Changed += ItemChanged;
				}
			}
		}

		public Pressure PMAXTUEV
		{
			get { return _PMAXTUEV; }
			set
			{
				if (_PMAXTUEV != null)
				{
					_PMAXTUEV[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_PMAXTUEV = value;
					_PMAXTUEV.Changed += ItemChanged;
				}
			}
		}

		public Pressure PMAXTUEVSO
		{
			get { return _PMAXTUEVSO; }
			set
			{
				if (_PMAXTUEVSO != null)
				{
					_PMAXTUEVSO[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_PMAXTUEVSO = value;
					_PMAXTUEVSO.Changed += ItemChanged;
				}
			}
		}

		public Pressure PMINTUEVLOWSB
		{
			get { return _PMINTUEVLOWSB; }
			set
			{
				if (_PMINTUEVLOWSB != null)
				{
					_PMINTUEVLOWSB[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_PMINTUEVLOWSB = value;
					_PMINTUEVLOWSB.Changed += ItemChanged;
				}
			}
		}

		public Pressure PMINTUEVSB
		{
			get { return _PMINTUEVSB; }
			set
			{
				if (_PMINTUEVSB != null)
				{
					_PMINTUEVSB[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_PMINTUEVSB = value;
					_PMINTUEVSB.Changed += ItemChanged;
				}
			}
		}

		public Temperature TMINTUEV
		{
			get { return _TMINTUEV; }
			set
			{
				if (_TMINTUEV != null)
				{
					_TMINTUEV[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_TMINTUEV = value;
					_TMINTUEV.Changed += ItemChanged;
				}
			}
		}

		public Temperature TMAXTUEV
		{
			get { return _TMAXTUEV; }
			set
			{
				if (_TMAXTUEV != null)
				{
					_TMAXTUEV[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					_TMAXTUEV = value;
					_TMAXTUEV.Changed += ItemChanged;
				}
			}
		}

		public static Approvals Create(DAL.Valves.ValveDataSet.ValveRow row)
		{
			// Object initializer assignments run after the constructor, so each field except
			// PMAXTUEVSO is still null and takes the new object. A null database column becomes
			// NaN, so a missing limit reads as NaN instead of zero. Pressures are read as bar_g
			// and temperatures as C.
			return new Approvals
			{
				PMAXASME = new Pressure(row.IsPMAXASMENull() ? double.NaN : row.PMAXASME, PressureUnit.bar_g),
				PMAXTUEV = new Pressure(row.IsPMAXTUEVNull() ? double.NaN : row.PMAXTUEV, PressureUnit.bar_g),
				PMAXTUEVSO = new Pressure(row.IsPMAXTUEVSONull() ? double.NaN : row.PMAXTUEVSO, PressureUnit.bar_g),
				PMINTUEVLOWSB = new Pressure(row.IsPMINTUEVLOWSBNull() ? double.NaN : row.PMINTUEVLOWSB, PressureUnit.bar_g),
				PMINTUEVSB = new Pressure(row.IsPMINTUEVSBNull() ? double.NaN : row.PMINTUEVSB, PressureUnit.bar_g),
				PMINASME = new Pressure(row.IsPMINASMENull() ? double.NaN : row.PMINASME, PressureUnit.bar_g),
				PMINTUEV = new Pressure(row.IsPMINTUEVNull() ? double.NaN : row.PMINTUEV, PressureUnit.bar_g),
				TMAXASME = new Temperature(row.IsTMAXASMENull() ? double.NaN : row.TMAXASME, TemperatureUnit.C),
				TMAXTUEV = new Temperature(row.IsTMAXTUEVNull() ? double.NaN : row.TMAXTUEV, TemperatureUnit.C),
				TMINASME = new Temperature(row.IsTMINASMENull() ? double.NaN : row.TMINASME, TemperatureUnit.C),
				TMINTUEV = new Temperature(row.IsTMINTUEVNull() ? double.NaN : row.TMINTUEV, TemperatureUnit.C)
			};
		}

		public static Approvals Create(Approvals rootApprovals)
		{
			// Builds independent Pressure and Temperature objects from the source's values read in
			// bar_g and C, so the copy shares no instances or subscriptions with rootApprovals. A
			// null limit in the source becomes NaN. The copy has no ParentValve, so its changes
			// are not forwarded until one is assigned.
			return new Approvals
			{
				PMAXASME = new Pressure(rootApprovals.PMAXASME == null ? double.NaN : rootApprovals.PMAXASME[PressureUnit.bar_g], PressureUnit.bar_g),
				PMAXTUEV = new Pressure( rootApprovals.PMAXTUEV == null ? double.NaN : rootApprovals.PMAXTUEV[PressureUnit.bar_g], PressureUnit.bar_g),
				PMAXTUEVSO = new Pressure( rootApprovals.PMAXTUEVSO == null ? double.NaN : rootApprovals.PMAXTUEVSO[PressureUnit.bar_g], PressureUnit.bar_g),
				PMINTUEVLOWSB = new Pressure( rootApprovals.PMINTUEVLOWSB == null ? double.NaN : rootApprovals.PMINTUEVLOWSB[PressureUnit.bar_g], PressureUnit.bar_g),
				PMINTUEVSB = new Pressure( rootApprovals.PMINTUEVSB == null ? double.NaN : rootApprovals.PMINTUEVSB[PressureUnit.bar_g], PressureUnit.bar_g),
				PMINASME = new Pressure( rootApprovals.PMINASME == null ? double.NaN : rootApprovals.PMINASME[PressureUnit.bar_g], PressureUnit.bar_g),
				PMINTUEV = new Pressure( rootApprovals.PMINTUEV == null ? double.NaN : rootApprovals.PMINTUEV[PressureUnit.bar_g], PressureUnit.bar_g),
				TMAXASME = new Temperature(rootApprovals.TMAXASME == null ? double.NaN : rootApprovals.TMAXASME[TemperatureUnit.C], TemperatureUnit.C),
				TMAXTUEV = new Temperature(rootApprovals.TMAXTUEV == null ? double.NaN : rootApprovals.TMAXTUEV[TemperatureUnit.C], TemperatureUnit.C),
				TMINASME = new Temperature(rootApprovals.TMINASME == null ? double.NaN : rootApprovals.TMINASME[TemperatureUnit.C], TemperatureUnit.C),
				TMINTUEV = new Temperature(rootApprovals.TMINTUEV == null ? double.NaN : rootApprovals.TMINTUEV[TemperatureUnit.C], TemperatureUnit.C)
			};
		}

		/// <summary>
		/// Runs after the object graph is rebuilt, so every non-null limit reports changes again.
		/// Without this, edits after loading would not reach the valve.
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
		{
			SafeAssignChanged(_PMINASME, ItemChanged);
			SafeAssignChanged(_PMAXASME, ItemChanged);
			SafeAssignChanged(_TMINASME, ItemChanged);
			SafeAssignChanged(_TMAXASME, ItemChanged);
			SafeAssignChanged(_PMINTUEV, ItemChanged);
			SafeAssignChanged(_PMINTUEVLOWSB, ItemChanged);
			SafeAssignChanged(_PMINTUEVSB, ItemChanged);
			SafeAssignChanged(_PMAXTUEV, ItemChanged);
			SafeAssignChanged(_PMAXTUEVSO, ItemChanged);
			SafeAssignChanged(_TMINTUEV, ItemChanged);
			SafeAssignChanged(_TMAXTUEV, ItemChanged);
		}

		/// <summary>
		/// Null entities are skipped. Unsubscribing before subscribing keeps the handler from being
		/// attached twice if the entity already carries it.
		/// </summary>
		private static void SafeAssignChanged(PhysicalEntity entity, EventHandler changed)
		{
			if (entity == null)
			{
				return;
			}

			entity.Changed -= changed;
			entity.Changed += changed;
		}
		
		#endregion
	}
}

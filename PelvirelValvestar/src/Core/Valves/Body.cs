/*
 * Describes a valve body material by an id, a type id and DIN and ASME designations, usually
 * filled from a database row or copied from another Body. MATERIAL_FULL_NAME returns an explicitly
 * set name if there is one, and otherwise builds a display name from the designations. Only
 * setting that name raises events: MATERIAL_FULL_NAMEChanged, and a Content change on the parent
 * valve.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Valves;

namespace Pelvirel.Valvestar.Core.Valves
{
	[Serializable]
	public sealed class Body
	{
		private Valve _parentValve;
		private int _id;
		private int _typeId;
		private string _DIN = string.Empty;
		private string _ASME = string.Empty;
		private string _name = string.Empty;

		#region Constructors
		
		/// <summary>
		/// Used by the Create factories, which set the fields directly and raise no events.
		/// </summary>
		public Body() { }

		public static Body Create(ValveDataSet.ValveBodiesRow row)
		{
			return new Body
			{
				_id = row.BODYMAT ,
				_typeId = row.TYPEID,
				_DIN = row.DIN,
				_ASME = row.ASME
			};
		}

		/// <summary>
		/// The explicit name is not copied, so the copy shows the name derived from DIN and ASME.
		/// </summary>
		public static Body Create(Body rootBody)
		{
			return new Body
			{
				_id = rootBody._id,
				_typeId = rootBody._typeId,
				_DIN = rootBody._DIN,
				_ASME = rootBody._ASME
			};
		}
		#endregion
		#region Public properties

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

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public int TypeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}

		public string DIN
		{
			get { return _DIN; }
			set { _DIN = value; }
		}

		public string ASME
		{
			get { return _ASME; }
			set { _ASME = value; }
		}

		/// <summary>
		/// Precedence: a non-empty explicit name wins; otherwise DIN "X" with ASME "Y" gives "X /
		/// Y", and either one alone is returned as is. Setting the name to empty or null goes back
		/// to the derived form.
		/// </summary>
		public string MATERIAL_FULL_NAME
		{
			get
			{
				if (!string.IsNullOrEmpty(_name))
				{
					return _name;
				}

				if (string.IsNullOrEmpty(_DIN) && string.IsNullOrEmpty(_ASME))
				{
					return string.Empty;
				}

				if (string.IsNullOrEmpty(_DIN))
				{
					return _ASME;
				}

				if (string.IsNullOrEmpty(_ASME))
				{
					return _DIN;
				}

				return _DIN + " / " + _ASME;
			}

			set
			{
				_name = value;
				OnMATERIAL_FULL_NAMEChanged();
				OnChanged();
			}
		}

		/// <summary>
		/// Starts with an empty delegate, so it can be raised without a null check.
		/// </summary>
		public event EventHandler MATERIAL_FULL_NAMEChanged = delegate { };

		private void OnMATERIAL_FULL_NAMEChanged()
		{
			MATERIAL_FULL_NAMEChanged(this, EventArgs.Empty);
		}

		#endregion

		public override string ToString()
		{
			return MATERIAL_FULL_NAME;
		}

		/// <summary>
		/// Matches a substring of the DIN designation only, so the ASME designation plays no part.
		/// </summary>
		public bool IsStainlessSteel()
		{
			return _DIN.Contains("1.4404") || _DIN.Contains("1.4408");
		}
	}
}

/*
 * A straight pipe section whose resistance coefficient zeta is derived from inner diameter, length
 * and roughness. Changes to any of the three unit-aware values trigger Recalculate through their
 * Changed events, unless zeta is locked by PreventChanging. Every Clone overload goes through the
 * copy constructor. XML reading detaches the events, resets the values to NaN and reattaches the
 * events once all elements are read.
 */
using System;
using System.Xml;

using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public sealed class StraightLine : PipeComponent
	{
		readonly Diameter _innerDiam;
		readonly Length _length;
		readonly ItemWithoutUnit _roughness;

		/// <summary>
		/// The diameter is stored in mm, the length in m and the roughness as a unitless number.
		/// Events are wired immediately, but zeta is not computed here; Recalculate must be called
		/// for that.
		/// </summary>
		internal StraightLine(
			string dn,
			double nomDiam,
			double inner_diam_mm,
			double length_m,
			double roughness,
			double zeta,
			int quantity,
			int id,
			string uniqueId,
			int textId,
			int iconIndex,
			TranslationDict transDict)
			: base(PipeComponentType.StraightLine, dn, nomDiam, zeta, quantity, id, uniqueId, textId, iconIndex, transDict)
		{
			_innerDiam = new Diameter(inner_diam_mm, "mm");
			_length = new Length(length_m, "m");
			_roughness = new ItemWithoutUnit(roughness);

			SubscribeEvents(true);
		}

		/// <summary>
		/// Values are copied in each item's selected unit, so the copy shows the same units. Zeta
		/// and its lock flag are copied as they are, so a locked manual zeta survives cloning.
		/// </summary>
		internal StraightLine(
			StraightLine pipe,
			string uniqueId,
			int textId,
			TranslationDict transDict)
			: base(PipeComponentType.StraightLine, pipe.DN, pipe.NominalDiam, pipe.Zeta["free"], pipe.Quantity, pipe.Id, uniqueId, textId, pipe.IconIndex, transDict)
		{
			_innerDiam = new Diameter(pipe._innerDiam[pipe._innerDiam.SelectedUnit], pipe._innerDiam.SelectedUnit);
			_length = new Length(pipe._length[pipe._length.SelectedUnit], pipe._length.SelectedUnit);
			_roughness = new ItemWithoutUnit(pipe._roughness["free"]);

			Zeta.PreventChanging = pipe.Zeta.PreventChanging;

			SubscribeEvents(true);
		}

		#region Properties

		public Diameter InnerDiameter
		{
			get { return _innerDiam; }
		}

		public Length Length
		{
			get { return _length; }
		}

		public ItemWithoutUnit Roughness
		{
			get { return _roughness; }
		}

		#endregion

		/// <summary>
		/// Zeta is lambda times length over diameter, with both lengths in mm so the units cancel.
		/// Example: lambda 0.02, length 5 m (5000 mm) and diameter 50 mm give 0.02 * 5000 / 50 =
		/// 2.0, rounded to three decimals away from zero. Any NaN input, or a diameter of zero or
		/// less, gives NaN.
		/// </summary>
		public override void Recalculate()
		{
			double zeta = double.NaN;

			if (!_innerDiam.IsNaN && _innerDiam["mm"] > 0 && !_length.IsNaN && !_roughness.IsNaN)
			{
				double lm = PipeCalc.GetLambda(_innerDiam["mm"], _roughness["free"]);
				zeta = lm * _length["mm"] / _innerDiam["mm"];
				zeta = Math.Round(zeta, 3, MidpointRounding.AwayFromZero);
			}

			// NaN is written too, so a zeta computed from earlier values is not left behind.
			Zeta["free"] = zeta;
		}

		void SubscribeEvents(bool subscribe)
		{
			if (subscribe)
			{
				_innerDiam.Changed += DataChanged;
				_length.Changed += DataChanged;
				_roughness.Changed += DataChanged;
			}
			else
			{
				_innerDiam.Changed -= DataChanged;
				_length.Changed -= DataChanged;
				_roughness.Changed -= DataChanged;
			}
		}

		/// <summary>
		/// A locked zeta is left untouched. Otherwise zeta is recomputed and then Update is called
		/// on it.
		/// </summary>
		void DataChanged(object sender, EventArgs e)
		{
			if (Zeta.PreventChanging)
			{
				return;
			}

			Recalculate();
			Zeta.Update();
		}

		#region PipeComponent override

		public override object Clone()
		{
			return new StraightLine(this, UniqueId, TextId, TransDict);
		}

		public override object Clone(string uid)
		{
			return new StraightLine(this, uid, TextId, TransDict);
		}

		public override object Clone(TranslationDict transDict)
		{
			return new StraightLine(this, UniqueId, TextId, transDict);
		}

		/// <summary>
		/// Compares by value: diameter in mm within 1E-05, length in m within 1E-05 and roughness
		/// within 1E-06. Unique id and DN are compared case-insensitively. Zeta is compared only
		/// when locked, since otherwise it follows from the other values. Both sides must share the
		/// same translation dictionary instance.
		/// </summary>
		public override bool Equals(PipeComponent other)
		{
			StraightLine l = other as StraightLine;

			if (l == null)
			{
				return false;
			}

			if (l.Id != Id)
			{
				return false;
			}

			if (!string.Equals(l.UniqueId, UniqueId, StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			if (!string.Equals(l.DN, DN, StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			if (Math.Abs(l._innerDiam["mm"] - _innerDiam["mm"]) > 1E-05)
			{
				return false;
			}

			if (Math.Abs(l._length["m"] - _length["m"]) > 1E-05)
			{
				return false;
			}

			if (Math.Abs(l._roughness["free"] - _roughness["free"]) > 1E-06)
			{
				return false;
			}

			if (l.Zeta.PreventChanging != Zeta.PreventChanging)
			{
				return false;
			}

			if (Zeta.PreventChanging && Math.Abs(l.Zeta["free"] - Zeta["free"]) > 1E-05)
			{
				return false;
			}

			if (l.Quantity != Quantity)
			{
				return false;
			}

			if (l.TextId != TextId)
			{
				return false;
			}

			if (l.IconIndex != IconIndex)
			{
				return false;
			}

			if (!ReferenceEquals(l.TransDict, TransDict))
			{
				return false;
			}

			return true;
		}

		#endregion

		#region XML-Serialization

		protected override void WriteSpecificAttributes(XmlWriter writer)
		{
		}

		protected override void WriteSpecificElements(XmlWriter writer)
		{
			writer.WriteStartElement("inner-diam");
			_innerDiam.WriteXml(writer);
			writer.WriteEndElement();

			writer.WriteStartElement("length");
			_length.WriteXml(writer);
			writer.WriteEndElement();

			writer.WriteStartElement("rough");
			_roughness.WriteXml(writer);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Unsubscribing comes first so that the NaN resets below do not trigger Recalculate. The
		/// resets ensure an element missing from the XML stays NaN instead of keeping the previous
		/// value.
		/// </summary>
		protected override void StartDeserialization()
		{
			SubscribeEvents(false);

			_innerDiam[_innerDiam.SelectedUnit] = double.NaN;
			_length[_length.SelectedUnit] = double.NaN;
			_roughness[_roughness.SelectedUnit] = double.NaN;
		}

		protected override void ReadSpecificAttribute(XmlReader reader)
		{
		}

		/// <summary>
		/// Elements with other names are ignored, leaving those values NaN from
		/// StartDeserialization.
		/// </summary>
		protected override void ReadSpecificElement(XmlReader reader)
		{
			switch (reader.Name)
			{
				case "inner-diam":
					_innerDiam.ReadXml(reader);
					break;
				case "length":
					_length.ReadXml(reader);
					break;
				case "rough":
					_roughness.ReadXml(reader);
					break;
			}
		}

		/// <summary>
		/// Events are reattached but nothing is recalculated here, so zeta stays as read until a
		/// value changes.
		/// </summary>
		protected override void EndDeserialization()
		{
			SubscribeEvents(true);
		}

		#endregion
	}
}

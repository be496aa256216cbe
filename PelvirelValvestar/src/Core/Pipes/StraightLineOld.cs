/*
 * A straight pipe section on the PipeComponentOld base. Assigning the inner diameter or length
 * moves the Changed handler to the new item, so later changes recompute the free zeta. Instances
 * come from the static Create methods, one of which takes id, text id, icon and diameter from a
 * StraightLineRow.
 */
using System;
using Pelvirel.Valvestar.Core.DAL.Pipes;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public sealed class StraightLineOld : PipeComponentOld
	{
		Diameter _innerDiameter;
		Length _length;

		#region Properties

		/// <summary>
		/// Устанавливает/возвращает внутренний диаметр
		/// </summary>
		public Diameter InnerDiameter
		{
			get
			{
				return _innerDiameter;
			}
			set
			{
				// The handler is detached from the previous item first, so that item no longer
				// drives this object's zeta.
				if (_innerDiameter != null)
				{
					_innerDiameter.Changed -= ItemChanged;
				}

				_innerDiameter = value;
				_innerDiameter.Changed += ItemChanged;
			}
		}

		/// <summary>
		/// Устанавливает/возвращает длину участка
		/// </summary>
		public Length Length
		{
			get
			{
				return _length;
			}
			set
			{
				if (_length != null)
				{
					_length.Changed -= ItemChanged;
				}

				_length = value;
				_length.Changed += ItemChanged;
			}
		}

		#endregion

		#region PipeComponentOld overrides

		/// <summary>
		/// currentValue is ignored. The result is lambda times length over diameter, both in mm,
		/// rounded to three decimals away from zero, as in StraightLine.Recalculate.
		/// </summary>
		public override double CalculateZetaFree(double currentValue)
		{
			double lm = GetLambda(InnerDiameter, (double)Roughness);
			double res = lm * Length["mm"] / InnerDiameter["mm"];
			return Math.Round(res, 3, MidpointRounding.AwayFromZero);
		}

		#endregion

		void ItemChanged(object sender, EventArgs e)
		{
			Zeta[ItemWithoutUnitUnit.free] = CalculateZetaFree(Zeta[ItemWithoutUnitUnit.free]);
			Zeta.Update();
		}

		#region Static members

		// создание нового объекта
		public static StraightLineOld Create(
			// свойства конструктора
			int id,
			int textId,
			int iconIndex,
			// свойства вычислений
			Diameter d,
			Length length,
			double k)
		{
			// Each call gets a new GUID unique id; the roughness k is wrapped as a unitless item.
			return new StraightLineOld
			{
				// свойства конструктора
				Id = id,
				UniqueId = Guid.NewGuid().ToString(),
				TextId = textId,
				IconIndex = iconIndex,
				// свойства вычислений
				InnerDiameter = d,
				Length = length,
				Roughness = new ItemWithoutUnit(k)
			};
		}

		/// <summary>
		/// The row supplies id, text id, icon index and the diameter, read as millimetres; the
		/// caller supplies length and roughness.
		/// </summary>
		public static StraightLineOld Create(
			PipesDataSet.StraightLineRow row,
			Length length,
			double k)
		{
			return Create(
				// свойства конструктора
				row.ID,
				row.TEXTID,
				row.IconIndex,
				// свойства вычислений
				new Diameter(row.DIAMETER, LengthUnit.mm),
				length,
				k);
		}
		
		#endregion
	}
}

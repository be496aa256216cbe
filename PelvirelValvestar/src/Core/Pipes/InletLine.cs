/*
 * Computes the pressure loss and flow resistance of a relief valve's inlet pipe and stores the
 * derived results on the line: resistances, friction factor, maximum straight lengths, minimum
 * diameter and loss percentage. Calculate is the entry point. It runs only when the line is dirty,
 * gets the pipe resistance from CalculatePipeZeta, then branches on medium type and on the AD 2000
 * A2 or EN ISO 4126 standard to get the permitted resistance and the pressure drop. Results that
 * depend on pressure need a parent sizing with a service condition and exactly one valve;
 * otherwise they stay NaN. GetMaximumLength and GetPressureDrop follow the same path for a trial
 * diameter without storing anything, and OnUpdateState turns the stored results into state items.
 */
using System;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Properties;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Calculations;

namespace Pelvirel.Valvestar.Core.Pipes
{
	/// <summary>
	/// Linea di ingresso al sistema con calcolo delle perdite di carico.
	/// </summary>
	[Serializable]
	[PossibleStateItem(typeof(PressureDropToHighStateItem), false)]
	[PossibleStateItem(typeof(ImpossibleToCalculatePressureDropStateItem), false)]
	[PossibleStateItem(typeof(IncorrectInletDiameterStateItem), false)]
	[PossibleStateItem(typeof(IncorrectInletLengthStateItem), false)]
	[PossibleStateItem(typeof(ResistanceToHighStateItem), false)]
	public sealed class InletLine : Line
	{
		#region Fields (3)

		/// <summary>
		/// The field is readonly, so the setter copies values in through AssignEntity and the
		/// property keeps returning the same object; the constructor sets it to 3 percent.
		/// </summary>
		private readonly Percentage _allowablePressureLoss;
		/// <summary>
		/// Starts as NaN in the profile's percentage unit; CalculateData writes it as the drop
		/// ratio times 100, rounded to two decimals.
		/// </summary>
		private readonly Percentage _pressureLossPercentage;
		/// <summary>
		/// Starts as NaN; Calculate writes it in bar as the relieving pressure minus the pressure
		/// returned by GetPyGas or GetPyLiquid, and clears it when that cannot be computed.
		/// </summary>
		private readonly PressureA _pressureLoss;

		#endregion Fields

		#region Constructors (1)

		/// <summary>
		/// Initializes a new instance of the <see cref="InletLine"/> class.
		/// </summary>
		public InletLine()
			: this(Standard.ENISO4126, UnitsByStandard.ENISO4126) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="InletLine"/> class.
		/// </summary>
		/// <param name="calcStd">Calculation standard.</param>
		/// <param name="unitsStd">Units standard.</param>
		internal InletLine(Standard calcStd, UnitsByStandard unitsStd)
			: base(calcStd, unitsStd)
		{
			// The units standard picks the display units of the two result fields from the current
			// profile, while the allowable loss is always created in percent.
			Profiles.UnitsInfo ui = Profiles.Profile.CurrentProfile.Options.UnitsInfo[unitsStd];

			_allowablePressureLoss = new Percentage(3, PercentageUnit.percent);
			_pressureLossPercentage = new Percentage(double.NaN, ui.Percentage.Unit);
			_pressureLoss = new PressureA(double.NaN, ui.PressureA.Unit);
		}

		#endregion Constructors

		#region Properties (3)

		/// <summary>
		/// Gets or sets the allowable pressure loss in the inlet connection.
		/// </summary>
		public Percentage AllowablePressureLoss
		{
			get { return _allowablePressureLoss; }
			// AssignEntity is applied to the existing readonly instance instead of replacing the
			// field, so code that already holds the object sees the new value.
			set { _allowablePressureLoss.AssignEntity(value); }
		}

		/// <summary>
		/// Gets or sets the real pressure loss of the inlet as a percentage.
		/// </summary>
		public Percentage PressureLossPercentage
		{
			get { return _pressureLossPercentage; }
			set { _pressureLossPercentage.AssignEntity(value); }
		}

		/// <summary>
		/// Gets or sets the pressure loss of the inlet line.
		/// </summary>
		public PressureA PressureLoss
		{
			get { return _pressureLoss; }
			set { _pressureLoss.AssignEntity(value); }
		}

		#endregion Properties

		#region Methods (9)

		/// <summary>
		/// Ritorna una nuova istanza della linea di ingresso.
		/// </summary>
		/// <param name="calcStd">Standard di calcolo.</param>
		/// <param name="unitsStd">Standard delle unità di misura.</param>
		/// <returns>Una nuova istanza della classe <see cref="InletLine"/>.</returns>
		public static InletLine Create(Standard calcStd, UnitsByStandard unitsStd)
		{
			// Exposes the internal constructor so outside code can choose the calculation and
			// units standards; the parameterless constructor uses EN ISO 4126 for both.
			InletLine il = new InletLine(calcStd, unitsStd);
			return il;
		}

		/// <summary>
		/// Esegue il calcolo della linea.
		/// </summary>
		protected internal override void Calculate()
		{
			// The dirty flag is cleared before any work, so a second call does nothing until the
			// line is marked dirty again.
			if (!IsDirty) return;
			IsDirty = false;

			// The previous drop is read before CalculateData runs, so the new value can be
			// compared with it.
			double pdrop_bar_old = this.PressureLoss["bar"];
			double pdrop_bar;
			CalculateData(out pdrop_bar);

			// The minimum diameter comes after CalculateData, as it reads the fitting resistance
			// that CalculateData has just written; it does not use the pressure drop.
			this.CalculateMinimumDiameter();

			// Two numbers differing by less than 0.00001 bar count as unchanged, and so do two
			// NaNs; one NaN and one number count as a change. Example: old 0.123450 and new
			// 0.123455 differ by 0.000005, so nothing is written and the parent is not notified.
			bool unchanged = false;
			if (!double.IsNaN(pdrop_bar) && !double.IsNaN(pdrop_bar_old))
				unchanged = Math.Abs(pdrop_bar - pdrop_bar_old) < 0.00001;
			else if (double.IsNaN(pdrop_bar) && double.IsNaN(pdrop_bar_old))
				unchanged = true;

			if (!unchanged)
			{
				// A new number is written in bar through IPEControl; a NaN result empties the
				// stored value, but only if it is not already NaN.
				if (!double.IsNaN(pdrop_bar))
					((IPEControl)PressureLoss).SetValue(pdrop_bar, "bar");
				else if (!PressureLoss.IsNaN)
					((IPEControl)PressureLoss).SetEmpty();
			}

			// The parent sizing hears about a pressure drop change only when the value really
			// changed, so an unchanged recalculation triggers no notification.
			if (!unchanged && this.ParentSizing != null)
				ParentSizing.NotifyChange(this, SizingChangeKind.PressureDrop);
		}

		// Calcola la resistenza della linea
		private void CalculatePipeZeta(double innerDiam, out double lambda, out double zetaComplete, out double zetaFittings)
		{
			// Roughness is read as a dimensionless value, length in metres and innerDiam in
			// millimetres. Each out value starts in its fallback state: lambda and the total
			// resistance are NaN, and the fittings sum is 0.
			double rough = Roughness["free"];
			double len = Length["m"];
			lambda = double.NaN;
			zetaComplete = double.NaN;
			zetaFittings = 0;

			// Components with a NaN total are skipped, so an empty list gives 0. Example: totals
			// 0.5, NaN and 1.2 sum to 1.7.
			foreach (PipeComponentOld comp in this.PipeComponents)
				if (!double.IsNaN(comp.Total))
					zetaFittings += comp.Total;

			// The fittings sum is already complete when this returns, so callers still get it even
			// when lambda and the total stay NaN.
			if (double.IsNaN(innerDiam) || double.IsNaN(rough))
				return;

			// Calcolo della resistenza della linea senza accessori.
			lambda = PipeCalc.GetLambda(innerDiam, rough);

			// With a known diameter and roughness but no length, lambda is returned while the
			// total resistance stays NaN.
			if (double.IsNaN(len))
				return;

			// The straight-pipe resistance always comes from the AD 2000 A2 helper, whatever
			// this.Standard is; the total resistance is that value plus the fittings.
			double zetaLine = AD2000A2InletLine.GetZeta(lambda, innerDiam, len);
			zetaComplete = zetaLine + zetaFittings;
		}

		// Calculate data
		private void CalculateData(out double pdrop_real)
		{
			// The out value stays NaN unless a pressure drop is obtained below.
			pdrop_real = double.NaN;

			double innerDiam = InnerDiameter["mm"];

			double lambda;
			double zeta;
			double zetaFittings;
			CalculatePipeZeta(innerDiam, out lambda, out zeta, out zetaFittings);
			double permittedZeta = double.NaN;
			double pdrop_ratio = double.NaN;
			// With zero or several valves, or no service condition, the permitted resistance and
			// drop ratio stay NaN, and the results written below are computed from those NaNs.
			if (this.ParentSizing != null && this.ParentSizing.ServiceCondition != null && this.ParentSizing.Valves.Count == 1)
			{
				ServiceCondition sc = this.ParentSizing.ServiceCondition;
				Pressure pset = sc.SetPressure;
				Pressure popen = sc.ReleifingPressure;
				Pressure pback = sc.BackPressureConstant;
				Valve valve = this.ParentSizing.Valves[0];
				// The discharge coefficient depends on the relieving pressure and the constant
				// back pressure, so it is taken per call instead of being stored.
				double Kd = valve.Coefficients.GetDischargeCoefficient(popen, pback);

				// The allowable loss is turned into a fraction before the call: 3 percent becomes
				// 0.03, used with the absolute set and back pressures.
				double deltaPPermitted = InletCalc.PressdropPermitted(pset["bar_a"], pback["bar_a"], this.AllowablePressureLoss["percent"] / 100);
				PressureA pdrop = null;

				// A medium type not listed here leaves pdrop null, and a standard other than the
				// two handled leaves both results in their NaN or null state.
				switch (this.ParentSizing.MediumType)
				{
					case MediumType.Gas:
					case MediumType.SaturatedSteam:
					case MediumType.SuperheatedSteam:
					case MediumType.WettedSteam:
						double k;
						if (this.ParentSizing.MediumType == MediumType.Gas)
							k = (double)((Gas)this.ParentSizing.Medium).k;
						else
						{
							((Steam)this.ParentSizing.Medium).Update();
							k = (double)((Steam)this.ParentSizing.Medium).k;
						}

						switch (this.Standard)
						{
							case Standard.AD2000A2:
								permittedZeta = AD2000A2InletLine.GetPermitedZetaGas(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, k);
								pdrop = AD2000A2InletLine.GetPyGas(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, k);
								break;
							case Standard.ENISO4126:
								permittedZeta = ISO4126InletLine.GetPermitedZetaGas(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, k);
								pdrop = ISO4126InletLine.GetPyGas(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, k);
								break;
						}
						break;
					case MediumType.Liquid:
						switch (this.Standard)
						{
							case Standard.AD2000A2:
								permittedZeta = AD2000A2InletLine.GetPermitedZetaLiquid(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								pdrop = AD2000A2InletLine.GetPyLiquid(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								break;
							case Standard.ENISO4126:
								permittedZeta = ISO4126InletLine.GetPermitedZetaLiquid(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								pdrop = ISO4126InletLine.GetPyLiquid(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								break;
						}
						break;
				}

				// The loss is the relieving pressure minus the returned pressure. Example:
				// relieving 11 bar_a and returned 10.7 bar give 0.3 bar, which InletCalc then
				// relates to the set and back pressures.
				if (pdrop != null && !pdrop.IsNaN)
				{
					pdrop_real = popen["bar_a"] - pdrop["bar"];
					pdrop_ratio = InletCalc.PressdropRatio(pset["bar_a"], pback["bar_a"], pdrop_real);
				}
			}

			// Pressure loss.
			double maxLen = AD2000A2InletLine.GetMaximumLength(lambda, permittedZeta, zetaFittings, innerDiam);
			// The ratio becomes a percentage, e.g. 0.025 gives 2.5; a NaN ratio stays NaN.
			double perc = pdrop_ratio * 100;

			// Same formula with the fittings resistance set to 0, giving the length allowed for a
			// bare straight pipe.
			double maxLenWithoutComponents = AD2000A2InletLine.GetMaximumLength(lambda, permittedZeta, 0, innerDiam);

			// Values are written without notification: resistances rounded to three decimals, the
			// percentage to two, lengths and lambda unrounded. Update is called on each property
			// only after all eight are written.
			this.PermitedResistance.SetValueNotNotify(Math.Round(permittedZeta, 3), "free");
			this.PressureLossPercentage.SetValueNotNotify(Math.Round(perc, 2), "percent");
			this.MaximumLengthOfStraightLine.SetValueNotNotify(maxLen, "m");
			this.MaximumLengthOfStraightLineWithoutComponents.SetValueNotNotify(maxLenWithoutComponents, "m");
			this.Lambda.SetValueNotNotify(lambda, "free");

			this.ResistanceOfCompleteLine.SetValueNotNotify(Math.Round(zeta, 3), "free");
			this.ResistanceOfPipeComponents.SetValueNotNotify(Math.Round(zetaFittings, 3), "free");
			// The straight-line resistance is the total minus the fittings, so it is NaN whenever
			// the total is NaN.
			this.ResistanceOfStraightLine.SetValueNotNotify(Math.Round(zeta - zetaFittings, 3), "free");

			this.PermitedResistance.Update();
			this.PressureLossPercentage.Update();
			this.MaximumLengthOfStraightLine.Update();
			this.MaximumLengthOfStraightLineWithoutComponents.Update();
			this.Lambda.Update();
			this.ResistanceOfCompleteLine.Update();
			this.ResistanceOfPipeComponents.Update();
			this.ResistanceOfStraightLine.Update();
		}

		//Metodo da utilizzare in fase di demo
		private void CalculateData_Demo(out double pdrop_real)
		{
			// Follows CalculateData but handles only a liquid under EN ISO 4126. For any other
			// medium or standard it still writes all results, with the permitted resistance and
			// drop ratio left NaN.
			pdrop_real = double.NaN;

			double innerDiam = InnerDiameter["mm"];

			double lambda;
			double zeta;
			double zetaFittings;
			CalculatePipeZeta(innerDiam, out lambda, out zeta, out zetaFittings);
			double permittedZeta = double.NaN;
			double pdrop_ratio = double.NaN;
			if (this.ParentSizing != null && this.ParentSizing.ServiceCondition != null && this.ParentSizing.Valves.Count == 1)
			{
				ServiceCondition sc = this.ParentSizing.ServiceCondition;
				Pressure pset = sc.SetPressure;
				Pressure popen = sc.ReleifingPressure;
				Pressure pback = sc.BackPressureConstant;
				Valve valve = this.ParentSizing.Valves[0];
				double Kd = valve.Coefficients.GetDischargeCoefficient(popen, pback);

				double deltaPPermitted = InletCalc.PressdropPermitted(pset["bar_a"], pback["bar_a"], this.AllowablePressureLoss["percent"] / 100);
				PressureA pdrop = null;

				switch (this.ParentSizing.MediumType)
				{
					case MediumType.Liquid:
						switch (this.Standard)
						{
							case Standard.ENISO4126:
								permittedZeta = ISO4126InletLine.GetPermitedZetaLiquid(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								pdrop = ISO4126InletLine.GetPyLiquid(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								break;
						}
						break;
				}

				if (pdrop != null && !pdrop.IsNaN)
				{
					pdrop_real = popen["bar_a"] - pdrop["bar"];
					pdrop_ratio = InletCalc.PressdropRatio(pset["bar_a"], pback["bar_a"], pdrop_real);
				}
			}

			// Pressure loss.
			double maxLen = AD2000A2InletLine.GetMaximumLength(lambda, permittedZeta, zetaFittings, innerDiam);
			double perc = pdrop_ratio * 100;

			double maxLenWithoutComponents = AD2000A2InletLine.GetMaximumLength(lambda, permittedZeta, 0, innerDiam);

			this.PermitedResistance.SetValueNotNotify(Math.Round(permittedZeta, 3), "free");
			this.PressureLossPercentage.SetValueNotNotify(Math.Round(perc, 2), "percent");
			this.MaximumLengthOfStraightLine.SetValueNotNotify(maxLen, "m");
			this.MaximumLengthOfStraightLineWithoutComponents.SetValueNotNotify(maxLenWithoutComponents, "m");
			this.Lambda.SetValueNotNotify(lambda, "free");

			this.ResistanceOfCompleteLine.SetValueNotNotify(Math.Round(zeta, 3), "free");
			this.ResistanceOfPipeComponents.SetValueNotNotify(Math.Round(zetaFittings, 3), "free");
			this.ResistanceOfStraightLine.SetValueNotNotify(Math.Round(zeta - zetaFittings, 3), "free");

			this.PermitedResistance.Update();
			this.PressureLossPercentage.Update();
			this.MaximumLengthOfStraightLine.Update();
			this.MaximumLengthOfStraightLineWithoutComponents.Update();
			this.Lambda.Update();
			this.ResistanceOfCompleteLine.Update();
			this.ResistanceOfPipeComponents.Update();
			this.ResistanceOfStraightLine.Update();
		}

		private void CalculateMinimumDiameter()
		{
			// Besides the single-valve condition, the valve needs an inlet connection; otherwise
			// MinimumDiameter is left untouched.
			if (this.ParentSizing == null || this.ParentSizing.ServiceCondition == null || this.ParentSizing.Valves.Count != 1 || this.ParentSizing.Valves[0].InletConnection == null)
				return;

			// di starts at 0 mm, so an unmatched medium or standard falls back to the connection
			// size. After the switch, a NaN result or one smaller than the connection's DIN bore
			// is replaced by that bore. Example: computed 38 mm with a 50 mm connection stores 50
			// mm.
			Diameter di = new Diameter(0, LengthUnit.mm);
			ServiceCondition sc = ParentSizing.ServiceCondition;
			Pressure pset = sc.SetPressure;
			Pressure popen = sc.ReleifingPressure;
			Pressure pback = sc.BackPressureConstant;
			Valve valve = ParentSizing.Valves[0];
			double Kd = valve.Coefficients.GetDischargeCoefficient(popen, pback);

			double deltaPPermitted = InletCalc.PressdropPermitted(pset["bar_a"], pback["bar_a"], AllowablePressureLoss["percent"] / 100);
			double k;
			switch (this.ParentSizing.MediumType)
			{
				case MediumType.Gas:
				case MediumType.SaturatedSteam:
				case MediumType.SuperheatedSteam:
				case MediumType.WettedSteam:
					if (ParentSizing.MediumType == MediumType.Gas)
						k = (double)((Gas)ParentSizing.Medium).k;
					else
						k = (double)((Steam)ParentSizing.Medium).k;

					switch (this.Standard)
					{
						case Standard.AD2000A2:
							// Uses the fittings resistance already rounded and stored by
							// CalculateData, together with the stored length and roughness.
							di = AD2000A2InletLine.GetMinimumDiameterGas(popen, pback, Kd, valve.Dimensions.D0, deltaPPermitted, (double)this.ResistanceOfPipeComponents, this.Length, (double)this.Roughness, k);
							break;
						case Standard.ENISO4126:
							di = ISO4126InletLine.GetMinimumDiameterGas(popen, pback, Kd, valve.Dimensions.D0, deltaPPermitted, (double)this.ResistanceOfPipeComponents, this.Length, (double)this.Roughness, k);
							break;
					}
					break;
				case MediumType.Liquid:
					switch (this.Standard)
					{
						case Standard.AD2000A2:
							di = AD2000A2InletLine.GetMinimumDiameterLiquid(popen, pback, Kd, valve.Dimensions.D0, deltaPPermitted, (double)this.ResistanceOfPipeComponents, this.Length, (double)this.Roughness, ((Liquid)ParentSizing.Medium).Density1, H);
							break;
						case Standard.ENISO4126:
							di = ISO4126InletLine.GetMinimumDiameterLiquid(popen, pback, Kd, valve.Dimensions.D0, deltaPPermitted, (double)this.ResistanceOfPipeComponents, this.Length, (double)this.Roughness, ((Liquid)ParentSizing.Medium).Density1, H);
							break;
					}
					break;
			}

			// Minimum inlet connection if calculation result lower
			if (di.IsNaN || di["mm"] < this.ParentSizing.Valves[0].InletConnection.DN.DIN["mm"])
				MinimumDiameter[MinimumDiameter.SelectedUnit] = this.ParentSizing.Valves[0].InletConnection.DN.DIN[MinimumDiameter.SelectedUnit];
			else
				MinimumDiameter[MinimumDiameter.SelectedUnit] = di[MinimumDiameter.SelectedUnit];
		}

		/// <summary>
		/// Ritorna la lunghezza massima della linea in base a un diametro interno definito.
		/// </summary>
		/// <param name="de">Diametro interno.</param>
		/// <returns>Lunghezza massima della linea.</returns>
		public Length GetMaximumLength(Diameter de)
		{
			// The trial diameter is read in mm and only this method's locals change, so the line's
			// stored results are not altered.
			double innerDiam = de["mm"];

			double lambda;
			double zeta;
			double zetaFittings;
			CalculatePipeZeta(innerDiam, out lambda, out zeta, out zetaFittings);
			double permittedZeta = double.NaN;
			if (this.ParentSizing != null && this.ParentSizing.ServiceCondition != null && this.ParentSizing.Valves.Count == 1)
			{
				ServiceCondition sc = this.ParentSizing.ServiceCondition;
				Pressure pset = sc.SetPressure;
				Pressure popen = sc.ReleifingPressure;
				Pressure pback = sc.BackPressureConstant;
				Valve valve = this.ParentSizing.Valves[0];
				double Kd = valve.Coefficients.GetDischargeCoefficient(popen, pback);

				double deltaPPermitted = InletCalc.PressdropPermitted(pset["bar_a"], pback["bar_a"], this.AllowablePressureLoss["percent"] / 100);

				switch (this.ParentSizing.MediumType)
				{
					case MediumType.Gas:
					case MediumType.SaturatedSteam:
					case MediumType.SuperheatedSteam:
					case MediumType.WettedSteam:
						double k;
						if (this.ParentSizing.MediumType == MediumType.Gas)
							k = (double)((Gas)this.ParentSizing.Medium).k;
						else
							k = (double)((Steam)this.ParentSizing.Medium).k;

						switch (this.Standard)
						{
							case Standard.AD2000A2:
								permittedZeta = AD2000A2InletLine.GetPermitedZetaGas(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, k);
								break;
							case Standard.ENISO4126:
								permittedZeta = ISO4126InletLine.GetPermitedZetaGas(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, k);
								break;
						}
						break;
					case MediumType.Liquid:
						switch (this.Standard)
						{
							case Standard.AD2000A2:
								permittedZeta = AD2000A2InletLine.GetPermitedZetaLiquid(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								break;
							case Standard.ENISO4126:
								permittedZeta = ISO4126InletLine.GetPermitedZetaLiquid(popen, pback, deltaPPermitted, Kd, innerDiam, valve.Dimensions.D0, ((Liquid)this.ParentSizing.Medium).Density1, H);
								break;
						}
						break;
				}


			}

			// 0.01 m is subtracted and the result floored to the centimetre, so the returned
			// length is always below the raw limit. Example: 12.347 becomes floor(1233.7)/100 =
			// 12.33 m.
			double maxLen = AD2000A2InletLine.GetMaximumLength(lambda, permittedZeta, zetaFittings, innerDiam);
			if (!double.IsNaN(maxLen))
				maxLen = Math.Floor((maxLen - 0.01) * 100) / 100;
			return new Length(maxLen, LengthUnit.m);
		}

		public Percentage GetPressureDrop(Diameter de)
		{
			// Computes the drop ratio for a trial diameter the same way CalculateData does. It
			// does not need the permitted drop, and it stores nothing.
			double innerDiam = de["mm"];

			double lambda;
			double zeta;
			double zetaFittings;
			CalculatePipeZeta(innerDiam, out lambda, out zeta, out zetaFittings);
			double pdrop_ratio = double.NaN;
			if (this.ParentSizing != null &&
				this.ParentSizing.ServiceCondition != null &&
				this.ParentSizing.Valves.Count == 1)
			{
				ServiceCondition sc = this.ParentSizing.ServiceCondition;
				Pressure pset = sc.SetPressure;
				Pressure popen = sc.ReleifingPressure;
				Pressure pback = sc.BackPressureConstant;
				Valve valve = this.ParentSizing.Valves[0];
				double Kd = valve.Coefficients.GetDischargeCoefficient(popen, pback);

				PressureA pdrop = null;
				switch (this.ParentSizing.MediumType)
				{
					case MediumType.Gas:
					case MediumType.SaturatedSteam:
					case MediumType.SuperheatedSteam:
					case MediumType.WettedSteam:
						double k;
						if (this.ParentSizing.MediumType == MediumType.Gas)
							k = (double)((Gas)this.ParentSizing.Medium).k;
						else
							k = (double)((Steam)this.ParentSizing.Medium).k;

						switch (this.Standard)
						{
							case Standard.AD2000A2:
								pdrop = AD2000A2InletLine.GetPyGas(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, k);
								break;
							case Standard.ENISO4126:
								pdrop = ISO4126InletLine.GetPyGas(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, k);
								break;
						}
						break;
					case MediumType.Liquid:
						Liquid liquid = (Liquid)this.ParentSizing.Medium;
						switch (this.Standard)
						{
							case Standard.AD2000A2:
								pdrop = AD2000A2InletLine.GetPyLiquid(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, liquid.Density1, H);
								break;
							case Standard.ENISO4126:
								pdrop = ISO4126InletLine.GetPyLiquid(popen, pback, zeta, Kd, innerDiam, valve.Dimensions.D0, liquid.Density1, H);
								break;
						}
						break;
				}

				// Pressure loss.
				if (pdrop != null && !pdrop.IsNaN)
				{
					double pdrop_real = popen["bar_a"] - pdrop["bar"];
					pdrop_ratio = InletCalc.PressdropRatio(pset["bar_a"], pback["bar_a"], pdrop_real);
				}

			}

			Percentage perc;
			// The returned percentage is not rounded, unlike the two-decimal value that
			// CalculateData stores; a NaN ratio gives a NaN percentage.
			if (!double.IsNaN(pdrop_ratio))
				perc = new Percentage(pdrop_ratio * 100, PercentageUnit.percent);
			else
				perc = new Percentage(double.NaN, PercentageUnit.percent);
			return perc;
		}
		/// <summary>
		/// Crea l'elenco degli stati e delle condizioni di errore della linea di ingresso.
		/// </summary>
		protected override void OnUpdateState()
		{
			// State is rebuilt from scratch, and each check below adds its item on its own, so
			// several items can be present together.
			this.ClearState();

			// The minimum diameter rule checks InnerDiameter, and its error message is copied onto
			// the state item.
			MinimumInletDiameterRule idr = new MinimumInletDiameterRule(this);
			if (!idr.Validate(this.InnerDiameter))
			{
				IncorrectInletDiameterStateItem stateItem = new IncorrectInletDiameterStateItem(this);
				stateItem.Message = idr.ErrorMessage;
				this.AddStateItem(stateItem);
			}

			MaximumInletLengthRule ilr = new MaximumInletLengthRule(this);
			if (!ilr.Validate(this.Length))
			{
				IncorrectInletLengthStateItem stateItem = new IncorrectInletLengthStateItem(this);
				stateItem.Message = ilr.ErrorMessage;
				this.AddStateItem(stateItem);
			}

			// An item is raised when either the complete line or the fittings alone exceed the
			// permitted resistance.
			if (this.ResistanceOfCompleteLine > PermitedResistance || this.ResistanceOfPipeComponents > PermitedResistance)
			{
				ResistanceToHighStateItem stateItem = new ResistanceToHighStateItem(this);
				stateItem.Message = Utils.GetResourceString("InletLineResistanceToHigh");
				this.AddStateItem(stateItem);
			}

			// A NaN pressure loss adds an item without setting a message.
			if (this.PressureLoss != null && PressureLoss.IsNaN)
			{
				ImpossibleToCalculatePressureDropStateItem stateItem = new ImpossibleToCalculatePressureDropStateItem(this);
				this.AddStateItem(stateItem);
			}
			// Compares the computed percentage with the allowable loss, which defaults to 3
			// percent.
			if (this.PressureLossPercentage > this.AllowablePressureLoss)
			{
				PressureDropToHighStateItem stateItem = new PressureDropToHighStateItem(this);
				this.AddStateItem(stateItem);
			}
		}
		#endregion Methods
	}
}

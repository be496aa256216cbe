/*
 * Service condition for VdTÜV 100 sizing. Whenever the set pressure changes, it applies the same
 * default overpressure rule as the ISO 4126 conditions: 0.1 bar up to 1 bar(g), 10 percent above.
 * It also flags a set pressure outside VdTUV100PressureRule's range as an error.
 */
using System;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Units;


namespace Pelvirel.Valvestar.Core.Sizings.VdTUV100
{
    using Rules = Pelvirel.Valvestar.Rules;
    /// <summary>
    /// Класс для хранения условий предохранительного клапана, взависимости от типа среды. 
    /// </summary>
    [PossibleStateItem(typeof(IncorrectVdTUV100PressureStateItem), false)]
    [Serializable()]
    public sealed class ServiceConditionVdTUV100 : ServiceCondition
    {
        #region Events
        /// <summary>
        /// The overpressure is recomputed before the base handler runs; unlike the ISO 4126 base,
        /// no flow is recalculated afterwards.
        /// </summary>
        protected override void SetPressure_Changed(object sender, EventArgs e)
        {
            RecalculateOverpressure();

            base.SetPressure_Changed(sender, e);
        }
        #endregion Events

        /// <summary>
        /// Overpressure receives the set pressure first, even when no sizing exists or the value is
        /// locked; the defaulting that follows matches the ISO 4126 version.
        /// </summary>
        protected override void RecalculateOverpressure()
        {
            Overpressure.SetpressureChanged(this.SetPressure);

            //Без сайзинга делать нечего
            if (ParentSizing == null)
                return;

            if (Overpressure.PreventChanging)
                return;

            if (this.SetPressure <= new Pressure(1.0, PressureUnit.bar_g, ParentSizing.Configuration.EnvironmentalPressure))
            {
                if (Overpressure.SelectedUnit != "percent")
                    Overpressure.SetValueWithoutEvent(new Pelvirel.Valvestar.Core.Units.Overpressure(0.1, "bar")[Overpressure.SelectedUnit], Overpressure.SelectedUnit);
                else
                    Overpressure.SetValueWithoutEvent(0.1, "bar");
                Overpressure.Update();
            }
            else
            {
                //Переводим σ в бар избыточных
                double overpressureBarAbs = Overpressure["bar"];

                //Если величина избыточного давления равнялась 0,1bar(g), значит установлено зачение по умолчанию
                if (Math.Abs(overpressureBarAbs - 0.1) < 0.01)
                    Overpressure.SetValueWithoutEvent(10.0, "percent");
                else
                    Overpressure.SetValueNotNotify(10.0, "percent");

                Overpressure.Update();
            }


            base.RecalculateOverpressure();
        }

        /// <summary>
        /// Пересрасчеты для 'cостояния'
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();
            
            // The set pressure, not the relieving pressure, is checked against 4 to 150 bar(g);
            // the NaN set pressure that VdTUV100Sizing starts with also fails this check.
            Rules.VdTUV100PressureRule setRule = new Rules.VdTUV100PressureRule(this);
            if (!setRule.Validate(this.SetPressure))
            {
                IncorrectVdTUV100PressureStateItem tmp_state = new IncorrectVdTUV100PressureStateItem(this);
                tmp_state.Message = setRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }
        }
    }
}

/*
 * A WinForms editor for the user sensor record that reads units and exponents from the system
 * record passed with it. SetValues has to come before GetValues because it stores both records and
 * rebuilds the unit list: mass units at index 0 and volume units at index 1. The limits,
 * hysteresis, dead zone and LEL coefficient use the exponent of the selected unit, while the
 * cylinder concentration always uses the volume exponent. The scaling and bit helpers come from
 * ControlSensor.
 */
using System;
using System.Windows.Forms;

namespace LIB_414
{
    /// <summary>
    /// Редактор пользовательских параметров сенсора (sSensUser). Пороги, гистерезис, мертвая зона и
    /// коэффициент НКПР показаны в выбранных единицах (UnitType 0 - массовые, показатель - старший байт
    /// Sens_Discrete_Mass, иначе объёмные - Sens_Discrete_Vol); концентрация в баллоне - в объёмных.
    /// Поля без элемента GetValues переносит без изменений.
    /// </summary>
    public partial class ControlSensorUser : UserControl
    {
        /// <summary> Главная форма конфигуратора (задаётся ею) </summary>
        public Form _parent;

        /// <summary>
        /// Starting point for GetValues, so fields without a control stay as loaded.
        /// </summary>
        private Utils.sSensUser user;
        /// <summary>
        /// Used only for unit names and exponents. It is never returned.
        /// </summary>
        private Utils.sSensSystem system;
        private ushort flagLimit;

        public ControlSensorUser()
        {
            InitializeComponent();
        }

        public void SetValues(Utils.sSensUser sSensUser, Utils.sSensSystem sSensSystem, bool serviceMode)
        {
            user = sSensUser;
            system = sSensSystem;
            textBox_serial.Text = ControlSensor.Ascii(sSensUser.SerialNum);
            // The list is rebuilt on every call, so the names follow the system record just passed
            // in.
            comboBox_units.Items.Clear();
            comboBox_units.Items.Add(((Utils.eUnitsMass)(sSensSystem.Sens_Mass_Vol & 0xFF)).ToString());
            comboBox_units.Items.Add(GetVolUnits());
            // Setting the index fires comboBox_units_SelectedIndexChanged, and SetScaled below
            // sets the same steps again.
            comboBox_units.SelectedIndex = sSensUser.UnitType == 0 ? 0 : 1;
            sbyte e = UnitExp();
            ControlSensor.SetScaled(Main_numericUpDown_limit1_value, sSensUser.Limit1, e);
            ControlSensor.SetScaled(Main_numericUpDown_limit2_value, sSensUser.Limit2, e);
            ControlSensor.SetScaled(Main_numericUpDown_histeresis, sSensUser.Hysteresis, e);
            ControlSensor.SetScaled(Main_numericUpDown_Deadzone, sSensUser.DeadZone, e);
            ControlSensor.SetScaled(Main_numericUpDown_nkpr_to_vol, sSensUser.Coeff_LEL, e);
            // Always the volume exponent, whatever unit is chosen.
            ControlSensor.SetScaled(numericUpDown_ballon, sSensUser.Ballon_C, (sbyte)(sSensSystem.Sens_Discrete_Vol >> 8));
            ADC_numericUpDown_Value_Lo.Value = sSensUser.ADC_Lo;
            ADC_numericUpDown_Value_Hi.Value = sSensUser.ADC_Hi;
            // The ADC fields are only hidden. They are still loaded, and GetValues still writes
            // them back.
            label_Value_Lo.Visible = ADC_numericUpDown_Value_Lo.Visible = serviceMode;
            label_Value_Hi.Visible = ADC_numericUpDown_Value_Hi.Visible = serviceMode;
            flagLimit = sSensUser.FlagLimit;
            ControlSensor.ShowCondition(Main_button_limit1_condition, flagLimit, 0);
            ControlSensor.ShowCondition(Main_button_limit2_condition, flagLimit, 1);
        }

        public Utils.sSensUser GetValues()
        {
            Utils.sSensUser u = user;
            // Five registers, two characters each, which matches the text box MaxLength of 10.
            u.SerialNum = Utils.StringToUShortArray(textBox_serial.Text, 5);
            // UnitType меняется только при смене выбора (иное ненулевое значение тоже значит "объёмные")
            if (comboBox_units.SelectedIndex != (u.UnitType == 0 ? 0 : 1)) u.UnitType = (ushort)comboBox_units.SelectedIndex;
            sbyte e = UnitExp();
            u.Limit1 = ControlSensor.GetScaled(Main_numericUpDown_limit1_value, e);
            u.Limit2 = ControlSensor.GetScaled(Main_numericUpDown_limit2_value, e);
            u.Hysteresis = ControlSensor.GetScaled(Main_numericUpDown_histeresis, e);
            u.DeadZone = ControlSensor.GetScaled(Main_numericUpDown_Deadzone, e);
            u.Coeff_LEL = ControlSensor.GetScaled(Main_numericUpDown_nkpr_to_vol, e);
            // Must use the same volume exponent as SetValues so that the value round-trips.
            u.Ballon_C = ControlSensor.GetScaled(numericUpDown_ballon, (sbyte)(system.Sens_Discrete_Vol >> 8));
            u.ADC_Lo = (ushort)ADC_numericUpDown_Value_Lo.Value;
            u.ADC_Hi = (ushort)ADC_numericUpDown_Value_Hi.Value;
            u.FlagLimit = flagLimit;
            return u;
        }

        /// <summary> Объёмные единицы сенсора (старший байт Sens_Mass_Vol) </summary>
        public string GetVolUnits()
        {
            return ((Utils.eUnitsVol)(system.Sens_Mass_Vol >> 8)).ToString();
        }

        /// <summary> Единицы, выбранные UnitType </summary>
        public string GetDefaultUnits()
        {
            return comboBox_units.Text;
        }

        private sbyte UnitExp()
        {
            // Index 0 picks the mass exponent. Any other index, including -1, picks the volume
            // exponent.
            return (sbyte)((comboBox_units.SelectedIndex == 0 ? system.Sens_Discrete_Mass : system.Sens_Discrete_Vol) >> 8);
        }

        private void comboBox_units_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cylinder field is left out because its exponent does not depend on the unit
            // choice.
            sbyte exp = UnitExp();
            foreach (NumericUpDown n in new[] { Main_numericUpDown_limit1_value, Main_numericUpDown_limit2_value,
                Main_numericUpDown_histeresis, Main_numericUpDown_Deadzone, Main_numericUpDown_nkpr_to_vol })
                ControlSensor.SetStep(n, exp);
        }

        private void Main_button_limit_condition_Click(object sender, EventArgs e)
        {
            // Any sender other than the limit 1 button maps to bit 1.
            byte bit = (byte)(sender == Main_button_limit1_condition ? 0 : 1);
            flagLimit ^= (ushort)(1 << bit);
            ControlSensor.ShowCondition((Button)sender, flagLimit, bit);
        }
    }
}

/*
 * A WinForms editor that shows one sensor system record in text boxes, combo boxes and number
 * fields and builds the record again from them. SetValues stores the record, splits its packed
 * words into fields and scales the six concentration values by 10^e, where e comes from the volume
 * format. GetValues starts from the stored record, so SetValues must run first. It then packs each
 * field back into its bits and turns the scaled values back into raw numbers. The static helpers
 * at the end also serve ControlSensorUser.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LIB_414
{
    /// <summary>
    /// Редактор системной таблицы сенсора (sSensSystem). Концентрации показаны в объёмных единицах:
    /// значение = raw * 10^e, e - старший байт Sens_Discrete_Vol (формат вывода). Поля без элемента
    /// (CRC, таблицы, тестовые слова, свободные биты) GetValues переносит без изменений.
    /// </summary>
    public partial class ControlSensor : UserControl
    {
        /// <summary>
        /// Set by SetValues. GetValues starts from it, so any field this control does not edit
        /// keeps its loaded value.
        /// </summary>
        private Utils.sSensSystem sensor;
        /// <summary>
        /// Working copy of the limit flags: bit 0 belongs to limit 1 and bit 1 to limit 2. The
        /// condition buttons toggle it, and GetValues writes it back.
        /// </summary>
        private ushort flagLimit;

        public ControlSensor()
        {
            InitializeComponent();
            // A list index is stored as the numeric code, so the item order must match the codes
            // in the record.
            Main_comboBox_type.Items.AddRange(Enum.GetNames(typeof(Utils.eSensorType)));
            Main_comboBox_units_Vol.Items.AddRange(Enum.GetNames(typeof(Utils.eUnitsVol)));
            Main_comboBox_units_Mass.Items.AddRange(Enum.GetNames(typeof(Utils.eUnitsMass)));
            Main_comboBox_format_Vol.Items.AddRange(FORMATS);
            Main_comboBox_format_Mass.Items.AddRange(FORMATS);
            Analog_comboBox_PGA.Items.AddRange(Enum.GetNames(typeof(Utils.e_PGA)));
        }

        public void SetValues(Utils.sSensSystem sSens)
        {
            sensor = sSens;
            Main_textBox_name.Text = sSens.Info_Name;
            Main_textBox_model.Text = Ascii(sSens.ASCII_Model);
            Main_textBox_formula.Text = Ascii(sSens.ASCII_Formula);
            // A code outside the list leaves no selection, and Put then keeps the original bits.
            SelectIndex(Main_comboBox_type, sSens.Sens_Type);
            Main_numericUpDown_molar_massa.Value = sSens.Sens_MolarMassa;
            // Volume units sit in the high byte and mass units in the low byte.
            SelectIndex(Main_comboBox_units_Vol, sSens.Sens_Mass_Vol >> 8);
            SelectIndex(Main_comboBox_units_Mass, sSens.Sens_Mass_Vol & 0xFF);
            // Индекс формата = e + 3 (FORMATS); SelectedIndexChanged задаёт шаг полей концентрации
            SelectIndex(Main_comboBox_format_Vol, (sbyte)(sSens.Sens_Discrete_Vol >> 8) + 3);
            // The low byte of the format word holds the precision.
            Main_numericUpDown_precision_Vol.Value = sSens.Sens_Discrete_Vol & 0xFF;
            SelectIndex(Main_comboBox_format_Mass, (sbyte)(sSens.Sens_Discrete_Mass >> 8) + 3);
            Main_numericUpDown_precision_Mass.Value = sSens.Sens_Discrete_Mass & 0xFF;
            // Read after the format combo is set. For example, a high byte of 0xFE gives
            // (sbyte)-2, index 1, "0.00", so a raw 1234 shows as 12.34.
            sbyte e = VolExp();
            SetScaled(Main_numericUpDown_RangeHigh, sSens.Sens_RangeHi, e);
            SetScaled(Main_numericUpDown_nkpr_to_vol, sSens.Sens_Coeff_LEL, e);
            SetScaled(Main_numericUpDown_limit1_value, sSens.Sens_Limit1, e);
            SetScaled(Main_numericUpDown_limit2_value, sSens.Sens_Limit2, e);
            SetScaled(Main_numericUpDown_histeresis, sSens.Sens_Hyst, e);
            SetScaled(Main_numericUpDown_Deadzone, sSens.Sens_DeadZone, e);
            ADC_numericUpDown_Value_Lo.Value = sSens.ADC_Lo;
            ADC_numericUpDown_Value_Hi.Value = sSens.ADC_Hi;
            Main_numericUpDown_heating.Value = sSens.Sens_HeatingTime;
            // Loaded once per SetValues, so clicks made before GetValues are kept here and nowhere
            // else.
            flagLimit = sSens.Sens_FlagLimit;
            ShowCondition(Main_button_limit1_condition, flagLimit, 0);
            ShowCondition(Main_button_limit2_condition, flagLimit, 1);
            // PGA_INTZ: PGA биты 4..2, INTZ биты 1..0
            SelectIndex(Analog_comboBox_PGA, Field(sSens.PGA_INTZ, 2, 3));
            SelectIndex(Analog_comboBox_INTZ, Field(sSens.PGA_INTZ, 0, 2));
            // GAIN_RLOAD_BIASSIGN_BIAS: усиление 9..7, R нагрузки 6..5, знак 4, BIAS 3..0
            SelectIndex(Analog_comboBox_Gain, Field(sSens.GAIN_RLOAD_BIASSIGN_BIAS, 7, 3));
            SelectIndex(Analog_comboBox_RLoad, Field(sSens.GAIN_RLOAD_BIASSIGN_BIAS, 5, 2));
            SelectIndex(Analog_comboBox_biassign, Field(sSens.GAIN_RLOAD_BIASSIGN_BIAS, 4, 1));
            SelectIndex(Analog_comboBox_bias, Field(sSens.GAIN_RLOAD_BIASSIGN_BIAS, 0, 4));
        }

        public Utils.sSensSystem GetValues()
        {
            // Every field not written below keeps the value SetValues loaded.
            Utils.sSensSystem s = sensor;
            s.Info_Name = Main_textBox_name.Text;
            s.ASCII_Model = Utils.StringToUShortArray(Main_textBox_model.Text, 10);
            s.ASCII_Formula = Utils.StringToUShortArray(Main_textBox_formula.Text, 5);
            // With 16 bits the whole word is replaced, but only when a type is selected.
            s.Sens_Type = Put(s.Sens_Type, 0, 16, Main_comboBox_type);
            s.Sens_MolarMassa = (ushort)Main_numericUpDown_molar_massa.Value;
            s.Sens_Mass_Vol = Put(Put(s.Sens_Mass_Vol, 8, 8, Main_comboBox_units_Vol), 0, 8, Main_comboBox_units_Mass);
            // Put stores index - 3 in the high byte and then the precision goes into the low byte.
            // For example, index 1 and precision 3 give (-2 << 8) & 0xFF00 = 0xFE00, and 0xFE03
            // after the OR.
            s.Sens_Discrete_Vol = (ushort)(Put(s.Sens_Discrete_Vol, 8, 8, Main_comboBox_format_Vol, -3) & 0xFF00 | (byte)Main_numericUpDown_precision_Vol.Value);
            s.Sens_Discrete_Mass = (ushort)(Put(s.Sens_Discrete_Mass, 8, 8, Main_comboBox_format_Mass, -3) & 0xFF00 | (byte)Main_numericUpDown_precision_Mass.Value);
            // The current format is used, so after a format change the shown quantity stays the
            // same and the raw number is rescaled. For example, 12.5 gives 125 at e = -1 and 1250
            // at e = -2.
            sbyte e = VolExp();
            s.Sens_RangeHi = GetScaled(Main_numericUpDown_RangeHigh, e);
            s.Sens_Coeff_LEL = GetScaled(Main_numericUpDown_nkpr_to_vol, e);
            s.Sens_Limit1 = GetScaled(Main_numericUpDown_limit1_value, e);
            s.Sens_Limit2 = GetScaled(Main_numericUpDown_limit2_value, e);
            s.Sens_Hyst = GetScaled(Main_numericUpDown_histeresis, e);
            s.Sens_DeadZone = GetScaled(Main_numericUpDown_Deadzone, e);
            s.ADC_Lo = (ushort)ADC_numericUpDown_Value_Lo.Value;
            s.ADC_Hi = (ushort)ADC_numericUpDown_Value_Hi.Value;
            s.Sens_HeatingTime = (ushort)Main_numericUpDown_heating.Value;
            s.Sens_FlagLimit = flagLimit;
            s.PGA_INTZ = Put(Put(s.PGA_INTZ, 2, 3, Analog_comboBox_PGA), 0, 2, Analog_comboBox_INTZ);
            ushort g = s.GAIN_RLOAD_BIASSIGN_BIAS;
            g = Put(Put(g, 7, 3, Analog_comboBox_Gain), 5, 2, Analog_comboBox_RLoad);
            s.GAIN_RLOAD_BIASSIGN_BIAS = Put(Put(g, 4, 1, Analog_comboBox_biassign), 0, 4, Analog_comboBox_bias);
            return s;
        }

        // Формат вывода: индекс i соответствует показателю e = i - 3
        private static readonly string[] FORMATS = { "0.000", "0.00", "0.0", "0", "0×10", "0×100" };

        private sbyte VolExp()
        {
            // With no selection, the exponent comes straight from the stored word.
            return Main_comboBox_format_Vol.SelectedIndex < 0 ? (sbyte)(sensor.Sens_Discrete_Vol >> 8) : (sbyte)(Main_comboBox_format_Vol.SelectedIndex - 3);
        }

        private void Main_comboBox_format_Vol_SelectedIndexChanged(object sender, EventArgs e)
        {
            sbyte exp = VolExp();
            foreach (NumericUpDown n in new[] { Main_numericUpDown_RangeHigh, Main_numericUpDown_nkpr_to_vol, Main_numericUpDown_limit1_value,
                Main_numericUpDown_limit2_value, Main_numericUpDown_histeresis, Main_numericUpDown_Deadzone })
                SetStep(n, exp);
        }

        private void Main_button_limit_condition_Click(object sender, EventArgs e)
        {
            // Any sender other than the limit 1 button maps to bit 1.
            byte bit = (byte)(sender == Main_button_limit1_condition ? 0 : 1);
            flagLimit ^= (ushort)(1 << bit);
            ShowCondition((Button)sender, flagLimit, bit);
        }

        #region Общие преобразования (также для ControlSensorUser)

        /// <summary> Бит условия порога: 0 - срабатывание выше значения, 1 - ниже </summary>
        internal static void ShowCondition(Button b, ushort flags, byte bit)
        {
            b.Text = Bits.getBit(flags, bit) == 0 ? ">" : "<";
        }

        /// <summary> Регистры ASCII: младший байт - первый символ; нули в конце отбрасываются </summary>
        internal static string Ascii(ushort[] regs)
        {
            // Each register gives two characters, low byte first. For example, 0x4241 gives "AB".
            return new string(regs.SelectMany(w => new[] { (char)(w & 0xFF), (char)(w >> 8) }).ToArray()).TrimEnd('\0');
        }

        /// <summary>
        /// Built by repeated decimal multiplication, so 10^-2 is exactly 0.01 with no
        /// floating-point error. e = 0 gives 1.
        /// </summary>
        internal static decimal Pow10(sbyte e)
        {
            decimal f = 1;
            for (int i = 0; i < Math.Abs(e); i++) f *= 10;
            return e < 0 ? 1 / f : f;
        }

        internal static void SetStep(NumericUpDown n, sbyte e)
        {
            // e = -2 gives 2 decimal places, step 0.01 and a maximum of 655.35. e = 2 gives 0
            // places, step 100 and a maximum of 6553500.
            n.DecimalPlaces = Math.Max(0, -e);
            n.Increment = Pow10(e);
            n.Maximum = ushort.MaxValue * Pow10(e);
        }

        internal static void SetScaled(NumericUpDown n, ushort raw, sbyte e)
        {
            // The step comes first because Maximum has to cover raw * 10^e before Value is set,
            // and NumericUpDown throws when Value is out of range.
            SetStep(n, e);
            n.Value = raw * Pow10(e);
        }

        internal static ushort GetScaled(NumericUpDown n, sbyte e)
        {
            // Math.Round rounds halves to even, so 12.5 becomes 12. Since Maximum is 65535 * 10^e
            // for the same e, the quotient fits in a ushort.
            return (ushort)Math.Round(n.Value / Pow10(e));
        }

        internal static int Field(ushort w, int shift, int bits)
        {
            // For example, Field(0x1C, 2, 3) = 7.
            return (w >> shift) & ((1 << bits) - 1);
        }

        internal static void SelectIndex(ComboBox c, int index)
        {
            // An index outside the list clears the selection instead of throwing.
            c.SelectedIndex = index >= 0 && index < c.Items.Count ? index : -1;
        }

        /// <summary> Записывает индекс списка (плюс offset) в поле слова; без выбора слово не меняется </summary>
        internal static ushort Put(ushort w, int shift, int bits, ComboBox c, int offset = 0)
        {
            if (c.SelectedIndex < 0) return w;
            int mask = ((1 << bits) - 1) << shift;
            // For example, Put(0x00FF, 2, 3, index 5) clears bits 4..2 and ORs in 5 << 2, which
            // gives 0x00F7. The mask also cuts a negative value down to the field width.
            return (ushort)((w & ~mask) | (((c.SelectedIndex + offset) << shift) & mask));
        }

        #endregion
    }
}

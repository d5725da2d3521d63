/*
 * Checks the two sensor editor controls, ControlSensor for the system sensor table and
 * ControlSensorUser for a user sensor block. Each test fills a control with SetValues, reads it
 * back with GetValues, and compares the result word by word against the input. It then checks the
 * texts and numbers shown, and edits a few fields with the control shown in a form to see which
 * raw bits change. All control work runs on the main window's UI thread through w.On.
 */
using System.Linq;
using System.Windows.Forms;
using LIB_414;
using Xunit;

namespace LIB414.Tests
{
    // Library job L6: the sensor editor controls, through the calls their forms make.
    [Collection("Library state")]
    public class ControlSensorTests
    {
        // Mono's Windows Forms keeps to one UI thread: the controls are built and shown on the
        // main window's.
        private readonly MainWindow w;

        public ControlSensorTests(MainWindow window)
        {
            w = window;
        }

        // CO sensor: volume PPM with e = -1, mass mg/m3 with e = -2; PGA 2.048 V / INTZ 50%,
        // gain 120k / 33 ohm / + / 4%, with bits outside the fields set to see them carried.
        private static Utils.sSensSystem Sensor()
        {
            // Values traced through the bit fields: PGA_INTZ is 0x8000 | 0x8 | 1 = 0x8009, and
            // GAIN_RLOAD_BIASSIGN_BIAS is 0x8000 | 0x300 | 0x20 | 0x10 | 3 = 0x8333. In the
            // Discrete words the high bytes 0xFF and 0xFE are -1 and -2 read as signed bytes.
            var s = new Utils.sSensSystem("CO 0-500") { Info_Date = "2026-01-02_10-00", CRC16 = 0x1D0F, SizeOf = 137,
                Sens_MolarMassa = 28, Sens_Mass_Vol = 0x0100, Sens_Discrete_Vol = 0xFF01, Sens_Discrete_Mass = 0xFE05,
                Sens_RangeHi = 5000, Sens_Coeff_LEL = 1250, PGA_INTZ = 0x8000 | 2 << 2 | 1,
                GAIN_RLOAD_BIASSIGN_BIAS = 0x8000 | 6 << 7 | 1 << 5 | 1 << 4 | 3, Pellistor_Isens = 7, RESERVED2 = 0xABCD,
                ADC_Lo = 120, ADC_Hi = 30000, Sens_FlagLimit = 0x0102, Sens_Limit1 = 200, Sens_Limit2 = 1000,
                Sens_Hyst = 20, Sens_DeadZone = 10, Sens_HeatingTime = 60, TEST_Version = 3 };
            s.ASCII_Model = Utils.StringToUShortArray("CO-AF-500", 10);
            s.ASCII_Formula = Utils.StringToUShortArray("CO", 5);
            // Distinct values in every table slot, so a shifted or dropped word shows up in the
            // array comparison.
            for (int i = 0; i < 16; i++) { s.Table_Linear_Vol[i] = (ushort)(i * 100); s.Table_Offset_Temp_Coeff[i] = (ushort)(i + 1); }
            // The last word of the 137-word layout.
            s.TEST_Struct[19] = 0xBEEF;
            return s;
        }

        /// <summary>
        /// Puts the control in a new visible form; the caller disposes the form, and the control
        /// with it, by ending the using block.
        /// </summary>
        private static Form Show(Control c)
        {
            var f = new Form();
            f.Controls.Add(c);
            f.Show();
            return f;
        }

        /// <summary>
        /// The lambda returns 0 only because w.On takes a function with a result.
        /// </summary>
        [Fact]
        public void ControlSensor_CarriesEveryFieldAndWritesEditsToRawBits() => w.On(() => { ControlSensor_CarriesEveryFieldAndWritesEditsToRawBits_OnUi(); return 0; });

        private void ControlSensor_CarriesEveryFieldAndWritesEditsToRawBits_OnUi()
        {
            var s = Sensor();
            var c = new ControlSensor();
            c.SetValues(s);
            var r = c.GetValues();
            // SensorToArray gives the 137 register words, so this compares every field the
            // controls carry except the name and date, which are checked on the next line.
            Assert.Equal(Utils.SensorToArray(s), Utils.SensorToArray(r));
            Assert.Equal(new[] { s.Info_Name, s.Info_Date }, new[] { r.Info_Name, r.Info_Date });
            // What Form_PassportImport reads off the hidden control
            Assert.Equal(new object[] { 500.0m, "0.0", 1m, 20.0m, ">", "<", "33 Ом", "120 кОм", "+ 4%", "FS_eq_2_048V" },
                new object[] { c.Main_numericUpDown_RangeHigh.Value, c.Main_comboBox_format_Vol.Text, c.Main_numericUpDown_precision_Vol.Value,
                    c.Main_numericUpDown_limit1_value.Value, c.Main_button_limit1_condition.Text, c.Main_button_limit2_condition.Text,
                    c.Analog_comboBox_RLoad.Text, c.Analog_comboBox_Gain.Text, c.Analog_comboBox_biassign.Text + " " + c.Analog_comboBox_bias.Text,
                    c.Analog_comboBox_PGA.Text });

            // The edits below are made while the control is shown; the reads above worked on the
            // control hidden.
            using (Show(c))
            {
                // Switching the volume format to index 1 changes only the exponent byte of
                // Sens_Discrete_Vol.
                c.Main_comboBox_format_Vol.SelectedIndex = 1; // e = -2
                c.Main_numericUpDown_limit1_value.Value = 1.25m;
                c.Main_button_limit1_condition.PerformClick();
                c.Analog_comboBox_bias.SelectedIndex = 13; // 24%
                r = c.GetValues();
            }
            // 0xFF01 becomes 0xFE01: the low byte 0x01 is kept and the high byte goes from -1 to
            // -2.
            Assert.Equal(0xFE01, r.Sens_Discrete_Vol);
            // 1.25 entered with exponent -2 is stored as 1.25 × 100 = 125.
            Assert.Equal(125, r.Sens_Limit1);
            // 5000 was shown as 500.0 with e = -1; with e = -2 the same 500.0 is written back as
            // 500.0 × 100.
            Assert.Equal(50000, r.Sens_RangeHi); // 500.0 kept in display units
            // The click sets bit 0: 0x0102 becomes 0x0103, and the condition shown flips from ">"
            // to "<".
            Assert.Equal(0x0103, r.Sens_FlagLimit);
            // & binds tighter than |, so this is (0x8333 & ~0xF) | 13 = 0x833D: only the 4-bit
            // bias field changes.
            Assert.Equal(s.GAIN_RLOAD_BIASSIGN_BIAS & ~0xF | 13, r.GAIN_RLOAD_BIASSIGN_BIAS);
            Assert.Equal(s.PGA_INTZ, r.PGA_INTZ);
        }

        [Fact]
        public void ControlSensorUser_CarriesEveryFieldAndFollowsUnitType() => w.On(() => { ControlSensorUser_CarriesEveryFieldAndFollowsUnitType_OnUi(); return 0; });

        private void ControlSensorUser_CarriesEveryFieldAndFollowsUnitType_OnUi()
        {
            var s = Sensor();
            // FlagLimit 0x0201 has bit 0 set, so limit 1 shows "<", as asserted below.
            var u = new Utils.sSensUser(1) { ADC_Lo = 130, ADC_Hi = 29000, FlagLimit = 0x0201, Limit1 = 2000, Limit2 = 5000,
                Hysteresis = 150, DeadZone = 50, Ballon_C = 500, UnitType = 0, Coeff_LEL = 100 };
            u.SerialNum = Utils.StringToUShortArray("EC12345", 5);
            // Lays the block out as one word array so that a single Assert.Equal covers every
            // field.
            ushort[] Flat(Utils.sSensUser x) => x.SerialNum.Concat(new[] { x.ADC_Lo, x.ADC_Hi, x.FlagLimit, x.Limit1, x.Limit2,
                x.Hysteresis, x.DeadZone, x.Ballon_C, x.UnitType, x.Coeff_LEL }).ToArray();

            var c = new ControlSensorUser();
            c.SetValues(u, s, false);
            Assert.Equal(Flat(u), Flat(c.GetValues()));
            // UnitType 0 selects the mass unit and its exponent (-2); GetVolUnits is the volume unit
            Assert.Equal("мг_м3", c.GetDefaultUnits());
            Assert.Equal("PPM", c.GetVolUnits());
            // Hysteresis 150 with the mass exponent -2 shows as 1.50.
            Assert.Equal(1.50m, c.Main_numericUpDown_histeresis.Value);
            Assert.Equal("<", c.Main_button_limit1_condition.Text);

            Utils.sSensUser r;
            using (Show(c))
            {
                // With SetValues' third argument false, the ADC fields stay hidden once the
                // control is shown.
                Assert.False(c.ADC_numericUpDown_Value_Lo.Visible);
                // Index 1 is the volume unit, so UnitType and the exponent used by GetValues both
                // follow it.
                c.comboBox_units.SelectedIndex = 1;
                c.Main_button_limit2_condition.PerformClick();
                r = c.GetValues();
                Assert.Equal("PPM", c.GetDefaultUnits());
            }
            Assert.Equal(1, r.UnitType);
            Assert.Equal(15, r.Hysteresis); // 1.5 with the volume exponent -1
            // The limit 2 click sets bit 1: 0x0201 becomes 0x0203.
            Assert.Equal(0x0203, r.FlagLimit);
            // Ballon_C does not depend on the unit switch and comes back unchanged.
            Assert.Equal(500, r.Ballon_C);
        }
    }
}

/*
 * Runs the calibration window for four sensor channels (EC1, EC2, O2, IR/TC) and drives
 * calibration by writing state codes into Program.form_Configurator.BW_ACTION and calibration
 * parameters into static Library fields. On opening it waits for the configurator to reach
 * READ_INPUT, switches it to CALIBRATING_OPEN, and derives a per-channel scale factor from each
 * sensor's Sens_Discrete_Vol that converts between stored integers and displayed numbers. Channel
 * checkboxes keep the SENS_USE bit mask up to date. The zero and range buttons copy that mask and
 * the entered concentrations into Library, then move the state to CALIBRATING_ZERO or
 * CALIBRATING_RANGE. updateValues, unlockForSave and completeCalib are public and are not called
 * within this file; closing the form writes CALIBRATING_CANCEL.
 */
using System;
using System.Windows.Forms;
using LIB_414;
using System.Threading.Tasks;
using System.Threading;
using System.ComponentModel;
using System.Globalization;

namespace RALVANOR
{
    public partial class Form_Calibrate : Form
    {
        /// <summary>
        /// Checks the connection, waits for the configurator's input-reading state, then fills
        /// captions, scale factors, units and the stored calibration values.
        /// </summary>
        public Form_Calibrate()
        {
            InitializeComponent();

            // When the configurator is disconnected, the window is closed at once and no further
            // setup runs.
            if (Program.form_Configurator.BW_ACTION == Form_UserConfigurator.ActionCode.DISCONNECT) //В момент входа в калибровку программа была отключена от прибора - прерываем
            {
                MessageBox.Show(this, "Невозможно войти в режим калибровки. Подключитесь к прибору и попробуйте снова");
                Close();
                return;
            }

            //Ждем перехода в режим чтения входов, затем открываем калибровку
            Task<bool> waitReadInput = new Task<bool>(() =>
                {
                    // Waits 500 ms, then checks BW_ACTION every 150 ms. triesLeft counts down from
                    // 10, so after ten failed checks (about 2 s in all) READ_INPUT is written
                    // directly and the loop ends. Either way the state then becomes
                    // CALIBRATING_OPEN.
                    byte triesLeft = 10;
                    Thread.Sleep(500);
                    while (Program.form_Configurator.BW_ACTION != Form_UserConfigurator.ActionCode.READ_INPUT)
                    {
                        Thread.Sleep(150);
                        triesLeft--;
                        if (triesLeft < 1)
                        {
                            Program.form_Configurator.BW_ACTION = Form_UserConfigurator.ActionCode.READ_INPUT; 
                            break;
                        }
                    }
                    Program.form_Configurator.BW_ACTION = Form_UserConfigurator.ActionCode.CALIBRATING_OPEN;
                    return true;
                });
            waitReadInput.Start();
            // Reading Result blocks the constructor on the UI thread until the polling task has
            // finished.
            if (!waitReadInput.Result)
            {
                MessageBox.Show(this, "Невозможно войти в режим калибровки");
                Close();
            }

            // Each caption joins the channel name with the formula text stored on that sensor.
            checkBox_EC1.Text = "EC1 - " + Utils.UShortArrayToString(Library.Sens1_ElHim1.ASCII_Formula);
            checkBox_EC2.Text = "EC2 - " + Utils.UShortArrayToString(Library.Sens2_ElHim2.ASCII_Formula);
            checkBox_O2.Text = "O2 - " + Utils.UShortArrayToString(Library.Sens3_O2.ASCII_Formula);
            checkBox_IRTK.Text = "IR/TC - " + Utils.UShortArrayToString(Library.Sens4_IRTK.ASCII_Formula);

            // Any failure here shows a message and leaves the rest of this block undone, so the
            // koeff fields and entry boxes stay at their defaults.
            try
            {
                // The signed value of the first byte from Bits.ShortToBytes selects the scale: -2
                // gives 100, -1 gives 10, 0 gives 1 and 1 gives 0.1. Any other value throws into
                // the catch below.
                switch ((sbyte)Bits.ShortToBytes(Library.Sens1_ElHim1.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff1 = 100;
                        break;
                    case -1:
                        koeff1 = 10;
                        break;
                    case 0:
                        koeff1 = 1;
                        break;
                    case 1:
                        koeff1 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }
                switch ((sbyte)Bits.ShortToBytes(Library.Sens2_ElHim2.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff2 = 100;
                        break;
                    case -1:
                        koeff2 = 10;
                        break;
                    case 0:
                        koeff2 = 1;
                        break;
                    case 1:
                        koeff2 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }
                switch ((sbyte)Bits.ShortToBytes(Library.Sens3_O2.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff3 = 100;
                        break;
                    case -1:
                        koeff3 = 10;
                        break;
                    case 0:
                        koeff3 = 1;
                        break;
                    case 1:
                        koeff3 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }
                switch ((sbyte)Bits.ShortToBytes(Library.Sens4_IRTK.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff4 = 100;
                        break;
                    case -1:
                        koeff4 = 10;
                        break;
                    case 0:
                        koeff4 = 1;
                        break;
                    case 1:
                        koeff4 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }

                setDiscrete();
                setUnits();
                // Stored values are divided by the scale for display. For example, Calib_Sens1 =
                // 1234 with koeff1 = 10 shows 123.4, and a stored 5 with koeff1 = 0.1 shows 50.
                // ToString uses the current culture, which matches the separator the key filter
                // lets through.
                Calib_tb_EC1.Text = (Library.hHolds.Calib_Sens1 / koeff1).ToString();
                Calib_tb_EC2.Text = (Library.hHolds.Calib_Sens2 / koeff2).ToString();
                Calib_tb_O2.Text = (Library.hHolds.Calib_Sens3 / koeff3).ToString();
                Calib_tb_IRTK.Text = (Library.hHolds.Calib_Sens4 / koeff4).ToString();


            }
            catch (Exception err)
            {
                // The message includes the stack trace, and the form stays open.
                MessageBox.Show(this, "Возникли некоторые проблемы с начальным отображением данных. " + err.Message + " ." + err.StackTrace);
            }
        }


        /// <summary>
        /// When locked is true, this disables channel selection, the balloon-fill buttons and both
        /// fix buttons, makes the entry boxes read-only and enables Cancel. When false, it reverses
        /// each of these.
        /// </summary>
        public void lockUI(bool locked) //Блокировка при калибровке
        {
            checkBox_EC1.Enabled = !locked;
            checkBox_EC2.Enabled = !locked;
            checkBox_O2.Enabled = !locked;
            checkBox_IRTK.Enabled = !locked;
            Calib_tb_EC1.ReadOnly = locked;
            Calib_tb_EC2.ReadOnly = locked;
            Calib_tb_O2.ReadOnly = locked;
            Calib_tb_IRTK.ReadOnly = locked;
            button_fix_range.Enabled = !locked;
            button_fix_zero.Enabled = !locked;
            button_ballon1.Enabled = !locked;
            button_ballon2.Enabled = !locked;
            button_ballon3.Enabled = !locked;
            button_ballon4.Enabled = !locked;
            button_cancel.Enabled = locked;
        }

        /// <summary>
        /// Makes the entry boxes editable again and enables just the fix button of the kind last
        /// started, chosen by isZERO_CALIB. Checkboxes and balloon buttons stay as lockUI left
        /// them.
        /// </summary>
        public void unlockForSave()   //Разблокировка при калибровке
        {
            Calib_tb_EC1.ReadOnly = false;
            Calib_tb_EC2.ReadOnly = false;
            Calib_tb_O2.ReadOnly = false;
            Calib_tb_IRTK.ReadOnly = false;
            button_fix_range.Enabled = !isZERO_CALIB;
            button_fix_zero.Enabled = isZERO_CALIB;
            button_cancel.Enabled = true;
        }


        /// <summary>
        /// The zero button sets this to true and the range button sets it to false. This happens
        /// even when the click is then refused because no channel is selected.
        /// </summary>
        private bool isZERO_CALIB = false;

        private void setUnits() //Задание единиц измерения
        {
            // Units for labels 1 to 4 come from the configurator's user sensor controls 1 to 4 in
            // the same order.
            label_units_1.Text = Program.form_Configurator.controlSensorUser1.GetVolUnits();
            label_units_2.Text = Program.form_Configurator.controlSensorUser2.GetVolUnits();
            label_units_3.Text = Program.form_Configurator.controlSensorUser3.GetVolUnits();
            label_units_4.Text = Program.form_Configurator.controlSensorUser4.GetVolUnits();
        }

        private void setDiscrete() //Задание разрядности
        {
        }

        /// <summary>
        /// Снятие выбора всех чекбоксов
        /// </summary>
        public void completeCalib()
        {
            // Unchecking raises each box's CheckedChanged handler, which clears its SENS_USE bit
            // and disables that channel's controls, so SENS_USE ends at 0.
            checkBox_EC1.Checked = false;
            checkBox_EC2.Checked = false;
            checkBox_O2.Checked = false;
            checkBox_IRTK.Checked = false;
        }

        /// <summary>
        /// Refreshes which channels may be selected, recomputes the scale factors and units, and
        /// shows the raw ADC readings. Any exception, including an unknown scale byte, is passed on
        /// to the caller.
        /// </summary>
        public void updateValues()
        {
            try
            {
                // Bits 6 to 9 of Device_SecretParam belong to EC1, EC2, O2 and IR/TC in that
                // order. A set bit disables the checkbox but does not uncheck it.
                checkBox_EC1.Enabled = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 6));
                checkBox_EC2.Enabled = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 7));
                checkBox_O2.Enabled = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 8));
                checkBox_IRTK.Enabled = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 9));

                // This is the same scale table as in the constructor, read again so that a changed
                // Sens_Discrete_Vol takes effect on the next refresh.
                switch ((sbyte)Bits.ShortToBytes(Library.Sens1_ElHim1.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff1 = 100;
                        break;
                    case -1:
                        koeff1 = 10;
                        break;
                    case 0:
                        koeff1 = 1;
                        break;
                    case 1:
                        koeff1 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }
                switch ((sbyte)Bits.ShortToBytes(Library.Sens2_ElHim2.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff2 = 100;
                        break;
                    case -1:
                        koeff2 = 10;
                        break;
                    case 0:
                        koeff2 = 1;
                        break;
                    case 1:
                        koeff2 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }
                switch ((sbyte)Bits.ShortToBytes(Library.Sens3_O2.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff3 = 100;
                        break;
                    case -1:
                        koeff3 = 10;
                        break;
                    case 0:
                        koeff3 = 1;
                        break;
                    case 1:
                        koeff3 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }
                switch ((sbyte)Bits.ShortToBytes(Library.Sens4_IRTK.Sens_Discrete_Vol)[0])
                {
                    case -2:
                        koeff4 = 100;
                        break;
                    case -1:
                        koeff4 = 10;
                        break;
                    case 0:
                        koeff4 = 1;
                        break;
                    case 1:
                        koeff4 = 0.1m;
                        break;
                    default:
                        throw new Exception();
                }

                setDiscrete();
                setUnits();

                // The cast to short shows readings as signed, so a raw 65535 appears as -1.
                ADC_textBox_EC1.Text = ((short)Library.hInputs.EC1_ADC).ToString();
                ADC_textBox_EC2.Text = ((short)Library.hInputs.EC2_ADC).ToString();
                ADC_textBox_O2.Text = ((short)Library.hInputs.O2_ADC).ToString();
                // For an IR/TC sensor of type Мипекс, the box holds the text MIPEX instead of a
                // number.
                if (Library.Sens4_IRTK.Sens_Type == (ushort)Utils.eSensorType.Мипекс)
                {
                    ADC_textBox_IRTK.Text = "MIPEX";
                }
                else
                {
                    ADC_textBox_IRTK.Text = ((short)Library.hInputs.Pell_ADC).ToString();
                }

            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// These are divisors from stored integer to displayed value (and multipliers for the
        /// reverse). Each stays 1 until its lookup succeeds.
        /// </summary>
        decimal koeff1 = 1;
        decimal koeff2 = 1;
        decimal koeff3 = 1;
        decimal koeff4 = 1;

        /// <summary>
        /// Bit 0 is EC1, bit 1 is EC2, bit 2 is O2 and bit 3 is IR/TC, kept in step by the
        /// CheckedChanged handlers. For example, EC1 and O2 checked gives 5. A value of 0 makes
        /// both fix buttons refuse to start.
        /// </summary>
        byte SENS_USE = 0;
        /// <summary>
        /// Set to false while a calibration start is being prepared and to true once a click finds
        /// the state in zero or range calibration.
        /// </summary>
        public bool GO_FIXED = false;

        /// <summary>
        /// The caption becomes "Снять все" just when all four boxes are checked. A disabled,
        /// unchecked channel therefore keeps it at "Выбрать все".
        /// </summary>
        private void checkMarkAll()
        {
            if (checkBox_EC1.CheckState == CheckState.Checked &&
                checkBox_EC2.CheckState == CheckState.Checked &&
                checkBox_O2.CheckState == CheckState.Checked &&
                checkBox_IRTK.CheckState == CheckState.Checked)
            {
                btn_select_all.Text = "Снять все";
            }
            else
            {
                btn_select_all.Text = "Выбрать все";
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            
            // Returns the state to CALIBRATING_OPEN and pauses 200 ms on the UI thread before
            // updating the banner. The controls are not unlocked here.
            Program.form_Configurator.BW_ACTION = Form_UserConfigurator.ActionCode.CALIBRATING_OPEN;
            Thread.Sleep(200);
            label_banner.Text = "Отмена калибровки";
        }

        private void button_fix_zero_Click(object sender, EventArgs e)
        {
            isZERO_CALIB = true;
            if (SENS_USE == 0)
            {
                MessageBox.Show(this, "Не выбраны значения для калибровки", "Нечего калибровать", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Starting from CALIBRATING_OPEN, this locks the UI and publishes the channel mask.
            // The system flag is set only when both the checkbox and Program.SERVICE_MODE are
            // true. It then clears all four target concentrations to 0 before switching to
            // CALIBRATING_ZERO.
            if (Program.form_Configurator.BW_ACTION == Form_UserConfigurator.ActionCode.CALIBRATING_OPEN)
            {
                GO_FIXED = false;
                label_banner.Text = "Выполняется калибровка нуля ... ";
                lockUI(true);

                Library.CALIB_SENSNUM = this.SENS_USE;
                Library.FLAG_CALIB_SYSTEM = checkBox_system_calibrate.Checked && Program.SERVICE_MODE;
                Library.CALIB_PPB_EC1 = 0;
                Library.CALIB_PPB_EC2 = 0;
                Library.CALIB_PPB_O2 = 0;
                Library.CALIB_PPB_IRTK = 0;

                Program.form_Configurator.BW_ACTION = Form_UserConfigurator.ActionCode.CALIBRATING_ZERO;
            }

            // This block runs in the same click right after the one above, because the state was
            // just set. If the state was already CALIBRATING_ZERO, setup is skipped and only this
            // block runs. In any other state the click changes nothing but isZERO_CALIB.
            if (Program.form_Configurator.BW_ACTION == Form_UserConfigurator.ActionCode.CALIBRATING_ZERO)
            {
                GO_FIXED = true;
                button_fix_zero.Enabled = false;
                button_fix_range.Enabled = false;
                Calib_tb_EC1.ReadOnly = true;
                Calib_tb_EC2.ReadOnly = true;
                Calib_tb_O2.ReadOnly = true;
                Calib_tb_IRTK.ReadOnly = true;
            }
        }

        private void button_fix_range_Click(object sender, EventArgs e)
        {
            isZERO_CALIB = false;
            if (SENS_USE == 0)
            {
                MessageBox.Show(this, "Не выбраны значения для калибровки", "Нечего калибровать", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Range calibration also passes the limit-disable checkbox to Library; the zero path
            // leaves CALIB_LIM_DISABLE as it was.
            if (Program.form_Configurator.BW_ACTION == Form_UserConfigurator.ActionCode.CALIBRATING_OPEN)
            {
                GO_FIXED = false;
                label_banner.Text = "Выполняется калибровка диапазона ... ";
                lockUI(true);

                Library.CALIB_SENSNUM = this.SENS_USE;
                Library.FLAG_CALIB_SYSTEM = checkBox_system_calibrate.Checked && Program.SERVICE_MODE;
                Library.CALIB_LIM_DISABLE = chCalibLimDiasble.Checked;

                // The entered value is scaled back to device units and cast to ushort, which drops
                // any fraction. For example, 12.34 with koeff1 = 10 becomes 123. Text that is no
                // number, or a result outside 0..65535, is refused with a message and the window is
                // unlocked again.
                try
                {
                    // All four boxes are parsed whatever SENS_USE holds, so each box needs a
                    // number, including those of unselected channels.
                    Library.CALIB_PPB_EC1 = (ushort)(decimal.Parse(Calib_tb_EC1.Text) * koeff1);

                    Library.CALIB_PPB_EC2 = (ushort)(decimal.Parse(Calib_tb_EC2.Text) * koeff2);

                    Library.CALIB_PPB_O2 = (ushort)(decimal.Parse(Calib_tb_O2.Text) * koeff3);

                    Library.CALIB_PPB_IRTK = (ushort)(decimal.Parse(Calib_tb_IRTK.Text) * koeff4);
                }
                catch (Exception exc)
                {
                    lockUI(false);
                    MessageBox.Show(this, "Некорректное значение концентрации. " + exc.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // The state changes only after all four values have been parsed. A parse failure
                // returns earlier and leaves the state at CALIBRATING_OPEN.
                Program.form_Configurator.BW_ACTION = Form_UserConfigurator.ActionCode.CALIBRATING_RANGE;
            }

            // This mirrors the zero path: it runs straight after the setup above, or on its own if
            // the state was already CALIBRATING_RANGE.
            if (Program.form_Configurator.BW_ACTION == Form_UserConfigurator.ActionCode.CALIBRATING_RANGE)
            {
                GO_FIXED = true;
                button_fix_range.Enabled = false;
                button_fix_zero.Enabled = false;
                Calib_tb_EC1.ReadOnly = true;
                Calib_tb_EC2.ReadOnly = true;
                Calib_tb_O2.ReadOnly = true;
                Calib_tb_IRTK.ReadOnly = true;
            }
        }

        private void btn_select_all_Click(object sender, EventArgs e)
        {
            bool sel = true;

            // sel stays true only if every channel whose disable bit is clear is checked. With all
            // four bits set, it stays true.
            if (!Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 6))) sel &= checkBox_EC1.Checked;
            if (!Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 7))) sel &= checkBox_EC2.Checked;
            if (!Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 8))) sel &= checkBox_O2.Checked;
            if (!Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 9))) sel &= checkBox_IRTK.Checked;
            


            
            // If every selectable channel is checked, everything is cleared; otherwise everything
            // is checked. For example, with bit 7 set and EC1, O2 and IR/TC checked, sel is true
            // and all four are unchecked.
            if (sel)
            {
                // Each CheckState change raises that box's CheckedChanged, whose checkMarkAll call
                // rewrites this caption. The final text therefore follows checkMarkAll whenever
                // any box changed.
                btn_select_all.Text = "Выбрать все";
                checkBox_EC1.CheckState = CheckState.Unchecked;
                checkBox_EC2.CheckState = CheckState.Unchecked;
                checkBox_O2.CheckState = CheckState.Unchecked;
                checkBox_IRTK.CheckState = CheckState.Unchecked;
            }
            else
            {
                btn_select_all.Text = "Снять все";
                checkBox_EC1.CheckState = CheckState.Checked;
                checkBox_EC2.CheckState = CheckState.Checked;
                checkBox_O2.CheckState = CheckState.Checked;
                checkBox_IRTK.CheckState = CheckState.Checked;
            }



            // Disabled channels are forced back to unchecked, so "check all" does not leave them
            // selected and their SENS_USE bits are cleared again.
            if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 6))) checkBox_EC1.CheckState = CheckState.Unchecked;
            if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 7))) checkBox_EC2.CheckState = CheckState.Unchecked;
            if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 8))) checkBox_O2.CheckState = CheckState.Unchecked;
            if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 9))) checkBox_IRTK.CheckState = CheckState.Unchecked;
        }

        #region eventHandlers

        private void checkBox_IRTK_CheckedChanged(object sender, EventArgs e)
        {
            // The balloon button, ADC box and entry box follow the checkbox, and bit 3 of SENS_USE
            // records the choice.
            checkMarkAll();
            button_ballon4.Enabled = checkBox_IRTK.Checked;
            ADC_textBox_IRTK.Enabled = checkBox_IRTK.Checked;
            Calib_tb_IRTK.Enabled = checkBox_IRTK.Checked;
            if (checkBox_IRTK.CheckState == CheckState.Checked)
                SENS_USE = (byte)Bits.setBit(SENS_USE, 3, 1);
            else
                SENS_USE = (byte)Bits.setBit(SENS_USE, 3, 0);
        }

        private void checkBox_O2_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as IR/TC, with bit 2 for O2.
            checkMarkAll();
            button_ballon3.Enabled = checkBox_O2.Checked;
            ADC_textBox_O2.Enabled = checkBox_O2.Checked;

            Calib_tb_O2.Enabled = checkBox_O2.Checked;

            if (checkBox_O2.CheckState == CheckState.Checked)
                SENS_USE = (byte)Bits.setBit(SENS_USE, 2, 1);
            else
                SENS_USE = (byte)Bits.setBit(SENS_USE, 2, 0);
        }

        private void checkBox_EC1_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, with bit 0 for EC1.
            checkMarkAll();
            button_ballon1.Enabled = checkBox_EC1.Checked;
            ADC_textBox_EC1.Enabled = checkBox_EC1.Checked;
            Calib_tb_EC1.Enabled = checkBox_EC1.Checked;
            if (checkBox_EC1.CheckState == CheckState.Checked)
                SENS_USE = (byte)Bits.setBit(SENS_USE, 0, 1);
            else
                SENS_USE = (byte)Bits.setBit(SENS_USE, 0, 0);
        }

        private void checkBox_EC2_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, with bit 1 for EC2.
            checkMarkAll();
            button_ballon2.Enabled = checkBox_EC2.Checked;
            ADC_textBox_EC2.Enabled = checkBox_EC2.Checked;
            Calib_tb_EC2.Enabled = checkBox_EC2.Checked;
            if (checkBox_EC2.CheckState == CheckState.Checked)
                SENS_USE = (byte)Bits.setBit(SENS_USE, 1, 1);
            else
                SENS_USE = (byte)Bits.setBit(SENS_USE, 1, 0);
        }
        #endregion

        private void button_ballon1_Click(object sender, EventArgs e)
        {

            // Fills the entry box with UserSensors[0].Ballon_C, scaled like the stored value.
            // Indices 1, 2 and 3 feed EC2, O2 and IR/TC in the handlers below.
            Calib_tb_EC1.Text = (Library.hHolds.UserSensors[0].Ballon_C / koeff1).ToString();
        }

        private void button_ballon2_Click(object sender, EventArgs e)
        {

            Calib_tb_EC2.Text = (Library.hHolds.UserSensors[1].Ballon_C / koeff2).ToString();
        }

        private void button_ballon3_Click(object sender, EventArgs e)
        {

            Calib_tb_O2.Text = (Library.hHolds.UserSensors[2].Ballon_C / koeff3).ToString();
        }

        private void button_ballon4_Click(object sender, EventArgs e)
        {

            Calib_tb_IRTK.Text = (Library.hHolds.UserSensors[3].Ballon_C / koeff4).ToString();
        }

        private void Form_Calibrate_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            // Any close of the window writes CALIBRATING_CANCEL to the configurator state.
            Program.form_Configurator.BW_ACTION = Form_UserConfigurator.ActionCode.CALIBRATING_CANCEL;
        }

        private void checkBox_system_calibrate_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Calib_tb_EC1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by all four entry boxes. Digits, backspace (char 8) and the first character
            // of the current culture's decimal separator pass through, and every other key is
            // suppressed through Handled.
            if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (!(e.KeyChar == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0]))) e.Handled = true;
        }

    }
}

/*
 * Loads a device passport file, shows its contents in six read-only grids, and writes the parts
 * the user ticks to the device on a BackgroundWorker. The constructor and the Shown handler both
 * call clearForm, which rebuilds every grid with placeholder rows in a fixed order.
 * button_browse_Click loads the file into the Passport field, and updateTables then fills cells by
 * row index. button_import_Click copies the checkbox states into bool fields on the UI thread and
 * starts the worker. DoWork writes each ticked group in a fixed order and reports progress step
 * numbers, 1000 for success or -1 for failure, which ProgressChanged turns into the bar value,
 * colours and messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LIB_414;

namespace RALVANOR
{
    public partial class Form_PassportImport : Form
    {
        /// <summary>
        /// Passport loaded from the last file that opened successfully; updateTables assigns it,
        /// button_import_Click may overwrite its user-sensor serial numbers, and DoWork writes from
        /// its members on the worker thread.
        /// </summary>
        private Utils.sPassport Passport;

        /// <summary>
        /// Snapshots of the checkbox states, copied in button_import_Click before the worker
        /// starts, so that DoWork reads these fields rather than the checkboxes from another
        /// thread.
        /// </summary>
        private bool SYSTEM_SENS1, SYSTEM_SENS2, SYSTEM_SENS3, SYSTEM_SENS4;
        private bool USER_SENS1, USER_SENS2, USER_SENS3, USER_SENS4;
        /// <summary>
        /// Only TIME_CURRENT has an explicit initializer, but every bool field starts false anyway.
        /// The service-mode CheckedChanged handlers also set SERIAL, INTERVAL, TIME_BUILD and
        /// TIME_CURRENT immediately, and button_import_Click reads them again.
        /// </summary>
        private bool PARAMS, SERIAL, INTERVAL, TIME_BUILD, TIME_CURRENT = false;

        /// <summary>
        /// When true, the next click of btn_select_all checks every box; the click then flips this
        /// flag and swaps the button caption, so the button alternates between checking and
        /// clearing.
        /// </summary>
        private bool toggle = true; //флаг для кнопки "Выбрать все"

        /// <summary>
        /// Editor controls that are never shown. updateSensorTable loads raw sensor structures into
        /// them with SetValues and reads their child controls back, so the grid shows the same
        /// formatted values as the editors do. One instance serves all four sensors, and each call
        /// overwrites the previous one.
        /// </summary>
        private ControlSensor tmp_control = new ControlSensor();
        private ControlSensorUser tmp_controluser = new ControlSensorUser();

        /// <summary>
        /// Number of progress steps that count toward 100 percent: step n shows as n / 12 * 100, so
        /// step 9 gives 75 and step 12 gives 100. Step 1000 and negative steps are handled
        /// separately.
        /// </summary>
        private byte COUNT = 12;

        public Form_PassportImport()   //________________________________________________________________определяем как отображать элементы управления 
        {
            // The designer builds the controls first; only then can the panel visibility and the
            // grid rows be set.
            InitializeComponent();
            // The serial, calibration-interval, date and sensor-serial controls sit in this panel,
            // so outside service mode none of them can be seen. DoWork also skips those writes
            // unless Program.SERVICE_MODE is set.
            service_panel.Visible = Program.SERVICE_MODE;
            clearForm();
        }

        /// <summary>
        /// Unticks the main group checkboxes and rebuilds the grids. It does not touch
        /// textBox_path, Passport or the controls in service_panel.
        /// </summary>
        private void clearForm()  //_______________________________________________________________________процедура очистки формы  (при включении)
        {
            checkBox_system_sens1.Checked = false;
            checkBox_system_sens2.Checked = false;
            checkBox_system_sens3.Checked = false;
            checkBox_system_sens4.Checked = false;

            checkBox_user_sens1.Checked = false;
            checkBox_user_sens2.Checked = false;
            checkBox_user_sens3.Checked = false;
            checkBox_user_sens4.Checked = false;

            checkBox_other_params.Checked = false;
            // The Shown handler repeats this call, so every grid is rebuilt again once the form is
            // displayed.
            createDataTable();
        }

        /// <summary>
        /// The row order built here is a contract: updateSensorTable and updateTables write by
        /// fixed indexes, so adding, removing or moving a row here means renumbering those writes.
        /// The sensor grids get 23 rows (0-22), params gets 13 (0-12) and inputs gets 31 (0-30).
        /// </summary>
        private void createDataTable()  //_______________________________________________________________создаем таблицы данных из пасспорта в формате "Поле-Значение"
        {
            //очищаем таблицы 
            dataGridView_EC1.Rows.Clear();
            // The grids have to be emptied first because Rows.Add and CopyDataGridView only
            // append.
            dataGridView_EC2.Rows.Clear();
            dataGridView_O2.Rows.Clear();
            dataGridView_IRTC.Rows.Clear();

            dataGridView_inputs.Rows.Clear();
            dataGridView_params.Rows.Clear();

            //синхронизируем данные по шаблону из параметров сенсора                                                                            
            dataGridView_EC1.Rows.Add("Серийный номер", "-", "-");
            // Column 1 holds the system value and column 2 the user value; "-" remains wherever
            // updateSensorTable writes nothing.
            dataGridView_EC1.Rows.Add("Код сенсора", "-", "-");
            dataGridView_EC1.Rows.Add("Формула", "-", "-");
            dataGridView_EC1.Rows.Add("Диапазон измерений", "-", "-");
            dataGridView_EC1.Rows.Add("[ОБ.ЕД.] Единицы", "-", "-");
            dataGridView_EC1.Rows.Add("[ОБ.ЕД.] Формат вывода", "-", "-");
            dataGridView_EC1.Rows.Add("[ОБ.ЕД.] Дискретность", "-", "-");
            dataGridView_EC1.Rows.Add("[МАСС.ЕД.] Единицы", "-", "-");
            dataGridView_EC1.Rows.Add("[МАСС.ЕД.] Формат вывода", "-", "-");
            dataGridView_EC1.Rows.Add("[МАСС.ЕД.] Дискретность", "-", "-");
            dataGridView_EC1.Rows.Add("Отображаемые ед.изм", "-", "-");
            dataGridView_EC1.Rows.Add("Молярная масса, г/моль", "-", "-");
            dataGridView_EC1.Rows.Add("Коэфф. НКПР", "-", "-");
            dataGridView_EC1.Rows.Add("АЦП нуля", "-", "-");
            dataGridView_EC1.Rows.Add("АЦП диапазона", "-", "-");
            dataGridView_EC1.Rows.Add("Порог 1", "-", "-");
            dataGridView_EC1.Rows.Add("Порог 2", "-", "-");
            dataGridView_EC1.Rows.Add("Гистерезис", "-", "-");
            dataGridView_EC1.Rows.Add("Мертвая зона", "-", "-");
            dataGridView_EC1.Rows.Add("R нагрузки", "-", "-");
            dataGridView_EC1.Rows.Add("K нагрузки", "-", "-");
            dataGridView_EC1.Rows.Add("BIAS", "-", "-");
            dataGridView_EC1.Rows.Add("PGA", "-", "-");

            // The other three sensor grids copy this EC1 template, so all four have the same rows
            // and the same indexes. CopyDataGridView appends, which is why those grids were
            // cleared above.
            CopyDataGridView(dataGridView_EC1, ref dataGridView_EC2);
            CopyDataGridView(dataGridView_EC1, ref dataGridView_O2);
            CopyDataGridView(dataGridView_EC1, ref dataGridView_IRTC);

            // Each params row starts with the same placeholder text; updateTables replaces rows
            // 0-5 and 7-12 and writes the placeholder back into row 6.
            dataGridView_params.Rows.Add("Серийный номер", "Неизвестно");
            dataGridView_params.Rows.Add("Интервал калибровки", "Неизвестно");
            dataGridView_params.Rows.Add("Сенсор EC1 включен", "Неизвестно");
            dataGridView_params.Rows.Add("Сенсор EC2 включен", "Неизвестно");
            dataGridView_params.Rows.Add("Сенсор O2 включен", "Неизвестно");
            dataGridView_params.Rows.Add("Сенсор IR/TC включен", "Неизвестно");
            dataGridView_params.Rows.Add("Сенсор IR/TC Мипекс", "Неизвестно");
            dataGridView_params.Rows.Add("Автокалибровка при включении EC1", "Неизвестно");
            dataGridView_params.Rows.Add("Автокалибровка при включении EC2", "Неизвестно");
            dataGridView_params.Rows.Add("Автокалибровка при включении O2", "Неизвестно");
            dataGridView_params.Rows.Add("Автокалибровка при включении IR/TC", "Неизвестно");
            dataGridView_params.Rows.Add("Убрать калибровку из меню прибора", "Неизвестно");
            dataGridView_params.Rows.Add("Заблокировать выключение вне док-станции", "Неизвестно");

            // Rows 0-14 hold device-wide readings. After them come four blocks of four rows, one
            // block per sensor in the order EC1, EC2, O2, IR/TC, each holding ADC, mV,
            // concentration and displayed value.
            dataGridView_inputs.Rows.Add("Версия ПО", "Неизвестно");
            dataGridView_inputs.Rows.Add("Версия загрузчика", "Неизвестно");
            dataGridView_inputs.Rows.Add("Версия аппаратной части", "Неизвестно");
            dataGridView_inputs.Rows.Add("Ошибки", "Неизвестно");
            dataGridView_inputs.Rows.Add("Текущее время", "Неизвестно");
            dataGridView_inputs.Rows.Add("Дата последней поверки", "Неизвестно");
            dataGridView_inputs.Rows.Add("Дата сборки", "Неизвестно");
            dataGridView_inputs.Rows.Add("Адрес модбас", "Неизвестно");
            dataGridView_inputs.Rows.Add("Наработка в часах", "Неизвестно");
            dataGridView_inputs.Rows.Add("Датчик температуры №1", "Неизвестно");
            dataGridView_inputs.Rows.Add("Датчик температуры №2", "Неизвестно");
            dataGridView_inputs.Rows.Add("Давление, кПа", "Неизвестно");
            dataGridView_inputs.Rows.Add("Vref", "Неизвестно");
            dataGridView_inputs.Rows.Add("Батарея вольтаж, В", "Неизвестно");
            dataGridView_inputs.Rows.Add("Заряд батареи  в процентах", "Неизвестно");

            dataGridView_inputs.Rows.Add("[EC1]. АЦП", "Неизвестно");
            dataGridView_inputs.Rows.Add("[EC1]. мВ", "Неизвестно");
            dataGridView_inputs.Rows.Add("[EC1]. Концентрация", "Неизвестно");
            dataGridView_inputs.Rows.Add("[EC1]. Значение на дисплее", "Неизвестно");

            dataGridView_inputs.Rows.Add("[EC2]. АЦП", "Неизвестно");
            dataGridView_inputs.Rows.Add("[EC2]. мВ", "Неизвестно");
            dataGridView_inputs.Rows.Add("[EC2]. Концентрация", "Неизвестно");
            dataGridView_inputs.Rows.Add("[EC2]. Значение на дисплее", "Неизвестно");

            dataGridView_inputs.Rows.Add("[O2]. АЦП", "Неизвестно");
            dataGridView_inputs.Rows.Add("[O2]. мВ", "Неизвестно");
            dataGridView_inputs.Rows.Add("[O2]. Концентрация", "Неизвестно");
            dataGridView_inputs.Rows.Add("[O2]. Значение на дисплее", "Неизвестно");

            dataGridView_inputs.Rows.Add("[IR/TC]. АЦП", "Неизвестно");
            dataGridView_inputs.Rows.Add("[IR/TC]. мВ", "Неизвестно");
            dataGridView_inputs.Rows.Add("[IR/TC]. Концентрация", "Неизвестно");
            dataGridView_inputs.Rows.Add("[IR/TC]. Значение на дисплее", "Неизвестно");

            // Each row header shows its zero-based index, which is the same index updateTables and
            // updateSensorTable use to address the row.
            foreach (DataGridViewRow i in dataGridView_inputs.Rows)       { i.HeaderCell.Value = string.Format("{0}", i.Index); }
            foreach (DataGridViewRow i in dataGridView_params.Rows)       { i.HeaderCell.Value = string.Format("{0}", i.Index); }
            foreach (DataGridViewRow i in dataGridView_EC1.Rows)      { i.HeaderCell.Value = string.Format("{0}", i.Index); }
            foreach (DataGridViewRow i in dataGridView_EC2.Rows)  { i.HeaderCell.Value = string.Format("{0}", i.Index); }
            foreach (DataGridViewRow i in dataGridView_O2.Rows)   { i.HeaderCell.Value = string.Format("{0}", i.Index); }
            foreach (DataGridViewRow i in dataGridView_IRTC.Rows) { i.HeaderCell.Value = string.Format("{0}", i.Index); }

        }


        /// <summary>
        /// Fills one sensor grid from a system structure and a user structure. SetValues puts the
        /// raw fields into the hidden editors, and each cell then takes the editor's formatted
        /// Value or Text. The user column is filled only for rows 0, 10 and 12-18; the other rows
        /// keep "-" in that column. Any exception goes to the per-tab try in updateTables.
        /// </summary>
        private void updateSensorTable(Utils.sSensSystem Sens_System, Utils.sSensUser Sens_User, ref DataGridView dataGridView_ref)
        {
            // заполняем значения в полях элементов для дальнейшего формирования таблицы
            tmp_control.SetValues(Sens_System);
            // The user editor also receives the system structure and the service-mode flag, so its
            // units and values can depend on both.
            tmp_controluser.SetValues(Sens_User, Sens_System, Program.SERVICE_MODE);

            // The serial number comes from the user structure and goes in the user column, so the
            // system column of row 0 stays "-".
            dataGridView_ref.Rows[0].Cells[2].Value = Utils.UShortArrayToString(Sens_User.SerialNum);
            dataGridView_ref.Rows[1].Cells[1].Value = Utils.UShortArrayToString(Sens_System.ASCII_Model);
            dataGridView_ref.Rows[2].Cells[1].Value = Utils.UShortArrayToString(Sens_System.ASCII_Formula);

            dataGridView_ref.Rows[3].Cells[1].Value = tmp_control.Main_numericUpDown_RangeHigh.Value;
            // Sens_Mass_Vol packs two unit codes: after Bits.ShortToBytes, byte 0 is cast to the
            // volume-units enum for row 4 and byte 1 to the mass-units enum for row 7.
            dataGridView_ref.Rows[4].Cells[1].Value = (Utils.eUnitsVol)Bits.ShortToBytes(Sens_System.Sens_Mass_Vol)[0];
            dataGridView_ref.Rows[5].Cells[1].Value = tmp_control.Main_comboBox_format_Vol.Text;
            dataGridView_ref.Rows[6].Cells[1].Value = tmp_control.Main_numericUpDown_precision_Vol.Value;
            dataGridView_ref.Rows[7].Cells[1].Value = (Utils.eUnitsMass)Bits.ShortToBytes(Sens_System.Sens_Mass_Vol)[1];
            dataGridView_ref.Rows[8].Cells[1].Value = tmp_control.Main_comboBox_format_Mass.Text;
            dataGridView_ref.Rows[9].Cells[1].Value = tmp_control.Main_numericUpDown_precision_Mass.Value;
            dataGridView_ref.Rows[10].Cells[2].Value = tmp_controluser.comboBox_units.Text;

            dataGridView_ref.Rows[11].Cells[1].Value = tmp_control.Main_numericUpDown_molar_massa.Value;
            dataGridView_ref.Rows[12].Cells[1].Value = tmp_control.Main_numericUpDown_nkpr_to_vol.Value;
            dataGridView_ref.Rows[13].Cells[1].Value = tmp_control.ADC_numericUpDown_Value_Lo.Value;
            dataGridView_ref.Rows[14].Cells[1].Value = tmp_control.ADC_numericUpDown_Value_Hi.Value;
            // The threshold cells join the condition button's caption and the numeric value with a
            // space.
            dataGridView_ref.Rows[15].Cells[1].Value = tmp_control.Main_button_limit1_condition.Text + " " + tmp_control.Main_numericUpDown_limit1_value.Value.ToString();
            dataGridView_ref.Rows[16].Cells[1].Value = tmp_control.Main_button_limit2_condition.Text + " " + tmp_control.Main_numericUpDown_limit2_value.Value.ToString();
            dataGridView_ref.Rows[17].Cells[1].Value = tmp_control.Main_numericUpDown_histeresis.Value;
            dataGridView_ref.Rows[18].Cells[1].Value = tmp_control.Main_numericUpDown_Deadzone.Value;
            dataGridView_ref.Rows[19].Cells[1].Value = tmp_control.Analog_comboBox_RLoad.Text;
            dataGridView_ref.Rows[20].Cells[1].Value = tmp_control.Analog_comboBox_Gain.Text;
            // The BIAS cell puts the sign combo box text before the bias value.
            dataGridView_ref.Rows[21].Cells[1].Value = tmp_control.Analog_comboBox_biassign.Text + " " + tmp_control.Analog_comboBox_bias.Text;
            dataGridView_ref.Rows[22].Cells[1].Value = tmp_control.Analog_comboBox_PGA.Text;

            // User-column values have the user editor's default units appended, unlike the system
            // column.
            dataGridView_ref.Rows[12].Cells[2].Value = tmp_controluser.Main_numericUpDown_nkpr_to_vol.Value.ToString() + " " + tmp_controluser.GetDefaultUnits();
            dataGridView_ref.Rows[13].Cells[2].Value = tmp_controluser.ADC_numericUpDown_Value_Lo.Value;
            dataGridView_ref.Rows[14].Cells[2].Value = tmp_controluser.ADC_numericUpDown_Value_Hi.Value;
            dataGridView_ref.Rows[15].Cells[2].Value = tmp_controluser.Main_button_limit1_condition.Text + " " + tmp_controluser.Main_numericUpDown_limit1_value.Value.ToString() + " " + tmp_controluser.GetDefaultUnits();
            dataGridView_ref.Rows[16].Cells[2].Value = tmp_controluser.Main_button_limit2_condition.Text + " " + tmp_controluser.Main_numericUpDown_limit2_value.Value.ToString() + " " + tmp_controluser.GetDefaultUnits();
            dataGridView_ref.Rows[17].Cells[2].Value = tmp_controluser.Main_numericUpDown_histeresis.Value.ToString() + " " + tmp_controluser.GetDefaultUnits();
            dataGridView_ref.Rows[18].Cells[2].Value = tmp_controluser.Main_numericUpDown_Deadzone.Value.ToString() + " " + tmp_controluser.GetDefaultUnits();

        }

        /// <summary>
        /// Stores the passport and fills every grid tab. Each tab has its own try/catch, so a
        /// failure shows a message naming that tab and the remaining tabs are still filled.
        /// </summary>
        private void updateTables(Utils.sPassport _Passport)  //____________________________________отображаем в таблицах данные пасспорта, загруженного в переменную Passport
        {
            // Assigned before any table is filled, so even when a tab fails to display, DoWork
            // later writes from this passport.
            Passport = _Passport;

            // The four sensor-serial text boxes in the service panel start with the serial numbers
            // from the file. button_import_Click copies a box back into Passport only when its
            // chb_sens box is ticked.
            tb_s_ser1.Text = Utils.UShortArrayToString(Passport.Holds.UserSensors[0].SerialNum);
            tb_s_ser2.Text = Utils.UShortArrayToString(Passport.Holds.UserSensors[1].SerialNum);
            tb_s_ser3.Text = Utils.UShortArrayToString(Passport.Holds.UserSensors[2].SerialNum);
            tb_s_ser4.Text = Utils.UShortArrayToString(Passport.Holds.UserSensors[3].SerialNum);

            //заполнение вкладки EC1
            try
            {
                 updateSensorTable(Passport.Sensor_EC1, Passport.Holds.UserSensors[0], ref dataGridView_EC1);

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Невозможно отобразить значения таблицу EC1. Ошибка " + ex.Message);
            }



            //заполнение вкладки EC2
            try
            {
                updateSensorTable(Passport.Sensor_EC2, Passport.Holds.UserSensors[1], ref dataGridView_EC2);

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Невозможно отобразить значения таблицу EC2. Ошибка " + ex.Message);
            }


            //заполнение вкладки O2
            try
            {
                updateSensorTable(Passport.Sensor_O2, Passport.Holds.UserSensors[2], ref dataGridView_O2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Невозможно отобразить значения таблицу O2. Ошибка " + ex.Message);
            }



            //заполнение вкладки IRTC
            try
            {
                updateSensorTable(Passport.Sensor_IRTC, Passport.Holds.UserSensors[3], ref dataGridView_IRTC);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Невозможно отобразить значения таблицу IRTC. Ошибка " + ex.Message);
            }




            //заполнение вкладки INPUTS
            try
            {
                string err = string.Empty;      //сбор ошибок
                // Error1 (bits 0-15) and Error2 (bits 16-31) form one 32-bit word. Bit i selects entry i of
                // listStatusDevice_SERVICE, so that list must hold at least 32 entries.
                int err_value = Bits.ShortsToInteger(Passport.Inputs.Error2, Passport.Inputs.Error1);
                // Each set bit i in the first 32-bit word adds entry i of the list as one line of
                // text.
                for (byte i = 0; i < 32; i++)
                {
                    if ((Bits.getBit((uint)err_value, i) == 1))
                    {
                        err += LIB_414.Utils.listStatusDevice_SERVICE.ElementAt(i) + '\n';
                    }
                }

                // The second word, from Error3 and Error4, covers the entries after the first 32.
                // Bit i maps to entry 32 + i, and the loop runs only as far as the list has
                // entries: with 40 entries it checks bits 0-7. With 32 entries or fewer it does
                // not run.
                err_value = Bits.ShortsToInteger(Passport.Inputs.Error4, Passport.Inputs.Error3);
                for (byte i = 0; i < LIB_414.Utils.listStatusDevice_SERVICE.Count - 32; i++)
                {
                    if ((Bits.getBit((uint)err_value, i) == 1))
                    {
                        err += LIB_414.Utils.listStatusDevice_SERVICE.ElementAt(32 + i) + '\n';
                    }
                }
                // With no bits set, the cell shows a no-errors text instead of an empty string.
                if (err == string.Empty) err = "Нет ошибок";


                dataGridView_inputs.Rows[0].Cells[1].Value = Utils.ParseVerison(Passport.Holds.Device_Firmware);
                dataGridView_inputs.Rows[1].Cells[1].Value = Utils.ParseVerison(Passport.Holds.Device_Bootloader);
                dataGridView_inputs.Rows[2].Cells[1].Value = Utils.ParseVerison(Passport.Holds.Device_Hardware);
                dataGridView_inputs.Rows[3].Cells[1].Value = err;
                // Each date is built from three registers; rows 4, 5 and 6 use the current-time,
                // calibration and build sets.
                dataGridView_inputs.Rows[4].Cells[1].Value = Utils.ParseDate(Passport.Inputs.Date_Current_SecMin, Passport.Inputs.Date_Current_HourYear, Passport.Inputs.Date_Current_MonDay);
                dataGridView_inputs.Rows[5].Cells[1].Value = Utils.ParseDate(Passport.Inputs.Date_Calib_SecMin, Passport.Inputs.Date_Calib_HourYear, Passport.Inputs.Date_Calib_MonDay);
                dataGridView_inputs.Rows[6].Cells[1].Value = Utils.ParseDate(Passport.Inputs.Date_Build_SecMin, Passport.Inputs.Date_Build_HourYear, Passport.Inputs.Date_Build_MonDay);
                dataGridView_inputs.Rows[7].Cells[1].Value = Passport.Inputs.Modbus_ID;
                dataGridView_inputs.Rows[8].Cells[1].Value = Passport.Inputs.Operating_TimeHours;
                // The (short) cast reads the raw value as a signed 16-bit number, so readings
                // below zero come out negative. The result is then divided by 100, so a raw 2534
                // shows as 25.34, formatted with the current culture's separators.
                dataGridView_inputs.Rows[9].Cells[1].Value = ((short)Passport.Inputs.Temp1 / 100f).ToString("N2");
                dataGridView_inputs.Rows[10].Cells[1].Value = ((short)Passport.Inputs.Temp2 / 100f).ToString("N2");
                // Pressure_Lo is in hundredths of a kPa: 10134 shows as 101.34.
                dataGridView_inputs.Rows[11].Cells[1].Value = ((float)(Passport.Inputs.Pressure_Lo / 100.0)).ToString("N2");
                // The raw value is in thousandths and is shown with three decimals: 3300 becomes
                // 3.300.
                dataGridView_inputs.Rows[12].Cells[1].Value = ((float)(Passport.Inputs.V_Ref / 1000.0)).ToString("N3");
                // The raw voltage is in hundredths: 412 becomes 4.12.
                dataGridView_inputs.Rows[13].Cells[1].Value = ((float)(Passport.Inputs.Battery_voltage / 100.0)).ToString("N2");
                dataGridView_inputs.Rows[14].Cells[1].Value = Passport.Inputs.Battery_percent;

                // Concentration is the raw value times 10 to the power of the signed low byte of
                // Sens_Discrete_Vol. If that byte is 254, the sbyte cast gives -2, so a raw 1234
                // shows as 12.34. The volume unit from byte 0 of Sens_Mass_Vol follows the number.
                // Rows 21, 25 and 29 do the same for the other sensors.
                dataGridView_inputs.Rows[17].Cells[1].Value = (Passport.Inputs.EC1_Value * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_EC1.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_EC1.Sens_Mass_Vol)[0];
                dataGridView_inputs.Rows[21].Cells[1].Value = (Passport.Inputs.EC2_Value * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_EC2.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_EC2.Sens_Mass_Vol)[0];
                dataGridView_inputs.Rows[25].Cells[1].Value = (Passport.Inputs.O2_Value * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_O2.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_O2.Sens_Mass_Vol)[0];
                dataGridView_inputs.Rows[29].Cells[1].Value = (Passport.Inputs.Pell_Value * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_IRTC.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_IRTC.Sens_Mass_Vol)[0];

                // A UnitType of 0 means the displayed value uses the mass discreteness and the
                // mass unit from byte 1 of Sens_Mass_Vol. Any other UnitType uses the volume
                // discreteness and volume unit, as the concentration row does.
                if (Passport.Holds.UserSensors[0].UnitType == 0)
                {
                    dataGridView_inputs.Rows[18].Cells[1].Value = (Passport.Inputs.EC1_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_EC1.Sens_Discrete_Mass)[0])).ToString() + " " + (Utils.eUnitsMass)Bits.ShortToBytes(Passport.Sensor_EC1.Sens_Mass_Vol)[1];
                }
                else
                {
                    dataGridView_inputs.Rows[18].Cells[1].Value = (Passport.Inputs.EC1_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_EC1.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_EC1.Sens_Mass_Vol)[0];
                }



                // The same choice between mass and volume for EC2, based on the second user
                // sensor's UnitType.
                if (Passport.Holds.UserSensors[1].UnitType == 0)
                {
                    dataGridView_inputs.Rows[22].Cells[1].Value = (Passport.Inputs.EC2_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_EC2.Sens_Discrete_Mass)[0])).ToString() + " " + (Utils.eUnitsMass)Bits.ShortToBytes(Passport.Sensor_EC2.Sens_Mass_Vol)[1];
                }
                else
                {
                    dataGridView_inputs.Rows[22].Cells[1].Value = (Passport.Inputs.EC2_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_EC2.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_EC2.Sens_Mass_Vol)[0];
                }
                // The same choice for O2, based on the third user sensor.
                if (Passport.Holds.UserSensors[2].UnitType == 0)
                {
                    dataGridView_inputs.Rows[26].Cells[1].Value = (Passport.Inputs.O2_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_O2.Sens_Discrete_Mass)[0])).ToString() + " " + (Utils.eUnitsMass)Bits.ShortToBytes(Passport.Sensor_O2.Sens_Mass_Vol)[1];
                }
                else
                {
                    dataGridView_inputs.Rows[26].Cells[1].Value = (Passport.Inputs.O2_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_O2.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_O2.Sens_Mass_Vol)[0];
                }

                // The same choice for the IR/TC value, based on the fourth user sensor.
                if (Passport.Holds.UserSensors[3].UnitType == 0)
                {
                    dataGridView_inputs.Rows[30].Cells[1].Value = (Passport.Inputs.Pell_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_IRTC.Sens_Discrete_Mass)[0])).ToString() + " " + (Utils.eUnitsMass)Bits.ShortToBytes(Passport.Sensor_IRTC.Sens_Mass_Vol)[1];
                }
                else
                {
                    dataGridView_inputs.Rows[30].Cells[1].Value = (Passport.Inputs.Pell_Display * Math.Pow(10, (sbyte)Bits.ShortToBytes(Passport.Sensor_IRTC.Sens_Discrete_Vol)[0])).ToString() + " " + (Utils.eUnitsVol)Bits.ShortToBytes(Passport.Sensor_IRTC.Sens_Mass_Vol)[0];
                }

                // The ADC count is shown raw, and the mV register is divided by 1000 and shown
                // with three decimals, so 1500 becomes 1.500.
                dataGridView_inputs.Rows[15].Cells[1].Value = Passport.Inputs.EC1_ADC;
                dataGridView_inputs.Rows[16].Cells[1].Value = ((float)(Passport.Inputs.EC1_mV / 1000.0)).ToString("N3");

                dataGridView_inputs.Rows[19].Cells[1].Value = Passport.Inputs.EC2_ADC;
                dataGridView_inputs.Rows[20].Cells[1].Value = ((float)(Passport.Inputs.EC2_mV / 1000.0)).ToString("N3");

                dataGridView_inputs.Rows[23].Cells[1].Value = Passport.Inputs.O2_ADC;
                dataGridView_inputs.Rows[24].Cells[1].Value = ((float)(Passport.Inputs.O2_mV / 1000.0)).ToString("N3");

                // Unlike the other three ADC rows, the IR/TC count is cast to short, so a raw
                // value above 32767 shows as negative.
                dataGridView_inputs.Rows[27].Cells[1].Value = (short)Passport.Inputs.Pell_ADC;
                dataGridView_inputs.Rows[28].Cells[1].Value = ((float)(Passport.Inputs.Pell_mV / 1000.0)).ToString("N3");

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Невозможно отобразить значения таблицу INPUT. Ошибка " + ex.Message);
            }

            //заполнение вкладки PARAMS
            try
            {

                // The serial number joins two 16-bit registers and is shown unsigned; if both are
                // all ones the combined int is -1, and this row shows 4294967295.
                dataGridView_params.Rows[0].Cells[1].Value = ((uint)Bits.ShortsToInteger(Passport.Holds.Device_Serial_Lo, Passport.Holds.Device_Serial_Hi)).ToString();
                dataGridView_params.Rows[1].Cells[1].Value = Passport.Holds.Device_CalibInterval;

                // Bits 6-9 of Device_SecretParam are negated, so a set bit shows as false. Rows
                // 2-5 therefore show true when the matching bit is clear.
                dataGridView_params.Rows[2].Cells[1].Value = !Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 6));
                dataGridView_params.Rows[3].Cells[1].Value = !Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 7));
                dataGridView_params.Rows[4].Cells[1].Value = !Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 8));
                dataGridView_params.Rows[5].Cells[1].Value = !Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 9));
                // Row 6 is never filled from the passport and always shows the placeholder text.
                dataGridView_params.Rows[6].Cells[1].Value = "Неизвестно";

                // Bits 0-5 go straight to rows 7-12, in the same order as those rows.
                dataGridView_params.Rows[7].Cells[1].Value = Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 0));
                dataGridView_params.Rows[8].Cells[1].Value = Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 1));
                dataGridView_params.Rows[9].Cells[1].Value = Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 2));
                dataGridView_params.Rows[10].Cells[1].Value = Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 3));
                dataGridView_params.Rows[11].Cells[1].Value = Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 4));
                dataGridView_params.Rows[12].Cells[1].Value = Convert.ToBoolean(Bits.getBit(Passport.Holds.Device_SecretParam, 5));

                // NumericUpDown.Value throws ArgumentOutOfRangeException outside its range, which
                // is 0-5000 here. A larger interval in the file stops this try block, so tb_serial
                // and the date boxes below keep their old text and the generic message is shown.
                nud_calib_interval.Value = Passport.Holds.Device_CalibInterval;

                // A combined value of -1 is treated as unset: tb_serial then holds the not-set
                // text, which uint.Parse in DoWork cannot parse, so a serial write with that text
                // turns the box red.
                if (Bits.ShortsToInteger(Passport.Holds.Device_Serial_Lo, Passport.Holds.Device_Serial_Hi) == -1)
                {
                    tb_serial.Text = "Не задано";
                }
                else
                {
                    tb_serial.Text = ((uint)Bits.ShortsToInteger(Passport.Holds.Device_Serial_Lo, Passport.Holds.Device_Serial_Hi)).ToString();
                }
                // The build date from the file goes into the masked box that DoWork parses when
                // TIME_BUILD is set.
                mTb_BuildDate.Text = Utils.ParseDate(Passport.Inputs.Date_Build_SecMin, Passport.Inputs.Date_Build_HourYear, Passport.Inputs.Date_Build_MonDay);
                // The current-time box starts at the local time now, in the exact format DoWork
                // parses.
                mTb_CurrentDate.Text = System.DateTime.Now.ToString("dd.MM.yyyy HH:mm");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Невозможно отобразить значения таблицы . Ошибка " + ex.Message);
            }





        }

        /// <summary>
        /// Disables the form's inputs while the worker runs and shows the progress bar only during
        /// that time. button_cancel is disabled too, so that button cannot close the form
        /// mid-write. The sensor-serial boxes are covered because the whole service_panel is
        /// disabled.
        /// </summary>
        private void lockForm(bool locked)
        {
            btn_select_all.Enabled = !locked;
            progressBar1.Visible = locked;

            checkBox_system_sens1.Enabled = !locked;
            checkBox_system_sens2.Enabled = !locked;
            checkBox_system_sens3.Enabled = !locked;
            checkBox_system_sens4.Enabled = !locked;

            checkBox_user_sens1.Enabled = !locked;
            checkBox_user_sens2.Enabled = !locked;
            checkBox_user_sens3.Enabled = !locked;
            checkBox_user_sens4.Enabled = !locked;

            checkBox_other_params.Enabled = !locked;
            tb_serial.Enabled = !locked;

            nud_calib_interval.Enabled = !locked;

            mTb_BuildDate.Enabled = !locked;
            mTb_CurrentDate.Enabled = !locked;

            checkBox_system_sens1.Enabled = !locked;
            checkBox_system_sens2.Enabled = !locked;
            checkBox_system_sens3.Enabled = !locked;
            checkBox_system_sens4.Enabled = !locked;

            checkBox_user_sens1.Enabled = !locked;
            checkBox_user_sens2.Enabled = !locked;
            checkBox_user_sens3.Enabled = !locked;
            checkBox_user_sens4.Enabled = !locked;

            checkBox_other_params.Enabled = !locked;

            checkBox_calib_interval.Enabled = !locked;
            checkBox_other_serial.Enabled = !locked;

            checkBox_time_current.Enabled = !locked;
            checkBox_time_build.Enabled = !locked;

            button_browse.Enabled = !locked;
            button_import.Enabled = !locked;
            button_cancel.Enabled = !locked;
            service_panel.Enabled = !locked;

        }

        /// <summary>
        /// Appends a copy of every row of dgv_org to dgv_copy. Each row is cloned from the source,
        /// and its cell values are then set one by one from the source cells by position. The
        /// destination needs at least as many columns as the source; all four sensor grids have
        /// three.
        /// </summary>
        private void CopyDataGridView(DataGridView dgv_org, ref DataGridView dgv_copy)
        {
            try
            {
                DataGridViewRow row = new DataGridViewRow();
                for (int i = 0; i < dgv_org.Rows.Count; i++)
                {
                    row = (DataGridViewRow)dgv_org.Rows[i].Clone();
                    int intColIndex = 0;
                    foreach (DataGridViewCell cell in dgv_org.Rows[i].Cells)
                    {
                        row.Cells[intColIndex].Value = cell.Value;
                        intColIndex++;
                    }
                    dgv_copy.Rows.Add(row);
                }
                // No blank new-row line is left at the end of the copy.
                dgv_copy.AllowUserToAddRows = false;
                dgv_copy.Refresh();
            }
            catch
            { throw; }

        }



        #region Элементы управления

        /// <summary>
        /// Loads a passport file chosen in a standard open dialog. The path goes into textBox_path
        /// only after LoadPassport returns, so a failed load keeps the previous path and passport.
        /// Only IOException is caught here.
        /// </summary>
        private void button_browse_Click(object sender, EventArgs e)  //___________________________________открытие файла паспорта
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Utils.sPassport _Passport = Utils.LoadPassport(openFileDialog.FileName);
                    // A non-empty textBox_path is what button_import_Click checks to decide that a
                    // passport is loaded.
                    textBox_path.Text = openFileDialog.FileName;
                    updateTables(_Passport);
                }
                catch (IOException ex)
                { MessageBox.Show(this, "Ошибка открытия файла паспорта. " + ex.Message); }
            }
        }

        /// <summary>
        /// Starts a write to the device if a file is loaded and at least one group is ticked;
        /// otherwise it shows an information message and leaves the form unlocked.
        /// </summary>
        private void button_import_Click(object sender, EventArgs e)  //___________________________________отправка на прибор (BW)
        {
            if (textBox_path.Text == string.Empty)
            {
                MessageBox.Show(this, "Не выбран файл конфигурации", "Нечего загружать", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The form is locked before the flags are read, so no checkbox can change between
                // this snapshot and the worker start.
                lockForm(true);
                SYSTEM_SENS1 = checkBox_system_sens1.Checked;
                SYSTEM_SENS2 = checkBox_system_sens2.Checked;
                SYSTEM_SENS3 = checkBox_system_sens3.Checked;
                SYSTEM_SENS4 = checkBox_system_sens4.Checked;
                USER_SENS1 = checkBox_user_sens1.Checked;
                USER_SENS2 = checkBox_user_sens2.Checked;
                USER_SENS3 = checkBox_user_sens3.Checked;
                USER_SENS4 = checkBox_user_sens4.Checked;
                PARAMS = checkBox_other_params.Checked;
                SERIAL = checkBox_other_serial.Checked;
                INTERVAL = checkBox_calib_interval.Checked;
                TIME_BUILD = checkBox_time_build.Checked;
                TIME_CURRENT = checkBox_time_current.Checked;
                // Ticked sensor-serial boxes overwrite the serial numbers in the in-memory
                // Passport, with 10 as the second argument. This happens before the
                // nothing-selected check, so the change stays even when nothing is written, and it
                // carries over to later imports of the same passport. The grids are not refreshed.
                if (chb_sens1.Checked) Passport.Holds.UserSensors[0].SerialNum = Utils.StringToUShortArray(tb_s_ser1.Text, 10);
                if (chb_sens2.Checked) Passport.Holds.UserSensors[1].SerialNum = Utils.StringToUShortArray(tb_s_ser2.Text, 10);
                if (chb_sens3.Checked) Passport.Holds.UserSensors[2].SerialNum = Utils.StringToUShortArray(tb_s_ser3.Text, 10);
                if (chb_sens4.Checked) Passport.Holds.UserSensors[3].SerialNum = Utils.StringToUShortArray(tb_s_ser4.Text, 10);
                // Taken as a whole, the condition is true when any one of the thirteen flags is
                // set.
                if (!(!SYSTEM_SENS1 && !SYSTEM_SENS2 && !SYSTEM_SENS3 && !SYSTEM_SENS4 &&
                     !USER_SENS1 && !USER_SENS2 && !USER_SENS3 && !USER_SENS4 && !PARAMS && !SERIAL && !INTERVAL && !TIME_BUILD) || TIME_CURRENT)
                {
                    // The worker runs DoWork on another thread; lockForm(false) is called again
                    // from RunWorkerCompleted.
                    backgroundWorker_import.RunWorkerAsync();
                }
                 else
                {
                    MessageBox.Show(this, "Не выбраны параметры для конфигурации", "Нечего загружать", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // With nothing ticked the form is unlocked here at once, because the worker
                    // never starts and RunWorkerCompleted will not run.
                    lockForm(false);
                }
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)   //_________________________________закрытие окна
        {
            Close();
        }

        private void Form_PassportImport_Shown(object sender, EventArgs e)   //___________________________при отображении формы очищаем форму
        {
            // Runs after the constructor's own clearForm, so the grids are rebuilt a second time
            // once the form appears on screen.
            clearForm();
        }

        private void Form_PassportImport_FormClosing(object sender, FormClosingEventArgs e) //____________при закрытии формы
        {
            // FormClosing runs however the form closes, whether through button_cancel, the title
            // bar or any other Close call, so this assignment happens every time.
            Program.form_Configurator.BW_ACTION = Form_UserConfigurator.ActionCode.READ_CONFIG;
        }

        #endregion

        #region сервисные функции
        private void btn_BuildDate_Click(object sender, EventArgs e)
        {
            // Uses the same pattern that DoWork passes to ParseExact, so a date set by this button
            // always parses.
            mTb_BuildDate.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
        }

        private void btn_CurrentDate_Click(object sender, EventArgs e)
        {
            // Same pattern as the build-date button, matching the ParseExact call in DoWork.
            mTb_CurrentDate.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
        }

        private void checkBox_other_serial_CheckedChanged(object sender, EventArgs e)
        {
            // The text box can only be edited while its checkbox is ticked; the flag is updated at
            // once as well.
            tb_serial.Enabled = (sender as CheckBox).Checked;
            SERIAL = (sender as CheckBox).Checked;
        }

        private void checkBox_calib_interval_CheckedChanged(object sender, EventArgs e)
        {
            // The interval spinner is enabled only while this box is ticked.
            nud_calib_interval.Enabled = (sender as CheckBox).Checked;
            INTERVAL = (sender as CheckBox).Checked;

        }

        private void checkBox_time_build_CheckedChanged(object sender, EventArgs e)
        {
            // The build-date box and its fill-in button are enabled together only while this box
            // is ticked.
            mTb_BuildDate.Enabled = (sender as CheckBox).Checked;
            btn_BuildDate.Enabled = (sender as CheckBox).Checked;
            TIME_BUILD = (sender as CheckBox).Checked;
        }

        private void checkBox_time_current_CheckedChanged(object sender, EventArgs e)
        {
            // The current-date box and its button follow this checkbox in the same way.
            mTb_CurrentDate.Enabled = (sender as CheckBox).Checked;
            btn_CurrentDate.Enabled = (sender as CheckBox).Checked;
            TIME_CURRENT = (sender as CheckBox).Checked;
        }



        private void btn_select_all_Click(object sender, EventArgs e)
        {
            checkBox_system_sens1.Checked = toggle;
            checkBox_system_sens2.Checked = toggle;
            checkBox_system_sens3.Checked = toggle;
            checkBox_system_sens4.Checked = toggle;

            checkBox_user_sens1.Checked = toggle;
            checkBox_user_sens2.Checked = toggle;
            checkBox_user_sens3.Checked = toggle;
            checkBox_user_sens4.Checked = toggle;

            checkBox_other_params.Checked = toggle;

            // The service-only boxes are changed only in service mode; outside it they keep their
            // state, and the panel that holds them stays hidden.
            if (Program.SERVICE_MODE)
            {
                checkBox_calib_interval.Checked = toggle;
                checkBox_other_serial.Checked = toggle;

                checkBox_time_current.Checked = toggle;
                checkBox_time_build.Checked = toggle;

                // Changing these fires their CheckedChanged handlers, which enable or disable the
                // matching serial text boxes.
                chb_sens1.Checked = toggle;
                chb_sens2.Checked = toggle;
                chb_sens3.Checked = toggle;
                chb_sens4.Checked = toggle;
            }

            // Flipped after the boxes are set, so the caption always shows what the next click
            // will do.
            toggle = !toggle;
            if (!toggle)
            {
                btn_select_all.Text = "Снять все";
            }
            else
            {
                btn_select_all.Text = "Выбрать все";
            }
        }









        #endregion

        /// <summary>
        /// Runs on the worker thread and reads only the flag snapshot and Passport. Every control
        /// access is marshalled through Invoke, which waits for the UI thread. Each ticked group
        /// turns orange before its MCmds call and light green after it. An exception from any write
        /// jumps to the outer catch, leaves that box orange, skips every later step and reports -1.
        /// </summary>
        private void backgroundWorker_import_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (SYSTEM_SENS1)
                {
                    checkBox_system_sens1.Invoke(new MethodInvoker(delegate () { checkBox_system_sens1.BackColor = Color.Orange; }));
                    MCmds.WriteSensor(ref Passport.Sensor_EC1, 1);
                    checkBox_system_sens1.Invoke(new MethodInvoker(delegate () { checkBox_system_sens1.BackColor = Color.LightGreen; }));
                }

                // Steps 1-8 are reported after each group whether or not that group was ticked, so
                // the bar moves evenly through every step.
                backgroundWorker_import.ReportProgress(1);
                if (SYSTEM_SENS2)
                {
                    checkBox_system_sens2.Invoke(new MethodInvoker(delegate () { checkBox_system_sens2.BackColor = Color.Orange; }));
                    MCmds.WriteSensor(ref Passport.Sensor_EC2, 2);
                    checkBox_system_sens2.Invoke(new MethodInvoker(delegate () { checkBox_system_sens2.BackColor = Color.LightGreen; }));
                }

                backgroundWorker_import.ReportProgress(2);
                if (SYSTEM_SENS3)
                {
                    checkBox_system_sens3.Invoke(new MethodInvoker(delegate () { checkBox_system_sens3.BackColor = Color.Orange; }));
                    MCmds.WriteSensor(ref Passport.Sensor_O2, 3);
                    checkBox_system_sens3.Invoke(new MethodInvoker(delegate () { checkBox_system_sens3.BackColor = Color.LightGreen; }));
                }
                backgroundWorker_import.ReportProgress(3);
                if (SYSTEM_SENS4)
                {
                    checkBox_system_sens4.Invoke(new MethodInvoker(delegate () { checkBox_system_sens4.BackColor = Color.Orange; }));
                    MCmds.WriteSensor(ref Passport.Sensor_IRTC, 4);
                    checkBox_system_sens4.Invoke(new MethodInvoker(delegate () { checkBox_system_sens4.BackColor = Color.LightGreen; }));
                }

                backgroundWorker_import.ReportProgress(4);
                if (USER_SENS1)
                {
                    checkBox_user_sens1.Invoke(new MethodInvoker(delegate () { checkBox_user_sens1.BackColor = Color.Orange; }));
                    MCmds.WriteUserSens(ref Passport.Holds, 1);
                    checkBox_user_sens1.Invoke(new MethodInvoker(delegate () { checkBox_user_sens1.BackColor = Color.LightGreen; }));
                }

                backgroundWorker_import.ReportProgress(5);
                if (USER_SENS2)
                {
                    checkBox_user_sens2.Invoke(new MethodInvoker(delegate () { checkBox_user_sens2.BackColor = Color.Orange; }));
                    MCmds.WriteUserSens(ref Passport.Holds, 2);
                    checkBox_user_sens2.Invoke(new MethodInvoker(delegate () { checkBox_user_sens2.BackColor = Color.LightGreen; }));
                }

                backgroundWorker_import.ReportProgress(6);
                if (USER_SENS3)
                {
                    checkBox_user_sens3.Invoke(new MethodInvoker(delegate () { checkBox_user_sens3.BackColor = Color.Orange; }));
                    MCmds.WriteUserSens(ref Passport.Holds, 3);
                    checkBox_user_sens3.Invoke(new MethodInvoker(delegate () { checkBox_user_sens3.BackColor = Color.LightGreen; }));
                }
                backgroundWorker_import.ReportProgress(7);
                if (USER_SENS4)
                {
                    checkBox_user_sens4.Invoke(new MethodInvoker(delegate () { checkBox_user_sens4.BackColor = Color.Orange; }));
                    MCmds.WriteUserSens(ref Passport.Holds, 4);
                    checkBox_user_sens4.Invoke(new MethodInvoker(delegate () { checkBox_user_sens4.BackColor = Color.LightGreen; }));
                }

                backgroundWorker_import.ReportProgress(8);
                // The three parameter words are written in one call; the checkbox covers all of
                // them.
                if (PARAMS)
                {
                    checkBox_other_params.Invoke(new MethodInvoker(delegate () { checkBox_other_params.BackColor = Color.Orange; }));
                    MCmds.WriteParamsOnOff(Passport.Holds.Device_SecretParam, Passport.Holds.Device_SecretParam2, Passport.Holds.Device_SecretParam3);
                    checkBox_other_params.Invoke(new MethodInvoker(delegate () { checkBox_other_params.BackColor = Color.LightGreen; }));
                }

               //09 параметры сервисного режима
                backgroundWorker_import.ReportProgress(9);
                // Serial, interval and dates are written only in service mode, even if their flags
                // are set.
                if (Program.SERVICE_MODE)
                {
                    if (SERIAL)
                    {
                        checkBox_other_serial.Invoke(new MethodInvoker(delegate () { checkBox_other_serial.BackColor = Color.Orange; }));
                        // The text is read through Invoke because the worker thread must not touch
                        // the control directly.
                        string tmp_serial = (string)tb_serial.Invoke((Func<string>)(() => tb_serial.Text));
                        // Failures in parsing or in writing the serial are caught right here: the
                        // text box turns red and the remaining steps go on, so the run can still
                        // end with the success message.
                        try
                        {
                            uint serial_value = uint.Parse(tmp_serial);
                            MCmds.WriteSerial(serial_value);
                            checkBox_other_serial.Invoke(new MethodInvoker(delegate () { checkBox_other_serial.BackColor = Color.LightGreen; }));
                        }
                        catch (Exception)
                        {
                            tb_serial.Invoke(new MethodInvoker(delegate () { tb_serial.BackColor = Color.Red; }));
                        }
                    }

                    backgroundWorker_import.ReportProgress(10);
                    if (INTERVAL)
                    {
                        checkBox_calib_interval.Invoke(new MethodInvoker(delegate () { checkBox_calib_interval.BackColor = Color.Orange; }));
                        // The spinner's range is 0-5000, so the cast to ushort cannot overflow.
                        int interval_value = (int)nud_calib_interval.Invoke((Func<int>)(() => (int)nud_calib_interval.Value));
                        MCmds.WriteInterval((ushort)interval_value);
                        checkBox_calib_interval.Invoke(new MethodInvoker(delegate () { checkBox_calib_interval.BackColor = Color.LightGreen; }));
                    }

                    backgroundWorker_import.ReportProgress(11);
                    if (TIME_BUILD)
                    {
                        checkBox_time_build.Invoke(new MethodInvoker(delegate () { checkBox_time_build.BackColor = Color.Orange; }));
                        string tmp_date = (string)mTb_BuildDate.Invoke((Func<string>)(() => mTb_BuildDate.Text));
                        try
                        {
                            // Parsing uses the ru-RU culture and the exact pattern, so text in any
                            // other layout throws and is caught below.
                            IFormatProvider culture = new CultureInfo("ru-RU", true);
                            DateTime date = DateTime.ParseExact(tmp_date, "dd.MM.yyyy HH:mm", culture);
                            MCmds.WriteDate(date, 2);
                            checkBox_time_build.Invoke(new MethodInvoker(delegate () { checkBox_time_build.BackColor = Color.LightGreen; }));
                        }
                        catch (Exception)
                        {
                            // A date that fails to parse or to write turns the box red, and the
                            // run carries on.
                            mTb_BuildDate.Invoke(new MethodInvoker(delegate () { mTb_BuildDate.BackColor = Color.Red; }));
                        }
                        // Step 12 is reported only when TIME_BUILD is set; the current-time step
                        // that follows reports no step of its own.
                        backgroundWorker_import.ReportProgress(12);
                    }


                    if (TIME_CURRENT)
                    {
                        checkBox_time_current.Invoke(new MethodInvoker(delegate () { checkBox_time_current.BackColor = Color.Orange; }));
                        string tmp_date = (string)mTb_CurrentDate.Invoke((Func<string>)(() => mTb_CurrentDate.Text));
                        try
                        {
                            IFormatProvider culture = new CultureInfo("ru-RU", true);
                            DateTime date = DateTime.ParseExact(tmp_date, "dd.MM.yyyy HH:mm", culture);
                            MCmds.WriteDate(date, 0);
                            checkBox_time_current.Invoke(new MethodInvoker(delegate () { checkBox_time_current.BackColor = Color.LightGreen; }));

                        }
                        catch (Exception)
                        {
                            mTb_CurrentDate.Invoke(new MethodInvoker(delegate () { mTb_CurrentDate.BackColor = Color.Red; }));
                        }
                    }
                }
                // 1000 is the success signal handled first in ProgressChanged. It is reported
                // whenever no exception reached the outer catch, including runs where a serial or
                // date box turned red.
                backgroundWorker_import.ReportProgress(1000);
            }
            catch (Exception ex)
            {
                // -1 carries the message as the user state; ProgressChanged shows it and resets
                // the colours.
                backgroundWorker_import.ReportProgress(-1,"Произошла ошибка " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each reported step. 1000 has to be tested before the bar is
        /// set, because ProgressBar.Value throws for a value outside its range.
        /// </summary>
        private void backgroundWorker_import_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 1000)
            {
                // The four sensor-serial boxes turn green only while the modal success message is
                // open; they return to the default colour once it closes.
                chb_sens1.BackColor = Color.LightGreen; chb_sens2.BackColor = Color.LightGreen; chb_sens3.BackColor = Color.LightGreen; chb_sens4.BackColor = Color.LightGreen;
                MessageBox.Show(this, "Данные конфигурации успешно записаны в прибор!", "Успешно !", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 100;
                checkBox_time_build.BackColor = SystemColors.Control; 
                checkBox_time_current.BackColor = SystemColors.Control;
                checkBox_user_sens1.BackColor = SystemColors.Control;
                checkBox_user_sens2.BackColor = SystemColors.Control;
                checkBox_user_sens3.BackColor = SystemColors.Control;
                checkBox_user_sens4.BackColor = SystemColors.Control;
                checkBox_system_sens1.BackColor = SystemColors.Control;
                checkBox_system_sens2.BackColor = SystemColors.Control;
                checkBox_system_sens3.BackColor = SystemColors.Control;
                checkBox_system_sens4.BackColor = SystemColors.Control;
                checkBox_other_serial.BackColor = SystemColors.Control;
                checkBox_other_params.BackColor = SystemColors.Control;
                checkBox_calib_interval.BackColor = SystemColors.Control;
                chb_sens1.BackColor = SystemColors.Control; chb_sens2.BackColor = SystemColors.Control; chb_sens3.BackColor = SystemColors.Control; chb_sens4.BackColor = SystemColors.Control;
            }
            else if (e.ProgressPercentage > 0)
            {
                // Integer truncation applies here: step 1 gives 8.33, shown as 8, and step 12
                // gives 100.
                progressBar1.Value = (int)((float)e.ProgressPercentage / (float)COUNT * 100.0f);
            }
            else
            {
                // On failure the group colours are reset and the message is shown; the progress
                // bar keeps its last value.
                checkBox_time_build.BackColor = SystemColors.Control; checkBox_time_current.BackColor = SystemColors.Control; checkBox_user_sens1.BackColor = SystemColors.Control;  checkBox_user_sens2.BackColor = SystemColors.Control;
                checkBox_user_sens3.BackColor = SystemColors.Control;  checkBox_user_sens4.BackColor = SystemColors.Control;  checkBox_system_sens1.BackColor = SystemColors.Control;  checkBox_system_sens2.BackColor = SystemColors.Control;
                checkBox_system_sens3.BackColor = SystemColors.Control;  checkBox_system_sens4.BackColor = SystemColors.Control;  checkBox_other_serial.BackColor = SystemColors.Control;  checkBox_other_params.BackColor = SystemColors.Control;  checkBox_calib_interval.BackColor = SystemColors.Control;
                MessageBox.Show(e.UserState.ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void backgroundWorker_import_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unlocks the form after every run, whether it succeeded or failed.
            lockForm(false);
        }

        private void dataGridView_EC1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void chb_sens1_CheckedChanged(object sender, EventArgs e)
        {
             // The first sensor's serial box can be edited only while its checkbox is ticked, and
             // button_import_Click copies it into Passport under that same condition.
             tb_s_ser1.Enabled = chb_sens1.Checked; 
        }

        private void chb_sens2_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule for the second sensor's serial box.
            tb_s_ser2.Enabled = chb_sens2.Checked;
        }

        private void chb_sens3_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule for the third sensor's serial box.
            tb_s_ser3.Enabled = chb_sens3.Checked;
        }

        private void chb_sens4_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule for the fourth sensor's serial box.
            tb_s_ser4.Enabled = chb_sens4.Checked;
        }
    }






}

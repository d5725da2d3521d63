/*
 * Fills a WinForms configurator's controls from device register snapshots held in Library (hHolds,
 * hInputs, loraholds and the four sensor descriptors), draws four ZedGraph concentration plots,
 * and switches the toolbar and editing controls between disconnected, offline and connected
 * states. UpdateHolds is the main refresh: it rebuilds the graph through DrawGraph, then maps
 * individual bits of Device_SecretParam and Device_SecretParam2 onto checkboxes, tab visibility
 * and combo boxes. UpdatePlot appends live points to the per-sensor series lists that DrawGraph
 * attaches to the panes, so DrawGraph must have built the four panes before UpdatePlot touches
 * PaneList[index]. GoToOfflineMode sets offline control states and then calls CreateInputTable,
 * UpdateHolds and UpdateInputs in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using RALVANOR;
using LIB_414;
using LIB_414.Radio;
using ZedGraph;

namespace RALVANOR
{
    public partial class Form_UserConfigurator : Form
    {
        /// <summary>
        /// Copies the current holding-register values from Library into every control on the form;
        /// it reads only in-memory values and sends nothing to the device itself.
        /// </summary>
        public void UpdateHolds()
        {
            // If any step throws, the remaining steps are skipped and a message box reports the
            // error; controls already updated keep their new values.
            try
            {
                #region График состояния
                // DrawGraph clears and recreates the panes on each refresh, then reattaches the
                // series lists held in the _plot_list_* fields.
                DrawGraph();
                #endregion
                #region Шапки вкладок и их загаловков
                // Tab captions come from each sensor's ASCII_Formula register array, converted to
                // text by Utils.UShortArrayToString.
                tab_Sens1.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens1_ElHim1.ASCII_Formula);
                tab_Sens2.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens2_ElHim2.ASCII_Formula);
                tab_Sens3.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens3_O2.ASCII_Formula);
                tab_Sens4.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens4_IRTK.ASCII_Formula);

                // The change buttons show the sensor model string rather than a fixed caption.
                button_sens1_change.Text = Utils.UShortArrayToString(Library.Sens1_ElHim1.ASCII_Model);
                button_sens2_change.Text = Utils.UShortArrayToString(Library.Sens2_ElHim2.ASCII_Model);
                button_sens3_change.Text = Utils.UShortArrayToString(Library.Sens3_O2.ASCII_Model);
                button_sens4_change.Text = Utils.UShortArrayToString(Library.Sens4_IRTK.ASCII_Model);
                #endregion

                #region Вывод в формы содержимого датчиков
                controlSensorUser1.SetValues(Library.hHolds.UserSensors[0], Library.Sens1_ElHim1, Program.SERVICE_MODE);
                controlSensorUser2.SetValues(Library.hHolds.UserSensors[1], Library.Sens2_ElHim2, Program.SERVICE_MODE);
                controlSensorUser3.SetValues(Library.hHolds.UserSensors[2], Library.Sens3_O2, Program.SERVICE_MODE);
                controlSensorUser4.SetValues(Library.hHolds.UserSensors[3], Library.Sens4_IRTK, Program.SERVICE_MODE);
                #endregion

                #region Обновление параметров вкладки "Сервис"
                // Sensors 2–4 strip newline characters from the formula so the checkbox caption
                // stays on one line; sensor 1's text is used as returned.
                Service_checkBox_Sens1.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens1_ElHim1.ASCII_Formula);
                Service_checkBox_Sens2.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens2_ElHim2.ASCII_Formula).Replace("\n", "");
                Service_checkBox_Sens3.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens3_O2.ASCII_Formula).Replace("\n", "");
                Service_checkBox_Sens4.Text = "Сенсор " + Utils.UShortArrayToString(Library.Sens4_IRTK.ASCII_Formula).Replace("\n", "");

                // Bits 6–9 of Device_SecretParam are per-sensor disable flags, so each checkbox
                // shows the inverted bit: bit 6 = 1 leaves Service_checkBox_Sens1 unchecked, and
                // the block below hides tab_Sens1.
                Service_checkBox_Sens1.Checked = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 6));
                Service_checkBox_Sens2.Checked = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 7));
                Service_checkBox_Sens3.Checked = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 8));
                Service_checkBox_Sens4.Checked = !Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 9));

                // HideTab and ShowTab both check Contains first, so repeated refreshes never add a
                // page twice or remove one that is absent; a re-shown page is appended at the end
                // of the tab strip.
                if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 6)) == true)
                    HideTab(tab_Sens1);
                else
                    ShowTab(tab_Sens1);

                if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 7)) == true)
                    HideTab(tab_Sens2);
                else
                    ShowTab(tab_Sens2);

                if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 8)) == true)
                    HideTab(tab_Sens3);
                else
                    ShowTab(tab_Sens3);

                if (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 9)) == true)
                    HideTab(tab_Sens4);
                else
                    ShowTab(tab_Sens4);
                #endregion

                #region Обновление параметров вкладки "Параметры"
                // Bits 0–3 of Device_SecretParam are the autocalibration flags for sensors 1–4;
                // bits 4, 5, 11, 12, 13, 14 and 15 feed the other checkboxes below, and bit 10
                // drives comboBox_sensor_select.
                Param_checkBox_EC1_Autocalib.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 0));
                Param_checkBox_EC2_Autocalib.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 1));
                Param_checkBox_O2_Autocalib.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 2));
                Param_checkBox_IRTC_Autocalib.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 3));

                Param_checkBox_Remove_CalibMenu.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 4));
                Param_checkBox_EnableOFF_WithoutDock.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 5));
                Param_checkBox_limit_I.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 11));

                Param_checkBox_disable_check_on_start_EC1.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 13));
                Param_checkBox_disable_check_on_start_EC2.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 14));

                Param_checkBox_dispaly_onoff_in_menu.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 12));

                // Device_SecretParam2 holds a linear/temperature checkbox pair per sensor in bits
                // 0–7, with EC1 at bits 0–1 and TC at bits 6–7; bit 8 drives the second combo box
                // and bits 9–12 drive the checkboxes that follow.
                Param_checkBox_EC1_linear.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 0));
                Param_checkBox_EC1_temp.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 1));
                Param_checkBox_EC2_linear.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 2));
                Param_checkBox_EC2_temp.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 3));
                Param_checkBox_O2_linear.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 4));
                Param_checkBox_O2_temp.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 5));
                Param_checkBox_TC_linear.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 6));
                Param_checkBox_TC_temp.Checked = Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 7));

                Params_chb_rotetescreen.Checked = (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 15)));
                Params_chb_disTCprot.Checked = (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 9)));
                Params_chb_disMosCheck.Checked = (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 10)));
                Params_chb_heatECCheck.Checked = (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 11)));
                specialArchiveCheck.Checked = (Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam2, 12)));
                #endregion

                #region Вставка таймера неподвижности
                // NumericUpDown.Value throws ArgumentOutOfRangeException when the register value
                // lies outside the control's Minimum/Maximum, which lands in the catch below and
                // skips the rest of the refresh.
                ImmobilityTimerNumeric.Value = Library.hHolds.ImmobilityTimer;
                #endregion

                #region Вкладка "Параметры устройства"
                // The same range rule applies to the calibration interval.
                Device_numericUpDown_interval.Value = Library.hHolds.Device_CalibInterval;

                // The serial number is built from two 16-bit registers. A combined value of -1 is
                // shown as "Не задано"; any other value is cast to uint, so a value with the top
                // bit set prints as a large positive number, not a negative one.
                if (Bits.ShortsToInteger(Library.hHolds.Device_Serial_Lo, Library.hHolds.Device_Serial_Hi) == -1)
                    Device_textBox_serial.Text = "Не задано";
                else
                    Device_textBox_serial.Text = ((uint)Bits.ShortsToInteger(Library.hHolds.Device_Serial_Lo, Library.hHolds.Device_Serial_Hi)).ToString();

                // This box shows the PC's current local time, not a device value, so the user can
                // write it to the device.
                Device_maskedTextBox_datetime.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
                // The verification date is assembled by Utils.ParseDate from three input
                // registers, which come from hInputs rather than hHolds.
                Device_maskedTextBox_verify.Text = Utils.ParseDate(Library.hInputs.Date_Calib_SecMin, Library.hInputs.Date_Calib_HourYear, Library.hInputs.Date_Calib_MonDay);

                // The bit value is used directly as the list index, so each combo box needs at
                // least two items: bit 0 selects item 0 and bit 1 selects item 1.
                comboBox_sensor_select.SelectedIndex = Bits.getBit(Library.hHolds.Device_SecretParam, 10);
                comboBox_sensor_select2.SelectedIndex = Bits.getBit(Library.hHolds.Device_SecretParam2, 8);
                #endregion

                #region Вкладка "Беспроводная связь"
                // The wireless fields are filled only when the wireless tab is present and the
                // firmware word passes a format check. On a little-endian machine data[0] is the
                // low byte and data[1] the next byte, so the register type must be at least two
                // bytes wide.
                byte[] data = BitConverter.GetBytes(Library.hHolds.Device_Firmware);
                string hex_data = data[0].ToString("X");
                // The check passes when the second byte is 0x02 and the low byte prints as exactly
                // two hex digits starting with '3', meaning 0x30–0x3F. For example, 0x0235 gives
                // "35" and passes, while 0x0203 gives "3" and fails on length.
                if (tabControl1.TabPages.Contains(tabWireless) && data[1] == 0x02 && hex_data[0] == '3' && hex_data.Length == 2)
                {
                    // LoraMod is used directly as the combo index, so it must be within the item
                    // count or the assignment throws.
                    cbWirelessMod.SelectedIndex = Library.loraholds.LoraMod;

                    // DevAddr is not a stored LoRa field; it is derived from the serial number in
                    // hex without leading zeros and then grouped in pairs. For example, serial
                    // 0x00012AB4 gives "12AB4" and then "12-AB-4".
                    tbDevAddr.Text = MySeparator2(((uint)Bits.
                                ShortsToInteger(Library.hHolds.Device_Serial_Lo,
                                Library.hHolds.Device_Serial_Hi)).ToString("X"));


                    // The key and EUI strings from loraholds are shown upper-cased and
                    // dash-grouped by MySeparator2.
                    tbNwkSkey.Text = MySeparator2(Library.loraholds.NwkSKey);
                    tbABPAppSkey.Text = MySeparator2(Library.loraholds.ABP_AppSKey);
                    tbOTAAAppSkey.Text = MySeparator2(Library.loraholds.OTAA_AppSKey);
                    tbOTAAAppEUI.Text = MySeparator2(Library.loraholds.OTAA_AppEUI);
                    tbDevEUI.Text = MySeparator2(Library.loraholds.Dev_EUI);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The message is shown with this form as owner, so the box stays modal to the
                // configurator.
                MessageBox.Show(this, "Невозможно отобразить новые значения. Ошибка: " + ex.Message);
            }


        }

        /// <summary>
        /// Upper-cases each character and inserts a dash after every second character except the
        /// last, so "a1b2c3" becomes "A1-B2-C3" and an odd-length string ends with a
        /// single-character group. An empty string returns "", and null throws on inStr.Length.
        /// </summary>
        private string MySeparator2(string inStr)
        {
            string result = "";
            for (int i = 0; i < inStr.Length; i++)
            {
                result += Char.ToUpper(inStr[i]);
                if ((i + 1) != inStr.Length)
                {
                    if ((i % 2) != 0)
                        result += "-";
                }
            }
            return result;

        }

        /// <summary>
        /// Функция отрисовывает графики состояния
        /// </summary>
        private void DrawGraph()
        {
            // Rebuilds the master pane from scratch: all existing panes and curves are discarded
            // and exactly four new panes are created, with indices 0–3 matching sensors 1–4 and
            // the index argument of UpdatePlot.
            zedGraphControl1.Visible = true;
            _plot_masterPane.PaneList.Clear();
            _plot_masterPane.Add(new GraphPane());
            _plot_masterPane.Add(new GraphPane());
            _plot_masterPane.Add(new GraphPane());
            _plot_masterPane.Add(new GraphPane());

            for (int i = 0; i < _plot_masterPane.PaneList.Count; i++)
            {
                _plot_masterPane.PaneList[i].Legend.IsVisible = false;
                _plot_masterPane.PaneList[i].XAxis.MajorGrid.IsVisible = true;
                _plot_masterPane.PaneList[i].YAxis.MajorGrid.IsVisible = true;
                _plot_masterPane.PaneList[i].XAxis.IsVisible = true;
                _plot_masterPane.PaneList[i].YAxis.IsVisible = true;
            }


            // Uses the same disable bits 6–9 as the tab logic; a disabled sensor's pane is titled
            // as switched off but still receives its three curves below.
            if (!(Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 6)) == true))
                _plot_masterPane.PaneList[0].Title.Text = "Концентрация [EC1]" + Utils.UShortArrayToString(Library.Sens1_ElHim1.ASCII_Formula);
            else
                _plot_masterPane.PaneList[0].Title.Text = "[EC1] Отключен";

            if (!(Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 7)) == true))
                _plot_masterPane.PaneList[1].Title.Text = "Концентрация [EC2]" + Utils.UShortArrayToString(Library.Sens2_ElHim2.ASCII_Formula);
            else
                _plot_masterPane.PaneList[1].Title.Text = "[EC2] Отключен";

            if (!(Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 8)) == true))
                _plot_masterPane.PaneList[2].Title.Text = "Концентрация [O2]" + Utils.UShortArrayToString(Library.Sens3_O2.ASCII_Formula);
            else
                _plot_masterPane.PaneList[2].Title.Text = "[O2] Отключен";

            if (!(Convert.ToBoolean(Bits.getBit(Library.hHolds.Device_SecretParam, 9)) == true))
                _plot_masterPane.PaneList[3].Title.Text = "Концентрация [IR/TC]" + Utils.UShortArrayToString(Library.Sens4_IRTK.ASCII_Formula);
            else
                _plot_masterPane.PaneList[3].Title.Text = "[IR/TC] Отключен";


            // Each pane gets a thick black data curve plus blue minimum and red maximum curves.
            // ElementAt(i) requires each of the three _plot_list_* collections to hold at least
            // four series, and UpdatePlot appends points to these same series by index.
            for (int i = 0; i < _plot_masterPane.PaneList.Count; i++)
            {
                _plot_masterPane.PaneList[i].CurveList.Add(new LineItem("", _plot_list_data.ElementAt(i), Color.Black, SymbolType.None, 2));
                _plot_masterPane.PaneList[i].CurveList.Add(new LineItem("Минимум", _plot_list_min.ElementAt(i), Color.Blue, SymbolType.HDash, 1));
                _plot_masterPane.PaneList[i].CurveList.Add(new LineItem("Максимум", _plot_list_max.ElementAt(i), Color.Red, SymbolType.HDash, 1));
            }




            // SetLayout needs a Graphics object to measure titles and axes; the using block
            // disposes it right after the single-column layout is computed.
            using (Graphics g = this.CreateGraphics())
            { _plot_masterPane.SetLayout(g, PaneLayout.SingleColumn); }
            // AxisChange recomputes the axis ranges from the new curves, and Invalidate schedules
            // a repaint.
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }
        /// <summary>
        /// Adds one sample for sensor index (0–3) at the next x position, updating that sensor's
        /// running minimum and maximum first so their curves plot the extremes seen so far.
        /// </summary>
        private void UpdatePlot(byte index, float newValue)
        {
            if (_plot_min_values[index] > newValue)
                _plot_min_values[index] = newValue;
            if (_plot_max_values[index] < newValue)
                _plot_max_values[index] = newValue;

            // Before the x counter nears UInt32.MaxValue (within 10), it restarts at 0 and the
            // panes are rebuilt through DrawGraph.
            if (_plot_currentx + 10 >= UInt32.MaxValue)
            {
                _plot_currentx = 0;
                DrawGraph();
            }

            // The counter is shared by all four sensors, so each call advances x for every pane; a
            // sensor updated every fourth call places its points four x units apart.
            _plot_currentx++;

            double xmin = 0;
            double xmax = 100;
            // Until _plot_currentx reaches _plot_capacity the x axis stays fixed at
            // 0.._plot_capacity; after that it slides to show the last _plot_capacity units. For
            // example, with capacity 100 and x = 150 the window is 50..150. The initial 0/100
            // values are always overwritten.
            if (_plot_currentx < _plot_capacity)
            {
                xmin = 0;
                xmax = _plot_capacity;
            }
            else
            {
                xmin = _plot_currentx - _plot_capacity;
                xmax = _plot_currentx;
            }
            // The value, the running minimum and the running maximum are stored at the same x, so
            // the three curves stay aligned point for point.
            _plot_list_data.ElementAt(index).Add(_plot_currentx, newValue);
            _plot_list_min.ElementAt(index).Add(_plot_currentx, _plot_min_values[index]);
            _plot_list_max.ElementAt(index).Add(_plot_currentx, _plot_max_values[index]);

            // Only the pane for this sensor gets the new window; the other panes keep their
            // previous x ranges until their own samples arrive.
            zedGraphControl1.MasterPane.PaneList[index].XAxis.Scale.Min = xmin;
            zedGraphControl1.MasterPane.PaneList[index].XAxis.Scale.Max = xmax;
            zedGraphControl1.MasterPane.PaneList[index].AxisChange();

            // Update paints any invalid area synchronously, and Invalidate then marks the control
            // for another repaint with the new points.
            zedGraphControl1.AxisChange();
            zedGraphControl1.Update();
            zedGraphControl1.Invalidate();
        }
        /// <summary>
        /// Re-adds a hidden page at the end of the tab strip, not at its former position; the
        /// TabPage object must still exist, because HideTab only detaches it.
        /// </summary>
        private void ShowTab(TabPage tab)
        {
            if (!tabControl1.TabPages.Contains(tab))
            {
                tabControl1.TabPages.Add(tab);
            }
        }
        /// <summary>
        /// Removes the page from the control without disposing it, so the field still holds it for
        /// a later ShowTab.
        /// </summary>
        public void HideTab(TabPage tab)
        {
            if (tabControl1.TabPages.Contains(tab))
            {
                tabControl1.TabPages.Remove(tab);
            }
        }
        /// <summary>
        /// Disables the tab area and most toolbar actions during long operations, while the
        /// connect, settings and language buttons stay untouched. Unlocking always makes the graph
        /// visible, even if it was hidden before locking.
        /// </summary>
        public void LockForm(bool locked)
        {
            tabControl1.Enabled = !locked;
            toolStripButton_about.Enabled = !locked;
            toolStripButton_calibrate.Enabled = !locked;
            toolStripButton_Library.Enabled = !locked;
            toolStripButton_read_config.Enabled = !locked;
            toolStripButton_service.Enabled = !locked;
            toolStripButton_screen_refresh.Enabled = !locked;
            toolStripButton_archive.Enabled = !locked;
            toolStripSplitButton_ROMA.Enabled = !locked;
            this.zedGraphControl1.Visible = !locked;
        }
        /// <summary>
        /// Puts the form into the disconnected state: the connect button is ready, settings are
        /// enabled, the banner is shown, and device actions are both disabled and hidden. Library
        /// stays visible only in service mode, and the language button is hidden but left enabled.
        /// </summary>
        public void UI_offline()
        {
            zedGraphControl1.Visible = false;
            toolStripButton_connect.Text = "Подключить";
            toolStripButton_connect.Image = Properties.Resources.gtk_disconnect;
            toolStripButton_connect.Enabled = true;
            label_status.Image = Properties.Resources.network_offline;
            label_status.Text = "Отключен";
            toolStripButton_settings.Enabled = true;
            pictureBox_banner.Visible = true;

            // Disabling and hiding are separate properties; both are set so a later change to only
            // one of them does not expose a working button.
            toolStripButton_read_config.Enabled = false;
            toolStripButton_calibrate.Enabled = false;
            toolStripButton_service.Enabled = false;
            toolStripSplitButton_ROMA.Enabled = false;

            toolStripButton_read_config.Visible = false;
            toolStripButton_calibrate.Visible = false;
            toolStripButton_service.Visible = false;
            toolStripSplitButton_ROMA.Visible = false;
            this.toolStripButton_archive.Visible = false;
            toolStripButton_screen_refresh.Enabled = false;
            this.toolStripButton_archive.Enabled = false;
            toolStripButton_lang.Visible = false;
            toolStripButton_lang.Enabled = true;
            this.toolStripButton_Library.Visible = Program.SERVICE_MODE;

            toolStripSeparator2.Visible = false;
            toolStripSeparator3.Visible = false;
            toolStripSeparator4.Visible = false;
            toolStripSeparator5.Visible = false;


            // The sensor editors and their write and change buttons are disabled here; UI_online
            // re-enables them.
            controlSensorUser1.Enabled = false;
            controlSensorUser2.Enabled = false;
            controlSensorUser3.Enabled = false;
            controlSensorUser4.Enabled = false;

            button_sens1_write.Enabled = false;
            button_sens2_write.Enabled = false;
            button_sens3_write.Enabled = false;
            button_sens4_write.Enabled = false;

            button_sens1_change.Enabled = false;
            button_sens2_change.Enabled = false;
            button_sens3_change.Enabled = false;
            button_sens4_change.Enabled = false;


        }
        /// <summary>
        /// Sets up offline work without a device: the sensor editors are enabled, but every write
        /// button and device-parameter control is disabled, and the form is then filled from
        /// whatever values Library currently holds.
        /// </summary>
        public void GoToOfflineMode()
        {
            zedGraphControl1.Visible = false;

            toolStripButton_connect.Text = "Подключить";
            toolStripButton_connect.Image = Properties.Resources.gtk_disconnect;
            toolStripButton_connect.Enabled = true;
            label_status.Image = Properties.Resources.network_offline;
            label_status.Text = "Оффлайн режим работы...";

            pictureBox_banner.Visible = false;
            this.toolStripButton_archive.Visible = false;
            toolStripButton_read_config.Visible = false;
            toolStripButton_calibrate.Visible = false;
            toolStripButton_service.Visible = false;
            // The ROMA button is hidden here, but its visibility is set again from
            // Program.ROMIN_MODE further down, and that later assignment wins.
            toolStripSplitButton_ROMA.Visible = false;
            toolStripButton_lang.Visible = true;

            toolStripSeparator1.Visible = false;
            toolStripSeparator2.Visible = false;
            toolStripSeparator3.Visible = false;
            toolStripSeparator4.Visible = false;
            toolStripSeparator5.Visible = false;
            toolStripSplitButton_ROMA.Visible = Program.ROMIN_MODE;
            this.toolStripButton_Library.Visible = Program.SERVICE_MODE;



            // Only the four sensor editors stay editable offline; every button that would send
            // data to the device is disabled below.
            controlSensorUser1.Enabled = true;
            controlSensorUser2.Enabled = true;
            controlSensorUser3.Enabled = true;
            controlSensorUser4.Enabled = true;



            button_sens1_write.Enabled = false;
            button_sens2_write.Enabled = false;
            button_sens3_write.Enabled = false;
            button_sens4_write.Enabled = false;

            button_sens1_change.Enabled = false;
            button_sens2_change.Enabled = false;
            button_sens3_change.Enabled = false;
            button_sens4_change.Enabled = false;

            button_write_onoff_params.Enabled = false;

            Device_button_write_date.Enabled = false;
            button_write_serial.Enabled = false;
            button_write_interval.Enabled = false;

            Device_button_save_build_time.Enabled = false;
            Device_button_save_veryfy_time.Enabled = false;
            button_write_active_sensors.Enabled = false;
            button_system_config_editor.Enabled = false;

            Service_checkBox_Sens1.Enabled = false;
            Service_checkBox_Sens2.Enabled = false;
            Service_checkBox_Sens3.Enabled = false;
            Service_checkBox_Sens4.Enabled = false;

            Device_numericUpDown_interval.Enabled = false;

            Param_checkBox_EC1_Autocalib.Enabled = false;
            Param_checkBox_EC2_Autocalib.Enabled = false;
            Param_checkBox_O2_Autocalib.Enabled = false;
            Param_checkBox_IRTC_Autocalib.Enabled = false;

            Param_checkBox_Remove_CalibMenu.Enabled = false;
            Param_checkBox_EnableOFF_WithoutDock.Enabled = false;
            Param_checkBox_limit_I.Enabled = false;

            Param_checkBox_disable_check_on_start_EC1.Enabled = false;
            Param_checkBox_disable_check_on_start_EC2.Enabled = false;

            Param_checkBox_EC1_linear.Enabled = false;
            Param_checkBox_EC1_temp.Enabled = false;
            Param_checkBox_EC2_linear.Enabled = false;
            Param_checkBox_EC2_temp.Enabled = false;
            Param_checkBox_O2_linear.Enabled = false;
            Param_checkBox_O2_temp.Enabled = false;
            Param_checkBox_TC_linear.Enabled = false;
            Param_checkBox_TC_temp.Enabled = false;

            // The service sensor checkboxes are disabled twice in this method; the second pass
            // changes nothing.
            Service_checkBox_Sens1.Enabled = false;
            Service_checkBox_Sens2.Enabled = false;
            Service_checkBox_Sens3.Enabled = false;
            Service_checkBox_Sens4.Enabled = false;

            comboBox_sensor_select.Enabled = false;
            Param_checkBox_dispaly_onoff_in_menu.Enabled = false;

            // The order matters: CreateInputTable runs before UpdateInputs, and UpdateHolds sits
            // between them, redrawing the graph and refilling the controls from Library.
            CreateInputTable();
            UpdateHolds();
            UpdateInputs();
        }
        /// <summary>
        /// Puts the form into the connected state, with the connect button switched to disconnect
        /// and every device action and editing control enabled; settings are disabled while a
        /// connection is open. The graph's visibility is not set here, because DrawGraph makes it
        /// visible.
        /// </summary>
        public void UI_online()
        {
            toolStripButton_connect.Text = "Отключить";
            toolStripButton_connect.Image = Properties.Resources.gtk_connect;
            toolStripButton_connect.Enabled = true;
            pictureBox_banner.Visible = false;
            label_status.Image = Properties.Resources.network_idle;
            label_status.Text = "Подключение установлено...";
            toolStripButton_read_config.Enabled = true;
            toolStripButton_calibrate.Enabled = true;

            toolStripButton_settings.Enabled = false;
            toolStripButton_service.Enabled = true;

            toolStripButton_screen_refresh.Enabled = true;
            toolStripButton_archive.Enabled = true;
            this.toolStripButton_archive.Visible = true;
            toolStripButton_read_config.Visible = true;
            toolStripButton_calibrate.Visible = true;
            toolStripButton_service.Visible = true;
            // As in GoToOfflineMode, the ROMA visibility set here is overridden by
            // Program.ROMIN_MODE a few lines below.
            toolStripSplitButton_ROMA.Visible = true;
            toolStripButton_lang.Visible = false;

            toolStripSeparator1.Visible = true;
            toolStripSeparator2.Visible = true;
            toolStripSeparator3.Visible = true;
            toolStripSeparator4.Visible = true;
            toolStripSeparator5.Visible = true;

            // Of the methods here, only this one sets splitContainer1.Enabled.
            splitContainer1.Enabled = true;
            toolStripSplitButton_ROMA.Visible = Program.ROMIN_MODE;
            this.toolStripButton_Library.Visible = Program.SERVICE_MODE;

            // The enable list here matches the disable list in GoToOfflineMode, so moving between
            // the two states leaves no write control stuck disabled; a new device control needs
            // adding to both lists.
            controlSensorUser1.Enabled = true;
            controlSensorUser2.Enabled = true;
            controlSensorUser3.Enabled = true;
            controlSensorUser4.Enabled = true;

            button_sens1_write.Enabled = true;
            button_sens2_write.Enabled = true;
            button_sens3_write.Enabled = true;
            button_sens4_write.Enabled = true;

            button_sens1_change.Enabled = true;
            button_sens2_change.Enabled = true;
            button_sens3_change.Enabled = true;
            button_sens4_change.Enabled = true;

            button_write_onoff_params.Enabled = true;

            Device_button_write_date.Enabled = true;
            button_write_serial.Enabled = true;
            button_write_interval.Enabled = true;

            Device_button_save_build_time.Enabled = true;
            Device_button_save_veryfy_time.Enabled = true;
            button_write_active_sensors.Enabled = true;
            button_system_config_editor.Enabled = true;

            Service_checkBox_Sens1.Enabled = true;
            Service_checkBox_Sens2.Enabled = true;
            Service_checkBox_Sens3.Enabled = true;
            Service_checkBox_Sens4.Enabled = true;

            Device_numericUpDown_interval.Enabled = true;

            Param_checkBox_EC1_Autocalib.Enabled = true;
            Param_checkBox_EC2_Autocalib.Enabled = true;
            Param_checkBox_O2_Autocalib.Enabled = true;
            Param_checkBox_IRTC_Autocalib.Enabled = true;

            Param_checkBox_Remove_CalibMenu.Enabled = true;
            Param_checkBox_EnableOFF_WithoutDock.Enabled = true;
            Param_checkBox_limit_I.Enabled = true;

            Param_checkBox_disable_check_on_start_EC1.Enabled = true;
            Param_checkBox_disable_check_on_start_EC2.Enabled = true;

            Param_checkBox_EC1_linear.Enabled = true;
            Param_checkBox_EC1_temp.Enabled = true;
            Param_checkBox_EC2_linear.Enabled = true;
            Param_checkBox_EC2_temp.Enabled = true;
            Param_checkBox_O2_linear.Enabled = true;
            Param_checkBox_O2_temp.Enabled = true;
            Param_checkBox_TC_linear.Enabled = true;
            Param_checkBox_TC_temp.Enabled = true;

            Service_checkBox_Sens1.Enabled = true;
            Service_checkBox_Sens2.Enabled = true;
            Service_checkBox_Sens3.Enabled = true;
            Service_checkBox_Sens4.Enabled = true;

            comboBox_sensor_select.Enabled = true;
            Param_checkBox_dispaly_onoff_in_menu.Enabled = true;
        }

    }
}

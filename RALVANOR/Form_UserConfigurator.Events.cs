/*
 * Handles the configurator form's events: on first show it loads the COM settings, probes the port
 * and falls back to the settings dialog, and it can then auto-connect. Most device actions share
 * one pattern: validate input, call LockForm(true), then set BW_ACTION to an ActionCode for the
 * background work. The rest covers the following: clipboard helpers for the LoRa key fields, label
 * highlighting by wireless mode, chart menu localisation, and a language switch that re-applies
 * form resources. It also covers firmware update, which starts an external loader process with the
 * COM name and file path from Library.hComSettings.
 */
#pragma warning disable 162
#pragma warning disable 168

using System;
using System.IO.Ports;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using LIB_414;

namespace RALVANOR
{
    public partial class Form_UserConfigurator : Form
    {
        /*Событие загрузки формы*/
        private void Form_UserConfigurator_Shown(object sender, EventArgs e)
        {            
            // Any nonzero LAST_LANG selects Lang = true; only 0 gives false.
            if (Properties.Settings.Default.LAST_LANG == 0) Lang = false; else Lang = true;            
            try
            {
                label_status_port.Text = "Порт: " + Properties.Settings.Default.COM_NAME;

                // The loaded settings are kept in Library.hComSettings, which is also the source
                // of the port name passed to the firmware loader.
                Library.hComSettings = Program.LoadComSettings();
                
                // A false result is turned into an exception so it takes the same recovery path as
                // a load failure.
                if (!Utils.CreateConnection(Library.hComSettings))
                {
                    throw new Exception("Невозможно создать подключение");
                }
            }
            catch (Exception ex)
            {
                Program.printLog("Ошибка загрузки COM порта. " + ex.Message, 2);
                // The settings dialog is modal, so the label below rereads COM_NAME only after the
                // user closes it.
                Form_Settings frm = new Form_Settings();
                frm.ShowDialog();
                label_status_port.Text = "Порт: " + Properties.Settings.Default.COM_NAME;
            }

            try
            {
                // A null Port is treated like a failed open: the label is marked unavailable and
                // the throw lands in the catch below.
                if (Library.hConnection.Port != null)
                {                   
                   // Opening and at once closing the port is a probe; any exception from either
                   // call reaches the catch and opens the settings dialog.
                   Library.hConnection.OpenPort();
                   Library.hConnection.ClosePort();

                   label_status_port.Text = "Порт: " + Properties.Settings.Default.COM_NAME;
                }
                else
                {
                    label_status_port.Text = "Порт: " + Properties.Settings.Default.COM_NAME + " недоступен";

                    throw new Exception("Не задан порт");
                }
            }
            catch (Exception ex)
            {
                label_status_port.Text = "Порт: " + Properties.Settings.Default.COM_NAME + " недоступен";
                
                Program.printLog("Ошибка загрузки COM порта. " + ex.Message, 2);

                Form_Settings frm = new Form_Settings();
                frm.ShowDialog();

                label_status_port.Text = "Порт: " + Properties.Settings.Default.COM_NAME;
            }

            // The connect handler is called directly, so auto-connect runs only after both port
            // checks above have finished.
            if (Program.autoConnect)
            {            
                toolStripButton_connect_Click(this, new EventArgs());
            }
        }

        #region ОБРАБОТЧИКИ СОБЫТИЙ
        private void comboBox_sensor_select_DropDownClosed(object sender, EventArgs e)
        {
            // Shows the reminder only when the selected index differs from bit 10 of
            // Device_SecretParam as returned by Bits.getBit.
            if (comboBox_sensor_select.SelectedIndex != Bits.getBit(Library.hHolds.Device_SecretParam, 10))
            {
                MessageBox.Show(this, "Вы поменяли тип сенсора. Не забудьте настроить системные параметры сенсора.",
                    "Напоминание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /*Блокируем прокрутку колёсиком для ComboBox*/
        private void comboBox_sensor_select_MouseWheel(object sender, EventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }


        /*Блокируем прокрутку колёсиком для ComboBox*/
        private void comboBox_sensor_select_MouseWheel2(object sender, EventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /*Выделить текст в RTB*/
        private void context_rtb_markall_Click(object sender, EventArgs e)
        {
            tb_logs.Focus();
            // Select(0, TextLength) rather than SelectAll: Mono's SelectAll selects nothing the
            // first time after text was appended.
            tb_logs.Select(0, tb_logs.TextLength);
        }

        /*Скопировать в буффер обмена выделенный текст из RTB*/
        private void context_rtb_copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so nothing is copied when no text is
            // selected.
            if (tb_logs.SelectedText != String.Empty)
                Clipboard.SetText(tb_logs.SelectedText);
        }

        /*Очистить RTB*/
        private void context_rtb_clear_Click(object sender, EventArgs e)
        {
            tb_logs.Clear();
        }

        /*Обработчик нажатия правой клавиши мыши на RTB*/
        private void tb_logs_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Uses the static Program.form_Configurator rather than this, and recolors the form
            // plus its four sensor user controls.
            UpdateColorControls(Program.form_Configurator);
            UpdateColorControls(Program.form_Configurator.controlSensorUser1);
            UpdateColorControls(Program.form_Configurator.controlSensorUser2);
            UpdateColorControls(Program.form_Configurator.controlSensorUser3);
            UpdateColorControls(Program.form_Configurator.controlSensorUser4);
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Recolors only the form passed in, not the four sensor controls that the other button
            // also covers.
            UpdateColorControls(Program.form_Configurator);
        }

        /*Событие построения контекстного меню для графика*/
        private void zedGraphControl1_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraph.ZedGraphControl.ContextMenuObjectState objState)
        {
            // Items are addressed by position in the chart's built-in menu, so these indexes
            // depend on that menu's order.
            menuStrip.Items[0].Text = "Копировать";
            menuStrip.Items[1].Text = "Сохранить как картинку…";
            menuStrip.Items[2].Text = "Параметры страницы…";
            menuStrip.Items[3].Text = "Печать…";
            menuStrip.Items[4].Text = "Показывать значения в точках…";
            menuStrip.Items[7].Text = "Установить масштаб по умолчанию…";
            // The first RemoveAt(2) drops the page-setup item, and the print item then moves down
            // to index 2. The second call removes it, so the item renamed at index 7 ends up at
            // index 5.
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.RemoveAt(2);
        }

        /*кнопка записать системное время - для системного таба*/
        private void Device_button_system_datetime_Click(object sender, EventArgs e)
        {
            // This format is the first of the four patterns the write-date handler tries.
            this.Device_maskedTextBox_datetime.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
        }


        /*кнопка записать системное время - для таба пролома*/
        private void Device_button_system_datetime2_Click(object sender, EventArgs e)
        {
            // This is the only pattern that the verify-time handler accepts.
            Device_maskedTextBox_verify.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
        }

        /*кнопка "Записать в прибор дату"*/
        private void Device_button_write_date_Click(object sender, EventArgs e)
        {
            try
            {
              IFormatProvider culture = new System.Globalization.CultureInfo("ru-RU", true);
              // The nested catches try four separators in turn: dots, spaces, slashes, then
              // hyphens. The first pattern that parses wins, and later ones are never tried.
              Library.DTime_forSave = DateTime.ParseExact(Device_maskedTextBox_datetime.Text, "dd.MM.yyyy HH:mm", culture);
            }
            catch (Exception exp)
            {
                try
                {
                    IFormatProvider culture = new System.Globalization.CultureInfo("ru-RU", true);
                    Library.DTime_forSave = DateTime.ParseExact(Device_maskedTextBox_datetime.Text, "dd MM yyyy HH:mm", culture);
                }
                catch
                {
                    try
                    {
                        IFormatProvider culture = new System.Globalization.CultureInfo("ru-RU", true);
                        Library.DTime_forSave = DateTime.ParseExact(Device_maskedTextBox_datetime.Text, "dd/MM/yyyy HH:mm", culture);
                    }
                    catch
                    {
                        try
                        {
                            IFormatProvider culture = new System.Globalization.CultureInfo("ru-RU", true);
                            Library.DTime_forSave = DateTime.ParseExact(Device_maskedTextBox_datetime.Text, "dd-MM-yyyy HH:mm", culture);
                        }
                        catch
                        {
                            // When all four patterns fail, DTime_forSave is set to the current
                            // time and the method returns before LockForm, so no write action is
                            // queued.
                            Library.DTime_forSave = DateTime.Now;
                            // exp is the exception from the first (dot-separated) attempt, so its
                            // message describes that format.
                            MessageBox.Show(this, "Дата некорректна. Введена текущая дата. Ошибка:  " + exp.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }

            /*блокируем форму и начинаем производить запись времени в прибор*/
            LockForm(true);

            // The action code is set only after the form is locked, and only when a date was
            // parsed.
            BW_ACTION = ActionCode.WRITE_TIME_DEVICE;
        }

        /*кнопка записать время сравнения*/
        private void Device_button_save_veryfy_time_Click(object sender, EventArgs e)
        {
            try
            {
                IFormatProvider culture = new System.Globalization.CultureInfo("ru-RU", true);
                    // Only the dot-separated pattern is accepted here, unlike the four fallbacks
                    // of the write-date handler.
                    Library.DTime_forSave = DateTime.ParseExact(Device_maskedTextBox_verify.Text, "dd.MM.yyyy HH:mm", culture);
            }
            catch(Exception exp)
            {
                MessageBox.Show(this, "Дата некорректна. Ошибка:  " + exp.Message,"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips LockForm and leaves BW_ACTION unchanged.
                return;
            }

            /*блокируем форму и начинаем производить запись времени в прибор*/
            LockForm(true);

            /*установка действия для фоновой задачи, которая запускает запись времени в прибор*/
            BW_ACTION = ActionCode.WRITE_TIME_CALIB;
        }
        #endregion

        /// <summary>
        /// form.Bounds and Cursor.Position are both screen coordinates for a top-level form, so the
        /// check runs before the conversion to client coordinates. The method returns null when the
        /// cursor is outside the form.
        /// </summary>
        public static Control FindControlAtCursor(Form form)
        {
            Point pos = Cursor.Position;
            if (form.Bounds.Contains(pos))
                return FindControlAtPoint(form, form.PointToClient(pos));
            return null;
        }

        /// <summary>
        /// Recurses depth-first and returns the deepest visible control under pos. At each level it
        /// takes the first matching child in Controls order, which in WinForms is front-to-back
        /// z-order.
        /// </summary>
        public static Control FindControlAtPoint(Control container, Point pos)
        {
            Control child;
            foreach (Control c in container.Controls)
            {
                if (c.Visible && c.Bounds.Contains(pos))
                {
                    // Subtracting the child's Left and Top turns pos into the child's own
                    // coordinate space before recursing. For example, (50, 40) inside a child at
                    // (10, 10) becomes (40, 30).
                    child = FindControlAtPoint(c, new Point(pos.X - c.Left, pos.Y - c.Top));
                    if (child == null)
                        return c;
                    else
                        return child;
                }
            }
            // Null means no visible child contains the point, and the caller then returns the
            // container itself.
            return null;
        }

        private void pictureBox_banner_Click(object sender, EventArgs e)
        {
        }

        private void сброситьФлагОткрытияКорпусаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form is locked before the action code is set, the same order used by the other
            // device actions.
            LockForm(true);
            //ставим действие для фоновой задачи, которая сбрасывает этот флаг
            Program.printLog("Запрос на сброс флага открытия корпуса", 0);
            BW_ACTION = ActionCode.ABORT_OPENFLAG;
        }

        private void сброситьЛогToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same lock-then-action sequence as the open-flag reset, here with ABORT_LOG.
            LockForm(true);
            //ставим действие для фоновой задачи, которая сбрасывает лог
            Program.printLog("Запрос на сброс лога", 0);
            BW_ACTION = ActionCode.ABORT_LOG;
        }

        private void ChangeFormLanguage(string newLanguageString)
        {


            // The manager reads the resources embedded for this form type, and ApplyResources sets
            // each property stored under the given name key for the chosen culture.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_UserConfigurator));
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(newLanguageString);

            // Only the form's direct children are visited here; controls nested inside containers
            // are not passed to ApplyResources by this loop.
            foreach (Control control in this.Controls)
            {
                resources.ApplyResources(control, control.Name, cultureInfo);               
            }

            // "$this" is the resource key for the form's own properties.
            resources.ApplyResources(this, "$this", cultureInfo);

            // Tool strip items are not in Controls, so they are localised in a separate pass.
            foreach ( ToolStripItem _t in toolStrip1.Items.Cast<ToolStripItem>() )
            {
                resources.ApplyResources(_t, _t.Name, cultureInfo); 
            }
        }

        /*Функция определяет выбранный бал из списка языков и формирует нужную строку для интернационализации*/
        private void apply_lang()
        {
            // The button shows the language it switches to, so the English branch labels it with
            // the Russian name and image, and the reverse.
            if (Lang)
            {
                toolStripButton_lang.Text = "Русский";
                toolStripButton_lang.Image = Properties.Resources.lang_rus;
                // CurrentUICulture is set before ChangeFormLanguage, so other resource lookups on
                // this thread also use the new culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                pictureBox_banner.Image = Properties.Resources.banner_eng;
               
                ChangeFormLanguage("en-US");
            }
            else
            {
                toolStripButton_lang.Text = "English";
                toolStripButton_lang.Image = Properties.Resources.lang_eng;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
                pictureBox_banner.Image = Properties.Resources.banner;

                ChangeFormLanguage("ru-RU");
            }

            // The title shows VERSIA and the linker timestamp; "d" formats that date by the
            // thread's CurrentCulture, which this method does not change.
            DateTime linkerTimestamp = Program.GetLinkerTime(Assembly.GetExecutingAssembly(), null);
            this.Text = "ПГ-414. Версия " + VERSIA + " от " + linkerTimestamp.ToString("d");
        }

        private void Form_UserConfigurator_Load(object sender, EventArgs e)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /*12.05.2022 Заглушки для функционала обновления встроенного ПО*/

        private void загрузкаВстроенногоПОToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        
        private void openFirmWare_FileOk(object sender, CancelEventArgs e)
        {
            DialogResult drslt;
            // The current version text comes from hex digits with a dot after the first, so 0x235
            // gives "2.35". The version offered for upload comes from parseFW on the file name.
            drslt = MessageBox.Show("Вы действительно хотите запустить обновление внутреннего ПО? Текущая версия ПО: " + Library.hHolds.Device_Firmware.ToString("X").Insert(1, ".") + ". Загружаемая: " + parseFW(openFirmWare.SafeFileName), "Обновление внутреннего ПО", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            // The word holds BCD digits (0x0235 is 2.35). The extra warning appears only when
            // the version is below 2.00 and the first answer was Yes.
            if (Library.hHolds.Device_Firmware < 0x200)
            {
                // The warning dialog replaces drslt, so answering No here cancels the update.
                if (drslt == DialogResult.Yes)
                    drslt = MessageBox.Show("Внимание! Данный метод подходит только для обновления версий 2.XX и старше. Продолжить?", "Обновление внутреннего ПО", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            if (drslt == DialogResult.Yes)
            {
                // Starting the loader requires the OK click after the user has removed and
                // switched off the device.
                drslt = MessageBox.Show("Достаньте прибор из док-станции, после чего отключите его. Затем нажмите кнопку ОК", "Обновление внутреннего ПО", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (drslt == DialogResult.OK)
                {
                    Process controlProg = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = "loader.exe";
                    // Arguments are the COM port name, then the firmware path in quotes so spaces
                    // in the path stay one argument.
                    startInfo.Arguments = Library.hComSettings.sName + " \"" + openFirmWare.FileName + "\"";
                    controlProg.StartInfo = startInfo;
                    // Start does not wait for the loader to exit, so this handler returns while
                    // the update is still running.
                    controlProg.Start();
                }
            }
        }

        /// <summary>
        /// Collects characters from the second underscore up to the third one. For example,
        /// "fw_dev_235_r.bin" yields "_235", and "fw_dev_235.bin" yields "_235.bin".
        /// </summary>
        private string parseFW(string FileName)
        {
            string ourfw = "";
            byte slash_occured = 0;
            for (int i = 0; i < FileName.Length; i++)
            {
                if (FileName[i] == '_') slash_occured++;
                // Once a third underscore raises the count to 3, collecting stops for the rest of
                // the name.
                if (slash_occured == 2)
                {
                    ourfw += FileName[i];
                }
            }
            // Drops the leading underscore of the collected run, so "_235" becomes "235". A name
            // with fewer than two underscores returns an empty string.
            if (ourfw.Length > 0)
                ourfw = ourfw.Substring(1);
            return ourfw;
        }
        
        private void tsB_Update_Click(object sender, EventArgs e)
        {
            Program.printLog("Обновление внутреннего ПО прибора", 0);
            // The connect button is clicked first only when its caption starts with the given
            // character, so its handler runs before the file dialog opens.
            if (toolStripButton_connect.Text[0] == '\u041E') toolStripButton_connect.PerformClick();
            // Choosing a file triggers openFirmWare_FileOk, which asks for confirmation and starts
            // the loader.
            openFirmWare.ShowDialog();
            
        }

        private void сбросЗащитыТCСенсораToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same lock-then-action sequence as the other device commands, here with
            // CLEAR_OVER_TC.
            LockForm(true);
            Program.printLog("Сброс защиты ТК сенсора", 0);
            BW_ACTION = ActionCode.CLEAR_OVER_TC;
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void lbOTAAppEUI_Click(object sender, EventArgs e)
        {
            // Single click copies the key text exactly as shown; the matching DoubleClick handler
            // copies it without hyphens.
            Clipboard.SetData(DataFormats.Text, tbOTAAAppEUI.Text);
        }

        private void cbWirelessMod_SelectedIndexChanged(object sender, EventArgs e)
        {

            Color active_bg = Color.FromArgb(130, 200, 100);
            Color transparent = Color.Transparent;


            // Index 0 highlights the NwkSKey and ABP AppSKey labels, and index 1 highlights the
            // OTAA AppSKey and AppEUI labels. Index 2 and any other index, including -1 with no
            // selection, clear all four.
            switch (cbWirelessMod.SelectedIndex)
            {
                case (0):
                    lbNwkSKey.BackColor = active_bg;
                    lbABPAppSkey.BackColor = active_bg;
                    lbOTAAAppSKey.BackColor = transparent;
                    lbOTAAppEUI.BackColor = transparent;
                    break;
                case (1):
                    lbNwkSKey.BackColor = transparent;
                    lbABPAppSkey.BackColor = transparent;
                    lbOTAAAppSKey.BackColor = active_bg;
                    lbOTAAppEUI.BackColor = active_bg;
                    break;
                case (2):
                    lbNwkSKey.BackColor = transparent;
                    lbABPAppSkey.BackColor = transparent;
                    lbOTAAAppSKey.BackColor = transparent;
                    lbOTAAppEUI.BackColor = transparent;
                    break;
                default:
                    lbNwkSKey.BackColor = transparent;
                    lbABPAppSkey.BackColor = transparent;
                    lbOTAAAppSKey.BackColor = transparent;
                    lbOTAAppEUI.BackColor = transparent;
                    break;
            }
        }

        private void lbDevAddr_Click(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbDevAddr.Text);
        }

        private void lbDevAddr_DoubleClick(object sender, EventArgs e)
        {
            // A double click also raises Click first, so the hyphenated copy is replaced by this
            // hyphen-free one. "AA-BB-CC" ends up on the clipboard as "AABBCC".
            Clipboard.SetData(DataFormats.Text, tbDevAddr.Text.Replace("-", ""));
        }

        private void lbNwkSKey_Click(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbNwkSkey.Text);
        }

        private void lbNwkSKey_DoubleClick(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbNwkSkey.Text.Replace("-", ""));
        }

        private void lbABPAppSkey_Click(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbABPAppSkey.Text);
        }

        private void lbABPAppSkey_DoubleClick(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbABPAppSkey.Text.Replace("-", ""));
        }

        private void lbOTAAppEUI_DoubleClick(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbOTAAAppEUI.Text.Replace("-", ""));
        }

        private void lbOTAAAppSKey_Click(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbOTAAAppSkey.Text);
        }

        private void lbOTAAAppSKey_DoubleClick(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbOTAAAppSkey.Text.Replace("-", ""));
        }

        private void lbDevEUI_Click(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbDevEUI.Text);
        }

        private void lbDevEUI_DoubleClick(object sender, EventArgs e)
        {
            Clipboard.SetData(DataFormats.Text, tbDevEUI.Text.Replace("-", ""));
        }

        private void btnRecordLora_Click(object sender, EventArgs e)
        {
            // No field validation happens here; the form is locked and WRITE_Lora_Params is queued
            // straight away.
            LockForm(true);
            BW_ACTION = ActionCode.WRITE_Lora_Params;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not during finalisation,
            // and only when it is not null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}

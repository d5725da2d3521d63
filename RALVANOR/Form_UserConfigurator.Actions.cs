/*
 * Event handlers for the main configurator window. They turn toolbar, button and menu clicks into
 * requests for a BackgroundWorker, and turn the worker's progress reports back into screen
 * updates. Most write handlers lock the form and stage data in Library or in form fields such as
 * PARAM_ON_OFF, PARAM_ON_OFF2, IMMOBILITY_TIMER or ROMIN_SECRET_CODE, and only then set BW_ACTION.
 * The worker reports its state as a StatusCode carried in the progress percentage, with an
 * optional text in UserState. backgroundWorker_ProgressChanged dispatches on that code to update
 * the status bar, the log and the calibration dialog held in Program.form_Calibrate. The connect
 * button stops a running worker by setting BW_ACTION to DISCONNECT and calling CancelAsync, and
 * RunWorkerCompleted resets BW_ACTION and returns the window to its offline state.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using RALVANOR.Properties; // для настроек пользователя (устанавливаются через GUI и сохраняются автоматически)
using System.Diagnostics; 
using System.ComponentModel;
using System.Threading;
using LIB_414;
using System.IO;
using System.Drawing;

namespace RALVANOR
{
    public partial class Form_UserConfigurator : Form
    {
        /// <summary>
        /// Обработчик события обновления прогресса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker's ReportProgress integer is read back as a StatusCode rather than as a
            // percentage. In WinForms this event is raised on the UI thread, so every branch can
            // touch controls and other forms directly.
            switch ((StatusCode)e.ProgressPercentage)
            {
                // Disconnected, WriteConfig, Calib_Zero_Stop, Calib_Range_Stop and Paused are
                // accepted but change nothing on screen.
                case StatusCode.Disconnected:
                    break;

                // Order matters here: UI_online enables the read/write controls, and
                // LockForm(true) then keeps the form locked until a later ReadConfig report
                // unlocks it.
                case StatusCode.Connected:
                    UI_online(); // Разрешаем операции чтения/записи
                    LockForm(true);
                    Program.printLog("Связь с прибором установлена..", 0);
                    break;

                // Fresh holding and input values are shown first, and only then is the form
                // unlocked. Any open calibration dialog is then closed.
                case StatusCode.ReadConfig:
                    Program.printLog("Конфигурационные значения считаны с прибора", 0);
                    UpdateHolds();
                    UpdateInputs();
                    label_status.Text = "Конфигурационные значения считаны с прибора";
                    LockForm(false);
                    // The exception is swallowed so this report still completes when there is
                    // nothing to close, for example when Program.form_Calibrate was never created
                    // and is null.
                    try
                    {
                        Program.form_Calibrate.Close();
                    }
                    catch (Exception){}
                    break;

                // This is the periodic input refresh, and it is the only report that flips the
                // status icon.
                case StatusCode.ReadInputs:
                    UpdateInputs(); // Обновляем значения входов на основной форме
                    label_status.Text = "Подключен.";

                    // Each ReadInputs report picks one of two network icons according to TOGGLE,
                    // so the icon alternates whenever TOGGLE changes between reports.
                    if (TOGGLE)
                        label_status.Image = Resources.network_receive;
                    else
                        label_status.Image = Resources.network_transmit;
                    break;

                case StatusCode.WriteConfig:
                    break;

                // The form is unlocked after a code write, and the worker's own result text from
                // UserState is shown as the status.
                case StatusCode.WriteCode:
                    LockForm(false);
                    label_status.Text = e.UserState.ToString();
                    break;

                // The banner is set before updateValues is called. If the update throws, the error
                // text replaces the status line and is logged with level 2.
                case StatusCode.Calib_Opened:
                    Program.form_Calibrate.label_banner.Text = "Готов к калибровке";
                    label_status.Text = "Статус: Открыто окно калибровки";
                    try
                    {
                        Program.form_Calibrate.updateValues();
                    }
                    catch (Exception ex)
                    {
                        label_status.Text = ex.Message;
                        Program.printLog("Ошибка обновления данных в окне калибровки: " + ex.Message, 2);
                    }
                    break;

                // This is the routine refresh of the open calibration dialog. A failure only
                // changes the status text and is not logged.
                case StatusCode.Calib_Update:
                    try //если форма калибровки открыта
                    {
                        Program.form_Calibrate.updateValues();
                    }
                    catch (Exception ex)
                    {
                        label_status.Text = ex.Message;
                    }

                    break;

                // Stable and Unstable both refresh values and call unlockForSave, so saving is
                // allowed either way. Only the banner text tells the user which case was reported.
                case StatusCode.Calib_Stable:
                    try //если форма калибровки открыта
                    {
                        Program.form_Calibrate.updateValues();
                    }
                    catch (Exception ex)
                    {
                        label_status.Text = ex.Message;
                    }

                    // These banner and unlock calls sit outside the try, so they run after the
                    // refresh attempt whether or not it failed.
                    Program.form_Calibrate.label_banner.Text = "Значения стабилизировались. Можно фиксировать значения";
                    Program.form_Calibrate.unlockForSave();
                    break;

                case StatusCode.Calib_Unstable:
                    try //если форма калибровки открыта
                    {
                        Program.form_Calibrate.updateValues();
                    }
                    catch (Exception ex)
                    {
                        label_status.Text = ex.Message;
                    }

                    Program.form_Calibrate.unlockForSave();
                    Program.form_Calibrate.label_banner.Text = "Значения нестабильны. Неправильная работа сенсора";
                    break;

                // On a zero calibration error the dialog's UI is unlocked but completeCalib is not
                // called. The modal message box blocks the UI thread until the user dismisses it.
                case StatusCode.Calib_Zero_Error:
                    label_status.Text = "Статус: Ошибка калибровки нуля";
                    Program.form_Calibrate.label_banner.Text = "Ошибка калибровки нуля";
                    Program.form_Calibrate.lockUI(false);
                    MessageBox.Show(this, "Ошибка калибровки нуля!", "Ошибка калибровки", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                // A successful zero calibration unlocks the dialog, calls completeCalib and then
                // shows a modal confirmation. The range branch below follows the same order.
                case StatusCode.Calib_Zero_Ok:
                    label_status.Text = "Статус: Выполнена калибровка нуля ";
                    Program.printLog("Выполнена калибровка нуля", 0);
                    Program.form_Calibrate.label_banner.Text = "Калибровки нуля успешно завершена";
                    Program.form_Calibrate.lockUI(false);
                    Program.form_Calibrate.completeCalib();
                    MessageBox.Show(this, "Калибровка нуля успешно завершена!", "Калибровка выполнена", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                // Start reports only update the status text, the log and the banner. The dialog
                // stays as it is until an Ok or Error report arrives.
                case StatusCode.Calib_Zero_Start:
                    label_status.Text = "Началась калибровка нуля ";
                    Program.printLog("Началась калибровка нуля", 0);
                    Program.form_Calibrate.label_banner.Text = "Началась калибровка нуля";
                    break;

                case StatusCode.Calib_Zero_Stop:
                    break;

                case StatusCode.Calib_Range_Ok:
                    label_status.Text = "Выполнена калибровка диапазона ";
                    Program.printLog("Выполнена калибровка диапазона", 0);
                    Program.form_Calibrate.label_banner.Text = "Калибровки диапазона успешно завершена";
                    Program.form_Calibrate.lockUI(false);
                    Program.form_Calibrate.completeCalib();
                    MessageBox.Show(this, "Калибровка диапазона успешно завершена!", "Калибровка выполнена", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                // This mirrors Calib_Zero_Error for the range step: the UI is unlocked,
                // completeCalib is not called, and a modal error box is shown.
                case StatusCode.Calib_Range_Error:
                    label_status.Text = "Ошибка калибровки диапазона";
                    Program.form_Calibrate.label_banner.Text = "Ошибка калибровки диапазона";
                    Program.form_Calibrate.lockUI(false);
                    MessageBox.Show(this, "Ошибка калибровки диапазона!", "Ошибка калибровки", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case StatusCode.Calib_Range_Start:
                    label_status.Text = "Началась калибровка диапазона ";
                    Program.printLog("Началась калибровка диапазона", 0);
                    Program.form_Calibrate.label_banner.Text = "Началась калибровка диапазона";
                    break;

                case StatusCode.Calib_Range_Stop:
                    break;

                // Free-form worker messages go to the log at level 0 without touching the status
                // bar.
                case StatusCode.Message:
                    Program.printLog(e.UserState.ToString(), 0);
                    break;

                case StatusCode.Paused:
                    break;

                // Error reports are shown in the status bar and logged at level 2. Their text
                // comes from UserState.
                case StatusCode.Error:
                    label_status.Text = "Ошибка: " + e.UserState?.ToString();
                    Program.printLog("Ошибка: " + e.UserState.ToString(), 2);
                    break;

                // A firmware version mismatch shows the worker's text with an explanatory message
                // box, logs it at level 2 and then switches the UI offline.
                case StatusCode.Version_Error:
                    label_status.Text = e.UserState.ToString();
                    MessageBox.Show(e.UserState.ToString() + ". "+"Текущая версия конфигуратора не позволяет работать с этой версией прошивки прибора. Обратитесь в компанию-производитель", "Некорректная версия", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Program.printLog(e.UserState.ToString(), 2);
                    UI_offline();
                    break;
            }

        }
        
        /// <summary>
        /// Обработчик окончания работы фонового потока (ОБЯЗАТЕЛЬНО!!!!)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs when the worker method returns, whatever the reason. BW_ACTION is reset to
            // DISCONNECT, which is also the value FormClosing treats as "no exchange in progress".
            BW_ACTION = ActionCode.DISCONNECT;
            try
            {
                Program.form_Calibrate.Close();
            }
            catch (Exception){}
            // UI_offline runs last, after any calibration dialog has been closed.
            UI_offline();
        }

        /// <summary>
        /// Обработчик нажания кнопки подключения/отключения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void toolStripButton_connect_Click(object sender, EventArgs e)
        {
            // These three buttons are disabled in both branches, so a second click cannot start or
            // stop the worker twice. Nothing in this handler enables them again.
            toolStripButton_connect.Enabled = false;
            toolStripButton_lang.Enabled = false;
            toolStripButton_settings.Enabled = false;

            // RunWorkerAsync throws if the worker is already busy, so the busy state decides
            // whether this click connects or disconnects.
            if (!backgroundWorker.IsBusy) // Если нет активного процесса запускаем его
            {
                label_status.Image = Resources.dialog_question;
                label_status.Text = "Подключение к прибору ПГ-414";
                apply_lang();
                // The language and the input table are prepared before the worker starts, so its
                // first reports find the controls they update.
                CreateInputTable();
                backgroundWorker.RunWorkerAsync();
            }
            else // прерываем текущий процесс
            {
                // The stop request has two parts: BW_ACTION is set to DISCONNECT and cancellation
                // is requested. CancelAsync only raises CancellationPending, and the worker still
                // has to return before RunWorkerCompleted runs.
                tsB_Update.Visible = true;
                BW_ACTION = ActionCode.DISCONNECT;
                backgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Изменить язык
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_lang_Click(object sender, EventArgs e)
        {
            // Lang is a two-state switch. FormClosing stores it as LAST_LANG, 1 for true and 0 for
            // false.
            Lang = !Lang;
            apply_lang();
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Конфигурация"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_read_config_Click(object sender, EventArgs e)
        {
                // This only queues a configuration read. The form stays locked until a ReadConfig
                // report calls LockForm(false).
                LockForm(true);
                BW_ACTION = ActionCode.READ_CONFIG;
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Калибровка"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_calibrate_Click(object sender, EventArgs e)
        {
          
                // A new calibration dialog is created on every click and stored in
                // Program.form_Calibrate, which is where the progress handler finds it.
                LockForm(true);
                Program.form_Calibrate = new Form_Calibrate();
                // The system-calibration and limit checkboxes are shown only when
                // Program.SERVICE_MODE is true.
                Program.form_Calibrate.checkBox_system_calibrate.Visible = Program.SERVICE_MODE;
                Program.form_Calibrate.chCalibLimDiasble.Visible = Program.SERVICE_MODE;
                // ShowDialog blocks this handler until the dialog closes. Calibration reports
                // still reach the dialog through backgroundWorker_ProgressChanged while it is
                // open.
                Program.form_Calibrate.ShowDialog(this);
            
        }

        /// <summary>
        /// Обработчик нажание кнопки "Содержимое хранилища"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Library_Click(object sender, EventArgs e)
        {
            // The template editor is opened on the sensor list file named by
            // Library.FILE_SENSOR_LIST.
            SensEdit_EditTemplates Sens_Edit_Templates = new SensEdit_EditTemplates(Library.FILE_SENSOR_LIST);
            Sens_Edit_Templates.ShowDialog(this);
        }

        /// <summary>
        /// Обработчик нажатия кнопки "О программе"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_about_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Загрузка паспорта прибора"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_passport_load_Click(object sender, EventArgs e)
        {
           
                LockForm(true);
                // BW_ACTION is set to PAUSE before the import dialog opens, and this handler does
                // not restore it when the dialog closes.
                BW_ACTION = ActionCode.PAUSE;
                Form_PassportImport PassportImport = new Form_PassportImport();
                PassportImport.ShowDialog(this);
           
            
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Установка секретного кода"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ROMA_secretCode1_Click(object sender, EventArgs e)
        {
            LockForm(true);
            // The three secret-code handlers differ only in the constant stored in
            // ROMIN_SECRET_CODE and in the log text. All of them request the same ROMIN_CODE
            // action, which is why the constant must be stored before BW_ACTION is set.
            ROMIN_SECRET_CODE = Utils.Codes.CODE_ROMA_1;
            Program.printLog("Запрос запись секретного кода 1", 0);
            BW_ACTION = ActionCode.ROMIN_CODE;
        }
        private void ROMA_secretCode2_Click(object sender, EventArgs e)
        {
            LockForm(true);
            ROMIN_SECRET_CODE = Utils.Codes.CODE_ROMA_2;
            Program.printLog("Запрос запись секретного кода 2", 0);
            BW_ACTION = ActionCode.ROMIN_CODE;
            
        }
        private void ROMA_secretCode3_Click(object sender, EventArgs e)
        {
            LockForm(true);
            ROMIN_SECRET_CODE = Utils.Codes.CODE_ROMA_3;
            Program.printLog("Запрос запись секретного кода 3", 0);
            BW_ACTION = ActionCode.ROMIN_CODE;
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Сохранение паспорта прибора"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_passport_save_Click(object sender, EventArgs e)
        {
            // The passport is built from the values currently held in Library, so it reflects the
            // last read or the last loaded passport.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Файл конфигурации ПГ-414 (*.psp)|*.psp|All files(*.*)|*.*";
            saveFileDialog.Title = "Сохранить конфигурацию ПГ-414";
            // The default name combines the serial number, built from Device_Serial_Lo and
            // Device_Serial_Hi and printed as an unsigned number, with a "dd-MM-yy_HH-mm" time
            // stamp. The stamp uses hyphens and an underscore instead of colons because Windows
            // file names may not contain colons.
            saveFileDialog.FileName = "Passport_" + ((uint)Bits.ShortsToInteger(Library.hHolds.Device_Serial_Lo, Library.hHolds.Device_Serial_Hi)).ToString() + "_" + DateTime.Now.ToString("dd-MM-yy_HH-mm");
            // Nothing is saved unless the dialog answers OK; an empty name is rejected before the save is tried.
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            if (saveFileDialog.FileName == "")
            {
                MessageBox.Show(this, "Не выбран файл для сохранения конфигурации");
                return;
            }

            try
            {
                // GetPassport gathers the data and SavePassport writes it. Any exception from
                // either is shown to the user and not rethrown.
                Utils.SavePassport(Utils.GetPassport(), saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Ошибка при сохранении конфигурации: " + ex.Message);
            }


        }

        /// <summary>
        /// Обработчик нажатия кнопки "Принудительное обновление состояния дисплея"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_mute_Click(object sender, EventArgs e)
        {
            LockForm(true);
            Program.printLog("Запрос на принудительное обновление дисплея",0);
            BW_ACTION = ActionCode.MUTE_DEVICE;
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Принудительное обновление дисплея"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_screen_refresh_Click(object sender, EventArgs e)
        {
            LockForm(true);
            Program.printLog("Запрос на принудительное обновление дисплея",0);
            BW_ACTION = ActionCode.SCREEN_REFRESH;
        }


        /// <summary>
        /// Обработчие нажатия кнопки "Сброс питания"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_hardreset_Click(object sender, EventArgs e)
        {
            LockForm(true);
            Program.printLog("Запрос на сброс питания",0);
            BW_ACTION = ActionCode.HARD_RESET;
        }


        /// <summary>
        /// Обработчик нажатия кнопки "Сервислные настройки"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_service_ButtonClick(object sender, EventArgs e)
        {
            toolStripButton_service.ShowDropDown();
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Архив"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_archive_Click(object sender, EventArgs e)
        {
            BW_ACTION = ActionCode.DISCONNECT;
            Form_Archive Archive = new Form_Archive();
            Archive.ShowDialog();
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Калибровки и прошивки"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripSplitButton_ROMA_ButtonClick(object sender, EventArgs e)
        {
            toolStripSplitButton_ROMA.ShowDropDown();
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Работа в Offfline"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_offline_Click(object sender, EventArgs e)
        {
            // The open dialog has no filter, so any file can be chosen. LoadPassport decides
            // whether its content is usable.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The passport is loaded in full before any Library field is replaced, so a
                    // load failure leaves the current values untouched.
                    Utils.sPassport Passport = Utils.LoadPassport(openFileDialog.FileName);

                    // загружаем паспорт в библиотеку загрузки
                    Library.hHolds = Passport.Holds;
                    Library.hInputs = Passport.Inputs;
                    Library.Sens1_ElHim1 = Passport.Sensor_EC1;
                    Library.Sens2_ElHim2 = Passport.Sensor_EC2;
                    Library.Sens3_O2 = Passport.Sensor_O2;
                    Library.Sens4_IRTK = Passport.Sensor_IRTC;
                    // isOFFLINE_MODE must be set before GoToOfflineMode runs, so that closing the
                    // calibration form does not reset the values just loaded.
                    isOFFLINE_MODE = true; //порылка, чтобы не сбросились значения при закрытии формы калибровки
                    GoToOfflineMode();
                }

                catch (System.IO.IOException ex)
                {
                    MessageBox.Show(this, "Ошибка открытия файла паспорта. " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Настройки порта"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_settings_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal, so the port label below is refreshed only after the
            // dialog closes. It reads the saved COM_NAME setting.
            Form_Settings fSettings = new Form_Settings();
            fSettings.Owner = this;
            fSettings.ShowDialog(); // модальная форма
            label_status_port.Text = "Порт: " + RALVANOR.Properties.Settings.Default.COM_NAME;
        }

        /// <summary>
        /// Обработчики нажатий кнопок "Изменить выбранный в комбобоксе сенсор"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_sens1_change_Click(object sender, EventArgs e)
        {
            // The four change handlers differ only in the sensor number, 1 to 4, passed to
            // Form_SelectSensor. Each click replaces the instance in Program.form_SelectSensor.
            Program.form_SelectSensor = new Form_SelectSensor(1);
            Program.form_SelectSensor.ShowDialog();
        }
        private void button_sens2_change_Click(object sender, EventArgs e)
        {
            Program.form_SelectSensor = new Form_SelectSensor(2);
            Program.form_SelectSensor.ShowDialog();
        }
        private void button_sens3_change_Click(object sender, EventArgs e)
        {
            Program.form_SelectSensor = new Form_SelectSensor(3);
            Program.form_SelectSensor.ShowDialog();
        }
        private void button_sens4_change_Click(object sender, EventArgs e)
        {
            Program.form_SelectSensor = new Form_SelectSensor(4);
            Program.form_SelectSensor.ShowDialog();
        }

        /// <summary>
        /// Обработчики нажатий кнопки "Записать"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_sens1_write_Click(object sender, EventArgs e)
        {
            LockForm(true);
            // The values are copied into Library.hHolds before BW_ACTION changes, so the data is
            // in place once the request is visible. Buttons 1 to 4 map to UserSensors indexes 0 to
            // 3.
            Library.hHolds.UserSensors[0] = controlSensorUser1.GetValues();
            BW_ACTION = ActionCode.WRITE_USER_SENS1;
        }
        private void button_sens2_write_Click(object sender, EventArgs e)
        {
            LockForm(true);
            Library.hHolds.UserSensors[1] = controlSensorUser2.GetValues();
            BW_ACTION = ActionCode.WRITE_USER_SENS2;
        }
        private void button_sens3_write_Click(object sender, EventArgs e)
        {
            LockForm(true);
            Library.hHolds.UserSensors[2] = controlSensorUser3.GetValues();
            BW_ACTION = ActionCode.WRITE_USER_SENS3;
        }
        private void button_sens4_write_Click(object sender, EventArgs e)
        {
            LockForm(true);
            Library.hHolds.UserSensors[3] = controlSensorUser4.GetValues();
            BW_ACTION = ActionCode.WRITE_USER_SENS4;
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Записать" параметры 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_write_onoff_params_Click(object sender, EventArgs e)
        {
            // The word starts from the last value read from the device. Bits this handler does not
            // set, 6 to 10, keep the device's own values.
            PARAM_ON_OFF = Library.hHolds.Device_SecretParam; // запоминаем регистр калибровки
            // Each call passes Bits.setBit a bit position and a value, and keeps the result.
            // Convert.ToByte turns a checkbox state into 1 when checked and 0 when not.
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 0, Convert.ToByte(Param_checkBox_EC1_Autocalib.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 1, Convert.ToByte(Param_checkBox_EC2_Autocalib.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 2, Convert.ToByte(Param_checkBox_O2_Autocalib.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 3, Convert.ToByte(Param_checkBox_IRTC_Autocalib.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 4, Convert.ToByte(Param_checkBox_Remove_CalibMenu.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 5, Convert.ToByte(Param_checkBox_EnableOFF_WithoutDock.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 11, Convert.ToByte(Param_checkBox_limit_I.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 12, Convert.ToByte(Param_checkBox_dispaly_onoff_in_menu.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 13, Convert.ToByte(Param_checkBox_disable_check_on_start_EC1.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 14, Convert.ToByte(Param_checkBox_disable_check_on_start_EC2.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 15, Convert.ToByte(Params_chb_rotetescreen.Checked));
            // PARAM_ON_OFF2 is not reloaded from Library, so its bits 13 to 15 keep whatever the
            // field already held. Bits 0 to 12 are set here in the same way as in
            // button_write_active_sensors_Click.
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 10, Convert.ToByte(Params_chb_disMosCheck.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 12, Convert.ToByte(specialArchiveCheck.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 0, Convert.ToByte(Param_checkBox_EC1_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 1, Convert.ToByte(Param_checkBox_EC1_temp.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 2, Convert.ToByte(Param_checkBox_EC2_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 3, Convert.ToByte(Param_checkBox_EC2_temp.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 4, Convert.ToByte(Param_checkBox_O2_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 5, Convert.ToByte(Param_checkBox_O2_temp.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 6, Convert.ToByte(Param_checkBox_TC_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 7, Convert.ToByte(Param_checkBox_TC_temp.Checked));
            // Bit 8 takes the combo box index cast straight to byte, so the value given to setBit
            // is the position of the selected item, 0 for the first and 1 for the second.
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 8, (byte)comboBox_sensor_select2.SelectedIndex);
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 11, Convert.ToByte(Params_chb_heatECCheck.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 9, Convert.ToByte(Params_chb_disTCprot.Checked));
            // The immobility timer is taken from the numeric control here.
            IMMOBILITY_TIMER = (ushort)ImmobilityTimerNumeric.Value;
            LockForm(true);

            // When clearLogCheck is ticked, the same staged values are sent with
            // ABORT_LOG_WRITE_PARAMS_ONOFF instead of WRITE_PARAMS_ONOFF, and the request is
            // logged.
            if (clearLogCheck.Checked)
            {
                Program.printLog("Запрос на сброс лога",0);
                BW_ACTION = ActionCode.ABORT_LOG_WRITE_PARAMS_ONOFF;
            }
            else
            {
                BW_ACTION = ActionCode.WRITE_PARAMS_ONOFF;
            }
            
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Записать" серийный номер
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_write_serial_Click(object sender, EventArgs e)
        {
            try
            {
                // The parsed number is discarded, because the parse serves only as a check. Text
                // such as "12a", an empty box or a value above 4294967295 shows the error and
                // returns before the form is locked.
                uint.Parse(Device_textBox_serial.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Ошибка. Некорректно введен серийный номер. Примечание: Допускаются только цифры.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The serial text itself is not stored here. Only the WRITE_SERIAL request is
            // recorded.
            LockForm(true);
            BW_ACTION = ActionCode.WRITE_SERIAL;

        }

        /// <summary>
        /// Обработчик нажатия кнопки "Записать" интервалы замера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_write_interval_Click(object sender, EventArgs e)
        {
            // The interval values are not staged in this handler. It only locks the form and
            // records the WRITE_INTERVAL request.
            LockForm(true);
            BW_ACTION = ActionCode.WRITE_INTERVAL;
        }

       

        /// <summary>
        /// Обработчик нажатия кнопки "Установить активные датчики"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_write_active_sensors_Click(object sender, EventArgs e)
        {
            // As in the on/off handler, the word is rebuilt from the device value. Here bits 6 to
            // 10 and 12 to 14 are set, and bits 0 to 5, 11 and 15 keep the values read from the
            // device.
            PARAM_ON_OFF = Library.hHolds.Device_SecretParam; // запоминаем регистр калибровки
            // Bits 6 to 9 are inverted: a checked sensor box gives !true, which becomes 0. For
            // example, Sens1 checked clears bit 6 and Sens1 unchecked sets it.
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 6, Convert.ToByte(!Service_checkBox_Sens1.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 7, Convert.ToByte(!Service_checkBox_Sens2.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 8, Convert.ToByte(!Service_checkBox_Sens3.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 9, Convert.ToByte(!Service_checkBox_Sens4.Checked));
            // Bit 10 takes the index of comboBox_sensor_select cast to byte, the same way bit 8 of
            // PARAM_ON_OFF2 uses comboBox_sensor_select2.
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 10, (byte)comboBox_sensor_select.SelectedIndex);
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 12, Convert.ToByte(Param_checkBox_dispaly_onoff_in_menu.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 13, Convert.ToByte(Param_checkBox_disable_check_on_start_EC1.Checked));
            PARAM_ON_OFF = (ushort)Bits.setBit(PARAM_ON_OFF, 14, Convert.ToByte(Param_checkBox_disable_check_on_start_EC2.Checked));

            // PARAM_ON_OFF2 is rebuilt here bit for bit as in button_write_onoff_params_Click,
            // because both handlers request the same WRITE_PARAMS_ONOFF action.
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 10, Convert.ToByte(Params_chb_disMosCheck.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 12, Convert.ToByte(specialArchiveCheck.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 0, Convert.ToByte(Param_checkBox_EC1_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 1, Convert.ToByte(Param_checkBox_EC1_temp.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 2, Convert.ToByte(Param_checkBox_EC2_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 3, Convert.ToByte(Param_checkBox_EC2_temp.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 4, Convert.ToByte(Param_checkBox_O2_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 5, Convert.ToByte(Param_checkBox_O2_temp.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 6, Convert.ToByte(Param_checkBox_TC_linear.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 7, Convert.ToByte(Param_checkBox_TC_temp.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 8, (byte)comboBox_sensor_select2.SelectedIndex);
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 11, Convert.ToByte(Params_chb_heatECCheck.Checked));
            PARAM_ON_OFF2 = (ushort)Bits.setBit(PARAM_ON_OFF2, 9, Convert.ToByte(Params_chb_disTCprot.Checked));
            // WRITE_PARAMS_ONOFF writes the immobility timer too, so it keeps the shown value.
            IMMOBILITY_TIMER = (ushort)ImmobilityTimerNumeric.Value;

            LockForm(true);
            BW_ACTION = ActionCode.WRITE_PARAMS_ONOFF;
        }

        /// <summary>
        /// Обработчик нажатия из контекстного меню "Установки ввода и вывода"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void context_SysSettings_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Обработчик нажатия правой кнопки мыши на каком либо контроле с отображением "Системных настроек ввода\вывода выбранного датчика"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void context_SysSettings_MouseDown(object sender, MouseEventArgs e)
        {
            Form_ShowSystemSettings fSysSettingsShow;
            // The handler decides which sensor's settings to show from the name of the control
            // under the cursor. Names other than the four listed do nothing.
            switch (FindControlAtCursor(this).Name)
            {
                case "controlSensorUser1":
                    // controlSensorUser1 to controlSensorUser4 map to Sens1_ElHim1, Sens2_ElHim2,
                    // Sens3_O2 and Sens4_IRTK in that order.
                    fSysSettingsShow = new Form_ShowSystemSettings(Library.Sens1_ElHim1);
                    fSysSettingsShow.ShowDialog(this);
                    break;

                case "controlSensorUser2":
                    fSysSettingsShow = new Form_ShowSystemSettings(Library.Sens2_ElHim2);
                    fSysSettingsShow.ShowDialog(this);
                    break;

                case "controlSensorUser3":
                    fSysSettingsShow = new Form_ShowSystemSettings(Library.Sens3_O2);
                    fSysSettingsShow.ShowDialog(this);
                    break;

                case "controlSensorUser4":
                    fSysSettingsShow = new Form_ShowSystemSettings(Library.Sens4_IRTK);
                    fSysSettingsShow.ShowDialog(this);
                    break;
            }
        }

        /// <summary>
        /// Обработчик закрытия формы (используется для сохранения настроек языка)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_UserConfigurator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The language is saved before the exit check, so it is kept even if the user then
            // cancels closing.
            if (Lang) Properties.Settings.Default.LAST_LANG = 1; else Properties.Settings.Default.LAST_LANG = 0;
            Properties.Settings.Default.Save();
            // Any BW_ACTION other than DISCONNECT counts as an exchange still in progress,
            // including PAUSE left behind by the passport import.
            if (BW_ACTION != ActionCode.DISCONNECT)
            {
                DialogResult dialogResult = MessageBox.Show(this, "Идет обмен данными с прибором. Вы уверены, что хотите прервать работу программы?", 
                    "Подтверждение выхода", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    BW_ACTION = ActionCode.DISCONNECT;
                    // This blocks the UI thread for 500 ms after the disconnect request, before
                    // the new process is started.
                    Thread.Sleep(500);
                    //Перезапуск программы для более корректного закрытия
                    Process.Start("PG-414v3 Config.exe");
                    Environment.Exit(0); //Внимание - не используйте вызов Close() (приводило к ошибкам при перезапуске)
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Редактор конфигуарции системы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_system_config_editor_Click(object sender, EventArgs e)
        {
            // The worker is switched to PAUSE, and the UI thread then waits 300 ms before the
            // editor opens.
            LockForm(true);
            BW_ACTION = ActionCode.PAUSE;
            Thread.Sleep(300);
            Form_SensorConfig SensorConfig = new Form_SensorConfig();
            SensorConfig.ShowDialog(this);

            // This runs only after the modal editor closes. It requests a fresh configuration
            // read, whose ReadConfig report unlocks the form again.
            BW_ACTION = ActionCode.READ_CONFIG;
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Использовать текущее значение даты и времени" (на панели "Информация")
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Device_button_system_datetime3_Click(object sender, EventArgs e)
        {
            // The text is filled in the same dd.MM.yyyy HH:mm pattern that
            // Device_button_save_build_time_Click parses.
            Device_maskedTextBox_build.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
        }

        /// <summary>
        /// Обработчик нажатия кнопки "Записать время кампиляции в память прибора" (на панели "Информация")
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Device_button_save_build_time_Click(object sender, EventArgs e)
        {
            

            // Запись внутренней памяти прибора

            // проверка формата даты
            IFormatProvider culture = new System.Globalization.CultureInfo("ru-RU", true);
            try
            {
                // ParseExact requires the exact "dd.MM.yyyy HH:mm" pattern, for example
                // "05.03.2024 14:30". Bad input stops before BW_ACTION is set. The parsed time is
                // stored in Library for the worker to write under WRITE_TIME_BUILD.
                Library.DTime_forSave = DateTime.ParseExact(Device_maskedTextBox_build.Text, @"dd.MM.yyyy HH:mm", culture);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Дата некорректна. Ошибка:  "+ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The form is locked and the write requested only after the date has parsed, so a bad
            // date leaves the form usable.
            LockForm(true);
            BW_ACTION = ActionCode.WRITE_TIME_BUILD;

        }

    }
}

/*
 * Runs the device session of the configurator on a BackgroundWorker thread: it connects, checks
 * the firmware version and then loops through one action per pass until a disconnect or a
 * cancellation. At startup it reads the holding registers, the input registers, the four sensor
 * blocks and, if the wireless tab exists, the LoRa holding registers into the shared Library
 * fields, and it clears any stable-calibration status left on the device. BW_ACTION is the shared
 * state between this worker and the rest of the form. Other code sets it to request an action, and
 * the loop runs the matching case. Most write cases then set READ_CONFIG so the next pass rereads
 * everything, and READ_CONFIG hands over to READ_INPUT polling. Results reach the UI only through
 * ReportProgress with a StatusCode, and control values are read through Invoke. Zero and span
 * calibration are longer cases that poll the status register, wait for
 * Program.form_Calibrate.GO_FIXED and write the save code.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LIB_414;

namespace RALVANOR
{
    public partial class Form_UserConfigurator : Form
    {
        /// <summary>
        /// Обработчик действий в дополнительном потоке
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every failure during startup, including one rethrown from the version check, ends in
            // the catch below. That catch sets DISCONNECT, so the loop is skipped and only
            // Disconnected is reported after the error.
            try
            {
                // Holding registers are read first because the version check below parses
                // Device_Firmware from hHolds.
                MCmds.ReadHoldValues(ref Library.hHolds);
                MCmds.ReadInputValues(ref Library.hInputs);

                // LoRa holding registers are read here only if the wireless tab is present. The
                // READ_CONFIG case in the loop reads them without this check.
                if (tabControl1.TabPages.Contains(tabWireless))
                    MCmds.ReadLoraHoldValues(ref Library.loraholds);

                try
                {
                    // The en-US culture makes '.' the decimal separator whatever the machine
                    // locale is. A string that cannot be parsed throws here.
                    float version = float.Parse(Utils.ParseVerison(Library.hHolds.Device_Firmware), System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    // A parsed version of 0 is let through on purpose. Any other value below
                    // Program.MIN_VERSION stops the method before the loop starts. BW_ACTION is
                    // left unchanged and Disconnected is never reported.
                    if (version < Program.MIN_VERSION && version != 0)
                    {
                        backgroundWorker.ReportProgress((int)StatusCode.Version_Error, "Ошибка. Версия прошивки " + Utils.ParseVerison(Library.hHolds.Device_Firmware) + " не поддерживается");
                        return;
                    }
                }
                catch (Exception)
                {
                    // Rethrowing passes a parse failure to the outer catch, which reports Error
                    // and sets DISCONNECT.
                    throw;
                }

                // This is reported only once the version check has passed or the parsed version is
                // 0.
                backgroundWorker.ReportProgress((int)StatusCode.Message, "Подключение установлено");

                // The sensor blocks are numbered 1 to 4, and each is read into its own Library
                // field. The same numbering is used by WriteSensor and WriteUserSens below.
                MCmds.ReadSensor(ref Library.Sens1_ElHim1, 1);
                MCmds.ReadSensor(ref Library.Sens2_ElHim2, 2);
                MCmds.ReadSensor(ref Library.Sens3_O2,     3);
                MCmds.ReadSensor(ref Library.Sens4_IRTK,   4);

                // READ_CONFIG is set before the Connected report, so the first loop pass rereads
                // the full configuration, LoRa included, and then switches to READ_INPUT polling.
                BW_ACTION = ActionCode.READ_CONFIG;
                backgroundWorker.ReportProgress((int)StatusCode.Connected, "Конфигурация прочитана");

                // High byte 0x42 is the status that the span branch below waits for. When it is
                // already present at connect time, command 0x1400 is written to clear it, the same
                // code the span cancel path sends.
                if (Bits.ShortToBytes(Library.hInputs.Code_Status)[0] == (byte)Utils.Codes.STATUS_CALIB_STABLE_RANGE)
                {
                    //сбросить флаг закрытия
                    MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x14, 0x00));
                }

                // High byte 0x32 is the status that the zero branch waits for. When it is already
                // present at connect time, 0x5600 is written to clear it, the same code the zero
                // cancel path sends.
                if (Bits.ShortToBytes(Library.hInputs.Code_Status)[0] == (byte)Utils.Codes.STATUS_CALIB_STABLE_ZERO)
                {
                    //сбросить флаг калибровки
                    MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x56, 0x00));
                }
            }
            catch (Exception ex)
            {
                // ex.Message is appended to the user text. Setting DISCONNECT right after makes
                // the while condition false at once.
                backgroundWorker.ReportProgress((int)StatusCode.Error, "Невозможно считать конфигурацию прибора: " + ex.Message);
                BW_ACTION = ActionCode.DISCONNECT;
            }

            //основной цикл
            while (BW_ACTION != ActionCode.DISCONNECT)
            {
                // TOGGLE flips once at the start of every pass, before the cancellation check, so
                // it alternates on every pass whatever the action is.
                TOGGLE = !TOGGLE; //и в записи и в чтении меняется TOGGLE

                // Cancellation is checked before any device access in the pass. Returning here
                // skips the Disconnected report at the end of the method.
                if (backgroundWorker.CancellationPending == true)
                {
                    BW_ACTION = ActionCode.DISCONNECT;
                    return;
                }

                try
                {
                    // Only one action runs per pass. Cases that set BW_ACTION themselves pick the
                    // action for the next pass. Cases that leave it unchanged, such as READ_INPUT,
                    // CALIBRATING_OPEN and PAUSE, repeat on every pass until other code changes
                    // it.
                    switch (BW_ACTION)
                    {
                        // This is the steady polling state. Each pass reads only the input
                        // registers and reports ReadInputs without a message.
                        case ActionCode.READ_INPUT:
                            {
                                MCmds.ReadInputValues(ref Library.hInputs);
                                backgroundWorker.ReportProgress((int)StatusCode.ReadInputs);
                                break;
                            }
                        // A full reread runs after every write so that the Library fields match
                        // the device. The case then drops back to READ_INPUT, so it runs once per
                        // request.
                        case ActionCode.READ_CONFIG:
                            {
                                MCmds.ReadHoldValues(ref Library.hHolds);
                                // These holds are read here without the wireless-tab check used at
                                // startup.
                                MCmds.ReadLoraHoldValues(ref Library.loraholds);

                                MCmds.ReadSensor(ref Library.Sens1_ElHim1, 1);
                                MCmds.ReadSensor(ref Library.Sens2_ElHim2, 2);
                                MCmds.ReadSensor(ref Library.Sens3_O2,     3);
                                MCmds.ReadSensor(ref Library.Sens4_IRTK,   4);

                                backgroundWorker.ReportProgress((int)StatusCode.ReadConfig, "Конфигурация прибора прочитана: " );
                                BW_ACTION = ActionCode.READ_INPUT;

                                break;
                            }
                        // All three on/off parameter words and the immobility timer are written in
                        // the same pass. The field values are taken as they stand when this case
                        // runs.
                        case ActionCode.WRITE_PARAMS_ONOFF:
                            {
                                MCmds.WriteParamsOnOff(PARAM_ON_OFF, PARAM_ON_OFF2, PARAM_ON_OFF3);
                                MCmds.WriteImmobilityTimer(IMMOBILITY_TIMER);

                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Записаны параметры прибора ");

                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_SERIAL:
                            {
                                string serial = string.Empty;
                                // Invoke runs the lambda on the UI thread and returns only after
                                // it finishes, so serial holds the text box value before it is
                                // parsed.
                                Device_textBox_serial.Invoke(new MethodInvoker(() => serial = Device_textBox_serial.Text));

                                try
                                {
                                    // UInt32.Parse throws on empty text, non-digits or a value
                                    // above 4294967295. That exception, or a failing write, is
                                    // handled by the catch below, so the serial number is not
                                    // written.
                                    MCmds.WriteSerial(UInt32.Parse(serial));
                                }
                                catch (Exception)
                                {
                                    // The break in this catch leaves the switch. The pass still
                                    // runs the cancellation checks and the 500 ms sleep below.
                                    backgroundWorker.ReportProgress((int)StatusCode.Error, "Невозможно записать серийный номер " + serial);
                                    BW_ACTION = ActionCode.READ_CONFIG;
                                    break;
                                }
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Серийный номер записан в прибор");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                // This extra 100 ms pause runs only on a successful write, before
                                // the usual 500 ms sleep.
                                System.Threading.Thread.Sleep(100);
                                break;
                            }
                        case ActionCode.WRITE_Lora_Params:
                            {
                                int LoraMode = 0;
                                // The combo index and the four text boxes are read on the UI
                                // thread through Invoke.
                                this.cbWirelessMod.Invoke(new MethodInvoker(() => LoraMode = cbWirelessMod.SelectedIndex));
                                // Dashes are stripped from each key field before the write, so
                                // "01-02-03" becomes "010203". The array order is the order in
                                // which the values are passed to WriteLoraParams.
                                string[] Attribs = null;
                                this.cbWirelessMod.Invoke(new MethodInvoker(() => Attribs = new string[]
                                {
                                    tbNwkSkey.Text.Replace("-", string.Empty),
                                    tbABPAppSkey.Text.Replace("-", string.Empty),
                                    tbOTAAAppEUI.Text.Replace("-", string.Empty),
                                    tbOTAAAppSkey.Text.Replace("-", string.Empty),
                                }));
                                try
                                {
                                    // LoraMode is the combo box index, which is -1 when nothing is
                                    // selected. That value is passed on unchecked.
                                    MCmds.WriteLoraParams(LoraMode, Attribs);
                                }
                                catch (Exception)
                                {
                                    backgroundWorker.ReportProgress((int)StatusCode.Error, "Невозможно параметры Lora ");
                                    BW_ACTION = ActionCode.READ_CONFIG;
                                    break;
                                }
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Параметры Lora записаны");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                System.Threading.Thread.Sleep(100);
                                break;
                            }
                        case ActionCode.WRITE_INTERVAL:
                            {
                                UInt16 interval = 0;
                                // The numeric control's decimal Value is cast to UInt16 on the UI
                                // thread. Unlike the other write cases, this case reports no
                                // message.
                                Device_numericUpDown_interval.Invoke(new MethodInvoker(() => interval = (UInt16)Device_numericUpDown_interval.Value));
                                MCmds.WriteInterval(interval);
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_TIME_DEVICE:
                            {
                                // The second argument selects which date is written. The messages
                                // match 0 to the device date, 2 to the build date and 1 to the
                                // calibration date. All three cases write the same
                                // Library.DTime_forSave value.
                                MCmds.WriteDate(Library.DTime_forSave, 0);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Дата записана в прибор");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_TIME_BUILD:
                            {
                                MCmds.WriteDate(Library.DTime_forSave, 2);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Дата сборки записана в прибор");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_TIME_CALIB:
                            {
                                MCmds.WriteDate(Library.DTime_forSave, 1);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Дата калибровки записана в прибор");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_SYSTEM_SENS1:
                            {
                                // Each sensor block is written and then read back into the same
                                // Library field, so the field reflects what the device stored.
                                // READ_CONFIG then rereads everything again on the next pass.
                                MCmds.WriteSensor(ref Library.Sens1_ElHim1, 1);
                                MCmds.ReadSensor(ref Library.Sens1_ElHim1, 1);

                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Системные параметры сенсора EC1 изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_SYSTEM_SENS2:
                            {
                                MCmds.WriteSensor(ref Library.Sens2_ElHim2, 2);
                                MCmds.ReadSensor(ref Library.Sens2_ElHim2, 2);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Системные параметры сенсора EC2 изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_SYSTEM_SENS3:
                            {
                                MCmds.WriteSensor(ref Library.Sens3_O2, 3);
                                MCmds.ReadSensor(ref Library.Sens3_O2, 3);

                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Системные параметры сенсора O2 изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_SYSTEM_SENS4:
                            {
                                MCmds.WriteSensor(ref Library.Sens4_IRTK, 4);
                                MCmds.ReadSensor(ref Library.Sens4_IRTK, 4);

                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Системные параметры сенсора IR/TC изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_USER_SENS1:
                            {
                                // User sensor parameters are written from the shared hHolds
                                // structure, with the sensor selected by index 1 to 4. No
                                // immediate read-back is done here.
                                MCmds.WriteUserSens(ref Library.hHolds, 1);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Пользовательские параметры сенсора EC1 изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_USER_SENS2:
                            {
                                MCmds.WriteUserSens(ref Library.hHolds, 2);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Пользовательские параметры сенсора EC2 изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_USER_SENS3:
                            {
                                MCmds.WriteUserSens(ref Library.hHolds, 3);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Пользовательские параметры сенсора O2 изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.WRITE_USER_SENS4:
                            {
                                MCmds.WriteUserSens(ref Library.hHolds, 4);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Пользовательские параметры сенсора IR/TC изменены");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        // This state never changes BW_ACTION. With the two 100 ms pauses and the
                        // 500 ms sleep at the end of the pass, the inputs and holds are refreshed
                        // about every 700 ms until other code picks a new action.
                        case ActionCode.CALIBRATING_OPEN:   //эти команды можно слать в цикле
                            {
                                MCmds.ReadInputValues(ref Library.hInputs);
                                System.Threading.Thread.Sleep(100);
                                MCmds.ReadHoldValues(ref Library.hHolds);
                                System.Threading.Thread.Sleep(100);
                                backgroundWorker.ReportProgress((int)StatusCode.Calib_Opened);
                                break;
                            }
                        case ActionCode.CALIBRATING_ZERO:
                            {
                                // Zero calibration runs to the end inside this one pass: range
                                // values, the start code, the wait for a stable status, the wait
                                // for GO_FIXED and the save code.
                                backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Start);   //подключен режим нуля калибровки
                                try
                                {
                                    // CALIB_SENSNUM is a bit mask over the four sensors, bits 0 to
                                    // 3. For a mask of 5, only WriteCalibRange(0, EC1) and
                                    // WriteCalibRange(2, O2) run.
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 0) == 1) MCmds.WriteCalibRange(0, Library.CALIB_PPB_EC1);
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 1) == 1) MCmds.WriteCalibRange(1, Library.CALIB_PPB_EC2);
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 2) == 1) MCmds.WriteCalibRange(2, Library.CALIB_PPB_O2);
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 3) == 1) MCmds.WriteCalibRange(3, Library.CALIB_PPB_IRTK);
                                }
                                catch (Exception)
                                {
                                    // If a range write fails, BW_ACTION is switched to
                                    // CALIBRATING_OPEN and no start code is sent.
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Error);   //контроль прерван  CALIBRATING_CANCEL
                                    BW_ACTION = ActionCode.CALIBRATING_OPEN;
                                    break;
                                }

                                //запись кода CODE_START_NULLING
                                ushort CODE_START_NULLING = Bits.BytesToShort((byte)Utils.Codes.CODE_CALIB_ZERO, Library.CALIB_SENSNUM);
                                MCmds.WriteCodeToDevice(0x08, CODE_START_NULLING);

                                // The system code follows the start code after a 500 ms gap. It is
                                // sent only while FLAG_CALIB_SYSTEM is set.
                                if (Library.FLAG_CALIB_SYSTEM)   //если системные параметры, записываем код кнопки
                                {
                                    System.Threading.Thread.Sleep(500);
                                    MCmds.WriteCodeToDevice(0x08, (ushort)Utils.Codes.CODE_CALIB_SYSTEM);
                                }


                                // cPassed stays false if the loop is left through the cancel path,
                                // and the code after the loop uses that to tell a cancel from a
                                // stable status.
                                bool cPassed = false;    //красный цикл
                                byte alarmTryes = 0;
                                // Each pass reads the inputs and checks for the stable-zero
                                // status. No pass count limits this loop, so it ends only on a
                                // matching status or on a change of BW_ACTION.
                                while (!cPassed)
                                {
                                    // Only other code can change BW_ACTION while this loop runs.
                                    // When that happens, the zero clear code is written and an
                                    // error is reported before the loop is left.
                                    if (BW_ACTION != ActionCode.CALIBRATING_ZERO)   //кнопка отмена
                                    {
                                        MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x56, 0x00));
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Error);
                                        break;
                                    }

                                    //читаем состояние до тех пор, пока состояние кода не станет STABLE=время истекло (calibPassed=true)
                                    MCmds.ReadInputValues(ref Library.hInputs);

                                    //если сигнализация, отмена, идет чтение 5 раз, пока не пропадет сигнализация
                                    if (Library.FLAG_CALIB_SYSTEM)
                                    {
                                        // In system mode only the high byte 0x32 and bit 7 of the
                                        // status are tested. The sensor mask is not compared.
                                        if ((Bits.ShortToBytes(Library.hInputs.Code_Status)[0] == (byte)Utils.Codes.STATUS_CALIB_STABLE_ZERO) && (Bits.getBit(Library.hInputs.Code_Status, 7) == 1))
                                        {
                                            cPassed = true;
                                            alarmTryes = 0;
                                            continue;
                                        }
                                        else
                                        {
                                            // Each read in system mode that does not match adds
                                            // one miss. A miss still falls through to the update
                                            // report and the 100 ms pause.
                                            alarmTryes++;
                                            if (alarmTryes > 5)
                                            {
                                                alarmTryes = 0;
                                                // On the sixth consecutive miss, the shared
                                                // FLAG_CALIB_SYSTEM is cleared and is not restored
                                                // in this method. Later passes, and later
                                                // calibrations, then use the exact-status check
                                                // below.
                                                Library.FLAG_CALIB_SYSTEM = false;  //закончить запись 0xAB05 (чтение в цикле), т.к. прошло 5 чтений, может подключен другой прибор
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Outside system mode the whole status word must match,
                                        // the stable-zero code plus this run's sensor mask. A
                                        // stable status for a different mask keeps the loop
                                        // waiting. On a match the pass still reports and pauses
                                        // once, because this branch has no continue.
                                        if (Library.hInputs.Code_Status == Bits.BytesToShort((byte)Utils.Codes.STATUS_CALIB_STABLE_ZERO, Library.CALIB_SENSNUM))
                                        {
                                            cPassed = true;
                                        }
                                    }


                                    //ждем, сбрасывая код на экран
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Update);   //сбросить код
                                    // The 100 ms pause between reads, together with the read
                                    // itself, sets how often Calib_Update reaches the UI.
                                    System.Threading.Thread.Sleep(100);
                                }

                                // The continue here belongs to the outer while loop. It skips the
                                // cancellation checks and the 500 ms sleep after the switch, and
                                // the next pass runs whatever action other code has set.
                                if (!cPassed)
                                {
                                    //отмена по кнопке 11 был повешен код отмена
                                    continue;
                                }
                                else
                                {
                                    //кнопка мигает красным
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Stable);   //перешли на зеленый режим, для кнопок

                                    //калибровка закончена, ждем, пока пользователь нажмет кнопку, при этом пишем код STABLE, stat передаем чтобы не
                                    //нажали возобновить до окончания процедуры

                                    ushort imax = 0;
                                        
                                    //калибровка закончена, кнопка становится зеленой, ждем, пока пользователь нажмет кнопку, при этом записываем код STABLE
                                    //ждем, пока пользователь ответит на диалог, прибор запишет время, примет значения, записав код STABLE
                                    //stat передаем для записи, чтобы не спутали стабильное значение до окончания подсчетов New_Hold1 и  New_Hold2

                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Stable);
                                    
                                    // GO_FIXED is cleared before the wait, so a true value left
                                    // from an earlier run cannot end the wait at once.
                                    Program.form_Calibrate.GO_FIXED = false;  //если 1, то можно выходить

                                    // The wait ends when other code sets GO_FIXED, when BW_ACTION
                                    // changes, on a worker cancellation or after the pass limit
                                    // below.
                                    while (Program.form_Calibrate.GO_FIXED == false)
                                    {
                                        if (BW_ACTION != ActionCode.CALIBRATING_ZERO) break;  //отмена

                                        // Returning from inside the calibration wait skips the
                                        // Disconnected report. No clear code is written on this
                                        // path.
                                        if (backgroundWorker.CancellationPending == true)
                                        {
                                            BW_ACTION = ActionCode.DISCONNECT;
                                            return;
                                        }

                                        //чтение регистров до тех пор, пока пользователь не нажмет записать
                                        MCmds.ReadInputValues(ref Library.hInputs);
                                        // Each wait pass reads the inputs and pauses for 100 ms
                                        // plus 300 ms around the update report.
                                        System.Threading.Thread.Sleep(100);
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Update);   //сбросить код   
                                        System.Threading.Thread.Sleep(300);

                                        imax++;
                                        // imax is checked after it is incremented, so the limit
                                        // trips on the 2001st pass. With 400 ms of sleep per pass,
                                        // that is at least 800 seconds. On timeout the zero clear
                                        // code is written and the state returns to
                                        // CALIBRATING_OPEN.
                                        if (imax > 2000)   //10 минут
                                        {
                                            MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x56, 0x00));
                                            backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Error);
                                            BW_ACTION = ActionCode.CALIBRATING_OPEN;
                                            break;
                                        }
                                    }

                                    // A cancel, or the timeout above, leaves BW_ACTION different
                                    // from CALIBRATING_ZERO. The continue then skips the save code
                                    // and the post-switch sleep.
                                    if (BW_ACTION != ActionCode.CALIBRATING_ZERO)   //отмена
                                    {
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Error);
                                        continue;
                                    }

                                    // GO_FIXED is cleared after use so that the next calibration
                                    // has to wait for a new confirmation.
                                    Program.form_Calibrate.GO_FIXED = false;   //сбросить для следующих режимов калибровки

                                    //по нажатию на кнопку, формируется код STABLE_APPROVED - подтвержденная калибровка нуля,  прибор принимает значения и записывает код 0xA9C5
                                    //фиксируем значения, как в режиме нормальной работы
                                    //прибор сам запишет код 0xA99C в регистры экрана 22 23 24
                                    //только в случае системного сенсора прибор запишет код 0xA9AB в регистры экрана 
                                    CODE_START_NULLING = Bits.BytesToShort((byte)Utils.Codes.CODE_CALIB_SAVE_ZERO, Library.CALIB_SENSNUM);

                                    // The save code uses the same layout as the start code:
                                    // CODE_CALIB_SAVE_ZERO as the first byte and the sensor mask
                                    // as the second.
                                    MCmds.WriteCodeToDevice(0x08, CODE_START_NULLING);

                                    // The expected value is STATUS_CALIB_ZERO_OK combined with the
                                    // same mask, and the call's bool result decides whether Ok or
                                    // Error is reported.
                                    if (MCmds.WaitInputReg(0x0, Bits.BytesToShort((byte)Utils.Codes.STATUS_CALIB_ZERO_OK, Library.CALIB_SENSNUM), 10, 100))   //CODE_ZERO_END_APPROVED
                                    {
                                        //ДЗ погашено, код CODE_ZERO_END_APPROVED по кнопке становимся зелеными и ждем окончания калибровки в режиме ERRORS
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Ok);  //мигать формой выполнения калибровки со зеленым
                                    }
                                    else
                                    {
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Error);   //контроль прерван корпус был закрыт, кнопку записи не нажали   CALIBRATING_CANCEL  
                                    }

                                    // Success and failure both return to CALIBRATING_OPEN polling.
                                    // The device code is not cleared here.
                                    BW_ACTION = ActionCode.CALIBRATING_OPEN;  //код 0xAB05 не сбрасываем
                                }

                                // This break is reached on a normal finish and when the
                                // range-value writes fail. Both paths then run the post-switch
                                // checks and sleep.
                                break;
                            }
                        case ActionCode.CALIBRATING_RANGE:
                            {
                                // Span calibration follows the same steps as zero calibration. It
                                // uses the range codes, waits for the stable-range status, and on
                                // cancel or timeout writes the range clear code.
                                backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Start);   //подключен режим диапазона калибровки
                                try
                                {
                                    // The same bit-mask selection as in zero calibration applies.
                                    // A failed write skips the start code and returns to
                                    // CALIBRATING_OPEN.
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 0) == 1) MCmds.WriteCalibRange(0, Library.CALIB_PPB_EC1);
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 1) == 1) MCmds.WriteCalibRange(1, Library.CALIB_PPB_EC2);
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 2) == 1) MCmds.WriteCalibRange(2, Library.CALIB_PPB_O2);
                                    if (Bits.getBit(Library.CALIB_SENSNUM, 3) == 1) MCmds.WriteCalibRange(3, Library.CALIB_PPB_IRTK);
                                }
                                catch (Exception)
                                {
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Error);   //контроль прерван  CALIBRATING_CANCEL
                                    BW_ACTION = ActionCode.CALIBRATING_OPEN;
                                    break;
                                }

                                //запись кода CODE_START_SPAN
                                ushort CODE_START_SPAN = Bits.BytesToShort((byte)Utils.Codes.CODE_CALIB_RANGE, Library.CALIB_SENSNUM);
                                // The span start code is CODE_CALIB_RANGE with the sensor mask as
                                // its second byte.
                                MCmds.WriteCodeToDevice(0x08, CODE_START_SPAN);

                                if (Library.FLAG_CALIB_SYSTEM)   //если системные параметры, записываем код кнопки
                                {
                                    System.Threading.Thread.Sleep(500);
                                    MCmds.WriteCodeToDevice(0x08, (ushort)Utils.Codes.CODE_CALIB_SYSTEM);
                                }
                                // Codes go out in a fixed order with 500 ms gaps: the start code,
                                // then the system code, then the code that lifts the concentration
                                // limit. Each of the last two is sent only when its Library flag
                                // is set.
                                if (Library.CALIB_LIM_DISABLE)   //если снять ограничение, записываем код кнопки
                                {
                                    System.Threading.Thread.Sleep(500);
                                    MCmds.WriteCodeToDevice(0x08, (ushort)Utils.Codes.CODE_CANCEL_CALIB_CONC);
                                }

                                bool cPassed = false;    //красный цикл
                                byte alarmTryes2 = 0;
                                // This loop has no pass count limit, so it ends only on a matching
                                // status or on a change of BW_ACTION.
                                while (!cPassed)
                                {
                                    // On a cancel the range clear code is written, which is the
                                    // counterpart of the zero clear code in the zero case.
                                    if (BW_ACTION != ActionCode.CALIBRATING_RANGE)   //кнопка отмена
                                    {
                                        MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x14, 0x00));
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Error);
                                        break;
                                    }

                                    //читаем состояние до тех пор, пока состояние кода не станет STABLE=время истекло (calibPassed=true)
                                    MCmds.ReadInputValues(ref Library.hInputs);

                                    //если сигнализация, отмена, идет чтение 5 раз, пока не пропадет сигнализация
                                    if (Library.FLAG_CALIB_SYSTEM)
                                    {
                                        // In system mode, span uses the high byte 0x42 with bit 7
                                        // set. Zero uses 0x32.
                                        if ((Bits.ShortToBytes(Library.hInputs.Code_Status)[0] == (byte)Utils.Codes.STATUS_CALIB_STABLE_RANGE) && (Bits.getBit(Library.hInputs.Code_Status, 7) == 1))
                                        {
                                            //код INTERVAL INIT
                                            cPassed = true;
                                            alarmTryes2 = 0;
                                            continue;
                                        }
                                        else
                                        {
                                            // After six consecutive misses in system mode,
                                            // FLAG_CALIB_SYSTEM is cleared for the rest of the
                                            // session, the same as in zero calibration.
                                            alarmTryes2++;
                                            if (alarmTryes2 > 5)
                                            {
                                                alarmTryes2 = 0;
                                                Library.FLAG_CALIB_SYSTEM = false;  //закончить запись 0xAB05 (чтение в цикле), т.к. прошло 5 чтений, может подключен другой прибор
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Outside system mode the full word must equal the
                                        // stable-range code plus this run's mask.
                                        if (Library.hInputs.Code_Status == Bits.BytesToShort((byte)Utils.Codes.STATUS_CALIB_STABLE_RANGE, Library.CALIB_SENSNUM))
                                            //код INTERVAL INIT
                                        {
                                            cPassed = true;
                                            // Here, unlike the zero case, a match leaves the loop
                                            // at once, without a final update report or pause.
                                            continue;
                                        }
                                    }
                                    //ждем, сбрасывая код на экран
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Update);   //сбросить код
                                    System.Threading.Thread.Sleep(100);
                                }

                                // As in the zero case, continue restarts the outer loop and skips
                                // the post-switch sleep.
                                if (!cPassed)
                                {
                                    //отмена по кнопке 16 был повешен код отмена
                                    continue;
                                }
                                else
                                {
                                    //кнопка мигает красным
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Stable);   //перешли на зеленый режим, для кнопок

                                    ushort imax = 0;

                                    //калибровка закончена, кнопка становится зеленой, ждем, пока пользователь нажмет кнопку

                                    Program.form_Calibrate.GO_FIXED = false;  //если 1, то можно выходить

                                        // GO_FIXED was cleared just above. Each pass reads the
                                        // inputs, sleeps 400 ms in total, and stops on the 2001st
                                        // pass with the range clear code written.
                                        while (Program.form_Calibrate.GO_FIXED == false)
                                        {
                                            if (BW_ACTION != ActionCode.CALIBRATING_RANGE) break;  //отмена

                                            if (backgroundWorker.CancellationPending == true)
                                            {
                                                BW_ACTION = ActionCode.DISCONNECT;
                                                return;
                                            }

                                            //чтение регистров до тех пор, пока пользователь не нажмет записать
                                            MCmds.ReadInputValues(ref Library.hInputs);
                                            System.Threading.Thread.Sleep(100);
                                            backgroundWorker.ReportProgress((int)StatusCode.Calib_Update);   //сбросить код   
                                            System.Threading.Thread.Sleep(300);

                                            imax++;
                                            if (imax > 2000)   //10 минут
                                            {
                                                MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x14, 0x00));
                                                backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Error);
                                                BW_ACTION = ActionCode.CALIBRATING_OPEN;
                                                break;
                                            }
                                        }

                                    // A cancel or a timeout skips the save code and reports a
                                    // range error.
                                    if (BW_ACTION != ActionCode.CALIBRATING_RANGE)   //отмена
                                    {
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Error);
                                        continue;
                                    }


                                    // GO_FIXED is cleared again so that the next run has to wait
                                    // for a new confirmation.
                                    Program.form_Calibrate.GO_FIXED = false;   //сбросить для следующих режимов калибровки

                                    //по нажатию на кнопку, формируется код STABLE_APPROVED - подтвержденный калибровка диапазона,  прибор принимает значения и записывает код 0xA9C5
                                    //фиксируем значения, как в режиме нормальной работы
                                    //прибор сам запишет код 0xA99C в регистры экрана 22 23 24
                                    //только в случае системного сенсора прибор запишет код 0xA9AB в регистры экрана 
                                    CODE_START_SPAN = Bits.BytesToShort((byte)Utils.Codes.CODE_CALIB_SAVE_RANGE, Library.CALIB_SENSNUM);

                                    MCmds.WriteCodeToDevice(0x08, CODE_START_SPAN);

                                    // The result of waiting for STATUS_CALIB_RANGE_OK plus the
                                    // mask selects between the Ok and Error reports.
                                    if (MCmds.WaitInputReg(0x0, Bits.BytesToShort((byte)Utils.Codes.STATUS_CALIB_RANGE_OK, Library.CALIB_SENSNUM), 10, 100))
                                    {
                                        //код CODE_SPAN_END_APPROVED по кнопке становимся зелеными и ждем окончания калибровки в режиме ERRORS
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Ok);  //мигать формой выполнения калибровки со зеленым
                                    }
                                    else
                                    {
                                        backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Error);   //контроль прерван корпус был закрыт, кнопку записи не нажали   CALIBRATING_CANCEL  
                                    }

                                    // Both outcomes return to CALIBRATING_OPEN polling.
                                    BW_ACTION = ActionCode.CALIBRATING_OPEN;  //код 0xAB05 не сбрасываем
                                }
                                break;
                            }
                        // Cancel works from the last status that was read. A status with high byte
                        // 0x42 is treated as span and gets 0x1400. A status with 0x32 is treated
                        // as zero and gets 0x5600. Any other status sends nothing and only rereads
                        // the configuration.
                        case ActionCode.CALIBRATING_CANCEL:  //при этом записываются коды BAD, BAT, пока не сбросишь счетчик
                            {
                                //при ручной калибровке
                                if (Bits.ShortToBytes(Library.hInputs.Code_Status)[0] == (byte)Utils.Codes.STATUS_CALIB_STABLE_RANGE)
                                {
                                    // Both checks use the same last-read Code_Status, so at most
                                    // one of them can match.
                                    MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x14, 0x00));
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Range_Error);
                                }

                                if (Bits.ShortToBytes(Library.hInputs.Code_Status)[0] == (byte)Utils.Codes.STATUS_CALIB_STABLE_ZERO)
                                {
                                    MCmds.WriteCodeToDevice(0x08, Bits.BytesToShort(0x56, 0x00));
                                    backgroundWorker.ReportProgress((int)StatusCode.Calib_Zero_Error);
                                }

                                // The state moves to READ_CONFIG whether or not a clear code was
                                // sent.
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        // While paused, each pass does no device I/O and only sleeps 200 ms plus
                        // the 500 ms after the switch, until other code changes BW_ACTION.
                        case ActionCode.PAUSE:
                            {
                                System.Threading.Thread.Sleep(200);
                                break;
                            }
                        // This case and the single-code cases below it write one code to register
                        // 0x08 and then resume READ_INPUT polling without a full reread.
                        case ActionCode.HARD_RESET:
                            {
                                MCmds.WriteCodeToDevice(0x08, (ushort)Utils.Codes.CODE_HARD_RESET);
                                backgroundWorker.ReportProgress((int)StatusCode.WriteCode, "Прибор перезагружен");
                                BW_ACTION = ActionCode.READ_INPUT;
                                break;
                            }
                        case ActionCode.SCREEN_REFRESH:
                            {
                                MCmds.WriteCodeToDevice(0x08, 0xcafe);
                                backgroundWorker.ReportProgress((int)StatusCode.WriteCode, "Экран обновлен");
                                BW_ACTION = ActionCode.READ_INPUT;
                                break;
                            }
                        case ActionCode.ABORT_OPENFLAG:
                            {
                                MCmds.WriteCodeToDevice(0x08, 0x6583);
                                backgroundWorker.ReportProgress((int)StatusCode.WriteCode, "Сброшен флаг открытия корпуса");
                                BW_ACTION = ActionCode.READ_INPUT;
                                break;
                            }
                        case ActionCode.ABORT_LOG:
                            {
                                MCmds.WriteCodeToDevice(0x08, 0xe079);
                                backgroundWorker.ReportProgress((int)StatusCode.WriteCode, "Лог сброшен");
                                BW_ACTION = ActionCode.READ_INPUT;
                                break;
                            }
                        // The parameters and the timer are written before the log code. A full
                        // reread follows on the next pass.
                        case ActionCode.ABORT_LOG_WRITE_PARAMS_ONOFF:
                            {
                                MCmds.WriteParamsOnOff(PARAM_ON_OFF, PARAM_ON_OFF2, PARAM_ON_OFF3);
                                MCmds.WriteImmobilityTimer(IMMOBILITY_TIMER);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Записаны параметры прибора ");

                                MCmds.WriteCodeToDevice(0x08, 0xe079);
                                backgroundWorker.ReportProgress((int)StatusCode.WriteCode, "Лог сброшен");

                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.CLEAR_OVER_TC:
                            {
                                MCmds.WriteCodeToDevice(0x08, (ushort)Utils.Codes.CODE_TC_OVERRANGE);
                                backgroundWorker.ReportProgress((int)StatusCode.WriteCode, "Сброшена защита ТК сенсора");
                                BW_ACTION = ActionCode.READ_INPUT;
                                break;
                            }
                        // The code comes from the ROMIN_SECRET_CODE field, and the next pass does
                        // a full reread, unlike the other single-code cases.
                        case ActionCode.ROMIN_CODE:
                            {
                                MCmds.WriteCodeToDevice(0x08, (ushort)ROMIN_SECRET_CODE);
                                backgroundWorker.ReportProgress((int)StatusCode.Message, "Секретный код записан");
                                BW_ACTION = ActionCode.READ_CONFIG;
                                break;
                            }
                        case ActionCode.MUTE_DEVICE:
                            {
                                MCmds.WriteCodeToDevice(0x08, (ushort)Utils.Codes.CODE_MUTE);
                                backgroundWorker.ReportProgress((int)StatusCode.WriteCode, "Звук отключен");
                                BW_ACTION = ActionCode.READ_INPUT;
                                break;
                            }
                        // No work is done here. The while condition ends the loop after this
                        // pass's sleep, and Disconnected is then reported.
                        case ActionCode.DISCONNECT:
                            break;
                        default:
                            break;
                    }

                    // Cancellation is checked both before and after the 500 ms sleep, so a cancel
                    // during the sleep is seen without another device call. Each return skips the
                    // Disconnected report.
                    if (backgroundWorker.CancellationPending == true)
                    {
                        BW_ACTION = ActionCode.DISCONNECT;
                        return;
                    }

                    // This 500 ms sleep runs after every action and sets the base polling period.
                    System.Threading.Thread.Sleep(500);

                    if (backgroundWorker.CancellationPending == true)
                    {
                        BW_ACTION = ActionCode.DISCONNECT;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // After the report, the exception is rethrown, which ends DoWork.
                    // BackgroundWorker then passes it to RunWorkerCompleted through e.Error, and
                    // the Disconnected report below is never reached.
                    backgroundWorker.ReportProgress((int)StatusCode.Error, "Произошла ошибка: " + ex.Message);
                    // Because of this rethrow, any exception from a device call inside the loop
                    // ends the session.
                    throw;
                }
            }
            // This report is reached only when the loop ends because BW_ACTION equals DISCONNECT,
            // either after a startup error or when other code sets it. It is not reached after a
            // return on cancellation or after a rethrown exception.
            backgroundWorker.ReportProgress((int)StatusCode.Disconnected);
            
        }
    }
}

/*
 * Sends Modbus commands to one instrument over the shared Library.hConnection port. It reads input
 * and holding registers into caller structures and writes settings, sensor tables, serial number,
 * dates and LoRa keys back to the device. Writes to the protected holding and sensor areas follow
 * one order: put an unlock code in holding register 8, poll input register 0 through WaitInputReg
 * until the matching status appears, write the data, then send the lock code and poll the same
 * way. Each method opens the port itself and closes it before calling another method of the class,
 * so the helpers can nest without an open port being passed between them. The static aReadedRegs
 * buffer is reassigned by most methods and holds data only for the call in progress.
 */
using System;
using System.Linq;
using System.Threading;

namespace LIB_414
{
    /// <summary>
    /// Keeps no connection state of its own: the port and the device address are fetched from
    /// Library.hConnection and Library.MODBUS_ADDRESS on every call, so a new MODBUS_ADDRESS
    /// applies at once to every method except PingDevice.
    /// </summary>
    public static class MCmds
    {
        /// <summary>
        /// Register buffer shared by all methods. Each method that uses it assigns a new array, or
        /// a read result, before touching it, so after a call it holds whatever the last method
        /// left there.
        /// </summary>
        private static ushort[] aReadedRegs;

        /// <summary>
        /// Запись эталонного значения калибровки
        /// </summary>
        /// <param name="SensorNum">(0 - 3)</param>
        /// <param name="CalibValue"></param>
        public static void WriteCalibRange(Byte SensorNum, UInt16 CalibValue)
        {
            try
            {
                Library.hConnection.OpenPort();

                aReadedRegs = new UInt16[1];

                aReadedRegs[0] = CalibValue;

                // Writes one register at 9 + SensorNum, so SensorNum 0-3 lands on registers 9-12,
                // the fields ReadHoldValues maps to Calib_Sens1-Calib_Sens4; for example,
                // SensorNum 2 writes register 11 (Calib_Sens3). No hold-table unlock is sent
                // first, unlike WriteInterval or WriteSerial.
                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, (ushort)(9 + SensorNum), aReadedRegs);
                Library.hConnection.ClosePort();
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                // The bare throw rethrows the same exception object, so the caller sees the
                // original connection or Modbus error with its stack trace; only the finally block
                // adds behaviour. The same catch appears in most methods below.
                throw;
            } //catch

            finally
            {
                // Closes the port again, so an exception from OpenPort or WriteRegisters still
                // releases it; on success this is the second ClosePort call of the method.
                Library.hConnection.ClosePort();
            } //finally
        } //WriteCalibRange


        /// <summary>
        /// Запись даты калибровки
        /// </summary>
        /// <param name="TimeType">(0 - time, 1 - calibration time, 2 - build time)</param>
        public static bool WriteDate(DateTime dtime, Byte TimeType)
        {
            try
            {
                // The date is written only after UnlockHoldTable reports the unlocked status. A
                // false result reaches the else branch, whose exception passes unchanged through
                // the rethrowing catch.
                if (UnlockHoldTable())
                {
                    // Utils.BuildDate turns dtime into the registers written from address 13
                    // onward, where ReadHoldValues maps Date_SecMin, Date_HourYear and
                    // Date_MonDay.
                    aReadedRegs = Utils.BuildDate(dtime);
                    // The port is opened only here because UnlockHoldTable closed it before
                    // returning.
                    Library.hConnection.OpenPort();
                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 13, aReadedRegs);
                    Library.hConnection.ClosePort();
                    // Pauses 60 ms between the date write and the command code that follows.
                    Thread.Sleep(60);

                    // TimeType 0, 1 and 2 select CODE_WRITE_MAIN_TIME, CODE_WRITE_VERIFY_TIME and
                    // CODE_WRITE_BUILD_TIME, each written to command register 8 through
                    // WriteCodeToDevice; TimeType 1, for example, writes CODE_WRITE_VERIFY_TIME.
                    switch (TimeType)
                    {
                        case 0:
                            WriteCodeToDevice(8, (ushort)Utils.Codes.CODE_WRITE_MAIN_TIME);
                            break;

                        case 1:
                            WriteCodeToDevice(8, (ushort)Utils.Codes.CODE_WRITE_VERIFY_TIME);
                            break;

                        case 2:
                            WriteCodeToDevice(8, (ushort)Utils.Codes.CODE_WRITE_BUILD_TIME);
                            break;

                        default:
                            // Any other TimeType returns false here, with no command code sent and
                            // LockHoldTable not called on this path.
                            return false;
                    }
                    // Pauses 100 ms before the lock code goes out. LockHoldTable's boolean is not
                    // checked, so true is returned once the command code is written.
                    Thread.Sleep(100);
                    LockHoldTable();
                    return true;
                }
                else
                    throw new Exception("Невозможно разблокировать прибор для записи интервала калибровки");
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteDate


        /// <summary>
        /// Writes CODE_HARD_RESET to command register 8 in a single request, with no unlock
        /// beforehand and no status polling afterwards, so the method returns as soon as the write
        /// completes.
        /// </summary>
        public static void HardReset()
        {
            try
            {
                Library.hConnection.OpenPort();

                aReadedRegs = new UInt16[1];

                aReadedRegs[0] = (ushort)Utils.Codes.CODE_HARD_RESET;

                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, 8, aReadedRegs);
                Library.hConnection.ClosePort();
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //HardReset


        /// <summary>
        /// Разблокировка записи системной конфигурации
        /// </summary>
        /// <returns></returns>
        public static bool UnlockSensorTable()
        {
            try
            {
                // Writes CODE_TABLE_SENSOR_UNLOCK to register 8 and then returns whatever
                // WaitInputReg gives: true once input register 0 reads
                // STATUS_TABLE_SENSOR_UNLOCKED, or false after 10 reads spaced 50 ms apart.
                // Exceptions from either step are rethrown to WriteSensor.
                Library.hConnection.OpenPort();

                aReadedRegs = new UInt16[1];

                aReadedRegs[0] = (ushort)Utils.Codes.CODE_TABLE_SENSOR_UNLOCK;

                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, 8, aReadedRegs);

                // The port is closed before polling because WaitInputReg opens it again itself.
                Library.hConnection.ClosePort();
                
                //Проверить регистр готовности для системного сенсора
                return WaitInputReg(0, (ushort)Utils.Codes.STATUS_TABLE_SENSOR_UNLOCKED, 10, 50);
                
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        }  //UnlockSensorTable


        /// <summary>
        /// Блокировка записи системной конфигурации
        /// </summary>
        /// <returns></returns>
        public static bool LockSensorTable()
        {
            try
            {
                // Same handshake as UnlockSensorTable, but with the lock code, waiting for
                // STATUS_TABLE_SENSOR_LOCKED.
                Library.hConnection.OpenPort();

                aReadedRegs = new UInt16[1];

                aReadedRegs[0] = (ushort)Utils.Codes.CODE_TABLE_SENSOR_LOCK;

                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, 8, aReadedRegs);

                //Проверить регистр готовности для системного сенсора
                Library.hConnection.ClosePort();

                return WaitInputReg(0, (ushort)Utils.Codes.STATUS_TABLE_SENSOR_LOCKED, 10, 50);
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                // Unlike UnlockSensorTable, any exception here is caught and turned into false, so
                // an error while locking never propagates to the caller.
                return false;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        }  //LockSensorTable

        


        /// <summary>
        /// Разблокировка регистров Holding для записи пользовательских параметров
        /// </summary>
        /// <returns></returns>
        public static bool UnlockHoldTable()
        {
            try
            {
                
                // Same handshake as UnlockSensorTable, but with CODE_TABLE_HOLD_UNLOCK and
                // STATUS_TABLE_HOLD_UNLOCKED. Every hold-area write of the class except
                // WriteCalibRange calls this first and throws when it returns false.
                Library.hConnection.OpenPort();

                aReadedRegs = new UInt16[1];

                aReadedRegs[0] = (ushort)Utils.Codes.CODE_TABLE_HOLD_UNLOCK;

                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 8, aReadedRegs);

                // Closed before WaitInputReg, which opens the port on its own.
                Library.hConnection.ClosePort();

                //Проверить регистр готовности
                return WaitInputReg(0, (ushort)Utils.Codes.STATUS_TABLE_HOLD_UNLOCKED, 10, 50);
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //UnlockHoldTable


        /// <summary>
        /// Блокировка регистров Holding для записи пользовательских параметров
        /// </summary>
        /// <returns></returns>
        public static bool LockHoldTable()
        {
            try
            {
                // Counterpart of UnlockHoldTable: sends CODE_TABLE_HOLD_LOCK and waits for
                // STATUS_TABLE_HOLD_LOCKED.
                Library.hConnection.OpenPort();

                aReadedRegs = new UInt16[1];

                aReadedRegs[0] = (ushort)Utils.Codes.CODE_TABLE_HOLD_LOCK;

                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 8, aReadedRegs);

                //Проверить регистр готовности
                Library.hConnection.ClosePort();

                return WaitInputReg(0, (ushort)Utils.Codes.STATUS_TABLE_HOLD_LOCKED, 10, 50);
                
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                // Any exception becomes false instead of being rethrown. The write methods that
                // call this ignore its result, so a failed lock does not fail the write that came
                // before it.
                return false;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //LockHoldTable


        /// <summary>
        /// Polls one input register up to num_of_try times, sleeping sleep_msec before each read,
        /// and returns true on the first read equal to waitValue. With 10 tries and 50 ms, a match
        /// on the third read returns after about 150 ms of sleep, and no match returns false after
        /// 500 ms; num_of_try 0 returns false without reading.
        /// </summary>
        public static bool WaitInputReg(UInt16 Address, UInt16 waitValue,UInt16 num_of_try, int sleep_msec)
        {
            try
            {
                Library.hConnection.OpenPort();

                // This one-element array is replaced by each read's result; with num_of_try 0 it
                // is never read.
                aReadedRegs = new ushort[1];

                for (ushort i = 0; i < num_of_try; i++)
                {
                    Thread.Sleep(sleep_msec);

                    // Each request asks for one register and compares element 0. A read error or
                    // timeout leaves the loop through the rethrowing catch rather than counting as
                    // a failed try.
                    aReadedRegs = ModbusEcho.Modbus.ReadRegistersINPUT(Library.hConnection.Port, Library.MODBUS_ADDRESS, Address, 1);
              
                    if (aReadedRegs[0] == waitValue)
                    {
                        Library.hConnection.ClosePort();
                        return true;
                    } 
                } //for

                Library.hConnection.ClosePort();

                return false;
            }
            catch (Exception)
            {
                throw;
            } //catch
            finally
            {
                Library.hConnection.ClosePort();
            } //finally

        } //WaitInputReg



        public static void WriteInterval(UInt16 interval)
        {
            try
            {
                // Writes register 6, which ReadHoldValues maps to Device_CalibInterval, between
                // UnlockHoldTable and LockHoldTable. If unlocking fails, the exception is thrown
                // before anything is written.
                if (UnlockHoldTable())
                {
                    Library.hConnection.OpenPort();

                    aReadedRegs = new UInt16[1];

                    aReadedRegs[0] = interval;

                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 6, aReadedRegs);

                    Library.hConnection.ClosePort();
                   
                    LockHoldTable();
                }
                else
                    throw new Exception("Невозможно разблокировать прибор для записи интервала калибровки");
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteInterval


        public static void WriteParamsOnOff(UInt16 param_on_off, UInt16 param_on_off2, UInt16 param_on_off3)
        {
            try
            {
                // Writes param_on_off to register 7 (Device_SecretParam in ReadHoldValues), then
                // param_on_off2 and param_on_off3 to registers 76 and 77 (Device_SecretParam2 and
                // Device_SecretParam3), all on one open port.
                if (UnlockHoldTable())
                {
                    Library.hConnection.OpenPort();

                    aReadedRegs = new UInt16[1];

                    aReadedRegs[0] = param_on_off;

                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 7, aReadedRegs);

                    // The second request needs its own two-element array because registers 76-77
                    // are not next to register 7, so one request cannot cover all three.
                    aReadedRegs = new UInt16[2];

                    aReadedRegs[0] = param_on_off2;
                    aReadedRegs[1] = param_on_off3;
                    
                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 76, aReadedRegs);

                    Library.hConnection.ClosePort();
                    // LockHoldTable runs only after the port is closed, since it opens the port
                    // itself.
                    LockHoldTable();
                }
                else
                    throw new Exception("Невозможно разблокировать прибор для записи интервала калибровки");
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteParamsOnOff



        /// <summary>
        /// Проверка подключения прибора
        /// </summary>
        /// <param name="m_address"></param>
        public static bool PingDevice(Byte m_address)
        {
            // Uses m_address rather than Library.MODBUS_ADDRESS, so any address can be probed.
            // A device that doesn't answer gives false, as the ping button and the address scan
            // expect.
            try
            {
                // Any reply counts as present: the two registers read from address 0 of m_address
                // land in aReadedRegs but are never examined.
                Library.hConnection.OpenPort();

                aReadedRegs = ModbusEcho.Modbus.ReadRegistersINPUT(Library.hConnection.Port, m_address, 0, 2);
                Library.hConnection.ClosePort();

                return true;
            }
            catch (TimeoutException) //нет ответа
            {
                // Only TimeoutException becomes false; other exceptions leave the method after
                // finally closes the port.
                return false;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //PingDevice


        public static void ReadInputValues(ref Utils.sInput Inputs)
        {
            try
            {
                Library.hConnection.OpenPort();

                // One request of 48 input registers starting at 0. Elements map index for index
                // onto Inputs; elements 42-45 are read but not copied. Inputs is a ref parameter,
                // so the assignments land in the caller's variable.
                aReadedRegs = ModbusEcho.Modbus.ReadRegistersINPUT(Library.hConnection.Port,Library.MODBUS_ADDRESS, 0, 48);

                // The port is closed before the mapping below, which works on the array alone.
                Library.hConnection.ClosePort();

                Inputs.Code_Status = aReadedRegs[0];
                Inputs.Error1 = aReadedRegs[1];
                Inputs.Error2 = aReadedRegs[2];
                Inputs.Error3 = aReadedRegs[3]; //ERROR_EN3
                Inputs.Error4 = aReadedRegs[4];

                Inputs.Date_Current_SecMin = aReadedRegs[5];
                Inputs.Date_Current_HourYear = aReadedRegs[6];
                Inputs.Date_Current_MonDay = aReadedRegs[7];     //Дата текущая

                Inputs.Date_Calib_SecMin = aReadedRegs[8];
                Inputs.Date_Calib_HourYear = aReadedRegs[9];
                Inputs.Date_Calib_MonDay = aReadedRegs[10];      //Дата калибровки

                Inputs.Date_Build_SecMin = aReadedRegs[11];
                Inputs.Date_Build_HourYear = aReadedRegs[12];
                Inputs.Date_Build_MonDay = aReadedRegs[13];      //Дата производства

                Inputs.Modbus_ID = aReadedRegs[14];
                Inputs.Operating_TimeHours = aReadedRegs[15];    //Наработка прибора в сек. и часах
                Inputs.Temp1 = aReadedRegs[16];
                Inputs.Temp2 = aReadedRegs[17];                  //Температура
                Inputs.Pressure_Lo = aReadedRegs[18];
                // Pressure arrives as two registers, 18 low and 19 high, and is kept split; no
                // combining happens here.
                Inputs.Pressure_Hi = aReadedRegs[19];            //Давление
                Inputs.V_Ref = aReadedRegs[20];                  //Vref
                Inputs.Battery_voltage = aReadedRegs[21];        //Напряжение батареи
                Inputs.Battery_percent = aReadedRegs[22];        //Процент заряда батареи

                Inputs.Axel_X = aReadedRegs[23];                 //X акселерометра
                Inputs.Axel_Y = aReadedRegs[24];                 //Y акселерометра
                Inputs.Axel_Z = aReadedRegs[25];                 //Z акселерометра

                Inputs.EC1_ADC = aReadedRegs[26];
                Inputs.EC1_mV = aReadedRegs[27];
                Inputs.EC1_Value = aReadedRegs[28];
                Inputs.EC1_Display = aReadedRegs[29];

                Inputs.EC2_ADC = aReadedRegs[30];
                Inputs.EC2_mV = aReadedRegs[31];
                Inputs.EC2_Value = aReadedRegs[32];
                Inputs.EC2_Display = aReadedRegs[33];

                Inputs.O2_ADC = aReadedRegs[34];
                Inputs.O2_mV = aReadedRegs[35];
                Inputs.O2_Value = aReadedRegs[36];
                Inputs.O2_Display = aReadedRegs[37];

                Inputs.Pell_ADC = aReadedRegs[38];
                Inputs.Pell_mV = aReadedRegs[39];
                Inputs.Pell_Value = aReadedRegs[40];
                Inputs.Pell_Display = aReadedRegs[41];

                // Elements 46 and 47 are the last two of the 48 read.
                Inputs.ShowErrorsOnStart = aReadedRegs[46];
                Inputs.ErrorsOnStart = aReadedRegs[47];

            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        }//ReadInputValues


        /// <summary>
        /// Reads 85 holding registers from 0 but maps only 0-78. Layout: 0-15 device fields, 16-75
        /// four user-sensor blocks of 15 registers, 76-77 extra params. WriteHoldValues,
        /// WriteUserSens and WriteParamsOnOff use the same layout.
        /// </summary>
        public static void ReadHoldValues(ref Utils.sHolds Holds)
        {
            try
            {
                Library.hConnection.OpenPort();

                // All 85 registers come back in one request, within the 125-register limit a
                // single Modbus read allows.
                aReadedRegs = ModbusEcho.Modbus.ReadRegistersHOLD(Library.hConnection.Port, Library.MODBUS_ADDRESS, 0, 85);

                Library.hConnection.ClosePort();

                Holds.Device_ID = aReadedRegs[0];
                Holds.Device_Serial_Hi = aReadedRegs[1];
                Holds.Device_Serial_Lo = aReadedRegs[2];

                Holds.Device_Hardware = aReadedRegs[3];
                Holds.Device_Bootloader = aReadedRegs[4];
                Holds.Device_Firmware = aReadedRegs[5];
                Holds.Device_CalibInterval = aReadedRegs[6];
                Holds.Device_SecretParam = aReadedRegs[7];
                Holds.Device_EnterCommand = aReadedRegs[8];

                Holds.Calib_Sens1 = aReadedRegs[9];
                Holds.Calib_Sens2 = aReadedRegs[10];
                Holds.Calib_Sens3 = aReadedRegs[11];
                Holds.Calib_Sens4 = aReadedRegs[12];
                
                Holds.Date_SecMin = aReadedRegs[13];
                Holds.Date_HourYear = aReadedRegs[14];
                Holds.Date_MonDay = aReadedRegs[15];

                // The starting value 16 is overwritten on the first pass of the loop; the loop
                // formula alone sets the block positions.
                ushort startindex = 16; // первый элемент из списка пользовательских

                byte aLength = 15; //длина базы = 15 полей

                int i;

                for (i = 0; i < 4; i++)
                {
                    // startindex = 16 + 15 * i gives 16, 31, 46 and 61 for sensors 0-3; the last
                    // block ends at 61 + 14 = 75, just before register 76.
                    startindex = (ushort)(16 + aLength * i);
                    // The UserSensors array and each SerialNum array must already exist in Holds;
                    // this method fills their elements but never allocates them.
                    Holds.UserSensors[i].SerialNum[0] = aReadedRegs[startindex];
                    Holds.UserSensors[i].SerialNum[1] = aReadedRegs[1 + startindex];
                    Holds.UserSensors[i].SerialNum[2] = aReadedRegs[2 + startindex];
                    Holds.UserSensors[i].SerialNum[3] = aReadedRegs[3 + startindex];
                    Holds.UserSensors[i].SerialNum[4] = aReadedRegs[4 + startindex];
                    Holds.UserSensors[i].ADC_Lo = aReadedRegs[5 + startindex];
                    Holds.UserSensors[i].ADC_Hi = aReadedRegs[6 + startindex];
                    Holds.UserSensors[i].FlagLimit = aReadedRegs[7 + startindex];
                    Holds.UserSensors[i].Limit1 = aReadedRegs[8 + startindex];
                    Holds.UserSensors[i].Limit2 = aReadedRegs[9 + startindex];
                    Holds.UserSensors[i].Hysteresis = aReadedRegs[10 + startindex];
                    Holds.UserSensors[i].DeadZone = aReadedRegs[11 + startindex];
                    Holds.UserSensors[i].Ballon_C = aReadedRegs[12 + startindex];
                    Holds.UserSensors[i].UnitType = aReadedRegs[13 + startindex];
                    Holds.UserSensors[i].Coeff_LEL = aReadedRegs[14 + startindex];
                }

                // Registers 76-78 follow directly after the four user-sensor blocks.
                Holds.Device_SecretParam2 = aReadedRegs[76];
                Holds.Device_SecretParam3 = aReadedRegs[77];
                Holds.ImmobilityTimer = aReadedRegs[78];
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        }//ReadHoldValues



        /// <summary>
        /// Чтение выбранного ЭЛХ сенсора
        /// </summary>
        /// <param name="sCurrentSensor"></param>
        /// <param name="SensorNumber">Sensor 1 - Sensor 4</param>
        public static void ReadSensor(ref Utils.sSensSystem sCurrentSensor, Byte SensorNumber)
        {
            try
            {
                // The starting 200 is overwritten in each valid case. The bases 200, 400, 600 and
                // 800 equal 200 * SensorNumber, and any other number throws before the port is
                // opened.
                UInt16 sSensAddress = 200;

                switch (SensorNumber)
                {
                        case 1:
                        {
                            sSensAddress = 200;
                            break;
                        } //case 1

                        case 2:
                        {
                            sSensAddress = 400;
                            break;
                        } //case 2

                        case 3:
                        {
                            sSensAddress = 600;
                            break;
                        } //case 3

                        case 4:
                        {
                            sSensAddress = 800;
                            break;
                        } //case 4

                        default:
                            throw new Exception("Некорректный номер электрохимического сенсора");
                    
               }


                Library.hConnection.OpenPort();

                // The sensor table spans 83 + 54 = 137 registers, more than the 125 one Modbus
                // read may return, so it is fetched in two requests: base to base+82, then base+83
                // to base+136. For sensor 3 that is 600-682 and 683-736.
                aReadedRegs = ModbusEcho.Modbus.ReadRegistersHOLD(Library.hConnection.Port,Library.MODBUS_ADDRESS, sSensAddress, 83);

                Library.hConnection.ClosePort();

                // Element i of this read is register base + i. CRC16 and SizeOf come first, the
                // two registers WriteSensor leaves out when it computes the CRC.
                sCurrentSensor.CRC16 = aReadedRegs[0];
                sCurrentSensor.SizeOf = aReadedRegs[1];
                sCurrentSensor.Sens_Type = aReadedRegs[2];
                // The fixed-size array fields such as ASCII_Model must already be allocated in
                // sCurrentSensor; this method fills them but never creates them.
                sCurrentSensor.ASCII_Model[0] = aReadedRegs[3];
                sCurrentSensor.ASCII_Model[1] = aReadedRegs[4];
                sCurrentSensor.ASCII_Model[2] = aReadedRegs[5];
                sCurrentSensor.ASCII_Model[3] = aReadedRegs[6];
                sCurrentSensor.ASCII_Model[4] = aReadedRegs[7];
                sCurrentSensor.ASCII_Model[5] = aReadedRegs[8];
                sCurrentSensor.ASCII_Model[6] = aReadedRegs[9];
                sCurrentSensor.ASCII_Model[7] = aReadedRegs[10];
                sCurrentSensor.ASCII_Model[8] = aReadedRegs[11];
                sCurrentSensor.ASCII_Model[9] = aReadedRegs[12];
                sCurrentSensor.ASCII_Formula[0] = aReadedRegs[13];
                sCurrentSensor.ASCII_Formula[1] = aReadedRegs[14];
                sCurrentSensor.ASCII_Formula[2] = aReadedRegs[15];
                sCurrentSensor.ASCII_Formula[3] = aReadedRegs[16];
                sCurrentSensor.ASCII_Formula[4] = aReadedRegs[17];
                sCurrentSensor.Sens_MolarMassa = aReadedRegs[18];
                sCurrentSensor.Sens_Mass_Vol = aReadedRegs[19];
                sCurrentSensor.Sens_Discrete_Mass = aReadedRegs[20];
                sCurrentSensor.Sens_Discrete_Vol = aReadedRegs[21];
                sCurrentSensor.Sens_RangeHi = aReadedRegs[22];
                sCurrentSensor.Sens_Coeff_LEL = aReadedRegs[23];
                sCurrentSensor.PGA_INTZ = aReadedRegs[24];
                sCurrentSensor.GAIN_RLOAD_BIASSIGN_BIAS = aReadedRegs[25];
                sCurrentSensor.Pellistor_Isens = aReadedRegs[26];
                sCurrentSensor.RESERVED2 = aReadedRegs[27];
                sCurrentSensor.ADC_Lo = aReadedRegs[28];
                sCurrentSensor.ADC_Hi = aReadedRegs[29];
                sCurrentSensor.Sens_FlagLimit = aReadedRegs[30];
                sCurrentSensor.Sens_Limit1 = aReadedRegs[31];
                sCurrentSensor.Sens_Limit2 = aReadedRegs[32];
                sCurrentSensor.Sens_Hyst = aReadedRegs[33];
                sCurrentSensor.Sens_DeadZone = aReadedRegs[34];
                sCurrentSensor.Table_Linear_Vol[0] = aReadedRegs[35];
                sCurrentSensor.Table_Linear_Vol[1] = aReadedRegs[36];
                sCurrentSensor.Table_Linear_Vol[2] = aReadedRegs[37];
                sCurrentSensor.Table_Linear_Vol[3] = aReadedRegs[38];
                sCurrentSensor.Table_Linear_Vol[4] = aReadedRegs[39];
                sCurrentSensor.Table_Linear_Vol[5] = aReadedRegs[40];
                sCurrentSensor.Table_Linear_Vol[6] = aReadedRegs[41];
                sCurrentSensor.Table_Linear_Vol[7] = aReadedRegs[42];
                sCurrentSensor.Table_Linear_Vol[8] = aReadedRegs[43];
                sCurrentSensor.Table_Linear_Vol[9] = aReadedRegs[44];
                sCurrentSensor.Table_Linear_Vol[10] = aReadedRegs[45];
                sCurrentSensor.Table_Linear_Vol[11] = aReadedRegs[46];
                sCurrentSensor.Table_Linear_Vol[12] = aReadedRegs[47];
                sCurrentSensor.Table_Linear_Vol[13] = aReadedRegs[48];
                sCurrentSensor.Table_Linear_Vol[14] = aReadedRegs[49];
                sCurrentSensor.Table_Linear_Vol[15] = aReadedRegs[50];
                sCurrentSensor.Table_Linear_Coeff[0] = aReadedRegs[51];
                sCurrentSensor.Table_Linear_Coeff[1] = aReadedRegs[52];
                sCurrentSensor.Table_Linear_Coeff[2] = aReadedRegs[53];
                sCurrentSensor.Table_Linear_Coeff[3] = aReadedRegs[54];
                sCurrentSensor.Table_Linear_Coeff[4] = aReadedRegs[55];
                sCurrentSensor.Table_Linear_Coeff[5] = aReadedRegs[56];
                sCurrentSensor.Table_Linear_Coeff[6] = aReadedRegs[57];
                sCurrentSensor.Table_Linear_Coeff[7] = aReadedRegs[58];
                sCurrentSensor.Table_Linear_Coeff[8] = aReadedRegs[59];
                sCurrentSensor.Table_Linear_Coeff[9] = aReadedRegs[60];
                sCurrentSensor.Table_Linear_Coeff[10] = aReadedRegs[61];
                sCurrentSensor.Table_Linear_Coeff[11] = aReadedRegs[62];
                sCurrentSensor.Table_Linear_Coeff[12] = aReadedRegs[63];
                sCurrentSensor.Table_Linear_Coeff[13] = aReadedRegs[64];
                sCurrentSensor.Table_Linear_Coeff[14] = aReadedRegs[65];
                sCurrentSensor.Table_Linear_Coeff[15] = aReadedRegs[66];
                sCurrentSensor.Table_Temp_Values[0] = aReadedRegs[67];
                sCurrentSensor.Table_Temp_Values[1] = aReadedRegs[68];
                sCurrentSensor.Table_Temp_Values[2] = aReadedRegs[69];
                sCurrentSensor.Table_Temp_Values[3] = aReadedRegs[70];
                sCurrentSensor.Table_Temp_Values[4] = aReadedRegs[71];
                sCurrentSensor.Table_Temp_Values[5] = aReadedRegs[72];
                sCurrentSensor.Table_Temp_Values[6] = aReadedRegs[73];
                sCurrentSensor.Table_Temp_Values[7] = aReadedRegs[74];
                sCurrentSensor.Table_Temp_Values[8] = aReadedRegs[75];
                sCurrentSensor.Table_Temp_Values[9] = aReadedRegs[76];
                sCurrentSensor.Table_Temp_Values[10] = aReadedRegs[77];
                sCurrentSensor.Table_Temp_Values[11] = aReadedRegs[78];
                sCurrentSensor.Table_Temp_Values[12] = aReadedRegs[79];
                sCurrentSensor.Table_Temp_Values[13] = aReadedRegs[80];
                sCurrentSensor.Table_Temp_Values[14] = aReadedRegs[81];
                sCurrentSensor.Table_Temp_Values[15] = aReadedRegs[82];


                // Second request: indexes restart at 0, so element 0 below is register base + 83,
                // which goes to Table_Offset_Temp_Vol[0].
                Library.hConnection.OpenPort();

                aReadedRegs = ModbusEcho.Modbus.ReadRegistersHOLD(Library.hConnection.Port,Library.MODBUS_ADDRESS, (ushort)(sSensAddress + 83), 54);

                Library.hConnection.ClosePort();

                sCurrentSensor.Table_Offset_Temp_Vol[0] = aReadedRegs[0];
                sCurrentSensor.Table_Offset_Temp_Vol[1] = aReadedRegs[1];
                sCurrentSensor.Table_Offset_Temp_Vol[2] = aReadedRegs[2];
                sCurrentSensor.Table_Offset_Temp_Vol[3] = aReadedRegs[3];
                sCurrentSensor.Table_Offset_Temp_Vol[4] = aReadedRegs[4];
                sCurrentSensor.Table_Offset_Temp_Vol[5] = aReadedRegs[5];
                sCurrentSensor.Table_Offset_Temp_Vol[6] = aReadedRegs[6];
                sCurrentSensor.Table_Offset_Temp_Vol[7] = aReadedRegs[7];
                sCurrentSensor.Table_Offset_Temp_Vol[8] = aReadedRegs[8];
                sCurrentSensor.Table_Offset_Temp_Vol[9] = aReadedRegs[9];
                sCurrentSensor.Table_Offset_Temp_Vol[10] = aReadedRegs[10];
                sCurrentSensor.Table_Offset_Temp_Vol[11] = aReadedRegs[11];
                sCurrentSensor.Table_Offset_Temp_Vol[12] = aReadedRegs[12];
                sCurrentSensor.Table_Offset_Temp_Vol[13] = aReadedRegs[13];
                sCurrentSensor.Table_Offset_Temp_Vol[14] = aReadedRegs[14];
                sCurrentSensor.Table_Offset_Temp_Vol[15] = aReadedRegs[15];
                sCurrentSensor.Table_Offset_Temp_Coeff[0] = aReadedRegs[16];
                sCurrentSensor.Table_Offset_Temp_Coeff[1] = aReadedRegs[17];
                sCurrentSensor.Table_Offset_Temp_Coeff[2] = aReadedRegs[18];
                sCurrentSensor.Table_Offset_Temp_Coeff[3] = aReadedRegs[19];
                sCurrentSensor.Table_Offset_Temp_Coeff[4] = aReadedRegs[20];
                sCurrentSensor.Table_Offset_Temp_Coeff[5] = aReadedRegs[21];
                sCurrentSensor.Table_Offset_Temp_Coeff[6] = aReadedRegs[22];
                sCurrentSensor.Table_Offset_Temp_Coeff[7] = aReadedRegs[23];
                sCurrentSensor.Table_Offset_Temp_Coeff[8] = aReadedRegs[24];
                sCurrentSensor.Table_Offset_Temp_Coeff[9] = aReadedRegs[25];
                sCurrentSensor.Table_Offset_Temp_Coeff[10] = aReadedRegs[26];
                sCurrentSensor.Table_Offset_Temp_Coeff[11] = aReadedRegs[27];
                sCurrentSensor.Table_Offset_Temp_Coeff[12] = aReadedRegs[28];
                sCurrentSensor.Table_Offset_Temp_Coeff[13] = aReadedRegs[29];
                sCurrentSensor.Table_Offset_Temp_Coeff[14] = aReadedRegs[30];
                sCurrentSensor.Table_Offset_Temp_Coeff[15] = aReadedRegs[31];
                sCurrentSensor.Sens_HeatingTime = aReadedRegs[32];
                sCurrentSensor.TEST_Version = aReadedRegs[33];
                sCurrentSensor.TEST_Struct[0] = aReadedRegs[34];
                sCurrentSensor.TEST_Struct[1] = aReadedRegs[35];
                sCurrentSensor.TEST_Struct[2] = aReadedRegs[36];
                sCurrentSensor.TEST_Struct[3] = aReadedRegs[37];
                sCurrentSensor.TEST_Struct[4] = aReadedRegs[38];
                sCurrentSensor.TEST_Struct[5] = aReadedRegs[39];
                sCurrentSensor.TEST_Struct[6] = aReadedRegs[40];
                sCurrentSensor.TEST_Struct[7] = aReadedRegs[41];
                sCurrentSensor.TEST_Struct[8] = aReadedRegs[42];
                sCurrentSensor.TEST_Struct[9] = aReadedRegs[43];
                sCurrentSensor.TEST_Struct[10] = aReadedRegs[44];
                sCurrentSensor.TEST_Struct[11] = aReadedRegs[45];
                sCurrentSensor.TEST_Struct[12] = aReadedRegs[46];
                sCurrentSensor.TEST_Struct[13] = aReadedRegs[47];
                sCurrentSensor.TEST_Struct[14] = aReadedRegs[48];
                sCurrentSensor.TEST_Struct[15] = aReadedRegs[49];
                sCurrentSensor.TEST_Struct[16] = aReadedRegs[50];
                sCurrentSensor.TEST_Struct[17] = aReadedRegs[51];
                sCurrentSensor.TEST_Struct[18] = aReadedRegs[52];
                sCurrentSensor.TEST_Struct[19] = aReadedRegs[53];
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        }//ReadSensor


        /// <summary>
        /// Запись выбранного ЭЛХ сенсора
        /// </summary>
        /// <param name="sCurrentSensor"></param>
        /// <param name="SensorNumber">Sensor 1 - Sensor 4</param>
        public static void WriteSensor(ref Utils.sSensSystem sCurrentSensor, Byte SensorNumber)
        {
            // After the sensor-number check, Utils.SensorToArray flattens the sensor into
            // writeArray. The CRC over every element after the first two is stored both in
            // sCurrentSensor.CRC16 and in writeArray[0]. Because sCurrentSensor is passed by ref,
            // the caller sees the new CRC even when unlocking fails afterwards.
            try
            {
                UInt16 sSensAddress = 200;

                // Same sensor-to-base mapping as ReadSensor: 1-4 give 200, 400, 600 and 800.
                switch (SensorNumber)
                {
                    case 1:
                        {
                            sSensAddress = 200;
                            break;
                        } //case 1

                    case 2:
                        {
                            sSensAddress = 400;
                            break;
                        } //case 2

                    case 3:
                        {
                            sSensAddress = 600;
                            break;
                        } //case 3

                    case 4:
                        {
                            sSensAddress = 800;
                            break;
                        } //case 4

                    default:
                        // Thrown before SensorToArray or any port access, so a bad number leaves
                        // both device and sCurrentSensor untouched.
                        throw new Exception("Некорректный номер электрохимического сенсора");

                } //case
                
                //это весь /пакет/ данных сенсора
                ushort[] writeArray = Utils.SensorToArray(sCurrentSensor);
                
                
                //пропускаем первые 2 регистра (CRC16 и SizeOf), CRC считается по остальным

                //значение блока CRC16 не используется при этом расчете
                sCurrentSensor.CRC16 = ModbusEcho.Utility.ModbusUtility.CalculateCrc(writeArray.Skip(2).ToArray());
                
                //записываем вычисленное CRC в самый первый элемент массива регистров
                //--очень важно не забыть значение CRCБлока записать в начало массива Holding
                writeArray[0] =  ModbusEcho.Utility.ModbusUtility.CalculateCrc(writeArray.Skip(2).ToArray());

                

                // разблокировал таблицу сенсоров (Password = 0xC845)
                if (UnlockSensorTable())
                {
                    // Записывает первые 100 регистров Holding из массива writeArray (0-99)
                    // в системный сенсор (регистры sSensAddress + 0-99 Holding)
                    aReadedRegs = writeArray.Take(100).ToArray();
                    // Elements 0-99 go to base through base+99 and the remaining elements to
                    // base+100 onward. Two requests are used because one Modbus multiple-register
                    // write carries at most 123 registers; for sensor 2 this means 400-499, then
                    // 500 upward.
                    Library.hConnection.OpenPort();
                    
                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, sSensAddress, aReadedRegs);
                    
                    Library.hConnection.ClosePort();

                    aReadedRegs = writeArray.Skip(100).ToArray();
                    Library.hConnection.OpenPort();

                    // The address is cast to ushort because sSensAddress + 100 is computed as int.
                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, (ushort)(sSensAddress + 100), aReadedRegs);
                    // The port is closed before LockSensorTable, which reopens it. Its result is
                    // ignored, and it returns false rather than throwing on errors.
                    Library.hConnection.ClosePort();

                    //сформировал заблобированную сенсорную таблицу (регистры сенсора)
                    LockSensorTable();
                } //1
                else
                    throw new Exception("Невозможно разблокировать прибор для записи системной конфигурации");
            } //try
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch
            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteSensor



        public static void WriteUserSens(ref Utils.sHolds Holds, byte Sens_Num)
        {
            ushort startindex = 16; // первый элемент из списка пользовательских
            byte aLength = 15; //длина базы = 15 полей

            // Sens_Num is 1-based: 16 + 15 * (Sens_Num - 1) gives 16, 31, 46 and 61 for sensors
            // 1-4, the same block starts as ReadHoldValues. Only that block's 15 registers are
            // written, so the other blocks keep their values on the device.
            startindex = (ushort)(16 + aLength * (Sens_Num - 1));

            try
            {
                // The unlock, and with it all port traffic, happens only after the target address
                // is known.
                if (UnlockHoldTable())
                {
                    aReadedRegs = new ushort[aLength];

                    //часть, записывающая 15 регистров выбранного пользовательского сенсора
                    aReadedRegs[0] = Holds.UserSensors[Sens_Num - 1].SerialNum[0];
                    // Element order follows the offsets 0-14 that ReadHoldValues uses inside a
                    // block, so a block read and written back keeps each field in its register.
                    aReadedRegs[1] = Holds.UserSensors[Sens_Num - 1].SerialNum[1];
                    aReadedRegs[2] = Holds.UserSensors[Sens_Num - 1].SerialNum[2];
                    aReadedRegs[3] = Holds.UserSensors[Sens_Num - 1].SerialNum[3];
                    aReadedRegs[4] = Holds.UserSensors[Sens_Num - 1].SerialNum[4];
                    aReadedRegs[5] = Holds.UserSensors[Sens_Num - 1].ADC_Lo;
                    aReadedRegs[6] = Holds.UserSensors[Sens_Num - 1].ADC_Hi;
                    aReadedRegs[7] = Holds.UserSensors[Sens_Num - 1].FlagLimit;
                    aReadedRegs[8] = Holds.UserSensors[Sens_Num - 1].Limit1;
                    aReadedRegs[9] = Holds.UserSensors[Sens_Num - 1].Limit2;
                    aReadedRegs[10] = Holds.UserSensors[Sens_Num - 1].Hysteresis;
                    aReadedRegs[11] = Holds.UserSensors[Sens_Num - 1].DeadZone;
                    aReadedRegs[12] = Holds.UserSensors[Sens_Num - 1].Ballon_C;
                    aReadedRegs[13] = Holds.UserSensors[Sens_Num - 1].UnitType;
                    aReadedRegs[14] = Holds.UserSensors[Sens_Num - 1].Coeff_LEL;

                    // One request of 15 registers starting at startindex; for Sens_Num 2 that is
                    // registers 31-45.
                    Library.hConnection.OpenPort();
                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, startindex, aReadedRegs);

                    Library.hConnection.ClosePort();

                    LockHoldTable();
                }
                else
                    throw new Exception("Невозможно разблокировать прибор для записи пользовательских параметров сенсора");
                
            } //try
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteUserSens



        public static void WriteHoldValues(ref Utils.sHolds Holds)
        {
            try
            {
                // The unlock is checked before the buffer is built; on failure the exception
                // propagates and nothing is written.
                if (!UnlockHoldTable())
                    throw new Exception("Невозможно разблокировать прибор на запись пользовательских параметров");
            

                // 78 registers, 0-77, go out in one request. Register 78 (ImmobilityTimer in
                // ReadHoldValues) is outside this range; only WriteImmobilityTimer writes it.
                aReadedRegs = new ushort[78];

                aReadedRegs[0] = Holds.Device_ID;
                aReadedRegs[1] = Holds.Device_Serial_Hi;
                aReadedRegs[2] = Holds.Device_Serial_Lo;
                aReadedRegs[3] = Holds.Device_Hardware;
                aReadedRegs[4] = Holds.Device_Bootloader;
                aReadedRegs[5] = Holds.Device_Firmware;
                aReadedRegs[6] = Holds.Device_CalibInterval;
                aReadedRegs[7] = Holds.Device_SecretParam;
                // Register 8 is part of this block, so whatever Device_EnterCommand holds is
                // written to the register the class uses for command codes, in the same request as
                // the other fields.
                aReadedRegs[8] = Holds.Device_EnterCommand;
                
                aReadedRegs[9] = Holds.Calib_Sens1;
                aReadedRegs[10] = Holds.Calib_Sens2;
                aReadedRegs[11] = Holds.Calib_Sens3;
                aReadedRegs[12] = Holds.Calib_Sens4;

                aReadedRegs[13] = Holds.Date_SecMin;
                aReadedRegs[14] = Holds.Date_HourYear;
                aReadedRegs[15] = Holds.Date_MonDay;

                //массивы
                byte aLength = 15;
                // A byte is enough here: the highest block start is 61, and 61 + 14 = 75 stays
                // below 256.
                byte startindex = 16;

                int i;

                for (i = 0; i < 4; i++)
                {
                    // Same 16 + 15 * i layout as ReadHoldValues: 16, 31, 46 and 61.
                    startindex = (byte)(16 + aLength * i);
                    aReadedRegs[startindex] = Holds.UserSensors[i].SerialNum[0];
                    aReadedRegs[1 + startindex] = Holds.UserSensors[i].SerialNum[1];
                    aReadedRegs[2 + startindex] = Holds.UserSensors[i].SerialNum[2];
                    aReadedRegs[3 + startindex] = Holds.UserSensors[i].SerialNum[3];
                    aReadedRegs[4 + startindex] = Holds.UserSensors[i].SerialNum[4];
                    aReadedRegs[5 + startindex] = Holds.UserSensors[i].ADC_Lo;
                    aReadedRegs[6 + startindex] = Holds.UserSensors[i].ADC_Hi;
                    aReadedRegs[7 + startindex] = Holds.UserSensors[i].FlagLimit;
                    aReadedRegs[8 + startindex] = Holds.UserSensors[i].Limit1;
                    aReadedRegs[9 + startindex] = Holds.UserSensors[i].Limit2;
                    aReadedRegs[10 + startindex] = Holds.UserSensors[i].Hysteresis;
                    aReadedRegs[11 + startindex] = Holds.UserSensors[i].DeadZone;
                    aReadedRegs[12 + startindex] = Holds.UserSensors[i].Ballon_C;
                    aReadedRegs[13 + startindex] = Holds.UserSensors[i].UnitType;
                    aReadedRegs[14 + startindex] = Holds.UserSensors[i].Coeff_LEL;
                }

                // Registers 76 and 77 are the last two of the 78 written.
                aReadedRegs[76] = Holds.Device_SecretParam2;
                aReadedRegs[77] = Holds.Device_SecretParam3;

                Library.hConnection.OpenPort();
                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 0,aReadedRegs);
                Library.hConnection.ClosePort();

                // The lock goes out after the port is closed, and its result is not checked.
                LockHoldTable();
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteHoldValues



        /// <summary>
        /// Запись кода команды в регистр прибора
        /// </summary>
        /// <param name="Address"></param>
        /// <param name="codeMode"></param>
        public static void WriteCodeToDevice(Byte Address, UInt16 codeMode)
        {
            try
            {
                // Address is the register number, not the Modbus device address, which always
                // comes from Library.MODBUS_ADDRESS; as a Byte it reaches registers 0-255 only. No
                // unlock is sent here: WriteDate calls this between its own unlock and lock.
                Library.hConnection.OpenPort();

                aReadedRegs = new ushort[1];

                aReadedRegs[0] = codeMode;

                ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS,Address, aReadedRegs);

                Library.hConnection.ClosePort();
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteCodeToDevice
        
        

        /// <summary>
        /// Переводим серийный номер в регистры
        /// записываем в холдинг
        /// переводим в инпут
        /// </summary>
        /// <param name="Serial"></param>
        public static void WriteSerial(UInt32 Serial)
        {
            try
            {
                if (UnlockHoldTable())
                {
                    // Opened after UnlockHoldTable because that call leaves the port closed.
                    Library.hConnection.OpenPort();

                    aReadedRegs = new UInt16[2];
                    // Registers 1 and 2 are written, the ones ReadHoldValues maps to
                    // Device_Serial_Hi and Device_Serial_Lo. Element [1] of Bits.IntegerToShorts
                    // goes to register 1 and element [0] to register 2; IntegerToShorts is called
                    // once for each.
                    aReadedRegs[0] = Bits.IntegerToShorts(Serial)[1]; //МЛ.БАЙТ
                    aReadedRegs[1] = Bits.IntegerToShorts(Serial)[0]; //СТ.БАЙТ

                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port,Library.MODBUS_ADDRESS, 1, aReadedRegs);

                    Library.hConnection.ClosePort();

                    LockHoldTable();
                }
                else
                    throw new Exception("Невозможно разблокировать прибор для записи серийного номера");
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        }//WriteSerial


        /// <summary>
        /// Register 78 is the field ReadHoldValues maps to ImmobilityTimer.
        /// </summary>
        public static void WriteImmobilityTimer(UInt16 timer)
        {
            try
            {
                // A single register write between UnlockHoldTable and LockHoldTable. If unlocking
                // fails, the exception in the else branch is thrown and nothing is written.
                if (UnlockHoldTable())
                {
                    Library.hConnection.OpenPort();

                    aReadedRegs = new UInt16[1];

                    aReadedRegs[0] = timer;

                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, 78, aReadedRegs);

                    Library.hConnection.ClosePort();

                    LockHoldTable();
                }
                else
                    throw new Exception("Невозможно разблокировать прибор для записи таймера неподвижности");
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteImmobilityTimer


        /// <summary>
        /// Чтение параметров LoRa: registers 1000-1032 in one request. 1000 is the mode, then
        /// NwkSKey (8), ABP AppSKey (8), OTAA AppEUI (4), OTAA AppKey (8) and DevEUI (4), each key
        /// a hex string of four digits per register, first register first.
        /// </summary>
        public static void ReadLoraHoldValues(ref Radio.sLoraHolds Lora)
        {
            try
            {
                Library.hConnection.OpenPort();

                // The 33 registers, 1000-1032, fit in one read, well under the 125-register limit.
                aReadedRegs = ModbusEcho.Modbus.ReadRegistersHOLD(Library.hConnection.Port, Library.MODBUS_ADDRESS, 1000, 33);

                Library.hConnection.ClosePort();

                // The mode register is copied as the raw number; no check of its value is made
                // here.
                Lora.LoraMod = aReadedRegs[0];
                // Each start equals the previous start plus its count: 1 + 8 = 9, 9 + 8 = 17, 17 +
                // 4 = 21, 21 + 8 = 29, and 29 + 4 = 33 is the array length, so every register
                // after the mode is used once.
                Lora.NwkSKey = RegsToHex(aReadedRegs, 1, 8);
                Lora.ABP_AppSKey = RegsToHex(aReadedRegs, 9, 8);
                Lora.OTAA_AppEUI = RegsToHex(aReadedRegs, 17, 4);
                Lora.OTAA_AppSKey = RegsToHex(aReadedRegs, 21, 8);
                Lora.Dev_EUI = RegsToHex(aReadedRegs, 29, 4);
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //ReadLoraHoldValues


        /// <summary>
        /// Запись режима и ключей LoRa в регистры 1000-1028. keys: NwkSKey, ABP AppSKey,
        /// OTAA AppEUI, OTAA AppKey, hex without dashes (32, 32, 16 and 32 digits). A key that is
        /// not hex or has another length throws before anything is written. DevEUI is not written.
        /// </summary>
        public static void WriteLoraParams(int mode, string[] keys)
        {
            try
            {
                // 1 + 8 + 8 + 4 + 8 = 29 registers, covering 1000-1028 with the same offsets
                // ReadLoraHoldValues uses.
                ushort[] writeArray = new ushort[29];
                // In the default unchecked context the cast keeps the low 16 bits: -1 becomes
                // 65535 and 65536 becomes 0.
                writeArray[0] = (ushort)mode;
                // keys must hold at least four entries; a null array throws NullReferenceException
                // and a shorter one IndexOutOfRangeException, both before UnlockHoldTable.
                HexToRegs(keys[0], writeArray, 1, 8);
                HexToRegs(keys[1], writeArray, 9, 8);
                HexToRegs(keys[2], writeArray, 17, 4);
                HexToRegs(keys[3], writeArray, 21, 8);

                if (UnlockHoldTable())
                {
                    Library.hConnection.OpenPort();

                    // aReadedRegs now refers to the same array as writeArray, not a copy.
                    aReadedRegs = writeArray;

                    ModbusEcho.Modbus.WriteRegisters(Library.hConnection.Port, Library.MODBUS_ADDRESS, 1000, aReadedRegs);

                    Library.hConnection.ClosePort();

                    // LockHoldTable runs after the port is closed, and its result is not checked.
                    LockHoldTable();
                }
                else
                    throw new Exception("Невозможно разблокировать прибор для записи параметров LoRa");
            }
            catch (Exception) //Если возникла ошибка подключения - "выбрасываем" исключение...
            {
                throw;
            } //catch

            finally
            {
                Library.hConnection.ClosePort();
            } //finally
        } //WriteLoraParams


        // Регистры -> строка hex (4 цифры на регистр)
        private static string RegsToHex(ushort[] regs, int start, int count)
        {
            // Takes the positions start to start + count - 1 and formats each as four upper-case
            // hex digits with leading zeros, so 0x00AF gives "00AF" and count 8 gives 32
            // characters. If fewer elements remain, Take returns fewer and the string is shorter.
            return string.Concat(regs.Skip(start).Take(count).Select(r => r.ToString("X4")));
        }

        // Строка hex -> регистры; неверный ключ - исключение
        private static void HexToRegs(string key, ushort[] regs, int start, int count)
        {
            // Three checks: not null, exactly count * 4 characters (count 4 needs 16), and every
            // character a hex digit in either case, as Uri.IsHexDigit accepts. The null check runs
            // first, so Length is never read on null; for a null key the message just ends after
            // the prefix.
            if (key == null || key.Length != count * 4 || !key.All(Uri.IsHexDigit))
                throw new Exception("Некорректный ключ LoRa: " + key);

            for (int i = 0; i < count; i++)
                regs[start + i] = Convert.ToUInt16(key.Substring(i * 4, 4), 16);
        }
    }  // class MCMDs  end
}  // main namespace

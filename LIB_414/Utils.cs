/*
 * Defines the shared vocabulary and helpers for a desktop tool that configures a device over a
 * serial port. Enums name command and status codes, converter register fields and option indexes,
 * and structs hold device and sensor records. Sensor records live in Library.listOfSensors:
 * AddSensor and removeSensor change the list and then call SaveSensorList to rewrite the whole
 * file, and LoadSensorList reads it back through SafeBinder. A passport is built by GetPassport
 * from the Library's current device state, written by SavePassport and read by LoadPassport. The
 * remaining helpers convert between BCD words, date and version text, register arrays holding two
 * ASCII characters per word, and status bit masks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LIB_414
{
    /// <summary>
    /// Holds only static members. Its helpers read and write shared state on Library, such as the
    /// sensor list, the current connection and the last read registers.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Numeric command and status words exchanged with the device. Values range from
        /// single-byte codes to 16-bit codes, so anything sending them must allow a full ushort.
        /// </summary>
        public enum Codes
        {
            None = 0,

            CODE_CALIB_ZERO = 0xFC,
            CODE_CALIB_RANGE = 0xC5,

            CODE_CALIB_SAVE_RANGE = 0x14,
            CODE_CALIB_SAVE_ZERO = 0x56,

            CODE_CALIB_SYSTEM = 0xAB05,

            CODE_TABLE_SENSOR_UNLOCK = 0xC845,
            CODE_TABLE_SENSOR_LOCK = 0x548C,

            CODE_TABLE_HOLD_UNLOCK = 0xD305,
            CODE_TABLE_HOLD_LOCK = 0xF2C6,

            CODE_WRITE_MAIN_TIME = 0x4539,
            CODE_WRITE_VERIFY_TIME = 0xF45C,
            CODE_WRITE_BUILD_TIME = 0x5ADF,

            CODE_HARD_RESET = 0x5677,

            CODE_ROMA_1 = 0x5614,
            CODE_ROMA_2 = 0x26C3,
            CODE_ROMA_3 = 0x6783,

            CODE_MUTE = 0xBEEE,

            STATUS_CALIB_STABLE_RANGE = 0x42,
            STATUS_CALIB_STABLE_ZERO = 0x32,

            STATUS_CALIB_ZERO_OK = 0x3A,
            STATUS_CALIB_RANGE_OK = 0x9A,

            STATUS_TABLE_SENSOR_UNLOCKED = 0x73C5,
            STATUS_TABLE_SENSOR_LOCKED = 0x53DD,

            STATUS_TABLE_HOLD_UNLOCKED = 0x6281,
            STATUS_TABLE_HOLD_LOCKED = 0x4FC6,

            /// <summary>
            /// Shares the value 0x5614 with CODE_ROMA_1, so the two members compare equal, and
            /// Enum.ToString or a switch on that value cannot tell them apart.
            /// </summary>
            CODE_CANCEL_CALIB_CONC = 0x5614,
            CODE_TC_OVERRANGE = 0xC17C,
        }

        /// <summary>
        /// Sensor kinds numbered 0 to 3. The member names are used as they stand.
        /// </summary>
        public enum eSensorType
        {
            Электрохимия = 0,
            Кислородник  = 1,
            Пеллистор    = 2,
            Мипекс       = 3
        }

        /// <summary>
        /// Values run from 0 to 7, so each fits in three bits. Codes 5, 6 and 7 all carry the same
        /// 0.256 V range in their names.
        /// </summary>
        public enum e_PGA
        {
            FS_eq_6_144V = 0x0000,
            FS_eq_4_096V = 0x0001,
            FS_eq_2_048V = 0x0002,
            FS_eq_1_024V = 0x0003,
            FS_eq_0_512V = 0x0004,
            FS_eq_0_256V_1 = 0x0005,
            FS_eq_0_256V_2 = 0x0006,
            FS_eq_0_256V_3 = 0x0007
        }

        /// <summary>
        /// Eight input-pair selections numbered 0 to 7. The first four name a differential pair and
        /// the last four name one input against GND.
        /// </summary>
        public enum e_MUX
        {
            AINp_eq_AIN0_and_AINn_eq_AIN1 = 0x00,
            AINp_eq_AIN0_and_AINn_eq_AIN3 = 0x01,
            AINp_eq_AIN1_and_AINn_eq_AIN3 = 0x02,
            AINp_eq_AIN2_and_AINn_eq_AIN3 = 0x03,
            AINp_eq_AIN0_and_AINn_eq_GND = 0x04,
            AINp_eq_AIN1_and_AINn_eq_GND = 0x05,
            AINp_eq_AIN2_and_AINn_eq_GND = 0x06,
            AINp_eq_AIN3_and_AINn_eq_GND = 0x07
        }

        /// <summary>
        /// Sample-rate choices numbered 0 to 7 in ascending rate order, so a larger value means a
        /// faster rate.
        /// </summary>
        public enum e_DATA_RATE
        {
            _8SPS = 0x00,
            _16SPS = 0x01,
            _32SPS = 0x02,
            _64SPS = 0x03,
            _128SPS = 0x04,
            _250SPS = 0x05,
            _475SPS = 0x06,
            _860SPS = 0x07
        }

        /// <summary>
        /// Values 0 to 2 select how many conversions are counted, and 3 switches the comparator
        /// off.
        /// </summary>
        public enum e_COMP_QUE
        {
            ASSERT_AFTER_ONE_CONVERSION = 0x00,
            ASSERT_AFTER_TWO_CONVERSION = 0x01,
            ASSERT_AFTER_FOUR_CONVERSION = 0x02,
            DISABLE_COMPARATOR = 0x03
        }


        /// <summary>
        /// Only the first six members have explicit values. Сенсор_EC1_ВКЛ and those after it take
        /// 6 through 15 in declaration order, so inserting or reordering a member shifts every
        /// later value.
        /// </summary>
        public enum XCodesIndx : int
        {            
            Автокалибровка_при_включении_EC1 = 0,
            Автокалибровка_при_включении_EC2 = 1,
            Автокалибровка_при_включении_O2 = 2,
            Автокалибровка_при_включении_IRTC = 3,
            Удалить_калибровку_из_меню = 4,
            Заблокировать_выключение_вне_док = 5,
            /// <summary>
            /// Implicitly 6, following the explicit 5 above, and each later member adds one, up to
            /// 15 for the last.
            /// </summary>
            Сенсор_EC1_ВКЛ,
            Сенсор_EC2_ВКЛ,
            Сенсор_O2_ВКЛ,
            Сенсор_IRTC_ВКЛ,
            Мипекс_или_Пеллистор,
            Ограничить_ток_сенсора,
            Резрешить_запрещать_выкл_дисплея,
            Отключить_проверку_при_старте_EC1,
            Отключить_проверку_при_старте_EC2,
            Разрешить_переворот_экрана
        };

        /// <summary>
        /// Numbered implicitly from 0 to 10 in declaration order, so the members must not be
        /// reordered without also changing every stored value that uses them.
        /// </summary>
        public enum XCodesIndx2: int
        {
            Использовать_линеариацию_EC1 = 0,
            Использовать_темп_коррекцию_EC1,

            Использовать_линеариацию_EC2,
            Использовать_темп_коррекцию_EC2,

            Использовать_линеариацию_O2,
            Использовать_темп_коррекцию_O2,

            Использовать_линеариацию_TC ,
            Использовать_темп_коррекцию_TC,

            Использовать_Сенсор_IR_EC2,
            Снять_защиту_ТК,
            Отключить_датчик_неподвижности
        };


        /// <summary>
        /// Mass units numbered 0 to 2. listUnits below lists its unit strings in a different order,
        /// so the two cannot be indexed in step.
        /// </summary>
        public enum eUnitsMass
        {
            мг_м3 = 0,
            г_м3 = 1,
            НКПР = 2
        }

        /// <summary>
        /// Volume units with implicit values 0, 1 and 2.
        /// </summary>
        public enum eUnitsVol
        {
            Об_доли,
            PPM,
            PPB
        }

        /// <summary>
        /// Serial settings chosen by the user and consumed by CheckComName and CreateConnection.
        /// </summary>
        public struct structComSettings
        {
            public string sName;
            public uint iSpeed;
            /// <summary>
            /// Passed to Enum.Parse against System.IO.Ports.Parity, so it must exactly match a
            /// member name such as "None", "Odd" or "Even", or CreateConnection fails.
            /// </summary>
            public string sParity;
            /// <summary>
            /// CreateConnection maps only "1", "1.5" and "2". Any other text becomes stop-bit value
            /// 0.
            /// </summary>
            public string sSbits;
            public byte iDatabits;
            /// <summary>
            /// Used as the port's ReadTimeout. The write timeout is fixed separately in
            /// CreateConnection.
            /// </summary>
            public ushort iTimeout_msec;
            public byte iAddress;

            /// <summary>
            /// The byte argument is never read. It exists only to select this constructor, because
            /// a parameterless struct instance would leave both strings null and every number zero.
            /// </summary>
            public structComSettings(byte n)
            {
                sName = "None";
                iSpeed = 9600;
                sParity = "None";
                sSbits = "1";
                iDatabits = 8;
                iTimeout_msec = 1000;
                iAddress = 1;
            }
        }

        /// <summary>
        /// Flattens one sensor record into 137 words, in the same field order as sSensSystem: CRC,
        /// size and type; 10 model and 5 formula words; 17 scalar settings; five 16-entry tables;
        /// heating time, test version and 20 test words. Info_Name, Info_Date and Info_Picture are
        /// not included. The arrays must have at least the lengths set by the sSensSystem
        /// constructor. A shorter array throws IndexOutOfRangeException, and a default-constructed
        /// struct with null arrays throws NullReferenceException.
        /// </summary>
        public static ushort[] SensorToArray(sSensSystem sCurrentSensor)
        {
            return new ushort[]{sCurrentSensor.CRC16,
                sCurrentSensor.SizeOf,
                sCurrentSensor.Sens_Type,
                sCurrentSensor.ASCII_Model[0],
                sCurrentSensor.ASCII_Model[1],
                sCurrentSensor.ASCII_Model[2],
                sCurrentSensor.ASCII_Model[3],
                sCurrentSensor.ASCII_Model[4],
                sCurrentSensor.ASCII_Model[5],
                sCurrentSensor.ASCII_Model[6],
                sCurrentSensor.ASCII_Model[7],
                sCurrentSensor.ASCII_Model[8],
                sCurrentSensor.ASCII_Model[9],
                sCurrentSensor.ASCII_Formula[0],
                sCurrentSensor.ASCII_Formula[1],
                sCurrentSensor.ASCII_Formula[2],
                sCurrentSensor.ASCII_Formula[3],
                sCurrentSensor.ASCII_Formula[4],
                sCurrentSensor.Sens_MolarMassa,
                sCurrentSensor.Sens_Mass_Vol,
                sCurrentSensor.Sens_Discrete_Mass,
                sCurrentSensor.Sens_Discrete_Vol,
                sCurrentSensor.Sens_RangeHi,
                sCurrentSensor.Sens_Coeff_LEL,
                sCurrentSensor.PGA_INTZ,
                sCurrentSensor.GAIN_RLOAD_BIASSIGN_BIAS,
                sCurrentSensor.Pellistor_Isens,
                sCurrentSensor.RESERVED2,
                sCurrentSensor.ADC_Lo,
                sCurrentSensor.ADC_Hi,
                sCurrentSensor.Sens_FlagLimit,
                sCurrentSensor.Sens_Limit1,
                sCurrentSensor.Sens_Limit2,
                sCurrentSensor.Sens_Hyst,
                sCurrentSensor.Sens_DeadZone,
                sCurrentSensor.Table_Linear_Vol[0],
                sCurrentSensor.Table_Linear_Vol[1],
                sCurrentSensor.Table_Linear_Vol[2],
                sCurrentSensor.Table_Linear_Vol[3],
                sCurrentSensor.Table_Linear_Vol[4],
                sCurrentSensor.Table_Linear_Vol[5],
                sCurrentSensor.Table_Linear_Vol[6],
                sCurrentSensor.Table_Linear_Vol[7],
                sCurrentSensor.Table_Linear_Vol[8],
                sCurrentSensor.Table_Linear_Vol[9],
                sCurrentSensor.Table_Linear_Vol[10],
                sCurrentSensor.Table_Linear_Vol[11],
                sCurrentSensor.Table_Linear_Vol[12],
                sCurrentSensor.Table_Linear_Vol[13],
                sCurrentSensor.Table_Linear_Vol[14],
                sCurrentSensor.Table_Linear_Vol[15],
                sCurrentSensor.Table_Linear_Coeff[0],
                sCurrentSensor.Table_Linear_Coeff[1],
                sCurrentSensor.Table_Linear_Coeff[2],
                sCurrentSensor.Table_Linear_Coeff[3],
                sCurrentSensor.Table_Linear_Coeff[4],
                sCurrentSensor.Table_Linear_Coeff[5],
                sCurrentSensor.Table_Linear_Coeff[6],
                sCurrentSensor.Table_Linear_Coeff[7],
                sCurrentSensor.Table_Linear_Coeff[8],
                sCurrentSensor.Table_Linear_Coeff[9],
                sCurrentSensor.Table_Linear_Coeff[10],
                sCurrentSensor.Table_Linear_Coeff[11],
                sCurrentSensor.Table_Linear_Coeff[12],
                sCurrentSensor.Table_Linear_Coeff[13],
                sCurrentSensor.Table_Linear_Coeff[14],
                sCurrentSensor.Table_Linear_Coeff[15],
                sCurrentSensor.Table_Temp_Values[0],
                sCurrentSensor.Table_Temp_Values[1],
                sCurrentSensor.Table_Temp_Values[2],
                sCurrentSensor.Table_Temp_Values[3],
                sCurrentSensor.Table_Temp_Values[4],
                sCurrentSensor.Table_Temp_Values[5],
                sCurrentSensor.Table_Temp_Values[6],
                sCurrentSensor.Table_Temp_Values[7],
                sCurrentSensor.Table_Temp_Values[8],
                sCurrentSensor.Table_Temp_Values[9],
                sCurrentSensor.Table_Temp_Values[10],
                sCurrentSensor.Table_Temp_Values[11],
                sCurrentSensor.Table_Temp_Values[12],
                sCurrentSensor.Table_Temp_Values[13],
                sCurrentSensor.Table_Temp_Values[14],
                sCurrentSensor.Table_Temp_Values[15],
                sCurrentSensor.Table_Offset_Temp_Vol[0],
                sCurrentSensor.Table_Offset_Temp_Vol[1],
                sCurrentSensor.Table_Offset_Temp_Vol[2],
                sCurrentSensor.Table_Offset_Temp_Vol[3],
                sCurrentSensor.Table_Offset_Temp_Vol[4],
                sCurrentSensor.Table_Offset_Temp_Vol[5],
                sCurrentSensor.Table_Offset_Temp_Vol[6],
                sCurrentSensor.Table_Offset_Temp_Vol[7],
                sCurrentSensor.Table_Offset_Temp_Vol[8],
                sCurrentSensor.Table_Offset_Temp_Vol[9],
                sCurrentSensor.Table_Offset_Temp_Vol[10],
                sCurrentSensor.Table_Offset_Temp_Vol[11],
                sCurrentSensor.Table_Offset_Temp_Vol[12],
                sCurrentSensor.Table_Offset_Temp_Vol[13],
                sCurrentSensor.Table_Offset_Temp_Vol[14],
                sCurrentSensor.Table_Offset_Temp_Vol[15],
                sCurrentSensor.Table_Offset_Temp_Coeff[0],
                sCurrentSensor.Table_Offset_Temp_Coeff[1],
                sCurrentSensor.Table_Offset_Temp_Coeff[2],
                sCurrentSensor.Table_Offset_Temp_Coeff[3],
                sCurrentSensor.Table_Offset_Temp_Coeff[4],
                sCurrentSensor.Table_Offset_Temp_Coeff[5],
                sCurrentSensor.Table_Offset_Temp_Coeff[6],
                sCurrentSensor.Table_Offset_Temp_Coeff[7],
                sCurrentSensor.Table_Offset_Temp_Coeff[8],
                sCurrentSensor.Table_Offset_Temp_Coeff[9],
                sCurrentSensor.Table_Offset_Temp_Coeff[10],
                sCurrentSensor.Table_Offset_Temp_Coeff[11],
                sCurrentSensor.Table_Offset_Temp_Coeff[12],
                sCurrentSensor.Table_Offset_Temp_Coeff[13],
                sCurrentSensor.Table_Offset_Temp_Coeff[14],
                sCurrentSensor.Table_Offset_Temp_Coeff[15],
                sCurrentSensor.Sens_HeatingTime,
                sCurrentSensor.TEST_Version,
                sCurrentSensor.TEST_Struct[0],
                sCurrentSensor.TEST_Struct[1],
                sCurrentSensor.TEST_Struct[2],
                sCurrentSensor.TEST_Struct[3],
                sCurrentSensor.TEST_Struct[4],
                sCurrentSensor.TEST_Struct[5],
                sCurrentSensor.TEST_Struct[6],
                sCurrentSensor.TEST_Struct[7],
                sCurrentSensor.TEST_Struct[8],
                sCurrentSensor.TEST_Struct[9],
                sCurrentSensor.TEST_Struct[10],
                sCurrentSensor.TEST_Struct[11],
                sCurrentSensor.TEST_Struct[12],
                sCurrentSensor.TEST_Struct[13],
                sCurrentSensor.TEST_Struct[14],
                sCurrentSensor.TEST_Struct[15],
                sCurrentSensor.TEST_Struct[16],
                sCurrentSensor.TEST_Struct[17],
                sCurrentSensor.TEST_Struct[18],
                sCurrentSensor.TEST_Struct[19],
                        };
        }

        /// <summary>
        /// Snapshot of a whole device, made of its holding registers, its input registers and four
        /// sensor records, as written by SavePassport and read by LoadPassport. Every type
        /// reachable from it must be listed in SafeBinder, or the file cannot be loaded.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sPassport
        {
            /// <summary>
            /// Set to DateTime.Now by the constructor. GetPassport keeps that value while it
            /// replaces all the other members.
            /// </summary>
            public DateTime ExportDate;

            public sHolds Holds;
            public sInput Inputs;
            public sSensSystem Sensor_EC1;
            public sSensSystem Sensor_EC2;
            public sSensSystem Sensor_O2;
            public sSensSystem Sensor_IRTC;

            /// <summary>
            /// The byte argument is ignored. The constructor fills every member so that no sensor's
            /// arrays are null.
            /// </summary>
            public sPassport(byte n)
            {
                ExportDate = DateTime.Now;

                Holds = new sHolds(1);
                Inputs = new sInput();
                Sensor_EC1 = new sSensSystem("Сенсор EC1");
                Sensor_EC2 = new sSensSystem("Сенсор EC2");
                Sensor_O2 = new sSensSystem("Сенсор O2");
                Sensor_IRTC = new sSensSystem("Сенсор IR/TC");
            }
        }

        /// <summary>
        /// Per-sensor user settings stored inside sHolds.UserSensors.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sSensUser
        {
            public ushort[] SerialNum;
            public ushort ADC_Lo;
            public ushort ADC_Hi;
            public ushort FlagLimit;
            public ushort Limit1;
            public ushort Limit2;
            public ushort Hysteresis;
            public ushort DeadZone;
            public ushort Ballon_C;
            public ushort UnitType;
            public ushort Coeff_LEL;

            /// <summary>
            /// The argument is never read, and sHolds passes 1 to 4 only to call this constructor.
            /// Coeff_LEL starts at 1 and every other scalar starts at 0; SerialNum gets five words.
            /// </summary>
            public sSensUser(byte n)
            {
                SerialNum = new ushort[5];
                ADC_Lo = 0;
                ADC_Hi = 0;
                FlagLimit = 0;
                Limit1 = 0;
                Limit2 = 0;
                Hysteresis = 0;
                DeadZone = 0;
                Ballon_C = 0;
                UnitType = 0;
                Coeff_LEL = 1;
            }
        }

        /// <summary>
        /// Device holding-register image. Its fields from Device_ID to Date_MonDay are plain words,
        /// followed by four user sensor blocks and three more words.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sHolds
        {
            public ushort Device_ID;
            public ushort Device_Serial_Hi;
            public ushort Device_Serial_Lo;
            public ushort Device_Hardware;
            public ushort Device_Bootloader;
            public ushort Device_Firmware;
            public ushort Device_CalibInterval;
            public ushort Device_SecretParam;
            public ushort Device_EnterCommand;

            public ushort Calib_Sens1;
            public ushort Calib_Sens2;
            public ushort Calib_Sens3;
            public ushort Calib_Sens4;

            public ushort Date_SecMin;
            public ushort Date_HourYear;
            public ushort Date_MonDay;

            /// <summary>
            /// Holds four entries after construction, one per sensor channel.
            /// </summary>
            public sSensUser[] UserSensors;
            public ushort Device_SecretParam2;
            public ushort Device_SecretParam3;
            public ushort ImmobilityTimer;

            public sHolds(byte n)
            {
                Device_ID = 0;
                Device_Serial_Hi = 0;
                Device_Serial_Lo = 0;
                Device_Hardware = 0;
                Device_Bootloader = 0;
                Device_Firmware = 0;
                Device_CalibInterval = 0;
                Device_SecretParam = 0;
                Device_EnterCommand = 0;

                Calib_Sens1 = 0;
                Calib_Sens2 = 0;
                Calib_Sens3 = 0;
                Calib_Sens4 = 0;

                Date_SecMin = 0;
                Date_HourYear = 0;
                Date_MonDay = 0;

                // Each slot is built through the constructor, so its SerialNum array is not null
                // and its Coeff_LEL is 1.
                UserSensors = new sSensUser[4];

                UserSensors[0] = new sSensUser(1);
                UserSensors[1] = new sSensUser(2);
                UserSensors[2] = new sSensUser(3);
                UserSensors[3] = new sSensUser(4);

                Device_SecretParam2 = 0;
                Device_SecretParam3 = 0;
                ImmobilityTimer = 0;
            }
        }

        /// <summary>
        /// Device input-register image. With no constructor, new sInput() sets every field to zero.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sInput
        {
            public ushort Code_Status;
            public ushort Error1;
            public ushort Error2;
            public ushort Error3;
            public ushort Error4;

            public ushort Date_Current_SecMin;
            public ushort Date_Current_HourYear;
            public ushort Date_Current_MonDay;

            public ushort Date_Calib_SecMin;
            public ushort Date_Calib_HourYear;
            public ushort Date_Calib_MonDay;

            public ushort Date_Build_SecMin;
            public ushort Date_Build_HourYear;
            public ushort Date_Build_MonDay;

            public ushort Modbus_ID;
            public ushort Operating_TimeHours;

            public ushort Temp1;
            public ushort Temp2;
            public ushort Pressure_Lo;
            public ushort Pressure_Hi;
            public ushort V_Ref;
            public ushort Battery_voltage;
            public ushort Battery_percent;
            public ushort Axel_X;
            public ushort Axel_Y;
            public ushort Axel_Z;

            public ushort EC1_ADC;
            public ushort EC1_mV;
            public ushort EC1_Value;
            public ushort EC1_Display;

            public ushort EC2_ADC;
            public ushort EC2_mV;
            public ushort EC2_Value;
            public ushort EC2_Display;

            public ushort O2_ADC;
            public ushort O2_mV;
            public ushort O2_Value;
            public ushort O2_Display;

            public ushort Pell_ADC;
            public ushort Pell_mV;
            public ushort Pell_Value;
            public ushort Pell_Display;

            public ushort ShowErrorsOnStart;
            public ushort ErrorsOnStart;

        }
        
        /// <summary>
        /// One sensor configuration record, kept both in Library.listOfSensors and inside
        /// passports. Its word fields are flattened in order by SensorToArray.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sSensSystem
        {
            public string   Info_Name;       // Имя 
            public string   Info_Date;       // Последняя дата сохранения 
            public Image    Info_Picture;    // Информация о картинке

            public ushort   CRC16;           // Проверочный код (используется при программировании датчиков)

            public ushort   SizeOf;          // Длина (используется при программировании датчиков)

            public ushort   Sens_Type;       // Тип сенсора (Электрохим/Кислородник/Пеллитстор/Мипекс)

            /// <summary>
            /// The constructor allocates 10 model words and 5 formula words. Each word holds two
            /// ASCII characters, as packed by StringToUShortArray and unpacked by
            /// UShortArrayToString.
            /// </summary>
            public ushort[] ASCII_Model;     // Модель ASCII
            public ushort[] ASCII_Formula;   // Химическая формула ASCII

            public ushort   Sens_MolarMassa;
            public ushort   Sens_Mass_Vol;
            public ushort   Sens_Discrete_Mass;
            public ushort   Sens_Discrete_Vol;
            public ushort   Sens_RangeHi;
            public ushort   Sens_Coeff_LEL;    // Коэффициент ним пределе взрыва (ПДВК)
            public ushort   PGA_INTZ;
            public ushort   GAIN_RLOAD_BIASSIGN_BIAS;
            public ushort   Pellistor_Isens;
            public ushort   RESERVED2;

            public ushort   ADC_Lo;             //  Порог по сигналу АЦП
            public ushort   ADC_Hi;             //  Максимальный сигнал АЦП, при котором выдаётся сигнал тревоги
            public ushort   Sens_FlagLimit;  //  Флаг лимита
            public ushort   Sens_Limit1;     //  Порог 1 в ПДК
            public ushort   Sens_Limit2;     //  Порог 2 в ПДК
            public ushort   Sens_Hyst;       //  Гистерезис в ПДК
            public ushort   Sens_DeadZone;       //  мертвая зона в ПДК  

            // Линеаризация
            public ushort[] Table_Linear_Vol;       // Таблица напряжений для линеаризации
            public ushort[] Table_Linear_Coeff;     // Таблица коэффициентов для линеаризации

            // Температурная коррекция
            public ushort[] Table_Temp_Values;         // Таблица значений температур для температурной коррекции
            public ushort[] Table_Offset_Temp_Vol;     // Таблица напряжений для температурной коррекции
            public ushort[] Table_Offset_Temp_Coeff;   // Таблица коэффициентов для температурной коррекции

            public ushort   Sens_HeatingTime;    // Время размина сенсора

            public ushort TEST_Version;
            public ushort[] TEST_Struct;       // Вычисляемые переменные при тестировании

            /// <summary>
            /// Sets the display name and timestamp, leaves the picture null, zeroes every scalar
            /// and allocates each array at the length SensorToArray reads.
            /// </summary>
            public sSensSystem(string sName)
            {
                Info_Name        = sName;
                // Stamped with the local time at creation, formatted as text rather than stored as
                // a DateTime.
                Info_Date = DateTime.Now.ToString("yyyy-MM-dd_hh-mm");
                Info_Picture     = null;

                CRC16 = 0;
                SizeOf = 0;

                Sens_Type = 0;

                ASCII_Model = new ushort[10];
                ASCII_Formula = new ushort[5];

                Sens_MolarMassa = 0;
                Sens_Mass_Vol = 0;
                Sens_Discrete_Mass = 0;
                Sens_Discrete_Vol = 0;
                Sens_RangeHi = 0;
                Sens_Coeff_LEL = 0;
                PGA_INTZ = 0;
                GAIN_RLOAD_BIASSIGN_BIAS = 0;
                Pellistor_Isens = 0;
                RESERVED2 = 0;

                ADC_Lo = 0;
                ADC_Hi = 0;
                Sens_FlagLimit = 0;
                Sens_Limit1 = 0;
                Sens_Limit2 = 0;
                Sens_Hyst = 0;
                Sens_DeadZone = 0;

                Table_Linear_Vol = new ushort[16];
                Table_Linear_Coeff = new ushort[16];

                Table_Temp_Values = new ushort[16];
                Table_Offset_Temp_Vol = new ushort[16];
                Table_Offset_Temp_Coeff = new ushort[16];

                Sens_HeatingTime = 0;

                TEST_Version = 0;
                TEST_Struct = new ushort[20];

            }
        }

        // Разрешённые типы при чтении файлов сенсоров и паспортов
        public sealed class SafeBinder : SerializationBinder
        {
            /// <summary>
            /// The only types the binder accepts. Bitmap is included so that an Info_Picture
            /// holding a Bitmap can be read back, and both array and list forms are included
            /// because the list file and the passport contain them.
            /// </summary>
            private static readonly HashSet<Type> allowedTypes = new HashSet<Type>
            {
                typeof(List<sSensSystem>),
                typeof(sSensSystem),
                typeof(sSensSystem[]),
                typeof(sPassport),
                typeof(sHolds),
                typeof(sInput),
                typeof(sSensUser),
                typeof(sSensUser[]),
                typeof(Bitmap),
            };

            /// <summary>
            /// Called by BinaryFormatter for each type named in the stream. It resolves the type
            /// from its assembly-qualified name and returns it only if it is in the allowed set.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                // A name that does not resolve gives null, and it is rejected the same way as a
                // type outside the set. The exception aborts Deserialize, so LoadSensorList
                // returns false and LoadPassport passes the error to its caller.
                if (type == null || !allowedTypes.Contains(type))
                    throw new SerializationException("Недопустимый тип: " + typeName);
                return type;
            }
        }

        /// <summary>
        /// Fills the combo box with the port names that are present right now.
        /// </summary>
        public static void ReScanPorts(ref ComboBox comboBox_ports)
        {
            string[] ports = SerialPort.GetPortNames();
            // Cleared first, so ports that have disappeared are dropped and rescanning does not
            // create duplicates.
            comboBox_ports.Items.Clear();
            foreach (string port in ports)
            {
                comboBox_ports.Items.Add(port);
            }
        }

        /// <summary>
        /// Status texts indexed by bit position: ParseErrors maps bit i of the first register pair
        /// to entry i and bit i of the second pair to entry 32 + i. There are 43 entries, and their
        /// order must not change without changing that mapping.
        /// </summary>
        public static List<string> listStatusDevice_SERVICE = new List<string>
        {
            "A04 - Низкий заряд батареи",
            "A01 - Критический уровень заряда батареи",
            "A19 - Порог 1 - EC1",
            "A31 - Порог 2 - EC1",
            "A22 - Порог 1 - EC2",
            "A34 - Порог 2 - EC2",
            "A25 - Порог 1 - O2",
            "A37 - Порог 2 - O2",
            "A28 - Порог 1 - IR/TC",
            "A40 - Порог 2 - IR/TC",
            "A46 - РЕЗЕРВ 1",
            "E70 - Ошибка чтения системных параметров из FLASH",
            "A43 - Время не установлено",
            "E01 - Битая конф. таблица Е1",
            "E04 - Битая конф. таблица Е2",
            "E07 - Битая конф. таблица О2",
            "E10 - Битая конф. таблица IR/TC",
            "E19 - Ошибка АЦП EC1",
            "E34 - Ошибка LMP (несколько раз подряд не удалось записать конфигурацию в АЦП)",
            "E22 - Ошибка АЦП EC2",
            "E37 - Ошибка LMP (несколько раз подряд не удалось записать конфигурацию в АЦП)",
            "E25 - Ошибка АЦП O2",
            "E28 - Ошибка АЦП Пеллистора",
            "E31 - Ошибка АЦП Батареи",
            "E13 - I2C 1 не работает",
            "E16 - I2C 2 не работает",
            "E40 - Неисправен TC сенсор",
            "A07 - Превышение диапазона ЕC1",
            "A10 - Превышение диапазона ЕC2",
            "A13 - Превышение диапазона О2",
            "A16 - Превышение диапазона TC",
            "E46 - Неисправност I2C ЕС1",
            "E49 - Неисправност I2C ЕС2",
            "E52 - Неисправност I2C О2",
            "E55 - Неисправност I2C IR/TC",
            "E58 - Неисправност I2C LM75",
            "E61 - Неисправност I2C BMP280",
            "E64 - Неисправност I2C ADXL345",
            "E67 - Ошибка чтения пользов. параметров из FLASH",
            "E43 - РЕЗЕРВ 3",
            "A49 - LM75 не считывается, Температура = 25 С",
            "A52 - BMP280 не считывается, Давления = 100000 Па",
            "E73 - Ошибка при считывании дескриптора лога из внешней флеш",
        };


        /// <summary>
        /// Parallels listStatusDevice_SERVICE entry by entry, with only the code prefix, so the
        /// same index gives the short form of the same status.
        /// </summary>
        public static List<string> listStatusDevice_USER = new List<string>
        {
            "A04",
            "A01",
            "A19",
            "A31",
            "A22",
            "A34",
            "A25",
            "A37",
            "A28",
            "A40",
            "A46",
            "E70",
            "A43",
            "E01",
            "E04",
            "E07",
            "E10",
            "E19",
            "E34",
            "E22",
            "E37",
            "E25",
            "E28",
            "E31",
            "E13",
            "E16",
            "E40",
            "A07",
            "A10",
            "A13",
            "A16",
            "E46",
            "E49",
            "E52",
            "E55",
            "E58",
            "E61",
            "E64",
            "E67",
            "E43",
            "A49",
            "A52",
            "E73",
    };


/// <summary>
/// Ten texts for errors reported at start-up.
/// </summary>
public static List<string> listErrorsOnStart = new List<string>
        {
            "Ошибка АЦП EC1",
            "Ошибка АЦП EC2",
            "Ошибка ОУ EC1",
            "Ошибка ОУ EC2",
            "Ошибка датчика температуры 1",
            "Ошибка датчика температуры 2 и давления",
            "Ошибка получения данных с EC1",
            "Ошибка получения данных с EC2",
            "Ошибка EC1 не прошел тест при включении",
            "Ошибка EC2 не прошел тест при включении"
        };

        /// <summary>
        /// Five unit labels, in an order of their own.
        /// </summary>
        public static List<string> listUnits = new List<string>
        {
            "PPM",
            "г/м³",
            "мг/м³",
            "% Об.д.",
            "% НКПР"
        };

        // Строка с MD5 хэшем
        public static string ComputeMD5Checksum(string StringForMd5)
        {
            byte[] objectData_Bytes;
            // Encoding.ASCII turns every character outside 0 to 127 into '?', so different
            // non-ASCII inputs can give the same hash.
            objectData_Bytes = Encoding.ASCII.GetBytes(StringForMd5);
            MD5CryptoServiceProvider oMD5Hasher = new MD5CryptoServiceProvider();
            byte[] byteHash = oMD5Hasher.ComputeHash(objectData_Bytes);
            string sResult_Hash = ""; //Здесь будет храниться результирующая строка.
            foreach (byte b in byteHash)
            {
                // The 16-byte digest becomes 32 lowercase hex characters, two per byte. For
                // example, the byte 0x0A appends "0a".
                sResult_Hash += b.ToString("x2");
            }
            return sResult_Hash;
        }

        // Создать коннект с портом
        public static bool CreateConnection(structComSettings hComSettings)
        {
            // Перевод стоп-бит в int
            int curr_stop = 0;
            // Values 1, 2 and 3 are StopBits.One, StopBits.Two and StopBits.OnePointFive. The
            // default 0 is StopBits.None, which SerialPort refuses, so that path ends in the catch
            // below.
            switch (hComSettings.sSbits)
            {
                case "1":
                    curr_stop = 1;
                    break;
                case "1.5":
                    curr_stop = 3;
                    break;
                case "2":
                    curr_stop = 2;
                    break;
                default:
                    curr_stop = 0;
                    break;
            }

            try
            {
                // The whole initializer is evaluated before the assignment. If Enum.Parse or any
                // SerialPort setter throws, Library.hConnection keeps its previous value. The port
                // is only configured here, not opened.
                Library.hConnection = new Connection
                {
                    Port = new SerialPort
                    {
                        PortName = hComSettings.sName,
                        BaudRate = (int)hComSettings.iSpeed,
                        DataBits = hComSettings.iDatabits,
                        ReadTimeout = hComSettings.iTimeout_msec,
                        WriteTimeout = 400,
                        Parity = (Parity)Enum.Parse(typeof(Parity), hComSettings.sParity),
                        StopBits = (StopBits)curr_stop
                    }
                };
            }
            catch (Exception)
            {
                // Any failure, such as a parity name Enum.Parse does not know or a baud rate the
                // port rejects, is reported only as false.
                return false;
            }

            return true;
        }

        // Проверка на корректность имени порта
        public static bool CheckComName(structComSettings sCom)
        {
            // The field checks run before the port scan, so obviously incomplete settings are
            // rejected without touching the hardware.
            if (sCom.iSpeed == 0)
                return false;

            // Only the exact uppercase text "NONE" is rejected here. The constructor default
            // "None" passes.
            if (sCom.sParity == "NONE")
                return false;

            if (sCom.sSbits == "NONE")
                return false;

            if (sCom.iDatabits == 0)
                return false;

            string[] comNames = SerialPort.GetPortNames();

            // The name must exactly match a currently present port, including case, for the method
            // to return true.
            if (Array.FindAll(comNames, s => s.Equals(sCom.sName)).Length != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads four 4-bit digits from the lowest upward, each weighted by 1, 10, 100 and 1000.
        /// For example, 0x1234 gives 4 + 30 + 200 + 1000 = 1234. Nibbles above 9 are not rejected:
        /// 0x000A gives 10.
        /// </summary>
        public static int BCDtoDEC(ushort bcd)
        {
            int result = 0;
            for (int i = 0, k = 1; i < 4; i++, k *= 10)
            {
                result += (bcd & 0xF) * k;
                bcd >>= 4;
            }
            return result;
        }

        // Преобразовать десятичное в BCD
        public static ushort IntToBCD(int input)
        {
            // Only 0 to 9999 fit in four BCD digits, so anything outside that range throws.
            if (input > 9999 || input < 0) throw new ArgumentOutOfRangeException("input");
            int thousands = input / 1000;
            int hundreds = (input = input - (thousands * 1000)) / 100;
            int tens = (input = input - (hundreds * 100)) / 10;
            int units = (input = input - (tens * 10));
            // For 1234, the digits 1, 2, 3 and 4 become the bytes 0x12 and 0x34, which are handed
            // to Bits.BytesToShort in that order.
            return Bits.BytesToShort((byte)((thousands << 4) | hundreds),
                            (byte)((tens << 4) | units));
        }

        // Получить ID прибора из серийного номера
        public static ushort GetID_fromSerial(int serial)
        {
            // Rejects any serial below 1000, including negative ones, so the string always has at
            // least the two digits taken below.
            if (serial < 1000)
                throw new Exception("Некорректный серийный номер");
            // Takes the last two decimal digits: 1234 gives 34, and 1200 gives 00, which becomes
            // 100.
            ushort dev_ID = ushort.Parse(serial.ToString().Substring(serial.ToString().Length - 2, 2));
            if (dev_ID == 0) dev_ID = 100;
            return dev_ID;
        }

        /// <summary>
        /// Appends to the shared list and immediately rewrites the whole sensor file. A save
        /// failure propagates to the caller after the list has already changed.
        /// </summary>
        public static void AddSensor(sSensSystem sNewSensor)
        {
            Library.listOfSensors.Add(sNewSensor);
            SaveSensorList();
        }

        /// <summary>
        /// An index outside the list throws before anything is saved. Otherwise the file is
        /// rewritten without that entry.
        /// </summary>
        public static void removeSensor(int index)
        {
            Library.listOfSensors.RemoveAt(index);
            SaveSensorList();
        }

        /// <summary>
        /// Returns false on any failure: missing file, rejected type, corrupt data, or a null list.
        /// </summary>
        public static bool LoadSensorList()
        {
            try
            {
                // Cleared before reading, so after a failed load the shared list is empty rather
                // than still holding the old entries.
                Library.listOfSensors.Clear();
                using (FileStream fs = System.IO.File.OpenRead(Library.FILE_SENSOR_LIST))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // Only the types in SafeBinder may appear in the file, so a file naming any
                    // other type fails to load.
                    formatter.Binder = new SafeBinder();
                    Library.listOfSensors = (List<sSensSystem>)formatter.Deserialize(fs);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Serializes the whole List&lt;sSensSystem&gt;, so LoadSensorList must cast to exactly
        /// that type. Errors are passed on to the caller.
        /// </summary>
        public static void SaveSensorList()
        {
            try
            {
                using (FileStream fs = System.IO.File.OpenWrite(Library.FILE_SENSOR_LIST))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // Writes the current shared list, including each sensor's picture, to
                    // Library.FILE_SENSOR_LIST.
                    formatter.Serialize(fs, Library.listOfSensors);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a passport from the Library's current registers and its four sensor records.
        /// </summary>
        public static sPassport GetPassport()
        {
            try
            {
                // The constructor stamps ExportDate with the current time. The object initializer
                // then replaces every other member with the Library values.
                return new sPassport(1)
                {
                    Inputs = Library.hInputs,
                    Holds = Library.hHolds,

                    Sensor_EC1 = Library.Sens1_ElHim1,
                    Sensor_EC2 = Library.Sens2_ElHim2,
                    Sensor_O2 = Library.Sens3_O2,
                    Sensor_IRTC = Library.Sens4_IRTK
                };
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes one sPassport to the given path with BinaryFormatter. Errors reach the caller.
        /// </summary>
        public static void SavePassport(sPassport passport, string filename)
        {
            try
            {
                using (FileStream fs = System.IO.File.OpenWrite(filename))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, passport);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Загрузить паспорт из файла
        public static sPassport LoadPassport(string filename)
        {
            try
            {
                // Throws if the file is missing, holds a type not allowed by SafeBinder, or does
                // not contain an sPassport at its root.
                using (FileStream fs = System.IO.File.OpenRead(filename))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new SafeBinder();
                    return (sPassport)formatter.Deserialize(fs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        public static string ProccessString(string input_str)
        {
            string result = string.Empty;

            // Scans the text up to its first NUL and keeps only letters and digits. For example,
            // "H2S-1\0xyz" gives "H2S1": the hyphen is dropped and everything after the NUL is
            // ignored.
            char[] array = input_str.ToCharArray();

            for (int i = 0; i < array.Length; i++)
            {
                // Если встретили 0 , заканчиваем читать строку
                if (array[i] == 0x00)
                {
                    break;
                }
                // Если буквы или цифры
                if (Char.IsLetter(input_str, i) || Char.IsDigit(input_str, i))
                {
                    // Spaces, punctuation and control characters are skipped, so gaps inside a
                    // name disappear rather than ending it.
                    result += input_str[i];
                }
            }

            return result;
        }

        // Из массива ushort в строку ASCII
        public static string UShortArrayToString(ushort[] data)
        {
            //Так как на один символ приходится два ushort(2 байта)
            byte[] reg_bytes = new byte[data.Length * 2];

            //Перенос памяти, например data переносим в reg_bytes
            Buffer.BlockCopy(data, 0, reg_bytes, 0, reg_bytes.Length);

            // Buffer.BlockCopy copies in the machine's byte order, which on a little-endian host
            // puts the low byte of each word first. That matches StringToUShortArray, which puts
            // the first character in the low byte. Trailing NUL padding and non-alphanumeric
            // characters are then stripped by ProccessString.
            return ProccessString(Encoding.ASCII.GetString(reg_bytes));
        }

        /// <summary>
        /// Packs the text two characters per word, first character in the low byte. For example,
        /// "CO" gives 'O' * 256 + 'C' = 0x4F43. With an odd length the last word's high byte is 0,
        /// and unused words stay 0. The text must have at most len * 2 characters, or the copy loop
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static ushort[] StringToUShortArray(string inputStr, byte len)
        {
            ushort[] array = new ushort[len];

            // Замена на \0
            inputStr = inputStr.Replace("\n", "\0").Replace("\r", "\0");

            // Пустой массив байт
            char[] charArr = new char[len * 2];

            char[] arr = inputStr.ToArray();

            // Line breaks were already turned into NUL, so when the words are read back,
            // ProccessString stops at the first line break.
            for (int i = 0; i < arr.Length; i++)
            {
                charArr[i] = arr[i];
            }

            for (int i = 0; i < charArr.Length - 1; i += 2)
            {
                // The loop steps by two characters over the len * 2 buffer, so exactly len words
                // are written.
                array[i / 2] = (ushort)((charArr[i + 1] * 256) + charArr[i]);
            }
            return array;
        }

        /// <summary>
        /// Gives "AA.BB", where AA is the BCD value of byte [0] and BB is the BCD value of byte [1]
        /// from Bits.ShortToBytes. For example, bytes 0x01 and 0x23 give "01.23".
        /// </summary>
        public static string ParseVerison(ushort Firmware)
        {
            string s = string.Empty;

            try
            {
                // Each byte holds two BCD digits, so BCDtoDEC yields 0 to 99 for valid input, and
                // "00" pads single digits.
                s = BCDtoDEC(Bits.ShortToBytes(Firmware)[0]).ToString("00") + "." + BCDtoDEC(Bits.ShortToBytes(Firmware)[1]).ToString("00");
            }
            catch (Exception)
            {
                throw;
            }
            return s;
        }

        // Распарсить дату
        public static string ParseDate(ushort hour_min, ushort mon_day, ushort sec_year)
        {
            // Builds "AA.BB.20CC DD:EE:FF" from BCD bytes: AA and BB are bytes [0] and [1] of
            // mon_day, CC is byte [1] of sec_year, DD and EE are bytes [0] and [1] of hour_min,
            // and FF is byte [0] of sec_year. A byte of 0x07 becomes "07".
            string date_result = string.Empty;
            try
            {
                date_result = BCDtoDEC(Bits.ShortToBytes(mon_day)[0]).ToString("00") + "." 
                    + BCDtoDEC(Bits.ShortToBytes(mon_day)[1]).ToString("00") + ".20" 
                    + BCDtoDEC(Bits.ShortToBytes(sec_year)[1]).ToString("00") + " " 

                    + BCDtoDEC(Bits.ShortToBytes(hour_min)[0]).ToString("00") + ":" 
                    + BCDtoDEC(Bits.ShortToBytes(hour_min)[1]).ToString("00") + ":" 
                    + BCDtoDEC(Bits.ShortToBytes(sec_year)[0]).ToString("00");
            }
            catch (Exception)
            {
                throw;
            }
            return date_result;
        }
        /// <summary>
        /// Formats the decimal digits as text and parses them as hex, which gives BCD directly. For
        /// example, a time of 14:05 gives "1405", which becomes 0x1405. The third word holds only
        /// the two-digit year in its low byte, with a zero high byte from the "00" prefix.
        /// </summary>
        public static ushort[] BuildDate(DateTime dtime)
        {
            return new ushort[] { ushort.Parse(dtime.ToString("HHmm"), System.Globalization.NumberStyles.AllowHexSpecifier),
                ushort.Parse(dtime.ToString("ddMM"), System.Globalization.NumberStyles.AllowHexSpecifier),
                ushort.Parse("00"+dtime.ToString("yy"), System.Globalization.NumberStyles.AllowHexSpecifier)
            };
        }

        // Распарсить ошибки
        public static string ParseErrors(ushort reg1, ushort reg2, ushort reg3, ushort reg4)
        {
            try
            {
                string error_list = string.Empty;

                // The first register pair is combined into one 32-bit mask, and its set bits are
                // read from bit 0 upward.
                int code = Bits.ShortsToInteger(reg1, reg2);

                // Bit i adds entry i of listStatusDevice_SERVICE, with each added entry ending in
                // "\n". With no bits set, the result is an empty string.
                for (byte i = 0; i < 32; i++)
                {
                    if (Bits.getBit((uint)code, i) == 1)
                    {
                        error_list += listStatusDevice_SERVICE.ElementAt(i) + "\n";
                    }
                }

                // The second pair reuses the same variable. Only its lowest four bits are
                // examined.
                code = Bits.ShortsToInteger(reg3, reg4);

                // Bit i here maps to entry 32 + i. For example, bit 0 adds the 33rd entry and bit
                // 3 adds the 36th.
                for (byte i = 0; i < 4; i++)
                {
                    if (Bits.getBit((uint)code, i) == 1)
                    {
                        error_list += listStatusDevice_SERVICE.ElementAt(32 + i) + "\n";
                    }
                }
                return error_list;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Массив ushort в строку ascii
        public static string ShortArrToAscii(ushort[] array)
        {
            //Так как на один символ приходится два ushort(2 байта)
            byte[] reg_bytes = new byte[array.Length * 2];

            //Перенос памяти, например chemical_formula_reg в reg_bytes
            Buffer.BlockCopy(array, 0, reg_bytes, 0, reg_bytes.Length);

            // Unlike UShortArrayToString, the raw text is returned unfiltered, so NUL padding and
            // any punctuation remain in the string.
            return Encoding.ASCII.GetString(reg_bytes);
        }
    }
}

/*
 * Keeps program-wide state as public static fields of one class: register and radio settings, a
 * sensor list plus four named sensor records, Modbus address, connection and port settings, and
 * calibration flags and values. Any code can read or overwrite these fields directly, with no
 * locking or validation here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using ModbusEcho;
using static LIB_414.Utils;

namespace LIB_414{
    public static class Library
    {
        #region DATA
        
        public static sHolds hHolds = new sHolds(1);
        public static sInput hInputs;
        public static Radio.sLoraHolds loraholds = new Radio.sLoraHolds(1);

        public static sSensSystem Sens_forSave;
        /// <summary>
        /// Starts as an empty list, separate from the four named sensor fields below.
        /// </summary>
        public static List<sSensSystem> listOfSensors = new List<sSensSystem>();
        public static string FILE_SENSOR_LIST = "SENS_LIB";
        
        public static DateTime DTime_forSave;

        public static byte MODBUS_ADDRESS = 1;
        /// <summary>
        /// Starts null, so callers must set it before using it.
        /// </summary>
        public static Connection hConnection = null;
        public static structComSettings hComSettings = new structComSettings(0);

        public static sSensSystem Sens1_ElHim1 = new sSensSystem("Электрохимический сенсор 1");
        public static sSensSystem Sens2_ElHim2 = new sSensSystem("Электрохимический сенсор 2");
        public static sSensSystem Sens3_O2 = new sSensSystem("Кислородник");
        public static sSensSystem Sens4_IRTK = new sSensSystem("Пеллистор");
        
        #endregion

        #region CALIBRATION
        public static bool FLAG_CALIB_SYSTEM = false;
        public static bool CALIB_LIM_DISABLE = false;
        /// <summary>
        /// Byte range is 0–255; each ushort ppb field below holds 0–65535.
        /// </summary>
        public static byte CALIB_SENSNUM = 0;
        public static ushort CALIB_PPB_EC1 = 0;
        public static ushort CALIB_PPB_EC2 = 0;
        public static ushort CALIB_PPB_O2 = 0;
        public static ushort CALIB_PPB_IRTK = 0;
        #endregion


    }

}

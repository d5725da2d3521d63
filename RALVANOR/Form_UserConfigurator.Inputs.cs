/*
 * Refreshes the configurator's grid and four plot series from the device readings held in the
 * static LIB_414.Library objects (hInputs, hHolds and the four sensor descriptors). UpdateInputs
 * packs the error words into the form field ERRORS and builds an error text in err_list from bit
 * masks. It then formats versions, dates, temperatures, voltages and scaled sensor values into
 * dataGridView1 cells by fixed row index, and Program.SERVICE_MODE picks the row layout. The grid
 * must already hold enough rows for the current mode, or the refresh stops early at the first
 * missing row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RALVANOR
{
    public partial class Form_UserConfigurator : Form
    {
        /// <summary>
        /// Takes no arguments and reads whatever snapshot the library objects hold at call time.
        /// ERRORS is computed before the mode branch because both branches test it. Each branch
        /// ends by feeding the same four scaled values to UpdatePlot as series 0 to 3.
        /// </summary>
        public void UpdateInputs()
        {
            // The empty catch swallows any exception, such as a row index past the grid's end or a
            // failed parse. The update stops at that point with no message: cells written earlier
            // keep their new values, and later cells keep their previous ones.
            try
            {
                // Service and user modes use different grid layouts. Service row 0 is firmware,
                // while user row 0 is the serial number, and every later index shifts. Row numbers
                // must match the rows created for each mode.
                // The four 16-bit error words are packed into one 64-bit mask for both modes: Error1 fills
                // bits 0-15 and Error4 fills bits 48-63. Each word is cast to long before
                // shifting, because an int shift by 32 or 48 would wrap the shift count and
                // overlap the low words. For example, Error2 = 0x0001 sets bit 16.
                ERRORS = (long)LIB_414.Library.hInputs.Error4 << 48 | (long)LIB_414.Library.hInputs.Error3 << 32 | (long)LIB_414.Library.hInputs.Error2 << 16 | LIB_414.Library.hInputs.Error1;
                if (Program.SERVICE_MODE) //Режим СЕРВИС
                {
                    // The loops below append with +=, so the text is cleared on each refresh.
                    // Without this, errors from earlier polls would pile up in the cell.
                    err_list = String.Empty;
                    // A ShowErrorsOnStart value of exactly 1 shows the start-up error list; any
                    // other value shows the running status mask. The label in column 0 of the
                    // errors row is rewritten each time to match the chosen source.
                    if (LIB_414.Library.hInputs.ShowErrorsOnStart == 1)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = "Ошибки при включении";
                        // Bit i of ErrorsOnStart selects entry i of listErrorsOnStart, and each
                        // set bit adds one line. For example, ErrorsOnStart = 0x0005 adds entries
                        // 0 and 2.
                        for (byte i = 0; i < LIB_414.Utils.listErrorsOnStart.Count; i++)
                        {
                            if ((LIB_414.Library.hInputs.ErrorsOnStart & (1 << i)) != 0x0000)
                                err_list += LIB_414.Utils.listErrorsOnStart.ElementAt(i) + Environment.NewLine;
                        }
                    }
                    else
                    {
                        dataGridView1.Rows[3].Cells[0].Value = "Ошибки";
                        // The 1L literal makes the test a 64-bit operation, so bits 32 to 63 of
                        // ERRORS are reachable. For example, Error3 = 0x0002 sets bit 33, which
                        // maps to entry 33 if the list is that long. Bits past the list's count
                        // are never reported.
                        for (byte i = 0; i < LIB_414.Utils.listStatusDevice_SERVICE.Count; i++)
                        {
                            if ((ERRORS & (1L << i)) != 0x00L)
                                err_list += LIB_414.Utils.listStatusDevice_SERVICE.ElementAt(i) + Environment.NewLine;
                        }
                    }
                    // When no bit matched, the cell gets a fixed "no errors" text instead of being
                    // left blank.
                    if (err_list == String.Empty) err_list = "Нет ошибок";

                    // In the service layout, row 0 holds the firmware version, and the serial
                    // number is not shown at all.
                    dataGridView1.Rows[0].Cells[1].Value = LIB_414.Utils.ParseVerison(LIB_414.Library.hHolds.Device_Firmware);
                    // GetBytes uses the machine's byte order, which is little-endian on usual
                    // Windows hosts, so bytes[0] is the low byte and bytes[1] the next one up.
                    byte[] bytes = BitConverter.GetBytes(LIB_414.Library.hHolds.Device_Firmware);
                    // Hex formatting with "X" has no zero padding, so low bytes below 0x10 give a
                    // one-character string.
                    string firm_type = bytes[0].ToString("X");
                    // The wireless tab stays only when byte 1 is 0x02 and the low byte lies in
                    // 0x30 to 0x3F, that is, two hex digits starting with '3'. For example, 0x0235
                    // gives "35" and bytes[1] = 2, so the tab is kept. 0x0205 gives "5" and the
                    // tab is removed, and nothing in this method adds it back.
                    if ((bytes[1] != 0x02) || (firm_type[0] != '3') || (firm_type.Length != 0x02))
                    {
                        if (tabControl1.TabPages.Contains(tabWireless)) tabControl1.TabPages.Remove(tabWireless);
                    }
                    dataGridView1.Rows[1].Cells[1].Value = LIB_414.Utils.ParseVerison(LIB_414.Library.hHolds.Device_Bootloader);
                    dataGridView1.Rows[2].Cells[1].Value = LIB_414.Utils.ParseVerison(LIB_414.Library.hHolds.Device_Hardware);
                    dataGridView1.Rows[3].Cells[1].Value = err_list;
                    // ParseDate combines three packed 16-bit registers into one date string. The
                    // current, calibration and build dates each use the same three-register split.
                    dataGridView1.Rows[4].Cells[1].Value = LIB_414.Utils.ParseDate(LIB_414.Library.hInputs.Date_Current_SecMin, LIB_414.Library.hInputs.Date_Current_HourYear, LIB_414.Library.hInputs.Date_Current_MonDay);
                    dataGridView1.Rows[5].Cells[1].Value = LIB_414.Utils.ParseDate(LIB_414.Library.hInputs.Date_Calib_SecMin, LIB_414.Library.hInputs.Date_Calib_HourYear, LIB_414.Library.hInputs.Date_Calib_MonDay);
                    dataGridView1.Rows[6].Cells[1].Value = LIB_414.Utils.ParseDate(LIB_414.Library.hInputs.Date_Build_SecMin, LIB_414.Library.hInputs.Date_Build_HourYear, LIB_414.Library.hInputs.Date_Build_MonDay);
                    dataGridView1.Rows[7].Cells[1].Value = LIB_414.Library.hInputs.Modbus_ID;
                    dataGridView1.Rows[8].Cells[1].Value = LIB_414.Library.hInputs.Operating_TimeHours;
                    // The raw value is read as a signed 16-bit number, so readings below zero show
                    // as negative, in hundredths. For example, 0xFF38 becomes -200 and displays as
                    // -2.00.
                    dataGridView1.Rows[9].Cells[1].Value = ((Int16)LIB_414.Library.hInputs.Temp1 / 100.0f).ToString("N2");
                    dataGridView1.Rows[10].Cells[1].Value = ((Int16)LIB_414.Library.hInputs.Temp2 / 100.0f).ToString("N2");
                    // Pressure_Lo is scaled from hundredths of kPa, for example 10132 becomes
                    // 101.32, while Pressure_Hi is printed as-is after the mmHg label text.
                    dataGridView1.Rows[11].Cells[1].Value = (LIB_414.Library.hInputs.Pressure_Lo / 100.0f).ToString("N2") + "кПа ; " + LIB_414.Library.hInputs.Pressure_Hi + "мм рт.ст.";
                    // V_Ref is in thousandths and shown with three decimals. Battery voltage below
                    // is in hundredths with two.
                    dataGridView1.Rows[12].Cells[1].Value = (LIB_414.Library.hInputs.V_Ref / 1000.0f).ToString("N3");
                    dataGridView1.Rows[13].Cells[1].Value = (LIB_414.Library.hInputs.Battery_voltage / 100.0f).ToString("N2");
                    dataGridView1.Rows[14].Cells[1].Value = LIB_414.Library.hInputs.Battery_percent;
                    // The displayed value is the raw reading times 10 to the power of the signed
                    // high byte of Sens_Discrete_Vol. For example, EC1_Value = 125 with an exponent
                    // byte of 0xFE (-2) gives 1.25. The unit label is byte 0 of Sens_Mass_Vol,
                    // cast to eUnitsVol.
                    dataGridView1.Rows[17].Cells[1].Value = LIB_414.Library.hInputs.EC1_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Mass_Vol)[0];
                    dataGridView1.Rows[21].Cells[1].Value = LIB_414.Library.hInputs.EC2_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Mass_Vol)[0];
                    dataGridView1.Rows[25].Cells[1].Value = LIB_414.Library.hInputs.O2_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Mass_Vol)[0];
                    dataGridView1.Rows[29].Cells[1].Value = LIB_414.Library.hInputs.Pell_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Mass_Vol)[0];
                    // The plots always use the raw Value scaled by the volume exponent, whatever
                    // UnitType is set. So a chart can differ in unit from the display rows that
                    // follow.
                    UpdatePlot(0, (float)(LIB_414.Library.hInputs.EC1_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Discrete_Vol)[0])));
                    UpdatePlot(1, (float)(LIB_414.Library.hInputs.EC2_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Discrete_Vol)[0])));
                    UpdatePlot(2, (float)(LIB_414.Library.hInputs.O2_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Discrete_Vol)[0])));
                    UpdatePlot(3, (float)(LIB_414.Library.hInputs.Pell_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Discrete_Vol)[0])));
                    // A UnitType of 0 takes the exponent from Sens_Discrete_Mass and the mass unit
                    // from byte 1 of Sens_Mass_Vol; any other value uses the volume exponent and
                    // byte 0. For example, EC1_Display = 50 with a mass exponent byte of 0xFF (-1)
                    // shows 5 with the mass unit.
                    if (LIB_414.Library.hHolds.UserSensors[0].UnitType == 0)
                        dataGridView1.Rows[18].Cells[1].Value = LIB_414.Library.hInputs.EC1_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[18].Cells[1].Value = LIB_414.Library.hInputs.EC1_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Mass_Vol)[0];
                    if (LIB_414.Library.hHolds.UserSensors[1].UnitType == 0)
                        dataGridView1.Rows[22].Cells[1].Value = LIB_414.Library.hInputs.EC2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[22].Cells[1].Value = LIB_414.Library.hInputs.EC2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Mass_Vol)[0];
                    if (LIB_414.Library.hHolds.UserSensors[2].UnitType == 0)
                        dataGridView1.Rows[26].Cells[1].Value = LIB_414.Library.hInputs.O2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[26].Cells[1].Value = LIB_414.Library.hInputs.O2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Mass_Vol)[0];
                    if (LIB_414.Library.hHolds.UserSensors[3].UnitType == 0)
                        dataGridView1.Rows[30].Cells[1].Value = LIB_414.Library.hInputs.Pell_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[30].Cells[1].Value = LIB_414.Library.hInputs.Pell_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Mass_Vol)[0];
                    // The ADC count is cast to a signed 16-bit value so negative counts display
                    // with a minus sign.
                    dataGridView1.Rows[15].Cells[1].Value = (Int16)LIB_414.Library.hInputs.EC1_ADC;
                    // Millivolt readings are divided by 1000 and shown with three decimals. For
                    // example, 1234 displays as 1.234.
                    dataGridView1.Rows[16].Cells[1].Value = (LIB_414.Library.hInputs.EC1_mV / 1000.0f).ToString("N3");
                    dataGridView1.Rows[19].Cells[1].Value = (Int16)LIB_414.Library.hInputs.EC2_ADC;
                    dataGridView1.Rows[20].Cells[1].Value = (LIB_414.Library.hInputs.EC2_mV / 1000.0f).ToString("N3");
                    dataGridView1.Rows[23].Cells[1].Value = (Int16)LIB_414.Library.hInputs.O2_ADC;
                    dataGridView1.Rows[24].Cells[1].Value = (LIB_414.Library.hInputs.O2_mV / 1000.0f).ToString("N3");
                    // When the fourth sensor reports the Мипекс type, its ADC and mV rows get a
                    // "not supported" text in place of numbers. Any other type shows the raw
                    // readings.
                    if (LIB_414.Library.Sens4_IRTK.Sens_Type == (ushort)LIB_414.Utils.eSensorType.Мипекс)
                    {
                        dataGridView1.Rows[27].Cells[1].Value = "Не поддерживается";
                        dataGridView1.Rows[28].Cells[1].Value = "Не поддерживается";
                    }
                    else
                    {
                        dataGridView1.Rows[27].Cells[1].Value = (Int16)LIB_414.Library.hInputs.Pell_ADC;
                        dataGridView1.Rows[28].Cells[1].Value = (LIB_414.Library.hInputs.Pell_mV / 1000.0f).ToString("N3");
                    }
                }
                else //Режим ПОЛЬЗОВАТЕЛЬ
                {
                    // The user branch repeats the error logic with the errors row at index 4 and
                    // the USER status list. The user and service lists may differ in length and
                    // wording for the same bits.
                    err_list = String.Empty;
                    if (LIB_414.Library.hInputs.ShowErrorsOnStart == 1)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = "Ошибки при включении";
                        for (byte i = 0; i < LIB_414.Utils.listErrorsOnStart.Count; i++)
                        {
                            if ((LIB_414.Library.hInputs.ErrorsOnStart & (1 << i)) != 0x0000)
                                err_list += LIB_414.Utils.listErrorsOnStart.ElementAt(i) + Environment.NewLine;
                        }
                    }
                    else
                    {
                        dataGridView1.Rows[4].Cells[0].Value = "Ошибки";
                        for (byte i = 0; i < LIB_414.Utils.listStatusDevice_USER.Count; i++)
                        {
                            if ((ERRORS & (1L << i)) != 0x00L)
                                err_list += LIB_414.Utils.listStatusDevice_USER.ElementAt(i) + Environment.NewLine;
                        }
                    }
                    if (err_list == String.Empty) err_list = "Нет ошибок";

                    // The serial number is combined by ShortsToInteger from the Lo and Hi
                    // registers. The UInt32 cast makes it print as an unsigned number.
                    dataGridView1.Rows[0].Cells[1].Value = ((UInt32)LIB_414.Bits.ShortsToInteger(LIB_414.Library.hHolds.Device_Serial_Lo, LIB_414.Library.hHolds.Device_Serial_Hi)).ToString();
                    dataGridView1.Rows[1].Cells[1].Value = LIB_414.Utils.ParseVerison(LIB_414.Library.hHolds.Device_Firmware);
                    dataGridView1.Rows[2].Cells[1].Value = LIB_414.Utils.ParseVerison(LIB_414.Library.hHolds.Device_Bootloader);
                    dataGridView1.Rows[3].Cells[1].Value = LIB_414.Utils.ParseVerison(LIB_414.Library.hHolds.Device_Hardware);
                    dataGridView1.Rows[4].Cells[1].Value = err_list;
                    dataGridView1.Rows[5].Cells[1].Value = LIB_414.Utils.ParseDate(LIB_414.Library.hInputs.Date_Current_SecMin, LIB_414.Library.hInputs.Date_Current_HourYear, LIB_414.Library.hInputs.Date_Current_MonDay);
                    dataGridView1.Rows[6].Cells[1].Value = LIB_414.Utils.ParseDate(LIB_414.Library.hInputs.Date_Calib_SecMin, LIB_414.Library.hInputs.Date_Calib_HourYear, LIB_414.Library.hInputs.Date_Calib_MonDay);
                    dataGridView1.Rows[7].Cells[1].Value = LIB_414.Utils.ParseDate(LIB_414.Library.hInputs.Date_Build_SecMin, LIB_414.Library.hInputs.Date_Build_HourYear, LIB_414.Library.hInputs.Date_Build_MonDay);
                    dataGridView1.Rows[8].Cells[1].Value = LIB_414.Library.hInputs.Operating_TimeHours;
                    dataGridView1.Rows[9].Cells[1].Value = ((Int16)LIB_414.Library.hInputs.Temp1 / 100.0f).ToString("N2");
                    dataGridView1.Rows[10].Cells[1].Value = ((Int16)LIB_414.Library.hInputs.Temp2 / 100.0f).ToString("N2");
                    dataGridView1.Rows[11].Cells[1].Value = (LIB_414.Library.hInputs.Pressure_Lo / 100.0f).ToString("N2") + "кПа ; " + LIB_414.Library.hInputs.Pressure_Hi + "мм рт.ст.";
                    // The user layout has no Modbus ID, V_Ref, battery voltage, ADC, mV or raw
                    // Value rows. Battery percent is followed directly by the four display values
                    // in rows 13 to 16.
                    dataGridView1.Rows[12].Cells[1].Value = LIB_414.Library.hInputs.Battery_percent;
                    // The unit choice per channel follows the same UnitType rule as the service
                    // rows 18, 22, 26 and 30. Only the target row differs.
                    if (LIB_414.Library.hHolds.UserSensors[0].UnitType == 0)
                        dataGridView1.Rows[13].Cells[1].Value = LIB_414.Library.hInputs.EC1_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[13].Cells[1].Value = LIB_414.Library.hInputs.EC1_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Mass_Vol)[0];
                    if (LIB_414.Library.hHolds.UserSensors[1].UnitType == 0)
                        dataGridView1.Rows[14].Cells[1].Value = LIB_414.Library.hInputs.EC2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[14].Cells[1].Value = LIB_414.Library.hInputs.EC2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Mass_Vol)[0];
                    if (LIB_414.Library.hHolds.UserSensors[2].UnitType == 0)
                        dataGridView1.Rows[15].Cells[1].Value = LIB_414.Library.hInputs.O2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[15].Cells[1].Value = LIB_414.Library.hInputs.O2_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Mass_Vol)[0];
                    if (LIB_414.Library.hHolds.UserSensors[3].UnitType == 0)
                        dataGridView1.Rows[16].Cells[1].Value = LIB_414.Library.hInputs.Pell_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Discrete_Mass)[0]) + " " + (LIB_414.Utils.eUnitsMass)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Mass_Vol)[1];
                    else
                        dataGridView1.Rows[16].Cells[1].Value = LIB_414.Library.hInputs.Pell_Display * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Discrete_Vol)[0]) + " " + (LIB_414.Utils.eUnitsVol)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Mass_Vol)[0];
                    // The plots get exactly the same values as in service mode, so the chart does
                    // not depend on the selected mode.
                    UpdatePlot(0, (float)(LIB_414.Library.hInputs.EC1_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens1_ElHim1.Sens_Discrete_Vol)[0])));
                    UpdatePlot(1, (float)(LIB_414.Library.hInputs.EC2_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens2_ElHim2.Sens_Discrete_Vol)[0])));
                    UpdatePlot(2, (float)(LIB_414.Library.hInputs.O2_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens3_O2.Sens_Discrete_Vol)[0])));
                    UpdatePlot(3, (float)(LIB_414.Library.hInputs.Pell_Value * Math.Pow(10, (sbyte)LIB_414.Bits.ShortToBytes(LIB_414.Library.Sens4_IRTK.Sens_Discrete_Vol)[0])));
                }
            }
            catch (Exception) { }
        }
    }
}

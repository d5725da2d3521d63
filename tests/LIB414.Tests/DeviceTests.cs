using System;
using System.Linq;
using LIB_414;
using ModbusEcho.Utility;
using Xunit;

namespace LIB414.Tests
{
    // Library job L5: the device commands, through the port the configurator uses and the device
    // stand-in that stubs/with-device.sh starts on it (DEVICE_PORT).
    [Collection("Library state")]
    public class DeviceTests
    {
        public DeviceTests()
        {
            // The assert fails the test at once with a hint when the variable is missing or empty.
            string port = Environment.GetEnvironmentVariable("DEVICE_PORT");
            Assert.False(string.IsNullOrEmpty(port), "DEVICE_PORT is not set: run the tests through stubs/with-device.sh");
            Assert.True(Utils.CreateConnection(new Utils.structComSettings(0) { sName = port }));
            Library.MODBUS_ADDRESS = 1;
        }

        /// <summary>
        /// ReadHoldValues fills the struct through ref, so a fresh sHolds(0) is passed in and
        /// returned.
        /// </summary>
        private static Utils.sHolds ReadHolds()
        {
            Utils.sHolds holds = new Utils.sHolds(0);
            MCmds.ReadHoldValues(ref holds);
            return holds;
        }

        [Fact]
        public void PingAndReads_MapTheRegisters()
        {
            Assert.True(MCmds.PingDevice(1));

            Utils.sInput inputs = new Utils.sInput();
            MCmds.ReadInputValues(ref inputs);
            // The trailing numbers are the register indices the fields map to.
            Assert.Equal(1, inputs.Modbus_ID);                         // 14
            Assert.InRange((short)inputs.Temp1, 1500, 3500);           // 16, 0.01 degC
            Assert.InRange(inputs.O2_Value, 200, 220);                 // 36, 20.9 % with e = -1

            Utils.sHolds holds = ReadHolds();
            Assert.Equal("01.01", Utils.ParseVerison(holds.Device_Bootloader)); // 4
            Assert.Equal(100, holds.UserSensors[0].ADC_Lo);            // 21, first user block at 16
            // With the first user block at 16 and the last ending at 75, the four blocks span 60
            // words, 15 each.
            Assert.Equal(440, holds.UserSensors[3].Coeff_LEL);         // 75, last user block ends at 75
        }

        [Fact]
        public void WriteUserSens_WritesOnlyItsBlock()
        {
            Utils.sHolds holds = ReadHolds();
            holds.UserSensors[2].Limit1 = 123;
            holds.UserSensors[2].UnitType = 0;
            holds.UserSensors[1].Limit1 = 999;                         // not sent: only sensor 3 is written
            // The sensor number is 1-based: 3 writes UserSensors[2].
            MCmds.WriteUserSens(ref holds, 3);

            Utils.sHolds back = ReadHolds();
            Assert.Equal(123, back.UserSensors[2].Limit1);
            Assert.Equal(0, back.UserSensors[2].UnitType);
            // UserSensors[1] was changed only locally, so the device still holds its old value.
            Assert.NotEqual(999, back.UserSensors[1].Limit1);
        }

        [Fact]
        public void WriteSensor_ReadSensor_GiveTheSameTableWithItsCrc()
        {
            Utils.sSensSystem sensor = new Utils.sSensSystem("s");
            // The write below starts from the device's own table, so only the two changed fields
            // differ from what was there.
            MCmds.ReadSensor(ref sensor, 2);
            sensor.Sens_RangeHi = 750;
            sensor.TEST_Struct[19] = 0x1234;                           // last word, second request
            MCmds.WriteSensor(ref sensor, 2);

            Utils.sSensSystem back = new Utils.sSensSystem("b");
            MCmds.ReadSensor(ref back, 2);
            ushort[] words = Utils.SensorToArray(back);
            Assert.Equal(Utils.SensorToArray(sensor), words);
            // words[0] is the CRC16 field, computed over the table from words[2] on, so the CRC
            // and SizeOf words are left out of it.
            Assert.Equal(ModbusUtility.CalculateCrc(words.Skip(2).ToArray()), words[0]);
            // Index 5 is refused with a plain Exception; Assert.Throws needs that exact type, not
            // a subclass.
            Assert.Throws<Exception>(() => MCmds.ReadSensor(ref back, 5));
        }

        [Fact]
        public void ProtectedWrites_ReachTheirRegisters()
        {
            MCmds.WriteSerial(0x0012D687);                             // 1234567
            MCmds.WriteInterval(365);
            MCmds.WriteParamsOnOff(0x0041, 0x0800, 0x0003);
            MCmds.WriteImmobilityTimer(600);
            MCmds.WriteCalibRange(1, 345);                              // 0-based: register 10

            Utils.sHolds holds = ReadHolds();
            // ShortsToInteger puts its first argument in the high half, so this passes when
            // Device_Serial_Lo holds 0x0012 and Device_Serial_Hi holds 0xD687.
            Assert.Equal(1234567, Bits.ShortsToInteger(holds.Device_Serial_Lo, holds.Device_Serial_Hi));
            Assert.Equal(365, holds.Device_CalibInterval);
            Assert.Equal(new ushort[] { 0x0041, 0x0800, 0x0003 },
                new[] { holds.Device_SecretParam, holds.Device_SecretParam2, holds.Device_SecretParam3 });
            Assert.Equal(600, holds.ImmobilityTimer);
            Assert.Equal(345, holds.Calib_Sens2);
        }

        [Fact]
        public void WriteDate_LatchesEachDate()
        {
            // The three date slots get different days, so a write landing in the wrong slot is
            // caught.
            DateTime when = new DateTime(2031, 5, 17, 10, 20, 0);
            // Slots 0, 1 and 2 are the current, calibration and build dates read below; slot 3 is
            // refused with false.
            Assert.True(MCmds.WriteDate(when, 0));
            Assert.True(MCmds.WriteDate(when.AddDays(1), 1));
            Assert.True(MCmds.WriteDate(when.AddDays(2), 2));
            Assert.False(MCmds.WriteDate(when, 3));
            MCmds.LockHoldTable();                                     // the false branch leaves it unlocked

            Utils.sInput inputs = new Utils.sInput();
            MCmds.ReadInputValues(ref inputs);
            // Only the start is compared, because the current date keeps running after it is
            // written.
            Assert.StartsWith("17.05.2031 10:2", Utils.ParseDate(inputs.Date_Current_SecMin, inputs.Date_Current_HourYear, inputs.Date_Current_MonDay));
            Assert.Equal("18.05.2031 10:20:00", Utils.ParseDate(inputs.Date_Calib_SecMin, inputs.Date_Calib_HourYear, inputs.Date_Calib_MonDay));
            Assert.Equal("19.05.2031 10:20:00", Utils.ParseDate(inputs.Date_Build_SecMin, inputs.Date_Build_HourYear, inputs.Date_Build_MonDay));
        }

        [Fact]
        public void WriteHoldValues_WritesTheWholeBlock()
        {
            Utils.sHolds holds = ReadHolds();
            holds.Device_CalibInterval = 90;
            holds.UserSensors[3].Ballon_C = 500;
            holds.Device_SecretParam3 = 0x0101;
            MCmds.WriteHoldValues(ref holds);

            Utils.sHolds back = ReadHolds();
            Assert.Equal(90, back.Device_CalibInterval);
            Assert.Equal(500, back.UserSensors[3].Ballon_C);
            Assert.Equal(0x0101, back.Device_SecretParam3);
            Assert.Equal(holds.Device_Firmware, back.Device_Firmware);
        }

        [Fact]
        public void Codes_AreAnsweredInInputZero_AndLockedWritesRefused()
        {
            // Locked first, so the test does not depend on what an earlier test left unlocked.
            MCmds.LockHoldTable();
            Assert.ThrowsAny<Exception>(() => MCmds.WriteCodeToDevice(6, 1));   // no unlock: refused

            MCmds.WriteCodeToDevice(8, 0xFC05);                        // zero calibration, EC1 + O2
            // WaitInputReg polls an input register until it holds the value, giving up after the
            // number of tries given; register 0 answers the code just sent.
            Assert.True(MCmds.WaitInputReg(0, 0x3205, 20, 100));
            MCmds.WriteCodeToDevice(8, 0x5605);
            Assert.True(MCmds.WaitInputReg(0, 0x3A05, 10, 100));
            // Unlock and lock both return true after the reset.
            MCmds.HardReset();
            Assert.True(MCmds.UnlockHoldTable());
            Assert.True(MCmds.LockHoldTable());
        }

        [Fact]
        public void Lora_RoundTrip_AndABadKeyIsRefused()
        {
            string[] keys = { "00112233445566778899AABBCCDDEEFF", "0123456789ABCDEF0123456789ABCDEF", "70B3D57ED0001234", "fedcba9876543210fedcba9876543210" };
            MCmds.WriteLoraParams(1, keys);
            // ReadLoraHoldValues fills the shared Library.loraholds, which later code reads too.
            MCmds.ReadLoraHoldValues(ref Library.loraholds);
            Assert.Equal(1, Library.loraholds.LoraMod);
            Assert.Equal(keys[0], Library.loraholds.NwkSKey);
            Assert.Equal(keys[1], Library.loraholds.ABP_AppSKey);
            Assert.Equal(keys[2], Library.loraholds.OTAA_AppEUI);
            // A lowercase key is read back in uppercase hex.
            Assert.Equal(keys[3].ToUpperInvariant(), Library.loraholds.OTAA_AppSKey);
            Assert.Equal(16, Library.loraholds.Dev_EUI.Length);

            // A 15-digit EUI and a key with a non-hex character are both refused before anything
            // is sent, so LoraMod stays at the 1 written above.
            Assert.ThrowsAny<Exception>(() => MCmds.WriteLoraParams(0, new[] { keys[0], keys[1], "70B3D57ED000123", keys[3] }));
            Assert.ThrowsAny<Exception>(() => MCmds.WriteLoraParams(0, new[] { keys[0], "G" + keys[1].Substring(1), keys[2], keys[3] }));
            MCmds.ReadLoraHoldValues(ref Library.loraholds);
            Assert.Equal(1, Library.loraholds.LoraMod);               // nothing written
        }

        [Fact]
        public void NoAnswer_PingIsFalse_ReadThrows_AndWaitInputRegGivesUp()
        {
            Library.MODBUS_ADDRESS = 7;
            try
            {
                Assert.False(MCmds.PingDevice(7));
                Utils.sInput inputs = new Utils.sInput();
                // The read surfaces the missing answer as a TimeoutException, while PingDevice
                // only returns false.
                Assert.ThrowsAny<TimeoutException>(() => MCmds.ReadInputValues(ref inputs));
            }
            finally
            {
                Library.MODBUS_ADDRESS = 1;
            }
            // A value that never appears yields false once the tries run out; input 14 holds the
            // Modbus ID 1 and matches on the first try.
            Assert.False(MCmds.WaitInputReg(0, 0xBEEF, 3, 10));
            Assert.True(MCmds.WaitInputReg(14, 1, 3, 10));
        }
    }
}

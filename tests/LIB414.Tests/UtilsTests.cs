/*
 * Checks the library's pure helpers and its files. The helpers are word and byte conversions, BCD,
 * versions and dates, error bit names, ASCII packed into registers, MD5, and the 137-word sensor
 * layout. The file tests cover the sensor library list and the passport. They point
 * Library.FILE_SENSOR_LIST and the shared Library fields at temporary files and values, so they
 * run in the Library state collection with the other classes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using LIB_414;
using Xunit;

namespace LIB414.Tests
{
    // Library jobs L1-L3: bits, conversions and the sensor library / passport files.
    [Collection("Library state")]
    public class UtilsTests
    {
        [Fact]
        public void Bits_ConvertWordsBytesAndBits()
        {
            Assert.Equal((ushort)0x3412, Bits.SwapBytes((ushort)0x1234));
            Assert.Equal(0x44332211u, Bits.SwapBytes(0x11223344u));
            // The first argument becomes the high 16 bits, and IntegerToShorts gives the halves
            // back in the same order.
            Assert.Equal(0x12345678, Bits.ShortsToInteger(0x1234, 0x5678));
            Assert.Equal(new ushort[] { 0x1234, 0x5678 }, Bits.IntegerToShorts(0x12345678));
            // ShortToBytes is high byte first.
            Assert.Equal(new byte[] { 0x12, 0x34 }, Bits.ShortToBytes(0x1234));
            Assert.Equal((ushort)0x1234, Bits.BytesToShort(0x12, 0x34));
            Assert.Equal(1, Bits.getBit(0x8u, 3));
            Assert.Equal(0, Bits.getBit(0x8u, 2));
            // A long's bits 32-63 are read where they stand, not 32 places lower.
            Assert.Equal(1, Bits.getBit_fromLong(1L << 40, 40));
            Assert.Equal(0, Bits.getBit_fromLong(1L << 40, 8));
        }

        [Fact]
        public void Bcd_RoundTripsAndRefusesOutOfRange()
        {
            // Each hex digit is one decimal digit: 0x1234 reads as 1234.
            Assert.Equal(1234, Utils.BCDtoDEC(0x1234));
            Assert.Equal((ushort)0x9870, Utils.IntToBCD(9870));
            Assert.Equal(42, Utils.BCDtoDEC(Utils.IntToBCD(42)));
            // Four BCD digits fit a word, so 10000 and negative values are out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => Utils.IntToBCD(10000));
            Assert.Throws<ArgumentOutOfRangeException>(() => Utils.IntToBCD(-1));
        }

        [Fact]
        public void VersionsDatesAndIds_Parse()
        {
            // The high byte is the major version and the low byte the minor, each printed as two
            // digits.
            Assert.Equal("02.15", Utils.ParseVerison(0x0215));
            DateTime when = new DateTime(2024, 3, 7, 14, 35, 0);
            ushort[] latched = Utils.BuildDate(when);
            // Each field is written in BCD, so hour 14 and minute 35 make 0x1435.
            Assert.Equal(new ushort[] { 0x1435, 0x0703, 0x0024 }, latched);
            // The device answers {HH,mm} {dd,MM} {ss,yy}: what BuildDate wrote reads back the same.
            Assert.Equal("07.03.2024 14:35:00", Utils.ParseDate(latched[0], latched[1], latched[2]));
            // Examples: serial 1234 gives ID 34, and 1200, whose last two digits are 00, gives
            // 100.
            Assert.Equal((ushort)34, Utils.GetID_fromSerial(1234));
            Assert.Equal((ushort)100, Utils.GetID_fromSerial(1200));
        }

        [Fact]
        public void ParseErrors_NamesEachSetBit()
        {
            Assert.Equal("", Utils.ParseErrors(0, 0, 0, 0));
            // Traced from the asserts: bit 0 of the first word names entry 1, bit 1 of the second
            // word entry 16, and bit 3 of the fourth word entry 35, each followed by a newline.
            string errors = Utils.ParseErrors(0x0001, 0x0002, 0, 0x0008);
            Assert.Equal(Utils.listStatusDevice_SERVICE[1] + "\n" + Utils.listStatusDevice_SERVICE[16] + "\n"
                + Utils.listStatusDevice_SERVICE[35] + "\n", errors);
        }

        [Fact]
        public void RegisterStrings_RoundTripAndKeepOnlyLettersAndDigits()
        {
            ushort[] regs = Utils.StringToUShortArray("CO H2", 5);
            Assert.Equal(5, regs.Length);
            // Two ASCII characters per word, the first in the low byte: 'C' is 0x43 and 'O' is
            // 0x4F.
            Assert.Equal((ushort)0x4F43, regs[0]);
            // UShortArrayToString drops the space, while ShortArrToAscii keeps it and pads with
            // NULs.
            Assert.Equal("COH2", Utils.UShortArrayToString(regs));
            Assert.StartsWith("CO H2\0", Utils.ShortArrToAscii(regs));
            // Only letters and digits are kept, and reading stops at the first NUL.
            Assert.Equal("AB1", Utils.ProccessString("A-B 1\0xyz"));
            // Three characters need two words, so a one-word array overflows.
            Assert.Throws<IndexOutOfRangeException>(() => Utils.StringToUShortArray("ABC", 1));
        }

        [Fact]
        public void Md5_IsLowercaseHex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utils.ComputeMD5Checksum("abc"));
        }

        [Fact]
        public void SensorToArray_Lays137WordsInRegisterOrder()
        {
            // Every field gets a distinct value so that each one's position in the array can be
            // checked.
            var s = new Utils.sSensSystem("x") { CRC16 = 1, SizeOf = 2, Sens_Type = 3, Sens_MolarMassa = 4, Sens_DeadZone = 5, Sens_HeatingTime = 6, TEST_Version = 7 };
            s.ASCII_Model[0] = 10;
            s.ASCII_Formula[4] = 11;
            s.Table_Linear_Vol[0] = 12;
            s.Table_Offset_Temp_Coeff[15] = 13;
            s.TEST_Struct[19] = 14;
            ushort[] a = Utils.SensorToArray(s);
            Assert.Equal(137, a.Length);
            Assert.Equal(new ushort[] { 1, 2, 3, 10 }, new[] { a[0], a[1], a[2], a[3] });
            // ASCII_Model spans words 3 to 12 and ASCII_Formula words 13 to 17, so Formula[4] is
            // word 17 and Sens_MolarMassa follows at 18.
            Assert.Equal(11, a[17]);
            Assert.Equal(4, a[18]);
            Assert.Equal(5, a[34]);
            Assert.Equal(12, a[35]);
            // Table_Offset_Temp_Coeff ends at word 114; then come HeatingTime, TEST_Version, and
            // TEST_Struct in words 117 to 136.
            Assert.Equal(13, a[114]);
            Assert.Equal(new ushort[] { 6, 7 }, new[] { a[115], a[116] });
            Assert.Equal(14, a[136]);
        }

        [Fact]
        public void SensorLibrary_AddRemoveAndLoadBack()
        {
            string file = Path.GetTempFileName();
            // Only a free temp name is wanted: with the file gone, LoadSensorList must return
            // false.
            File.Delete(file);
            Library.FILE_SENSOR_LIST = file;
            try
            {
                Library.listOfSensors = new List<Utils.sSensSystem>();
                Assert.False(Utils.LoadSensorList());
                Utils.AddSensor(new Utils.sSensSystem("CO"));
                Utils.AddSensor(new Utils.sSensSystem("H2S"));
                Utils.removeSensor(0);
                // AddSensor and removeSensor write the file, so loading it again gives only the
                // sensor left.
                Assert.True(Utils.LoadSensorList());
                Assert.Single(Library.listOfSensors);
                Assert.Equal("H2S", Library.listOfSensors[0].Info_Name);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Passport_SavesAndLoadsBackWithPicture()
        {
            string file = Path.GetTempFileName();
            try
            {
                Library.hHolds = new Utils.sHolds(1) { Device_Firmware = 0x0210 };
                Library.hInputs = new Utils.sInput { Temp1 = 2345 };
                // A picture is set so the test shows it survives the passport file.
                Library.Sens1_ElHim1 = new Utils.sSensSystem("EC1") { Info_Picture = new Bitmap(4, 3), Sens_RangeHi = 500 };
                Library.listOfSensors = new List<Utils.sSensSystem> { new Utils.sSensSystem("CO") };
                Utils.SavePassport(Utils.GetPassport(), file);
                Utils.sPassport loaded = Utils.LoadPassport(file);
                // Loading a passport leaves the sensor library list as it was.
                Assert.Single(Library.listOfSensors); // the sensor library is not touched
                Assert.Equal(0x0210, loaded.Holds.Device_Firmware);
                Assert.Equal(2345, loaded.Inputs.Temp1);
                Assert.Equal(500, loaded.Sensor_EC1.Sens_RangeHi);
                Assert.Equal(4, loaded.Sensor_EC1.Info_Picture.Width);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Binder_RefusesForeignTypes()
        {
            string file = Path.GetTempFileName();
            try
            {
                // A list of strings is a valid BinaryFormatter stream, but not of a type the
                // library's binder accepts.
                using (FileStream fs = File.OpenWrite(file))
                    new BinaryFormatter().Serialize(fs, new List<string> { "foreign" });
                Library.FILE_SENSOR_LIST = file;
                Assert.False(Utils.LoadSensorList());
                // The same foreign file makes the sensor list load return false, while the
                // passport load throws.
                Assert.Throws<SerializationException>(() => Utils.LoadPassport(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

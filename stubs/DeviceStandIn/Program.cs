// Stand-in for the gas detector, not its firmware: a plain Modbus RTU slave (address 1) on one end
// of a socat pty pair, keeping the registers and answering the codes the way the library's MCmds
// and the configurator use them, so that both can run without the device. stubs/with-device.sh
// builds and starts it. One printed line per request or code.
// Usage: mono DeviceStandIn.exe <pty> [--firmware 0x0235] [--errors e1,e2,e3,e4]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ModbusEcho.Utility;

namespace DeviceStandIn
{
    static class Program
    {
        const byte Slave = 1;
        const int StabiliseMs = 800;                          // calibration start -> stable state
        static readonly ushort[] hold = new ushort[1033];     // 0-78, sensor tables 200/400/600/800, LoRa 1000-1032
        static readonly ushort[] input = new ushort[48];
        static bool holdOpen, sensOpen;                       // tables unlocked
        static byte calibState, calibMask;                    // 0x32 zero / 0x42 span while one runs
        static bool calibSystem;
        static DateTime calibStart;
        static TimeSpan clockShift;                           // device clock = machine clock + shift
        static readonly DateTime started = DateTime.Now;
        static readonly Random rnd = new Random();

        static int Main(string[] args)
        {
            ushort firmware = 0x0235;
            ushort[] errors = new ushort[4];
            if (args.Length % 2 != 1)
                return Usage();
            for (int i = 1; i < args.Length; i += 2)
            {
                if (args[i] == "--firmware")
                    firmware = Num(args[i + 1]);
                else if (args[i] == "--errors")
                    errors = args[i + 1].Split(',').Select(Num).Concat(new ushort[4]).Take(4).ToArray();
                else
                    return Usage();
            }
            Init(firmware, errors);
            using (var line = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Log($"device stand-in on {args[0]}: slave {Slave}, firmware 0x{firmware:X4}, errors {string.Join(",", errors.Select(e => "0x" + e.ToString("X4")))}");
                Serve(line);
            }
            return 0;
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: DeviceStandIn.exe <pty> [--firmware 0x0235] [--errors e1,e2,e3,e4]");
            return 2;
        }

        static ushort Num(string s) =>
            s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt16(s.Substring(2), 16) : ushort.Parse(s);

        static void Init(ushort firmware, ushort[] errors)
        {
            DateTime now = DateTime.Now;
            ushort[] head = { 1, 0xE240, 0x0001, 0x0102, 0x0101, firmware, 180, 0, 0, 50, 100, 209, 50 };
            head.CopyTo(hold, 0);                             // ID, serial 123456 (reg 1 low word), versions, interval, refs
            PutDate(hold, 13, now, 0);
            for (int s = 0; s < 4; s++)                       // user blocks: SerialNum[5], ADC_Lo/Hi, FlagLimit, limits, ...
            {
                Ascii("SN00" + (101 + s), hold, 16 + 15 * s, 5);
                new ushort[] { 100, 30000, 1, 20, 60, 2, 1, 50, 1, (ushort)(s == 3 ? 440 : 0) }.CopyTo(hold, 21 + 15 * s);
            }
            hold[78] = 30;                                    // immobility timer
            // type, model, formula, molar mass, units {vol, mass}, exponents (mass, vol), range, limits
            Table(200, 0, "EC-CO-500", "CO", 28, 0x0100, 0, 0, 500, 20, 100);
            Table(400, 0, "EC-H2S-100", "H2S", 34, 0x0100, -1, -1, 1000, 100, 200);
            Table(600, 1, "EC-O2-30", "O2", 32, 0x0000, -1, -1, 300, 195, 235);
            Table(800, 2, "PEL-CH4-5", "CH4", 16, 0x0002, 0, -2, 500, 44, 88);
            hold[1000] = 2;                                   // LoRa off, keys
            for (int r = 1001; r <= 1032; r++)
                hold[r] = (ushort)((r - 1000) * 0x0101);
            errors.CopyTo(input, 1);
            PutDate(input, 8, now.AddDays(-100), 0);          // calibration date
            PutDate(input, 11, now.AddDays(-400), 0);         // build date
        }

        static void Table(int at, ushort type, string model, string formula, ushort molar, ushort units,
            sbyte eMass, sbyte eVol, ushort range, ushort limit1, ushort limit2)
        {
            ushort[] t = new ushort[137];
            t[1] = 137 * 2;
            t[2] = type;
            Ascii(model, t, 3, 10);
            Ascii(formula, t, 13, 5);
            new ushort[] { molar, units, (ushort)((byte)eMass << 8), (ushort)((byte)eVol << 8), range, (ushort)(type == 2 ? 440 : 0) }.CopyTo(t, 18);
            new ushort[] { 100, 30000, 1, limit1, limit2, 2, 1 }.CopyTo(t, 28);   // ADC_Lo/Hi, FlagLimit, limits, hysteresis, dead zone
            for (int i = 0; i < 16; i++)
            {
                t[35 + i] = (ushort)(i * 200);                // linearisation: mV, coefficient x1000
                t[51 + i] = 1000;
                t[67 + i] = (ushort)(short)(-40 + i * 6);     // temperature correction: degC, offset, coefficient
                t[99 + i] = 1000;
            }
            t[115] = 60;                                      // heating time, s
            t[116] = 1;
            t[0] = ModbusUtility.CalculateCrc(t.Skip(2).ToArray());
            t.CopyTo(hold, at);
        }

        // char i in the low byte, char i+1 in the high byte (Utils.StringToUShortArray)
        static void Ascii(string s, ushort[] regs, int at, int count)
        {
            for (int i = 0; i < count * 2 && i < s.Length; i++)
                regs[at + i / 2] |= (ushort)(s[i] << (i % 2 * 8));
        }

        static ushort Bcd(int hi, int lo) => (ushort)((hi / 10 << 12) | (hi % 10 << 8) | (lo / 10 << 4) | lo % 10);
        static int Dec(int b) => (b >> 4 & 15) * 10 + (b & 15);

        // {HH,mm} {dd,MM} {ss,yy}
        static void PutDate(ushort[] regs, int at, DateTime d, int sec)
        {
            regs[at] = Bcd(d.Hour, d.Minute);
            regs[at + 1] = Bcd(d.Day, d.Month);
            regs[at + 2] = Bcd(sec, d.Year % 100);
        }

        static void Serve(FileStream line)
        {
            var frame = new List<byte>();
            byte[] chunk = new byte[300];
            DateTime last = DateTime.MinValue;
            while (true)
            {
                int n = line.Read(chunk, 0, chunk.Length);
                if (n <= 0)
                    return;                                   // the pty pair is gone
                // Frames are split here by a 50 ms gap and by the length the function code
                // implies, whereas Modbus RTU ends a frame after a silence of 3.5 character times.
                if ((DateTime.Now - last).TotalMilliseconds > 50)
                    frame.Clear();                            // a pause starts a new frame
                last = DateTime.Now;
                frame.AddRange(chunk.Take(n));
                int need = frame.Count >= 7 && frame[1] == 16 ? 9 + frame[6] : 8;
                if (frame.Count < need)
                    continue;
                byte[] q = frame.Take(need).ToArray();
                frame.Clear();
                if (Crc(q, need - 2) != (q[need - 2] | q[need - 1] << 8))
                {
                    Log("frame with a bad CRC dropped");
                    continue;
                }
                byte[] a = Answer(q);
                if (a == null)
                    continue;
                ushort crc = Crc(a, a.Length);
                byte[] framed = a.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
                line.Write(framed, 0, framed.Length);
                line.Flush();
            }
        }

        static ushort Crc(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        static byte[] Answer(byte[] q)
        {
            int fn = q[1], start = q[2] << 8 | q[3], count = q[4] << 8 | q[5];
            // Address 0 is dropped like any foreign address, although in the Modbus standard it is
            // the broadcast address, whose writes every slave carries out without replying.
            if (q[0] != Slave)
            {
                Log($"slave {q[0]}, function {fn}: not this device, no answer");
                return null;
            }
            if (fn == 3 || fn == 4)
            {
                ushort[] table = fn == 3 ? hold : input;
                string name = (fn == 3 ? "holding " : "input ") + start + "-" + (start + count - 1);
                // A quantity outside 1-125 gets exception 2 in this stub. The Modbus standard
                // answers exception 3 for a bad quantity and keeps 2 for registers that do not
                // exist.
                if (count < 1 || count > 125 || start + count > table.Length)
                    return Fail(q, 2, "read " + name + ": no such registers");
                if (fn == 4)
                    Refresh();
                Log("read " + name);
                byte[] a = new byte[3 + count * 2];
                a[0] = Slave;
                a[1] = (byte)fn;
                a[2] = (byte)(count * 2);
                for (int i = 0; i < count; i++)
                {
                    a[3 + i * 2] = (byte)(table[start + i] >> 8);
                    a[4 + i * 2] = (byte)table[start + i];
                }
                return a;
            }
            if (fn == 6 || fn == 16)
            {
                ushort[] values = fn == 6 ? new[] { (ushort)count }
                    : Enumerable.Range(0, count).Select(i => (ushort)(q[7 + i * 2] << 8 | q[8 + i * 2])).ToArray();
                count = values.Length;
                string name = "write holding " + start + "-" + (start + count - 1);
                // Function 16 is accepted with any quantity of at least 1, and its byte count is
                // not compared with that quantity. The Modbus standard allows 1-123 registers with
                // a byte count of twice that, and answers exception 3 otherwise.
                if (count < 1 || start + count > hold.Length)
                    return Fail(q, 2, name + ": no such registers");
                for (int r = start; r < start + count; r++)
                {
                    bool sensor = r >= 200 && r < 1000 && r % 200 < 137;
                    if (sensor ? !sensOpen : (!holdOpen && (r < 8 || r > 12)))
                        return Fail(q, 4, name + ": refused, " + (sensor ? "sensor tables" : "holding table") + " locked");
                }
                values.CopyTo(hold, start);
                Log(name + ": " + string.Join(" ", values.Take(8).Select(v => v.ToString("X4"))) + (count > 8 ? " ..." : ""));
                if (start <= 8 && 8 < start + count)
                {
                    ushort code = hold[8];
                    hold[8] = 0;
                    Code(code);
                }
                return q.Take(6).ToArray();
            }
            return Fail(q, 1, "function " + fn + ": not served");
        }

        static byte[] Fail(byte[] q, byte code, string text)
        {
            Log(text + " -> exception " + code);
            return new byte[] { Slave, (byte)(q[1] | 0x80), code };
        }

        static void Code(ushort code)
        {
            byte high = (byte)(code >> 8), mask = (byte)code;
            string what;
            switch (code)
            {
                case 0x0000: return;                          // register 8 written back as read: no code
                case 0xD305: holdOpen = true; input[0] = 0x6281; what = "unlock holding table"; break;
                case 0xF2C6: holdOpen = false; input[0] = 0x4FC6; what = "lock holding table"; break;
                case 0xC845: sensOpen = true; input[0] = 0x73C5; what = "unlock sensor tables"; break;
                case 0x548C: sensOpen = false; input[0] = 0x53DD; what = "lock sensor tables"; break;
                case 0x4539: what = LatchClock(); break;
                case 0xF45C: Latch(8); what = "latch calibration date"; break;
                case 0x5ADF: Latch(11); what = "latch build date"; break;
                case 0xAB05: calibSystem = true; what = "system calibration key"; break;
                case 0x5600:
                case 0x1400: calibState = 0; input[0] = 0; what = "cancel calibration"; break;
                case 0x5677: what = "hard reset"; break;
                case 0xCAFE: what = "screen refresh"; break;
                case 0x6583: what = "clear case-open flag"; break;
                case 0xE079: what = "clear log"; break;
                case 0xC17C: what = "clear TC protection"; break;
                case 0xBEEE: what = "mute"; break;
                case 0x5614: what = "service code 1 / lift calibration limit"; break;
                case 0x26C3: what = "service code 2"; break;
                case 0x6783: what = "service code 3"; break;
                default:
                    if (high == 0xFC || high == 0xC5)
                    {
                        calibState = (byte)(high == 0xFC ? 0x32 : 0x42);
                        calibMask = mask;
                        calibSystem = false;
                        calibStart = DateTime.Now;
                        input[0] = 0;
                        what = (high == 0xFC ? "start zero" : "start span") + " calibration, mask 0x" + mask.ToString("X2");
                    }
                    else if (high == 0x56 || high == 0x14)
                    {
                        calibState = 0;
                        input[0] = (ushort)((high == 0x56 ? 0x3A : 0x9A) << 8 | mask);
                        what = (high == 0x56 ? "confirm zero" : "confirm span") + ", mask 0x" + mask.ToString("X2");
                    }
                    else
                        what = "unknown, ignored";
                    break;
            }
            Log($"code 0x{code:X4}: {what}");
        }

        // holding 13-15 {HH,mm} {dd,MM} {00,yy} -> input date registers, seconds 00
        static void Latch(int at)
        {
            input[at] = hold[13];
            input[at + 1] = hold[14];
            input[at + 2] = (ushort)(hold[15] & 0xFF);
        }

        static string LatchClock()
        {
            try
            {
                var d = new DateTime(2000 + Dec(hold[15]), Dec(hold[14]), Dec(hold[14] >> 8), Dec(hold[13] >> 8), Dec(hold[13]), 0);
                clockShift = d - DateTime.Now;
                return "set clock " + d.ToString("dd.MM.yyyy HH:mm");
            }
            catch (ArgumentException)
            {
                return "set clock: bad date in holding 13-15, ignored";
            }
        }

        static void Refresh()
        {
            if (calibState != 0 && (DateTime.Now - calibStart).TotalMilliseconds >= StabiliseMs)
                input[0] = (ushort)(calibState << 8 | calibMask | (calibSystem ? 0x80 : 0));
            DateTime now = DateTime.Now + clockShift;
            PutDate(input, 5, now, now.Second);
            input[14] = Slave;
            input[15] = (ushort)(1234 + (DateTime.Now - started).TotalHours);
            int[] around = { 2350, 2410, 10132, 760, 1250, 395, 87, 12, -8, 1000 };   // temps, pressure, Vref, battery, accelerometer
            int[] by = { 30, 30, 5, 1, 2, 1, 0, 4, 4, 6 };
            for (int i = 0; i < around.Length; i++)
                input[16 + i] = Drift(around[i], by[i]);
            int[] adc = { 1200, 800, 15000, 500 }, value = { 2, 1, 209, 1 };
            for (int s = 0; s < 4; s++)                       // ADC, mV, value, display value
            {
                bool noAdc = hold[200 * (s + 1) + 2] == 3;    // Мипекс
                input[26 + s * 4] = noAdc ? (ushort)0 : Drift(adc[s], 20);
                input[27 + s * 4] = (ushort)((short)input[26 + s * 4] / 8);
                input[28 + s * 4] = input[29 + s * 4] = Drift(value[s], 1);
            }
        }

        static ushort Drift(int around, int by) => (ushort)(short)(around + rnd.Next(-by, by + 1));

        static void Log(string text) => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text);
    }
}

// Stand-in for the outside firmware loader (loader.exe) that the configurator starts with the port
// name and the quoted .hex path. It does not flash anything: it checks that the file is Intel HEX
// and prints the port, the firmware version that the file name carries and the data size.
using System;
using System.Globalization;
using System.IO;

namespace Loader
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: loader.exe <port> <firmware.hex>");
                return 2;
            }
            string port = args[0], file = args[1];
            if (!File.Exists(file))
            {
                Console.Error.WriteLine("loader: no such file: " + file);
                return 1;
            }
            int size = 0, lineNumber = 0;
            bool end = false;
            foreach (string raw in File.ReadAllLines(file))
            {
                lineNumber++;
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                byte[] record = ParseRecord(line);
                if (record == null || end)
                {
                    Console.Error.WriteLine("loader: not an Intel HEX file (line " + lineNumber + "): " + file);
                    return 1;
                }
                if (record[3] == 0x00)
                    size += record[0];
                else if (record[3] == 0x01)
                    end = true;
            }
            if (!end)
            {
                Console.Error.WriteLine("loader: Intel HEX end record missing: " + file);
                return 1;
            }
            Console.WriteLine("loader: port " + port);
            Console.WriteLine("loader: firmware " + VersionFromName(Path.GetFileName(file)) + " (" + file + ")");
            Console.WriteLine("loader: " + size + " data bytes");
            return 0;
        }

        /// <summary>The record's bytes (count, address, type, data, checksum), or null when the
        /// line is not a well-formed record with a matching checksum.</summary>
        static byte[] ParseRecord(string line)
        {
            if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
                return null;
            byte[] bytes = new byte[(line.Length - 1) / 2];
            for (int i = 0; i < bytes.Length; i++)
                if (!byte.TryParse(line.Substring(1 + i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                    return null;
            if (bytes.Length != bytes[0] + 5)
                return null;
            byte sum = 0;
            foreach (byte b in bytes)
                sum += b;
            return sum == 0 ? bytes : null;
        }

        /// <summary>The version in the file name: the text between the second and third underscore,
        /// as the configurator shows it ("pg_414_2.15_x.hex" gives "2.15"), or the four digits of
        /// the dialog's default name "pg_414xxxx.hex" ("pg_4140235.hex" gives "02.35").</summary>
        static string VersionFromName(string name)
        {
            string stem = Path.GetFileNameWithoutExtension(name);
            string[] parts = stem.Split('_');
            if (parts.Length > 2)
                return parts[2];
            string digits = stem.StartsWith("pg_414") ? stem.Substring(6) : "";
            return digits.Length == 4 ? digits.Substring(0, 2) + "." + digits.Substring(2) : "?";
        }
    }
}

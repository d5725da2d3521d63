/*
 * Entry point of the configurator: it reads launch switches into static flags, then runs the main
 * configurator window, which other forms reach through the static form fields. It also appends
 * timestamped lines to that window's log and loads and saves the serial port settings through
 * Settings.Default. Finally, it reads the build time from the executable's PE header.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LIB_414;
using RALVANOR.Properties;

namespace RALVANOR
{
    static class Program
    {
        /// <summary>
        /// Наименьшая поддерживаемая версия прошивки (метод работы подходит для версий 2.XX и новее).
        /// </summary>
        public static float MIN_VERSION = 2.0f;

        /// <summary>
        /// Set by Main from the launch switches before the main window is created.
        /// </summary>
        public static bool SERVICE_MODE = false;
        public static bool ROMIN_MODE = false;
        public static bool autoConnect = false;

        public static Form_UserConfigurator form_Configurator;
        public static Form_Calibrate form_Calibrate;
        public static Form_SelectSensor form_SelectSensor;

        /// <summary>
        /// Ключи запуска: --service (сервисный режим), --romin (меню секретных кодов),
        /// --autoconnect (подключиться сразу после запуска).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Switches are matched case-insensitively; unknown arguments are ignored and repeats
            // change nothing.
            foreach (string arg in args)
            {
                switch (arg.ToLowerInvariant())
                {
                    case "--service": SERVICE_MODE = true; break;
                    case "--romin": ROMIN_MODE = true; break;
                    case "--autoconnect": autoConnect = true; break;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Assigned before Run because printLog and Form_SelectSensor reach the main window
            // through this field.
            form_Configurator = new Form_UserConfigurator();
            Application.Run(form_Configurator);
        }

        /// <summary>
        /// Строка в журнал главного окна с временем; level 2 - ошибка (красным).
        /// </summary>
        public static void printLog(string text, int level)
        {
            // Throws NullReferenceException if called before form_Configurator is assigned in
            // Main.
            RichTextBox log = form_Configurator.tb_logs;
            // An empty selection at the end makes SelectionColor apply to the text appended next;
            // every level other than 2 uses the box's normal colour.
            log.SelectionStart = log.TextLength;
            log.SelectionLength = 0;
            log.SelectionColor = level == 2 ? Color.Red : log.ForeColor;
            log.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + text + "\n");
            // Resetting the colour keeps text added later from inheriting red.
            log.SelectionColor = log.ForeColor;
            log.ScrollToCaret();
        }

        public static Utils.structComSettings LoadComSettings()
        {
            Settings s = Settings.Default;
            // Until something is saved, the fields take the defaults declared in Settings, for
            // example port None, 19200 baud and address 1.
            return new Utils.structComSettings(0)
            {
                sName = s.COM_NAME,
                iSpeed = s.COM_SPEED,
                sParity = s.COM_PARITY,
                sSbits = s.COM_STOPBITS,
                iDatabits = s.COM_DATABITS,
                iTimeout_msec = s.COM_TIMEOUT,
                iAddress = s.COM_ADDRESS
            };
        }

        public static void SaveComSettings(Utils.structComSettings com)
        {
            Settings s = Settings.Default;
            s.COM_NAME = com.sName;
            s.COM_SPEED = com.iSpeed;
            s.COM_PARITY = com.sParity;
            s.COM_STOPBITS = com.sSbits;
            s.COM_DATABITS = com.iDatabits;
            s.COM_TIMEOUT = com.iTimeout_msec;
            s.COM_ADDRESS = com.iAddress;
            // Save persists every user-scoped setting, not only the port fields set above.
            s.Save();
        }

        /// <summary>
        /// Время сборки из заголовка PE; в местном времени, если пояс не задан.
        /// </summary>
        public static DateTime GetLinkerTime(Assembly assembly, TimeZoneInfo target)
        {
            const int peHeaderOffset = 60;
            const int linkerTimestampOffset = 8;
            // The first 2048 bytes must contain the PE header. Offset 60 holds the file offset of
            // the PE signature. The link timestamp lies 8 bytes past that offset, after the 4-byte
            // signature and the machine and section-count fields.
            byte[] buffer = new byte[2048];
            using (FileStream stream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, buffer.Length);
            int offset = BitConverter.ToInt32(buffer, peHeaderOffset);
            int secondsSince1970 = BitConverter.ToInt32(buffer, offset + linkerTimestampOffset);
            // The stamp counts seconds since the Unix epoch in UTC; for example, 3600 gives one
            // hour past the epoch.
            DateTime linkTimeUtc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secondsSince1970);
            return TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, target ?? TimeZoneInfo.Local);
        }
    }
}

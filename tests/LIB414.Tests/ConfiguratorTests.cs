/*
 * Drives the configurator's main window from xUnit tests. One shared fixture builds
 * Form_UserConfigurator on its own STA thread, points it at a temporary sensor library and the
 * port named by DEVICE_PORT, and waits until the start-up port check has written to the status
 * bar. Tests reach private fields and click handlers by reflection, and run that work on the
 * window's thread through On. Meanwhile WaitFor polls the static Library state that the form's
 * background worker fills from the device. Window and statics are shared, so tests that connect
 * click the connect button again to disconnect, and restore what they change.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LIB_414;
using RALVANOR;
using RALVANOR.Properties;
using Xunit;

namespace LIB414.Tests
{
    /// <summary>
    /// The configurator's main window as Program.Main builds it, with its own message loop, set to
    /// the device stand-in's port (DEVICE_PORT) and a sensor library of one sensor. Mono's Windows
    /// Forms keeps to one UI thread, so every test of the window shares this one.
    /// </summary>
    public class MainWindow : IDisposable
    {
        public readonly string Library_file = Path.GetTempFileName();
        public Form_UserConfigurator Form;
        private readonly Thread ui;

        public MainWindow()
        {
            // GetTempFileName has already created an empty file, so it is removed here to leave
            // only a unique path that the code under test can save to.
            File.Delete(Library_file);
            // This state is set before the UI thread starts, so the form built on that thread sees
            // these values from its construction on.
            Library.FILE_SENSOR_LIST = Library_file;
            Library.listOfSensors.Clear();
            Utils.AddSensor(new Utils.sSensSystem("CO"));
            Settings.Default.LIB_PATH = Library_file;
            Settings.Default.COM_NAME = Environment.GetEnvironmentVariable("DEVICE_PORT");
            Settings.Default.LAST_LANG = 0;
            Library.MODBUS_ADDRESS = 1;
            Program.SERVICE_MODE = false;

            // The event is set as soon as Form is assigned, so the constructor can wait on it.
            // Application.Run then keeps this thread in the form's message loop until the form
            // closes.
            var built = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Form = Program.form_Configurator = new Form_UserConfigurator();
                built.Set();
                Application.Run(Form);
            });
            // Windows Forms expects its UI thread to be a single-threaded apartment, and this must
            // be set before Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // If the form is not built within 20 s, the fixture fails here rather than later on a
            // null Form.
            Assert.True(built.Wait(20000));
            // The Shown handler's port check ends with the port in the status bar.
            WaitFor(() => Form.IsHandleCreated && On(() => Get<ToolStripStatusLabel>("label_status_port").Text) == "Порт: " + Settings.Default.COM_NAME, "the port check at start");
        }

        /// <summary>
        /// From a test thread, Invoke runs f on the UI thread and blocks until it returns. The
        /// object it gives back is cast to T. On the UI thread itself, f is called directly.
        /// </summary>
        public T On<T>(Func<T> f) => Form.InvokeRequired ? (T)Form.Invoke(f) : f();

        /// <summary>
        /// Reads a form field by its name, public or private, on the UI thread. This lets tests
        /// reach controls that the form does not expose.
        /// </summary>
        public T Get<T>(string name) => On(() => (T)typeof(Form_UserConfigurator)
            .GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form));

        /// <summary>
        /// Calls a handler by method name with the form as sender and EventArgs.Empty, as if its
        /// control had raised the event. It runs on the UI thread and returns whatever Invoke gives
        /// back.
        /// </summary>
        public void Click(string handler) => On(() => typeof(Form_UserConfigurator)
            .GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Invoke(Form, new object[] { Form, EventArgs.Empty }));

        /// <summary>
        /// Checks the condition every 100 ms on the caller's thread and fails the test once 20 s
        /// have passed. For example, a condition that first holds on the third check returns after
        /// about 200 ms. Conditions that touch controls must wrap themselves in On.
        /// </summary>
        public static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            // The form is closed only after the background worker reports it is no longer busy
            // following the DISCONNECT action.
            Form.BW_ACTION = Form_UserConfigurator.ActionCode.DISCONNECT;
            WaitFor(() => !Get<BackgroundWorker>("backgroundWorker").IsBusy, "the worker to stop");
            On(() => { Form.Close(); return 0; });
            // Join gives up after 10 s, and the library file is deleted either way.
            ui.Join(10000);
            File.Delete(Library_file);
        }
    }

    /// <summary>
    /// xUnit creates one MainWindow for the whole collection, runs its test classes one after
    /// another and disposes the window after the last test.
    /// </summary>
    [CollectionDefinition("Library state")]
    public class LibraryState : ICollectionFixture<MainWindow> { }

    // Configurator jobs 1-3 and a write, from the main window.
    [Collection("Library state")]
    public class ConfiguratorTests
    {
        private readonly MainWindow w;

        /// <summary>
        /// xUnit builds a new instance for each test, so these statics are set again in case an
        /// earlier test changed them.
        /// </summary>
        public ConfiguratorTests(MainWindow window)
        {
            w = window;
            Library.MODBUS_ADDRESS = 1;
            Library.FILE_SENSOR_LIST = w.Library_file;
        }

        /// <summary>
        /// Reads one grid cell on the UI thread, column 1 by default. Convert.ToString turns a null
        /// value into an empty string.
        /// </summary>
        private string Cell(int row, int column = 1) => w.On(() => Convert.ToString(w.Get<DataGridView>("dataGridView1").Rows[row].Cells[column].Value));

        [Fact]
        public void Start_BuildsBothLayoutsFromResources()
        {
            // The fixture starts in user mode (SERVICE_MODE false), where the service tab is
            // expected to be absent from the tab control.
            Assert.DoesNotContain(w.Get<TabPage>("tab_Service"), w.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>());
            Assert.Equal(3, w.Get<ComboBox>("cbWirelessMod").Items.Count);
            Assert.False(string.IsNullOrEmpty(w.Get<Button>("button_sens1_write").Text));
            Assert.Single(Library.listOfSensors);
            try
            {
                w.On(() => { w.Form.CreateInputTable(); return 0; });
                int userRows = w.On(() => w.Get<DataGridView>("dataGridView1").Rows.Count);
                // The user layout names a device error by its code alone.
                Utils.sInput inputs = Library.hInputs;
                Library.hInputs = new Utils.sInput { Error1 = 1 };
                w.On(() => { w.Form.UpdateInputs(); return 0; });
                Library.hInputs = inputs;
                Assert.Equal(Utils.listStatusDevice_USER[0] + Environment.NewLine, Cell(4));
                // Rebuilding the table in service mode should give more rows than the user layout,
                // with "Версия ПО" heading row 0.
                Program.SERVICE_MODE = true;
                w.On(() => { w.Form.CreateInputTable(); return 0; });
                Assert.True(w.On(() => w.Get<DataGridView>("dataGridView1").Rows.Count) > userRows);
                Assert.Equal("Версия ПО", Cell(0, 0));
            }
            finally
            {
                // Resetting the mode keeps the shared window and later tests in user mode even
                // when an assertion failed.
                Program.SERVICE_MODE = false;
            }
        }

        [Fact]
        public void ComSettings_SurviveRestart()
        {
            // Reload drops the in-memory values that the fixture set, so saved holds the persisted
            // settings that finally writes back.
            Settings.Default.Reload();
            Utils.structComSettings saved = Program.LoadComSettings();
            try
            {
                var com = new Utils.structComSettings(0) { sName = "/dev/ttyUSB9", iSpeed = 19200, iTimeout_msec = 300, iAddress = 7, sParity = "None", sSbits = "1", iDatabits = 8 };
                Program.SaveComSettings(com);
                Settings.Default.Reload();
                Assert.Equal(com, Program.LoadComSettings());
            }
            finally
            {
                Program.SaveComSettings(saved);
                // The Reload calls replaced the fixture's COM_NAME, so the window's port is
                // restored as well.
                Settings.Default.COM_NAME = Environment.GetEnvironmentVariable("DEVICE_PORT");
            }
        }

        [Fact]
        public void Connect_FillsInputTable_AndWritesReachTheDevice()
        {
            // The timer is written straight to the device first, so that 45 is a known value that
            // the active-sensors write must leave in place.
            MCmds.WriteImmobilityTimer(45);
            // The connect button toggles: this click connects and the one at the end disconnects.
            w.Click("toolStripButton_connect_Click");
            // The input table counts as filled once the firmware word is read and row 1 shows it
            // as ParseVerison formats it.
            MainWindow.WaitFor(() => Library.hHolds.Device_Firmware != 0 && Cell(1) == Utils.ParseVerison(Library.hHolds.Device_Firmware), "the input table");
            Assert.Equal(Form_UserConfigurator.ActionCode.READ_INPUT, w.Form.BW_ACTION);

            // Service tab: the active sensors go through the device parameters' write and keep the timer.
            w.On(() => w.Get<CheckBox>("Service_checkBox_Sens2").Checked = false);
            w.Click("button_write_active_sensors_Click");
            // Unchecking sensor 2 is expected to show up in the device parameters as bit 7 of
            // Device_SecretParam set.
            MainWindow.WaitFor(() => Bits.getBit(Library.hHolds.Device_SecretParam, 7) == 1, "sensor 2 switched off");
            Assert.Equal(45, Library.hHolds.ImmobilityTimer);
            w.On(() => w.Get<CheckBox>("Service_checkBox_Sens2").Checked = true);

            // Summary tab: the immobility timer goes with the device parameters.
            w.On(() => w.Get<NumericUpDown>("ImmobilityTimerNumeric").Value = 77);
            w.Click("button_write_onoff_params_Click");
            MainWindow.WaitFor(() => Library.hHolds.ImmobilityTimer == 77, "the written timer read back");

            w.Click("toolStripButton_connect_Click");
            MainWindow.WaitFor(() => !w.Get<BackgroundWorker>("backgroundWorker").IsBusy, "disconnect");
        }
        // The dark theme button reaches the labels inside the tabs.
        [Fact]
        public void DarkTheme_ReachesNestedControls()
        {
            // The theme is switched by calling the toolbar handler, and then a label inside a tab
            // is checked.
            w.Click("toolStripButton1_Click_1");
            Assert.Equal(System.Drawing.Color.Transparent, w.On(() => w.Get<Label>("label18").BackColor));
        }

        // Jobs 5, 10 and 19: the sensor tab, the date and the wireless keys written from their tabs.
        [Fact]
        public void TabWrites_ReachTheDevice_AndABadKeyIsRefused()
        {
            w.Click("toolStripButton_connect_Click");
            try
            {
                // Reaching READ_INPUT marks the end of the connection sequence, so the writes
                // below do not overlap it.
                MainWindow.WaitFor(() => w.Form.BW_ACTION == Form_UserConfigurator.ActionCode.READ_INPUT, "the connection");

                // The value is read back through GetValues, so the test compares against the
                // control's own conversion and not against the raw numeric value.
                ushort hysteresis = w.On(() =>
                {
                    w.Form.controlSensorUser1.Main_numericUpDown_histeresis.Value += 1;
                    return w.Form.controlSensorUser1.GetValues().Hysteresis;
                });
                w.Click("button_sens1_write_Click");
                MainWindow.WaitFor(() => Library.hHolds.UserSensors[0].Hysteresis == hysteresis, "the sensor 1 block read back");

                w.On(() => w.Get<MaskedTextBox>("Device_maskedTextBox_datetime").Text = "01.02.2025 10:15");
                w.Click("Device_button_write_date_Click");
                // Only the prefix up to "10:1" is compared, so the clock may have moved on by
                // several minutes between the write and the read.
                MainWindow.WaitFor(() => Utils.ParseDate(Library.hInputs.Date_Current_SecMin, Library.hInputs.Date_Current_HourYear,
                    Library.hInputs.Date_Current_MonDay).StartsWith("01.02.2025 10:1"), "the device clock set");

                // 32 hex digits, the 16-byte form that the key text box is filled with.
                string key = "00112233445566778899AABBCCDDEEFF";
                w.On(() => w.Get<TextBox>("tbNwkSkey").Text = key);
                w.Click("btnRecordLora_Click");
                MainWindow.WaitFor(() => Library.loraholds.NwkSKey == key, "the LoRa key read back");
                // "ZZ12" is neither hex nor 32 digits long. The status bar should name LoRa in its
                // refusal, and the stored key should stay as it was.
                w.On(() => w.Get<TextBox>("tbNwkSkey").Text = "ZZ12");
                w.Click("btnRecordLora_Click");
                MainWindow.WaitFor(() => w.On(() => w.Get<ToolStripStatusLabel>("label_status").Text).Contains("Lora"), "the refusal");
                Assert.Equal(key, Library.loraholds.NwkSKey);
            }
            finally
            {
                w.Click("toolStripButton_connect_Click");
                MainWindow.WaitFor(() => !w.Get<BackgroundWorker>("backgroundWorker").IsBusy, "disconnect");
            }
        }

        // A sensor chosen from the library becomes system sensor 1 on the device.
        [Fact]
        public void SelectSensor_WritesTheLibrarySensorToTheDevice()
        {
            // Sensor 1 is read straight from the device so that the end of the test can write it
            // back.
            Utils.sSensSystem before = new Utils.sSensSystem("before");
            MCmds.ReadSensor(ref before, 1);
            // RangeHi 321 marks the library entry, so the test can tell it apart on the device
            // after the selection.
            Library.listOfSensors[0] = new Utils.sSensSystem("CO") { Sens_RangeHi = 321, Sens_Discrete_Vol = 0xFF01 };
            w.Click("toolStripButton_connect_Click");
            try
            {
                MainWindow.WaitFor(() => w.Form.BW_ACTION == Form_UserConfigurator.ActionCode.READ_INPUT, "the connection");
                w.On(() =>
                {
                    // The selection dialog is never shown. Its list index is set and its select
                    // handler called directly on the UI thread.
                    var select = new Form_SelectSensor(1);
                    ((ListBox)typeof(Form_SelectSensor).GetField("listBox_sensors", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(select)).SelectedIndex = 0;
                    typeof(Form_SelectSensor).GetMethod("button_select_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(select, new object[] { select, EventArgs.Empty });
                    return 0;
                });
                MainWindow.WaitFor(() => w.Form.BW_ACTION == Form_UserConfigurator.ActionCode.READ_INPUT, "the write and re-read");
            }
            finally
            {
                w.Click("toolStripButton_connect_Click");
                MainWindow.WaitFor(() => !w.Get<BackgroundWorker>("backgroundWorker").IsBusy, "disconnect");
            }
            // The device is read directly after disconnecting, so the check does not depend on the
            // form's copy of the data.
            Utils.sSensSystem after = new Utils.sSensSystem("after");
            MCmds.ReadSensor(ref after, 1);
            Assert.Equal(321, after.Sens_RangeHi);
            // Puts sensor 1 back as it was read at the start. This line runs only when the
            // assertion above passed.
            MCmds.WriteSensor(ref before, 1);
        }

        // The library's templates edited and deleted in the template editor.
        [Fact]
        public void EditTemplates_SavesAndDeletesInTheLibraryFile()
        {
            // The library file is rewritten with a single CO template, so the editor opens on
            // known content whatever earlier tests left behind.
            Library.FILE_SENSOR_LIST = w.Library_file;
            Library.listOfSensors = new System.Collections.Generic.List<Utils.sSensSystem> { new Utils.sSensSystem("CO") };
            Utils.SaveSensorList();
            w.On(() =>
            {
                var editor = new SensEdit_EditTemplates(w.Library_file);
                editor.Show();
                ListBox list = (ListBox)typeof(SensEdit_EditTemplates).GetField("listBox_templates", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                ControlSensor sensor = (ControlSensor)typeof(SensEdit_EditTemplates).GetField("controlSensor1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                list.SelectedIndex = 0;
                sensor.Main_numericUpDown_molar_massa.Value = 28;
                typeof(SensEdit_EditTemplates).GetMethod("button_save_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { editor, EventArgs.Empty });
                // LoadSensorList rereads the file, which shows that the save reached the file and
                // not only memory.
                Assert.True(Utils.LoadSensorList());
                Assert.Equal(28, Library.listOfSensors[0].Sens_MolarMassa);

                // A second template is added to the file, and then a fresh editor is opened so
                // that it lists both templates.
                Utils.AddSensor(new Utils.sSensSystem("H2S"));
                editor.Close();
                editor = new SensEdit_EditTemplates(w.Library_file);
                editor.Show();
                list = (ListBox)typeof(SensEdit_EditTemplates).GetField("listBox_templates", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                list.SelectedIndex = 1;
                typeof(SensEdit_EditTemplates).GetMethod("button_delete_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { editor, EventArgs.Empty });
                Assert.True(Utils.LoadSensorList());
                editor.Close();
                // After the delete and reload, only the CO template should remain in the file.
                Assert.Equal(new[] { "CO" }, Library.listOfSensors.Select(x => x.Info_Name));
                return 0;
            });
        }
    }
}

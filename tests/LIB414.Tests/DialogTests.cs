using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LIB_414;
using RALVANOR;
using Xunit;

namespace LIB414.Tests
{
    // Configurator jobs 12, 16, 7, 2 and 15: the calibration window, the passport import, the system
    // settings dialog, the port dialog and the passport save, opened and pressed the way their handlers do it, against
    // the device stand-in.
    [Collection("Library state")]
    public class DialogTests
    {
        private readonly MainWindow w;

        public DialogTests(MainWindow window)
        {
            w = window;
            Library.MODBUS_ADDRESS = 1;
            // Every test here reads and writes the sensor library in the main window's file.
            Library.FILE_SENSOR_LIST = w.Library_file;
        }

        /// <summary>
        /// Reads a field by name, private or public, and casts it; a wrong name makes GetField
        /// return null and the call throw.
        /// </summary>
        private static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// With no extra arguments the handler gets (o, EventArgs.Empty), as if the object itself
        /// had raised the event.
        /// </summary>
        private static void Call(object o, string method, params object[] args) => o.GetType()
            .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Invoke(o, args.Length > 0 ? args : new object[] { o, EventArgs.Empty });

        // A handler that opens a modal window blocks the Invoke that runs it: such clicks are posted.
        private void Post(Action a) => w.Form.BeginInvoke(a);

        private T Open<T>() where T : Form
        {
            T f = null;
            // Only a visible form counts, so a window that was closed but not yet disposed is not
            // taken for the new one.
            MainWindow.WaitFor(() => (f = w.On(() => Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible))) != null, typeof(T).Name);
            return f;
        }

        // Mono's MessageBox is a form: its text is read and it is closed as the user's OK would, or
        // answered with the button of that text.
        private string CloseMessageBox(string button = null)
        {
            Form box = null;
            // The box is matched by its type name, since the type itself is not visible to the
            // test.
            MainWindow.WaitFor(() => (box = w.On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null, "a message box");
            return w.On(() =>
            {
                // The text is read before Close, while the form still exists.
                string text = F<string>(box, "msgbox_text");
                if (button == null) box.Close();
                else Find<Button>(box, b => b.Text.Replace("&", "") == button).PerformClick();
                return text;
            });
        }

        private void Connect()
        {
            w.Click("toolStripButton_connect_Click");
            // Waits for the status label to show the connected text.
            MainWindow.WaitFor(() => w.On(() => w.Get<ToolStripStatusLabel>("label_status").Text) == "Подключен.", "the connection");
        }

        // Whatever dialog a failed step left open is closed, then the worker is stopped.
        private void Finish()
        {
            // Modal forms are closed in reverse order, topmost first, so each Close reaches the
            // form that has the input.
            w.On(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToArray()) f.Close(); return 0; });
            // The connect button toggles, so it is clicked only while the worker runs; a second
            // click would connect again.
            if (w.Get<BackgroundWorker>("backgroundWorker").IsBusy) w.Click("toolStripButton_connect_Click");
            MainWindow.WaitFor(() => !w.Get<BackgroundWorker>("backgroundWorker").IsBusy, "disconnect");
        }

        [Fact]
        public void Calibrate_ZeroOfSensor1_IsConfirmedOnTheDevice()
        {
            try
            {
                Connect();
                Post(() => w.Click("toolStripButton_calibrate_Click"));
                Form_Calibrate c = Open<Form_Calibrate>();
                // The handler also stores the window in Program.form_Calibrate.
                Assert.Same(Program.form_Calibrate, c);
                MainWindow.WaitFor(() => w.On(() => c.label_banner.Text) == "Готов к калибровке", "the open calibration");

                w.On(() => F<CheckBox>(c, "checkBox_EC1").Checked = true);
                // The first press starts the zero calibration; the same button fixes the zero once
                // the values are stable.
                Post(() => Call(c, "button_fix_zero_Click"));
                MainWindow.WaitFor(() => w.On(() => c.label_banner.Text == "Значения стабилизировались. Можно фиксировать значения"
                    && F<Button>(c, "button_fix_zero").Enabled), "the stable state");
                Assert.False(Library.FLAG_CALIB_SYSTEM); // system calibration is for service mode only
                Post(() => Call(c, "button_fix_zero_Click"));

                Assert.Equal("Калибровка нуля успешно завершена!", CloseMessageBox());
                // The worker's next poll shows the device's state after the confirm code 0x5601.
                MainWindow.WaitFor(() => Library.hInputs.Code_Status == 0x3A01, "the confirmed zero of sensor 1");
                Assert.Equal("Калибровки нуля успешно завершена", w.On(() => c.label_banner.Text));
                // A successful zero clears the sensor's check box.
                Assert.False(w.On(() => F<CheckBox>(c, "checkBox_EC1").Checked));

                // A span with a reference box left empty is refused, and the window stays usable.
                w.On(() => { F<CheckBox>(c, "checkBox_EC1").Checked = true; F<TextBox>(c, "Calib_tb_EC2").Text = ""; return 0; });
                // The reference value for sensor 2 is empty, so the range press stops at the
                // message box and sends nothing.
                Post(() => Call(c, "button_fix_range_Click"));
                Assert.StartsWith("Некорректное значение концентрации", CloseMessageBox());
                Assert.True(w.On(() => F<Button>(c, "button_fix_range").Enabled));
                // The refusal leaves the worker in the calibration mode and the button enabled.
                Assert.Equal(Form_UserConfigurator.ActionCode.CALIBRATING_OPEN, w.Form.BW_ACTION);

                w.On(() => { c.Close(); return 0; });
                MainWindow.WaitFor(() => w.Form.BW_ACTION == Form_UserConfigurator.ActionCode.READ_INPUT, "reading the inputs again");
            }
            finally
            {
                Finish();
            }
        }

        [Fact]
        public void PassportImport_WritesOnlyTheChosenPart()
        {
            string file = Path.GetTempFileName();
            try
            {
                Connect();
                // A passport of the device with the first threshold of user sensors 1 and 2 changed.
                w.On(() => { Utils.SavePassport(Utils.GetPassport(), file); return 0; });
                Utils.sPassport p = Utils.LoadPassport(file);
                // Both original thresholds are kept: after an import of sensor 1 alone, only the
                // first should change on the device.
                ushort limit1 = p.Holds.UserSensors[0].Limit1, limit2 = p.Holds.UserSensors[1].Limit1;
                p.Holds.UserSensors[0].Limit1 += 11;
                p.Holds.UserSensors[1].Limit1 += 11;
                p.Inputs.Error1 = 1; // bit 0 names the first entry, as in the main window
                p.Inputs.V_Ref = 1248;
                Utils.SavePassport(p, file);

                Post(() => w.Click("toolStripButton_passport_load_Click"));
                Form_PassportImport d = Open<Form_PassportImport>();
                // The worker is paused while the import dialog is open.
                Assert.Equal(Form_UserConfigurator.ActionCode.PAUSE, w.Form.BW_ACTION);
                System.Threading.Thread.Sleep(1000); // the user picks the file; the poll in flight ends
                // The browse button's steps once its file dialog returns the file, then user sensor 1 alone.
                Post(() =>
                {
                    Utils.sPassport loaded = Utils.LoadPassport(file);
                    F<TextBox>(d, "textBox_path").Text = file;
                    // These are the steps the browse button takes once its file dialog returns,
                    // without showing that dialog.
                    Call(d, "updateTables", loaded);
                    F<CheckBox>(d, "checkBox_user_sens1").Checked = true;
                    Call(d, "button_import_Click");
                });

                Assert.Equal("Данные конфигурации успешно записаны в прибор!", CloseMessageBox());
                DataGridView inputs = F<DataGridView>(d, "dataGridView_inputs");
                // Row 3 of the input table names the set error bit, row 12 shows V_Ref 1248 as
                // 1.248.
                Assert.Equal(Utils.listStatusDevice_SERVICE[0] + '\n', w.On(() => inputs.Rows[3].Cells[1].Value));
                // The expected text is formatted with the same culture the dialog uses, so the
                // decimal separator matches.
                Assert.Equal(1.248f.ToString("N3"), w.On(() => inputs.Rows[12].Cells[1].Value));
                // The user column shows the user threshold.
                string userLimit = w.On(() => { var u = new ControlSensorUser(); u.SetValues(p.Holds.UserSensors[0], p.Sensor_EC1, false); return " " + u.Main_numericUpDown_limit1_value.Value + " "; });
                Assert.Contains(userLimit, w.On(() => (string)F<DataGridView>(d, "dataGridView_EC1").Rows[15].Cells[2].Value));
                MainWindow.WaitFor(() => w.On(() => F<Button>(d, "button_cancel").Enabled), "the import to end");
                w.On(() => { Call(d, "button_cancel_Click"); return 0; });
                // Cancel asks the worker to read the configuration back, and the test waits for it
                // to return to reading inputs.
                Assert.Equal(Form_UserConfigurator.ActionCode.READ_CONFIG, w.Form.BW_ACTION);
                MainWindow.WaitFor(() => w.Form.BW_ACTION == Form_UserConfigurator.ActionCode.READ_INPUT, "the configuration read back");
                Assert.Equal(limit1 + 11, Library.hHolds.UserSensors[0].Limit1);
                // Sensor 2 was not chosen, so its changed threshold never reached the device.
                Assert.Equal(limit2, Library.hHolds.UserSensors[1].Limit1);
            }
            finally
            {
                Finish();
                File.Delete(file);
            }
        }

        [Fact]
        public void PortDialog_SaveKeepsTheLibrary_WhenTheChosenFileIsUnreadable()
        {
            // GetTempFileName creates an empty file, which cannot be read as a sensor library.
            string unreadable = Path.GetTempFileName();
            Library.listOfSensors = new System.Collections.Generic.List<Utils.sSensSystem> { new Utils.sSensSystem("CO") };
            // Saves a one-sensor library to the main window's file, so the check below has a known
            // content.
            Utils.SaveSensorList();
            try
            {
                Form_Settings d = w.On(() => { var s = new Form_Settings(); s.Show(); return s; });
                Post(() => Call(d, "getLibraryContent", unreadable));
                Assert.StartsWith("Невозможно извлечь библиотеку сенсоров", CloseMessageBox());
                w.On(() => { Call(d, "button_save_Click"); return 0; });
                // Save closes the dialog even after the failed load.
                Assert.True(w.On(() => d.IsDisposed));
                Assert.Equal(new[] { "CO" }, Library.listOfSensors.Select(x => x.Info_Name));
                // The library path setting still names the main window's file, not the unreadable
                // one.
                Assert.Equal(w.Library_file, RALVANOR.Properties.Settings.Default.LIB_PATH);
            }
            finally
            {
                File.Delete(unreadable);
            }
        }

        // Mono's file dialog is a form: it is found by its title, and its controls by type and text.
        private Form SaveDialog()
        {
            Form dialog = null;
            MainWindow.WaitFor(() => (dialog = w.On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Сохранить конфигурацию ПГ-414"))) != null, "the save dialog");
            return dialog;
        }

        /// <summary>
        /// Searches depth first: the parent's own children that match come first, then matches
        /// found deeper in each child.
        /// </summary>
        private static T Find<T>(Control parent, Func<T, bool> which) where T : Control =>
            parent.Controls.OfType<T>().Where(which).Concat(parent.Controls.Cast<Control>().Select(c => Find(c, which)).Where(c => c != null)).FirstOrDefault();

        [Fact]
        public void PassportSave_WritesOnlyWhenTheDialogAnswersOk()
        {
            string file = Path.Combine(Path.GetTempPath(), "passport_" + Guid.NewGuid().ToString("N") + ".psp");
            // Files of the default passport name in the current directory before the test; a
            // cancelled save must add none.
            string[] before = Directory.GetFiles(Environment.CurrentDirectory, "Passport_*");
            // A firmware word set only here, so reading it back from the file proves the file came
            // from this save.
            Library.hHolds.Device_Firmware = 0x0213;
            try
            {
                Post(() => w.Click("toolStripMenuItem_passport_save_Click"));
                Form dialog = SaveDialog();
                w.On(() => { Find<Button>(dialog, b => b.Text.Contains("Cancel")).PerformClick(); return 0; });
                MainWindow.WaitFor(() => !w.On(() => dialog.Visible), "the dialog to close");
                // Gives the handler time to finish after the dialog closes, in case it wrote a
                // file anyway.
                System.Threading.Thread.Sleep(500);
                Assert.Equal(before, Directory.GetFiles(Environment.CurrentDirectory, "Passport_*"));

                Post(() => w.Click("toolStripMenuItem_passport_save_Click"));
                dialog = SaveDialog();
                w.On(() =>
                {
                    // The dialog's file name box is the combo box holding the default name; a full
                    // path replaces it.
                    Find<ComboBox>(dialog, c => c.Text.StartsWith("Passport_")).Text = file;
                    Find<Button>(dialog, b => b.Text.Contains("Save")).PerformClick();
                    return 0;
                });
                MainWindow.WaitFor(() => File.Exists(file), "the passport file");
                MainWindow.WaitFor(() => !w.On(() => dialog.Visible), "the dialog to close");
                Assert.Equal(0x0213, Utils.LoadPassport(file).Holds.Device_Firmware);
            }
            finally
            {
                Finish();
                File.Delete(file);
            }
        }

        // A firmware word below 2.00 (BCD) gets the warning before the loader is started.
        [Fact]
        public void FirmwareUpdate_WarnsBelowVersion2()
        {
            ushort firmware = Library.hHolds.Device_Firmware;
            Library.hHolds.Device_Firmware = 0x0150;
            try
            {
                Post(() => Call(w.Form, "openFirmWare_FileOk", w.Form, new CancelEventArgs()));
                // The first box is the confirmation and is answered Yes; with 0x0150 below 0x0200
                // the warning follows and is answered No.
                Assert.StartsWith("Вы действительно хотите запустить обновление", CloseMessageBox("Yes"));
                Assert.StartsWith("Внимание! Данный метод подходит только для обновления версий 2.XX", CloseMessageBox("No"));
            }
            finally
            {
                // Restores the shared firmware word so later tests see the device's own value.
                Library.hHolds.Device_Firmware = firmware;
                Finish();
            }
        }

        [Fact]
        public void ShowSystemSettings_SavesTheSensorIntoTheLibrary()
        {
            int count = Library.listOfSensors.Count;
            try
            {
                Connect();
                Utils.sSensSystem s = Library.Sens1_ElHim1;
                // Library.Sens1_ElHim1 is passed to the dialog, and s holds the same sensor for
                // the comparisons.
                Post(() => new Form_ShowSystemSettings(Library.Sens1_ElHim1).ShowDialog(w.Form));
                Form_ShowSystemSettings f = Open<Form_ShowSystemSettings>();
                Post(() => Call(f, "button_save_Click"));
                MainWindow.WaitFor(() => w.On(() => f.IsDisposed || !f.Visible), "the dialog to close");

                Assert.Equal(count + 1, Library.listOfSensors.Count);
                Assert.Equal(Utils.SensorToArray(s), Utils.SensorToArray(Library.listOfSensors.Last()));
                // Loading the file again gives the same count and last sensor, so the save reached
                // the file and not only the list.
                Assert.True(Utils.LoadSensorList());
                Assert.Equal(count + 1, Library.listOfSensors.Count);
                Assert.Equal(Utils.SensorToArray(s), Utils.SensorToArray(Library.listOfSensors.Last()));
            }
            finally
            {
                Finish();
                while (Library.listOfSensors.Count > count) Utils.removeSensor(Library.listOfSensors.Count - 1);
            }
        }
    }
}

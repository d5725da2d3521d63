/*
 * Lets the user pick the serial port, device address and sensor library file, and applies them to
 * the shared Library state. Each action button first calls applySettings with its own timeout,
 * which rewrites Library.hComSettings, recreates the connection and saves settings. A
 * BackgroundWorker pings addresses one by one and reports each find to the UI thread. The stop
 * button cancels it, and the completion handler restores the buttons. A sensor list read from a
 * file is held in list_for_save until applySettings publishes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Ports;
using System.Windows.Forms;
using LIB_414;
using System.IO;
using sSensSystem = LIB_414.Utils.sSensSystem;

namespace RALVANOR
{
    public partial class Form_Settings : Form
    {
        /// <summary>
        /// Starts as the current library list, so saving without picking a file publishes the same
        /// list again. It is replaced only when a file deserializes successfully.
        /// </summary>
        private List<sSensSystem> list_for_save = Library.listOfSensors;
        /// <summary>
        /// Written by the worker thread before each ping and read by ProgressChanged on the UI
        /// thread to position the bar.
        /// </summary>
        byte current_m_addr = 0;

        public Form_Settings()
        {
            InitializeComponent();
            Utils.ReScanPorts(ref comboBox_port_name);
            comboBox_port_name.SelectedItem = Library.hComSettings.sName;
            textBox_lib_path.Text = RALVANOR.Properties.Settings.Default.LIB_PATH;
            numericUpDown_port_address.Value = Library.hComSettings.iAddress;
            // An empty or missing configured path returns false with no message, which leaves the
            // list view empty.
            getLibraryContent(Library.FILE_SENSOR_LIST);
        }

        private bool getLibraryContent(string filename)
        {
            if(filename == string.Empty)
                return false;
            if(!File.Exists(filename))
                return false;
            // A failed read or a stream that is not a list of sSensSystem shows an error and
            // returns false. list_for_save is assigned only after a successful cast, so in that
            // case it keeps its previous value.
            try
            {
                using (FileStream fs = File.OpenRead(filename))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new Utils.SafeBinder();
                    list_for_save = (List<sSensSystem>)formatter.Deserialize(fs);
                    listView_lib_content.Items.Clear();
                    for (int i = 0; i<list_for_save.Count; i++)
                    {
                        listView_lib_content.Items.Add(list_for_save.ElementAt(i).Info_Name);
                    }
                    return true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Невозможно извлечь библиотеку сенсоров из выбранного файла. " + exc.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #region Методы и функции
        /// <summary>
        /// The timeout is in milliseconds: callers pass 1000 for save, 400 for ping and 300 for
        /// scan. Port settings are saved and the connection recreated before the library path and
        /// list are published, so an exception in those steps leaves the library settings
        /// untouched.
        /// </summary>
        private void applySettings(ushort timeout)
        {
            // Outside service mode the address is forced to 0, whatever the spinner shows.
            if(Program.SERVICE_MODE)
            Library.hComSettings.iAddress = (byte)numericUpDown_port_address.Value;
            else
                Library.hComSettings.iAddress = 0;
            Library.hComSettings.iDatabits = 8;
            Library.hComSettings.iSpeed = 19200;
            Library.hComSettings.iTimeout_msec = timeout;
            // Throws when no port is selected; every caller catches this and shows the message.
            Library.hComSettings.sName = comboBox_port_name.SelectedItem.ToString();
            Library.hComSettings.sParity = "None";
            Library.hComSettings.sSbits = "1";
            Program.SaveComSettings(Library.hComSettings);
            Utils.CreateConnection(Library.hComSettings);
            RALVANOR.Properties.Settings.Default.LIB_PATH = textBox_lib_path.Text;
            Library.FILE_SENSOR_LIST = textBox_lib_path.Text;
            Library.listOfSensors = list_for_save;
            RALVANOR.Properties.Settings.Default.Save();
        }
        #endregion

        #region Обработчики событий компонентов

        private void button_save_Click(object sender, EventArgs e)
        {
            try
            {
                applySettings(1000);
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Произошла ошибка " + exc.Message);
                return;
            };

            // Reached only when applying succeeded, so a failure keeps the form open.
            Close();
        }

        private void button_ping_Click(object sender, EventArgs e)
        {
            try
            {
                applySettings(400);
                // The ping runs synchronously on the UI thread. The finally block re-enables these
                // buttons even when applySettings threw before they were disabled.
                button_ping.Enabled = false;
                button_scan.Enabled = false;
                button_save.Enabled = false;

                if(MCmds.PingDevice((byte)numericUpDown_port_address.Value))
                    MessageBox.Show(this, "Устройство с адреса " + ((byte)numericUpDown_port_address.Value).ToString() + " найдено", "Успешно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(this, "Устройство с адреса " + ((byte)numericUpDown_port_address.Value).ToString() + " не найдено", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Произошла ошибка " + exc.Message);
            }
            finally
            {
                button_ping.Enabled = true;
                button_scan.Enabled = true;
                button_save.Enabled = true;
            }

        }

        private void button_scan_Click(object sender, EventArgs e)
        {
            try
            {
                // The scan that follows pings each address with this 300 ms timeout.
                applySettings(300);
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Произошла ошибка " + exc.Message);
                return;
            };

            progressBar_scan.Visible = true;
            button_ping.Visible = false;
            button_scan.Visible = false;
            button_stop_scan.Visible = true;

            backgroundWorker1.RunWorkerAsync();
            button_save.Enabled = false;
        }

        private void button_lib_path_Click(object sender, EventArgs e)
        {
            string path;
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "Библиотека сенсоров(*.414)|*.414|All files(*.*)|*.*";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                path = fdlg.FileName;
                // The path box changes only when the file loads, so the shown path always matches
                // list_for_save.
                if (getLibraryContent(path))
                    textBox_lib_path.Text = path;
            }
        }

        private void button_stop_scan_Click(object sender, EventArgs e)
        {
            // This only sets CancellationPending. The worker checks it before each ping, so a ping
            // already in progress finishes first.
            backgroundWorker1.CancelAsync();
        }

        private void comboBox_port_name_DropDown(object sender, EventArgs e)
        {
            // Refreshes the port list every time the drop-down opens.
            Utils.ReScanPorts(ref comboBox_port_name);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Covers addresses 0 through 254; the loop ends before 255.
            for ( byte i = 0; i < 255; i++)
            {
                current_m_addr = i;
                if (backgroundWorker1.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if (!MCmds.PingDevice(i))
                {
                    // Percentage -1 means no reply; 1, with the address as user state, means a
                    // device was found.
                    backgroundWorker1.ReportProgress(-1);
                }
                else
                {
                    backgroundWorker1.ReportProgress(1, i);
                }


            }    
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Example: current_m_addr 127 gives 127/255*100 = 49.8, truncated to 49. The field is
            // read when this handler runs, so it may already be ahead of the address being
            // reported.
            progressBar_scan.Value = (int)((float)current_m_addr / 255f * 100f);
            if (e.ProgressPercentage > 0)
            {
                // Every found device opens a message box and moves the spinner to its address, so
                // the last one found stays selected.
                byte found_addr = (byte)e.UserState;
                MessageBox.Show(this, "Устройство c адресом " + found_addr.ToString() + " найдено.", "Успешно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                numericUpDown_port_address.Value = found_addr;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Runs after both normal completion and cancellation.
            progressBar_scan.Visible = false;
            button_scan.Visible = true;
            button_stop_scan.Visible = false;
            button_ping.Visible = true;
            button_save.Enabled = true;
        }
        #endregion


        private void Form_Settings_Shown(object sender, EventArgs e)
        {
            // Only service mode reveals the address label, the spinner and the scan button.
            if(Program.SERVICE_MODE)
            {
                label3.Visible = true;
                numericUpDown_port_address.Visible = true;
                button_scan.Visible = true;
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {     
            
        }
   

        private void Form_Settings_Load(object sender, EventArgs e)
        {
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // The library group is shown only in service mode.
            groupBox_lib.Visible = Program.SERVICE_MODE;
        }
    }
}

/*
 * Lists the library sensors by name and, when one is chosen, copies it into the Library slot for
 * sensor n. It then hands the matching write action to the main configurator window and closes.
 */
using System;
using System.Windows.Forms;
using LIB_414;

namespace RALVANOR
{
    /// <summary>
    /// Выбор сенсора из библиотеки: выбранный становится системным сенсором n (1-4) и записывается в прибор.
    /// </summary>
    public class Form_SelectSensor : Form
    {
        private readonly int sensorNumber;
        private ListBox listBox_sensors;
        private Button button_select;
        private Button button_cancel;

        public Form_SelectSensor(int n)
        {
            sensorNumber = n;
            InitializeComponent();
            // Only names are added, in library order, so the selected list index is also the index
            // into Library.listOfSensors.
            foreach (Utils.sSensSystem sensor in Library.listOfSensors)
                listBox_sensors.Items.Add(sensor.Info_Name);
        }

        private void InitializeComponent()
        {
            this.listBox_sensors = new ListBox();
            this.button_select = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();
            // 
            // listBox_sensors
            // 
            this.listBox_sensors.Location = new System.Drawing.Point(12, 12);
            this.listBox_sensors.Size = new System.Drawing.Size(360, 250);
            this.listBox_sensors.DoubleClick += new EventHandler(this.button_select_Click);
            // 
            // button_select
            // 
            this.button_select.Location = new System.Drawing.Point(166, 272);
            this.button_select.Size = new System.Drawing.Size(100, 28);
            this.button_select.Text = "Выбрать";
            this.button_select.Click += new EventHandler(this.button_select_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(272, 272);
            this.button_cancel.Size = new System.Drawing.Size(100, 28);
            this.button_cancel.Text = "Отмена";
            // 
            // Form_SelectSensor
            // 
            this.AcceptButton = this.button_select;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(384, 312);
            this.Controls.Add(this.listBox_sensors);
            this.Controls.Add(this.button_select);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Выбор сенсора " + sensorNumber + " из библиотеки";
            this.ResumeLayout(false);
        }

        private void button_select_Click(object sender, EventArgs e)
        {
            // Enter or a double-click with nothing selected leaves the dialog open.
            if (listBox_sensors.SelectedIndex < 0)
                return;
            Utils.sSensSystem sensor = Library.listOfSensors[listBox_sensors.SelectedIndex];
            Form_UserConfigurator.ActionCode action;
            switch (sensorNumber)
            {
                // Any n other than 1, 2 or 3, including 0 or 5, goes to Sens4_IRTK with
                // WRITE_SYSTEM_SENS4.
                case 1: Library.Sens1_ElHim1 = sensor; action = Form_UserConfigurator.ActionCode.WRITE_SYSTEM_SENS1; break;
                case 2: Library.Sens2_ElHim2 = sensor; action = Form_UserConfigurator.ActionCode.WRITE_SYSTEM_SENS2; break;
                case 3: Library.Sens3_O2 = sensor; action = Form_UserConfigurator.ActionCode.WRITE_SYSTEM_SENS3; break;
                default: Library.Sens4_IRTK = sensor; action = Form_UserConfigurator.ActionCode.WRITE_SYSTEM_SENS4; break;
            }
            // No device write happens in this dialog; the configurator is locked first and then
            // given the action to run.
            Program.form_Configurator.LockForm(true);
            Program.form_Configurator.BW_ACTION = action;
            Close();
        }
    }
}

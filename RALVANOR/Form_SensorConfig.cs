/*
 * Shows the four system sensors of Library on four tabs, one ControlSensor each, and writes the
 * sensor on the selected tab to the device when the button is pressed. Tab index n stands for
 * device sensor n + 1 and for the Library slot of the same order. The titles, the constructor's
 * SetValues calls and the switch in button_write_Click must therefore keep one order.
 */
using System;
using System.Windows.Forms;
using LIB_414;

namespace RALVANOR
{
    /// <summary>
    /// Редактор системной конфигурации: четыре системных сенсора прибора, каждый записывается
    /// в прибор своей кнопкой. Фоновый обработчик главного окна на это время приостановлен.
    /// </summary>
    public class Form_SensorConfig : Form
    {
        private TabControl tabControl_sensors;
        private ControlSensor[] controlSensors;
        private Button button_write;

        public Form_SensorConfig()
        {
            InitializeComponent();
            controlSensors[0].SetValues(Library.Sens1_ElHim1);
            controlSensors[1].SetValues(Library.Sens2_ElHim2);
            controlSensors[2].SetValues(Library.Sens3_O2);
            controlSensors[3].SetValues(Library.Sens4_IRTK);
        }

        private void InitializeComponent()
        {
            string[] titles = { "Сенсор EC1", "Сенсор EC2", "Сенсор O2", "Сенсор IR/TC" };
            this.tabControl_sensors = new TabControl();
            this.controlSensors = new ControlSensor[4];
            this.button_write = new Button();
            this.SuspendLayout();
            // 
            // tabControl_sensors
            // 
            this.tabControl_sensors.Dock = DockStyle.Fill;
            for (int i = 0; i < 4; i++)
            {
                TabPage page = new TabPage(titles[i]);
                this.controlSensors[i] = new ControlSensor();
                this.controlSensors[i].Dock = DockStyle.Fill;
                page.Controls.Add(this.controlSensors[i]);
                this.tabControl_sensors.TabPages.Add(page);
            }
            // 
            // button_write
            // 
            this.button_write.Dock = DockStyle.Bottom;
            this.button_write.Height = 32;
            this.button_write.Text = "Записать сенсор в прибор";
            this.button_write.Click += new EventHandler(this.button_write_Click);
            // 
            // Form_SensorConfig
            // 
            this.ClientSize = new System.Drawing.Size(1060, 420);
            this.Controls.Add(this.tabControl_sensors);
            this.Controls.Add(this.button_write);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Системная конфигурация сенсоров";
            this.ResumeLayout(false);
        }

        private void button_write_Click(object sender, EventArgs e)
        {
            int n = tabControl_sensors.SelectedIndex;
            try
            {
                Utils.sSensSystem sensor = controlSensors[n].GetValues();
                // Library is updated only if WriteSensor returns without throwing; because the
                // sensor is passed by ref, any change WriteSensor makes to it is what gets stored.
                MCmds.WriteSensor(ref sensor, (byte)(n + 1));
                switch (n)
                {
                    case 0: Library.Sens1_ElHim1 = sensor; break;
                    case 1: Library.Sens2_ElHim2 = sensor; break;
                    case 2: Library.Sens3_O2 = sensor; break;
                    default: Library.Sens4_IRTK = sensor; break;
                }
                Program.printLog("Системные параметры сенсора " + tabControl_sensors.SelectedTab.Text + " записаны", 0);
            }
            catch (Exception exc)
            {
                // Level 2 makes printLog show the line in red in the main log, and the message box
                // repeats it to the user.
                Program.printLog("Невозможно записать системные параметры сенсора: " + exc.Message, 2);
                MessageBox.Show(this, "Невозможно записать системные параметры сенсора: " + exc.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

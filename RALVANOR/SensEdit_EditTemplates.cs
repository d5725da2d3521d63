/*
 * Loads the sensor library from the given file into Library.listOfSensors and lists the entries by
 * name. The selected entry is shown in a ControlSensor for editing. Saving replaces the entry at
 * the same index and writes the whole list back; deleting goes through Utils.removeSensor. After
 * either action the list is rebuilt, so list positions stay equal to library indexes.
 */
using System;
using System.Windows.Forms;
using LIB_414;

namespace RALVANOR
{
    /// <summary>
    /// Редактор шаблонов сенсоров библиотеки: список шаблонов, выбранный в ControlSensor,
    /// сохранение изменений и удаление.
    /// </summary>
    public class SensEdit_EditTemplates : Form
    {
        private ListBox listBox_templates;
        private ControlSensor controlSensor1;
        private Button button_save;
        private Button button_delete;

        public SensEdit_EditTemplates(string libraryFile)
        {
            InitializeComponent();
            // Set before LoadSensorList runs; as a static of Library, the file name stays changed
            // after this form closes.
            Library.FILE_SENSOR_LIST = libraryFile;
            Utils.LoadSensorList();
            FillList();
        }

        private void InitializeComponent()
        {
            this.listBox_templates = new ListBox();
            this.controlSensor1 = new ControlSensor();
            this.button_save = new Button();
            this.button_delete = new Button();
            this.SuspendLayout();
            // 
            // listBox_templates
            // 
            this.listBox_templates.Dock = DockStyle.Left;
            this.listBox_templates.Width = 180;
            this.listBox_templates.SelectedIndexChanged += new EventHandler(this.listBox_templates_SelectedIndexChanged);
            // 
            // controlSensor1
            // 
            this.controlSensor1.Dock = DockStyle.Fill;
            this.controlSensor1.Enabled = false;
            // 
            // button_save
            // 
            this.button_save.Dock = DockStyle.Bottom;
            this.button_save.Height = 32;
            this.button_save.Text = "Сохранить шаблон";
            this.button_save.Click += new EventHandler(this.button_save_Click);
            // 
            // button_delete
            // 
            this.button_delete.Dock = DockStyle.Bottom;
            this.button_delete.Height = 32;
            this.button_delete.Text = "Удалить шаблон";
            this.button_delete.Click += new EventHandler(this.button_delete_Click);
            // 
            // SensEdit_EditTemplates
            // 
            this.ClientSize = new System.Drawing.Size(1230, 400);
            this.Controls.Add(this.controlSensor1);
            this.Controls.Add(this.listBox_templates);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_delete);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Шаблоны сенсоров библиотеки";
            this.ResumeLayout(false);
        }

        private void FillList()
        {
            listBox_templates.Items.Clear();
            foreach (Utils.sSensSystem sensor in Library.listOfSensors)
                listBox_templates.Items.Add(sensor.Info_Name);
            // Rebuilding the items drops the selection, so the editor stays disabled until an
            // entry is picked again.
            controlSensor1.Enabled = false;
        }

        private void listBox_templates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 arrives when FillList clears the items.
            if (listBox_templates.SelectedIndex < 0)
                return;
            controlSensor1.SetValues(Library.listOfSensors[listBox_templates.SelectedIndex]);
            controlSensor1.Enabled = true;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            int index = listBox_templates.SelectedIndex;
            if (index < 0)
                return;
            try
            {
                // If GetValues throws, nothing changes. If SaveSensorList throws, the in-memory
                // entry has already been replaced.
                Library.listOfSensors[index] = controlSensor1.GetValues();
                Utils.SaveSensorList();
                FillList();
                // Reselecting the index fires SelectedIndexChanged, which reloads the editor from
                // the stored entry and enables it again.
                listBox_templates.SelectedIndex = index;
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Невозможно сохранить библиотеку: " + exc.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            if (listBox_templates.SelectedIndex < 0)
                return;
            try
            {
                Utils.removeSensor(listBox_templates.SelectedIndex);
                FillList();
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Невозможно сохранить библиотеку: " + exc.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

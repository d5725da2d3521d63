/*
 * Shows one sensor's parameters in a ControlSensor editor. Saving adds the edited values to the
 * library through Utils and writes the list out. The form closes only if both steps succeed;
 * otherwise it stays open and shows the error.
 */
using System;
using System.Windows.Forms;
using LIB_414;

namespace RALVANOR
{
    public partial class Form_ShowSystemSettings : Form
    {
        public Form_ShowSystemSettings(Utils.sSensSystem CurrentSensor)
        {
            InitializeComponent();
            controlSensor1.SetValues(CurrentSensor);

        }

        private void button_save_Click(object sender, EventArgs e)
        {
            try
            {
                Utils.AddSensor(controlSensor1.GetValues());
                Utils.SaveSensorList();
                Close();
            }
            catch(Exception exc)
            {
                MessageBox.Show("Невозможно сохранить данные в библиотеку: " + exc.Message);
            }
        }


    }
}

/*
 * Sets up a 640 by 400 window titled Архив, centred on its parent, with no controls added.
 */
using System.Windows.Forms;

namespace RALVANOR
{
    /// <summary>
    /// Окно архива (кнопка "Архив" на панели инструментов).
    /// </summary>
    public class Form_Archive : Form
    {
        public Form_Archive()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Архив";
            this.ResumeLayout(false);
        }
    }
}

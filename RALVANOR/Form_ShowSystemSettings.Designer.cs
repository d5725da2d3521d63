namespace RALVANOR
{
    partial class Form_ShowSystemSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ShowSystemSettings));
            this.button_save = new System.Windows.Forms.Button();
            this.controlSensor1 = new LIB_414.ControlSensor();
            this.SuspendLayout();
            // 
            // button_save
            // 
            resources.ApplyResources(this.button_save, "button_save");
            this.button_save.Image = global::RALVANOR.Properties.Resources.document_save1;
            this.button_save.Name = "button_save";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // controlSensor1
            // 
            resources.ApplyResources(this.controlSensor1, "controlSensor1");
            this.controlSensor1.Name = "controlSensor1";
            // 
            // Form_ShowSystemSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.controlSensor1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ShowSystemSettings";
            this.ResumeLayout(false);

        }

        #endregion

        private LIB_414.ControlSensor controlSensor1;
        private System.Windows.Forms.Button button_save;
    }
}

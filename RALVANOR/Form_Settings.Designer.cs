namespace RALVANOR
{
    partial class Form_Settings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Settings));
            this.groupBox_com = new System.Windows.Forms.GroupBox();
            this.button_scan = new System.Windows.Forms.Button();
            this.progressBar_scan = new System.Windows.Forms.ProgressBar();
            this.button_stop_scan = new System.Windows.Forms.Button();
            this.button_ping = new System.Windows.Forms.Button();
            this.numericUpDown_port_address = new System.Windows.Forms.NumericUpDown();
            this.comboBox_port_name = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_lib = new System.Windows.Forms.GroupBox();
            this.listView_lib_content = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.button_lib_path = new System.Windows.Forms.Button();
            this.textBox_lib_path = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button_save = new System.Windows.Forms.Button();
            this.groupBox_com.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port_address)).BeginInit();
            this.groupBox_lib.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_com
            // 
            this.groupBox_com.Controls.Add(this.button_save);
            this.groupBox_com.Controls.Add(this.button_scan);
            this.groupBox_com.Controls.Add(this.progressBar_scan);
            this.groupBox_com.Controls.Add(this.button_stop_scan);
            this.groupBox_com.Controls.Add(this.button_ping);
            this.groupBox_com.Controls.Add(this.numericUpDown_port_address);
            this.groupBox_com.Controls.Add(this.comboBox_port_name);
            this.groupBox_com.Controls.Add(this.label3);
            this.groupBox_com.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox_com, "groupBox_com");
            this.groupBox_com.Name = "groupBox_com";
            this.groupBox_com.TabStop = false;
            // 
            // button_scan
            // 
            this.button_scan.Image = global::RALVANOR.Properties.Resources.gpk_log;
            resources.ApplyResources(this.button_scan, "button_scan");
            this.button_scan.Name = "button_scan";
            this.button_scan.UseVisualStyleBackColor = true;
            this.button_scan.Click += new System.EventHandler(this.button_scan_Click);
            // 
            // progressBar_scan
            // 
            resources.ApplyResources(this.progressBar_scan, "progressBar_scan");
            this.progressBar_scan.Name = "progressBar_scan";
            // 
            // button_stop_scan
            // 
            this.button_stop_scan.Image = global::RALVANOR.Properties.Resources.edit_delete;
            resources.ApplyResources(this.button_stop_scan, "button_stop_scan");
            this.button_stop_scan.Name = "button_stop_scan";
            this.button_stop_scan.UseVisualStyleBackColor = true;
            this.button_stop_scan.Click += new System.EventHandler(this.button_stop_scan_Click);
            // 
            // button_ping
            // 
            this.button_ping.Image = global::RALVANOR.Properties.Resources.dialog_question;
            resources.ApplyResources(this.button_ping, "button_ping");
            this.button_ping.Name = "button_ping";
            this.button_ping.UseVisualStyleBackColor = true;
            this.button_ping.Click += new System.EventHandler(this.button_ping_Click);
            // 
            // numericUpDown_port_address
            // 
            resources.ApplyResources(this.numericUpDown_port_address, "numericUpDown_port_address");
            this.numericUpDown_port_address.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_port_address.Name = "numericUpDown_port_address";
            // 
            // comboBox_port_name
            // 
            this.comboBox_port_name.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_port_name, "comboBox_port_name");
            this.comboBox_port_name.Name = "comboBox_port_name";
            this.comboBox_port_name.DropDown += new System.EventHandler(this.comboBox_port_name_DropDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox_lib
            // 
            this.groupBox_lib.Controls.Add(this.listView_lib_content);
            this.groupBox_lib.Controls.Add(this.label1);
            this.groupBox_lib.Controls.Add(this.button_lib_path);
            this.groupBox_lib.Controls.Add(this.textBox_lib_path);
            resources.ApplyResources(this.groupBox_lib, "groupBox_lib");
            this.groupBox_lib.Name = "groupBox_lib";
            this.groupBox_lib.TabStop = false;
            // 
            // listView_lib_content
            // 
            resources.ApplyResources(this.listView_lib_content, "listView_lib_content");
            this.listView_lib_content.Name = "listView_lib_content";
            this.listView_lib_content.UseCompatibleStateImageBehavior = false;
            this.listView_lib_content.View = System.Windows.Forms.View.List;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_lib_path
            // 
            resources.ApplyResources(this.button_lib_path, "button_lib_path");
            this.button_lib_path.Name = "button_lib_path";
            this.button_lib_path.UseVisualStyleBackColor = true;
            this.button_lib_path.Click += new System.EventHandler(this.button_lib_path_Click);
            // 
            // textBox_lib_path
            // 
            resources.ApplyResources(this.textBox_lib_path, "textBox_lib_path");
            this.textBox_lib_path.Name = "textBox_lib_path";
            this.textBox_lib_path.ReadOnly = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // button_save
            // 
            resources.ApplyResources(this.button_save, "button_save");
            this.button_save.Image = global::RALVANOR.Properties.Resources.document_save1;
            this.button_save.Name = "button_save";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // Form_Settings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox_com);
            this.Controls.Add(this.groupBox_lib);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Settings";
            this.Load += new System.EventHandler(this.Form_Settings_Load);
            this.Shown += new System.EventHandler(this.Form_Settings_Shown);
            this.groupBox_com.ResumeLayout(false);
            this.groupBox_com.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port_address)).EndInit();
            this.groupBox_lib.ResumeLayout(false);
            this.groupBox_lib.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.GroupBox groupBox_com;
        private System.Windows.Forms.ProgressBar progressBar_scan;
        private System.Windows.Forms.Button button_scan;
        private System.Windows.Forms.Button button_stop_scan;
        private System.Windows.Forms.Button button_ping;
        private System.Windows.Forms.NumericUpDown numericUpDown_port_address;
        private System.Windows.Forms.ComboBox comboBox_port_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_lib;
        private System.Windows.Forms.ListView listView_lib_content;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_lib_path;
        private System.Windows.Forms.TextBox textBox_lib_path;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}

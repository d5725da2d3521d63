using System.Windows.Forms;
namespace RALVANOR
{
    partial class Form_Calibrate
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Calibrate));
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_fix_zero = new System.Windows.Forms.Button();
            this.button_fix_range = new System.Windows.Forms.Button();
            this.Calib_numericUpDown_EC2 = new System.Windows.Forms.NumericUpDown();
            this.Calib_numericUpDown_EC1 = new System.Windows.Forms.NumericUpDown();
            this.Calib_numericUpDown_O2 = new System.Windows.Forms.NumericUpDown();
            this.Calib_numericUpDown_IRTK = new System.Windows.Forms.NumericUpDown();
            this.checkBox_EC2 = new System.Windows.Forms.CheckBox();
            this.checkBox_EC1 = new System.Windows.Forms.CheckBox();
            this.checkBox_O2 = new System.Windows.Forms.CheckBox();
            this.checkBox_IRTK = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ADC_textBox_EC2 = new System.Windows.Forms.TextBox();
            this.ADC_textBox_EC1 = new System.Windows.Forms.TextBox();
            this.ADC_textBox_O2 = new System.Windows.Forms.TextBox();
            this.ADC_textBox_IRTK = new System.Windows.Forms.TextBox();
            this.label_units_1 = new System.Windows.Forms.Label();
            this.label_units_2 = new System.Windows.Forms.Label();
            this.label_units_3 = new System.Windows.Forms.Label();
            this.label_units_4 = new System.Windows.Forms.Label();
            this.label_banner = new System.Windows.Forms.Label();
            this.button_ballon1 = new System.Windows.Forms.Button();
            this.button_ballon2 = new System.Windows.Forms.Button();
            this.button_ballon3 = new System.Windows.Forms.Button();
            this.button_ballon4 = new System.Windows.Forms.Button();
            this.btn_select_all = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label_warning = new System.Windows.Forms.Label();
            this.checkBox_system_calibrate = new System.Windows.Forms.CheckBox();
            this.chCalibLimDiasble = new System.Windows.Forms.CheckBox();
            this.Calib_tb_EC1 = new System.Windows.Forms.TextBox();
            this.Calib_tb_EC2 = new System.Windows.Forms.TextBox();
            this.Calib_tb_O2 = new System.Windows.Forms.TextBox();
            this.Calib_tb_IRTK = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_EC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_EC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_O2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_IRTK)).BeginInit();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_fix_zero
            // 
            resources.ApplyResources(this.button_fix_zero, "button_fix_zero");
            this.button_fix_zero.Name = "button_fix_zero";
            this.button_fix_zero.UseVisualStyleBackColor = true;
            this.button_fix_zero.Click += new System.EventHandler(this.button_fix_zero_Click);
            // 
            // button_fix_range
            // 
            resources.ApplyResources(this.button_fix_range, "button_fix_range");
            this.button_fix_range.Name = "button_fix_range";
            this.button_fix_range.UseVisualStyleBackColor = true;
            this.button_fix_range.Click += new System.EventHandler(this.button_fix_range_Click);
            // 
            // Calib_numericUpDown_EC2
            // 
            resources.ApplyResources(this.Calib_numericUpDown_EC2, "Calib_numericUpDown_EC2");
            this.Calib_numericUpDown_EC2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.Calib_numericUpDown_EC2.Name = "Calib_numericUpDown_EC2";
            // 
            // Calib_numericUpDown_EC1
            // 
            resources.ApplyResources(this.Calib_numericUpDown_EC1, "Calib_numericUpDown_EC1");
            this.Calib_numericUpDown_EC1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.Calib_numericUpDown_EC1.Name = "Calib_numericUpDown_EC1";
            // 
            // Calib_numericUpDown_O2
            // 
            resources.ApplyResources(this.Calib_numericUpDown_O2, "Calib_numericUpDown_O2");
            this.Calib_numericUpDown_O2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.Calib_numericUpDown_O2.Name = "Calib_numericUpDown_O2";
            this.toolTip1.SetToolTip(this.Calib_numericUpDown_O2, resources.GetString("Calib_numericUpDown_O2.ToolTip"));
            // 
            // Calib_numericUpDown_IRTK
            // 
            resources.ApplyResources(this.Calib_numericUpDown_IRTK, "Calib_numericUpDown_IRTK");
            this.Calib_numericUpDown_IRTK.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.Calib_numericUpDown_IRTK.Name = "Calib_numericUpDown_IRTK";
            // 
            // checkBox_EC2
            // 
            resources.ApplyResources(this.checkBox_EC2, "checkBox_EC2");
            this.checkBox_EC2.Name = "checkBox_EC2";
            this.checkBox_EC2.UseVisualStyleBackColor = true;
            this.checkBox_EC2.CheckedChanged += new System.EventHandler(this.checkBox_EC2_CheckedChanged);
            // 
            // checkBox_EC1
            // 
            resources.ApplyResources(this.checkBox_EC1, "checkBox_EC1");
            this.checkBox_EC1.Name = "checkBox_EC1";
            this.checkBox_EC1.UseVisualStyleBackColor = true;
            this.checkBox_EC1.CheckedChanged += new System.EventHandler(this.checkBox_EC1_CheckedChanged);
            // 
            // checkBox_O2
            // 
            resources.ApplyResources(this.checkBox_O2, "checkBox_O2");
            this.checkBox_O2.Name = "checkBox_O2";
            this.checkBox_O2.UseVisualStyleBackColor = true;
            this.checkBox_O2.CheckedChanged += new System.EventHandler(this.checkBox_O2_CheckedChanged);
            // 
            // checkBox_IRTK
            // 
            resources.ApplyResources(this.checkBox_IRTK, "checkBox_IRTK");
            this.checkBox_IRTK.Name = "checkBox_IRTK";
            this.checkBox_IRTK.UseVisualStyleBackColor = true;
            this.checkBox_IRTK.CheckedChanged += new System.EventHandler(this.checkBox_IRTK_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ADC_textBox_EC2
            // 
            resources.ApplyResources(this.ADC_textBox_EC2, "ADC_textBox_EC2");
            this.ADC_textBox_EC2.Name = "ADC_textBox_EC2";
            this.ADC_textBox_EC2.ReadOnly = true;
            // 
            // ADC_textBox_EC1
            // 
            resources.ApplyResources(this.ADC_textBox_EC1, "ADC_textBox_EC1");
            this.ADC_textBox_EC1.Name = "ADC_textBox_EC1";
            this.ADC_textBox_EC1.ReadOnly = true;
            // 
            // ADC_textBox_O2
            // 
            resources.ApplyResources(this.ADC_textBox_O2, "ADC_textBox_O2");
            this.ADC_textBox_O2.Name = "ADC_textBox_O2";
            this.ADC_textBox_O2.ReadOnly = true;
            // 
            // ADC_textBox_IRTK
            // 
            resources.ApplyResources(this.ADC_textBox_IRTK, "ADC_textBox_IRTK");
            this.ADC_textBox_IRTK.Name = "ADC_textBox_IRTK";
            this.ADC_textBox_IRTK.ReadOnly = true;
            // 
            // label_units_1
            // 
            resources.ApplyResources(this.label_units_1, "label_units_1");
            this.label_units_1.Name = "label_units_1";
            // 
            // label_units_2
            // 
            resources.ApplyResources(this.label_units_2, "label_units_2");
            this.label_units_2.Name = "label_units_2";
            // 
            // label_units_3
            // 
            resources.ApplyResources(this.label_units_3, "label_units_3");
            this.label_units_3.Name = "label_units_3";
            // 
            // label_units_4
            // 
            resources.ApplyResources(this.label_units_4, "label_units_4");
            this.label_units_4.Name = "label_units_4";
            // 
            // label_banner
            // 
            resources.ApplyResources(this.label_banner, "label_banner");
            this.label_banner.BackColor = System.Drawing.Color.White;
            this.label_banner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_banner.ForeColor = System.Drawing.Color.Black;
            this.label_banner.Name = "label_banner";
            // 
            // button_ballon1
            // 
            resources.ApplyResources(this.button_ballon1, "button_ballon1");
            this.button_ballon1.Name = "button_ballon1";
            this.button_ballon1.UseVisualStyleBackColor = true;
            this.button_ballon1.Click += new System.EventHandler(this.button_ballon1_Click);
            // 
            // button_ballon2
            // 
            resources.ApplyResources(this.button_ballon2, "button_ballon2");
            this.button_ballon2.Name = "button_ballon2";
            this.button_ballon2.UseVisualStyleBackColor = true;
            this.button_ballon2.Click += new System.EventHandler(this.button_ballon2_Click);
            // 
            // button_ballon3
            // 
            resources.ApplyResources(this.button_ballon3, "button_ballon3");
            this.button_ballon3.Name = "button_ballon3";
            this.button_ballon3.UseVisualStyleBackColor = true;
            this.button_ballon3.Click += new System.EventHandler(this.button_ballon3_Click);
            // 
            // button_ballon4
            // 
            resources.ApplyResources(this.button_ballon4, "button_ballon4");
            this.button_ballon4.Name = "button_ballon4";
            this.button_ballon4.UseVisualStyleBackColor = true;
            this.button_ballon4.Click += new System.EventHandler(this.button_ballon4_Click);
            // 
            // btn_select_all
            // 
            resources.ApplyResources(this.btn_select_all, "btn_select_all");
            this.btn_select_all.Name = "btn_select_all";
            this.btn_select_all.UseVisualStyleBackColor = true;
            this.btn_select_all.Click += new System.EventHandler(this.btn_select_all_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTip1.ToolTipTitle = "ВНИМАНИЕ";
            // 
            // label_warning
            // 
            this.label_warning.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.label_warning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_warning, "label_warning");
            this.label_warning.Name = "label_warning";
            // 
            // checkBox_system_calibrate
            // 
            resources.ApplyResources(this.checkBox_system_calibrate, "checkBox_system_calibrate");
            this.checkBox_system_calibrate.Checked = true;
            this.checkBox_system_calibrate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_system_calibrate.Name = "checkBox_system_calibrate";
            this.checkBox_system_calibrate.UseVisualStyleBackColor = true;
            this.checkBox_system_calibrate.CheckedChanged += new System.EventHandler(this.checkBox_system_calibrate_CheckedChanged);
            // 
            // chCalibLimDiasble
            // 
            resources.ApplyResources(this.chCalibLimDiasble, "chCalibLimDiasble");
            this.chCalibLimDiasble.Name = "chCalibLimDiasble";
            this.chCalibLimDiasble.UseVisualStyleBackColor = true;
            this.chCalibLimDiasble.CheckedChanged += new System.EventHandler(this.checkBox_system_calibrate_CheckedChanged);
            // 
            // Calib_tb_EC1
            // 
            resources.ApplyResources(this.Calib_tb_EC1, "Calib_tb_EC1");
            this.Calib_tb_EC1.Name = "Calib_tb_EC1";
            this.Calib_tb_EC1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Calib_tb_EC1_KeyPress);
            // 
            // Calib_tb_EC2
            // 
            resources.ApplyResources(this.Calib_tb_EC2, "Calib_tb_EC2");
            this.Calib_tb_EC2.Name = "Calib_tb_EC2";
            this.Calib_tb_EC2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Calib_tb_EC1_KeyPress);
            // 
            // Calib_tb_O2
            // 
            resources.ApplyResources(this.Calib_tb_O2, "Calib_tb_O2");
            this.Calib_tb_O2.Name = "Calib_tb_O2";
            this.Calib_tb_O2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Calib_tb_EC1_KeyPress);
            // 
            // Calib_tb_IRTK
            // 
            resources.ApplyResources(this.Calib_tb_IRTK, "Calib_tb_IRTK");
            this.Calib_tb_IRTK.Name = "Calib_tb_IRTK";
            this.Calib_tb_IRTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Calib_tb_EC1_KeyPress);
            // 
            // Form_Calibrate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Calib_tb_IRTK);
            this.Controls.Add(this.Calib_tb_O2);
            this.Controls.Add(this.Calib_tb_EC2);
            this.Controls.Add(this.Calib_tb_EC1);
            this.Controls.Add(this.label_warning);
            this.Controls.Add(this.btn_select_all);
            this.Controls.Add(this.button_ballon4);
            this.Controls.Add(this.button_ballon3);
            this.Controls.Add(this.button_ballon2);
            this.Controls.Add(this.button_ballon1);
            this.Controls.Add(this.label_banner);
            this.Controls.Add(this.Calib_numericUpDown_EC2);
            this.Controls.Add(this.Calib_numericUpDown_EC1);
            this.Controls.Add(this.Calib_numericUpDown_O2);
            this.Controls.Add(this.Calib_numericUpDown_IRTK);
            this.Controls.Add(this.checkBox_EC2);
            this.Controls.Add(this.checkBox_EC1);
            this.Controls.Add(this.checkBox_O2);
            this.Controls.Add(this.chCalibLimDiasble);
            this.Controls.Add(this.checkBox_system_calibrate);
            this.Controls.Add(this.checkBox_IRTK);
            this.Controls.Add(this.label_units_4);
            this.Controls.Add(this.label_units_3);
            this.Controls.Add(this.label_units_2);
            this.Controls.Add(this.label_units_1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ADC_textBox_EC2);
            this.Controls.Add(this.ADC_textBox_EC1);
            this.Controls.Add(this.ADC_textBox_O2);
            this.Controls.Add(this.ADC_textBox_IRTK);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_fix_zero);
            this.Controls.Add(this.button_fix_range);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Calibrate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Calibrate_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_EC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_EC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_O2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calib_numericUpDown_IRTK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_fix_zero;
        private System.Windows.Forms.Button button_fix_range;
        private System.Windows.Forms.NumericUpDown Calib_numericUpDown_EC2;
        private System.Windows.Forms.NumericUpDown Calib_numericUpDown_EC1;
        private System.Windows.Forms.NumericUpDown Calib_numericUpDown_O2;
        private System.Windows.Forms.NumericUpDown Calib_numericUpDown_IRTK;
        private System.Windows.Forms.CheckBox checkBox_EC2;
        private System.Windows.Forms.CheckBox checkBox_EC1;
        private System.Windows.Forms.CheckBox checkBox_O2;
        private System.Windows.Forms.CheckBox checkBox_IRTK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ADC_textBox_EC2;
        private System.Windows.Forms.TextBox ADC_textBox_EC1;
        private System.Windows.Forms.TextBox ADC_textBox_O2;
        private System.Windows.Forms.TextBox ADC_textBox_IRTK;
        private System.Windows.Forms.Label label_units_1;
        private System.Windows.Forms.Label label_units_3;
        private System.Windows.Forms.Label label_units_4;
        public System.Windows.Forms.Label label_banner;
        private System.Windows.Forms.Button button_ballon1;
        private System.Windows.Forms.Button button_ballon2;
        private System.Windows.Forms.Button button_ballon3;
        private System.Windows.Forms.Button button_ballon4;
        private System.Windows.Forms.Label label_units_2;
        private System.Windows.Forms.Button btn_select_all;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_warning;
        public System.Windows.Forms.CheckBox checkBox_system_calibrate;
        public System.Windows.Forms.CheckBox chCalibLimDiasble;
        private TextBox Calib_tb_EC1;
        private TextBox Calib_tb_EC2;
        private TextBox Calib_tb_O2;
        private TextBox Calib_tb_IRTK;


    }
}

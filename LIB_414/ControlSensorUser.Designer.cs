namespace LIB_414
{
    partial class ControlSensorUser
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            this.label_serial = new System.Windows.Forms.Label();
            this.textBox_serial = new System.Windows.Forms.TextBox();
            this.label_units = new System.Windows.Forms.Label();
            this.comboBox_units = new System.Windows.Forms.ComboBox();
            this.label_ballon = new System.Windows.Forms.Label();
            this.numericUpDown_ballon = new System.Windows.Forms.NumericUpDown();
            this.label_nkpr_to_vol = new System.Windows.Forms.Label();
            this.Main_numericUpDown_nkpr_to_vol = new System.Windows.Forms.NumericUpDown();
            this.label_Value_Lo = new System.Windows.Forms.Label();
            this.ADC_numericUpDown_Value_Lo = new System.Windows.Forms.NumericUpDown();
            this.label_Value_Hi = new System.Windows.Forms.Label();
            this.ADC_numericUpDown_Value_Hi = new System.Windows.Forms.NumericUpDown();
            this.label_limit1_value = new System.Windows.Forms.Label();
            this.Main_button_limit1_condition = new System.Windows.Forms.Button();
            this.Main_numericUpDown_limit1_value = new System.Windows.Forms.NumericUpDown();
            this.label_limit2_value = new System.Windows.Forms.Label();
            this.Main_button_limit2_condition = new System.Windows.Forms.Button();
            this.Main_numericUpDown_limit2_value = new System.Windows.Forms.NumericUpDown();
            this.label_histeresis = new System.Windows.Forms.Label();
            this.Main_numericUpDown_histeresis = new System.Windows.Forms.NumericUpDown();
            this.label_Deadzone = new System.Windows.Forms.Label();
            this.Main_numericUpDown_Deadzone = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ballon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_nkpr_to_vol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Lo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Hi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit1_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit2_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_histeresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_Deadzone)).BeginInit();
            this.SuspendLayout();
            // 
            // label_serial
            // 
            this.label_serial.AutoSize = true;
            this.label_serial.Location = new System.Drawing.Point(8, 13);
            this.label_serial.Name = "label_serial";
            this.label_serial.Text = "Серийный номер сенсора";
            // 
            // textBox_serial
            // 
            this.textBox_serial.MaxLength = 10;
            this.textBox_serial.Location = new System.Drawing.Point(170, 10);
            this.textBox_serial.Name = "textBox_serial";
            this.textBox_serial.Size = new System.Drawing.Size(130, 20);
            // 
            // label_units
            // 
            this.label_units.AutoSize = true;
            this.label_units.Location = new System.Drawing.Point(8, 41);
            this.label_units.Name = "label_units";
            this.label_units.Text = "Единицы измерения";
            // 
            // comboBox_units
            // 
            this.comboBox_units.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_units.Location = new System.Drawing.Point(170, 38);
            this.comboBox_units.Name = "comboBox_units";
            this.comboBox_units.Size = new System.Drawing.Size(130, 21);
            this.comboBox_units.SelectedIndexChanged += new System.EventHandler(this.comboBox_units_SelectedIndexChanged);
            // 
            // label_ballon
            // 
            this.label_ballon.AutoSize = true;
            this.label_ballon.Location = new System.Drawing.Point(8, 69);
            this.label_ballon.Name = "label_ballon";
            this.label_ballon.Text = "Концентрация ГС в баллоне";
            // 
            // numericUpDown_ballon
            // 
            this.numericUpDown_ballon.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_ballon.Location = new System.Drawing.Point(170, 66);
            this.numericUpDown_ballon.Name = "numericUpDown_ballon";
            this.numericUpDown_ballon.Size = new System.Drawing.Size(130, 20);
            // 
            // label_nkpr_to_vol
            // 
            this.label_nkpr_to_vol.AutoSize = true;
            this.label_nkpr_to_vol.Location = new System.Drawing.Point(8, 97);
            this.label_nkpr_to_vol.Name = "label_nkpr_to_vol";
            this.label_nkpr_to_vol.Text = "Коэфф. НКПР";
            // 
            // Main_numericUpDown_nkpr_to_vol
            // 
            this.Main_numericUpDown_nkpr_to_vol.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_nkpr_to_vol.Location = new System.Drawing.Point(170, 94);
            this.Main_numericUpDown_nkpr_to_vol.Name = "Main_numericUpDown_nkpr_to_vol";
            this.Main_numericUpDown_nkpr_to_vol.Size = new System.Drawing.Size(130, 20);
            // 
            // label_Value_Lo
            // 
            this.label_Value_Lo.AutoSize = true;
            this.label_Value_Lo.Location = new System.Drawing.Point(8, 125);
            this.label_Value_Lo.Name = "label_Value_Lo";
            this.label_Value_Lo.Text = "АЦП нуля";
            // 
            // ADC_numericUpDown_Value_Lo
            // 
            this.ADC_numericUpDown_Value_Lo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ADC_numericUpDown_Value_Lo.Location = new System.Drawing.Point(170, 122);
            this.ADC_numericUpDown_Value_Lo.Name = "ADC_numericUpDown_Value_Lo";
            this.ADC_numericUpDown_Value_Lo.Size = new System.Drawing.Size(130, 20);
            // 
            // label_Value_Hi
            // 
            this.label_Value_Hi.AutoSize = true;
            this.label_Value_Hi.Location = new System.Drawing.Point(8, 153);
            this.label_Value_Hi.Name = "label_Value_Hi";
            this.label_Value_Hi.Text = "АЦП диапазона";
            // 
            // ADC_numericUpDown_Value_Hi
            // 
            this.ADC_numericUpDown_Value_Hi.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ADC_numericUpDown_Value_Hi.Location = new System.Drawing.Point(170, 150);
            this.ADC_numericUpDown_Value_Hi.Name = "ADC_numericUpDown_Value_Hi";
            this.ADC_numericUpDown_Value_Hi.Size = new System.Drawing.Size(130, 20);
            // 
            // label_limit1_value
            // 
            this.label_limit1_value.AutoSize = true;
            this.label_limit1_value.Location = new System.Drawing.Point(320, 13);
            this.label_limit1_value.Name = "label_limit1_value";
            this.label_limit1_value.Text = "Порог 1";
            // 
            // Main_button_limit1_condition
            // 
            this.Main_button_limit1_condition.Location = new System.Drawing.Point(410, 9);
            this.Main_button_limit1_condition.Name = "Main_button_limit1_condition";
            this.Main_button_limit1_condition.Size = new System.Drawing.Size(30, 23);
            this.Main_button_limit1_condition.Text = ">";
            this.Main_button_limit1_condition.UseVisualStyleBackColor = true;
            this.Main_button_limit1_condition.Click += new System.EventHandler(this.Main_button_limit_condition_Click);
            // 
            // Main_numericUpDown_limit1_value
            // 
            this.Main_numericUpDown_limit1_value.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_limit1_value.Location = new System.Drawing.Point(444, 10);
            this.Main_numericUpDown_limit1_value.Name = "Main_numericUpDown_limit1_value";
            this.Main_numericUpDown_limit1_value.Size = new System.Drawing.Size(96, 20);
            // 
            // label_limit2_value
            // 
            this.label_limit2_value.AutoSize = true;
            this.label_limit2_value.Location = new System.Drawing.Point(320, 41);
            this.label_limit2_value.Name = "label_limit2_value";
            this.label_limit2_value.Text = "Порог 2";
            // 
            // Main_button_limit2_condition
            // 
            this.Main_button_limit2_condition.Location = new System.Drawing.Point(410, 37);
            this.Main_button_limit2_condition.Name = "Main_button_limit2_condition";
            this.Main_button_limit2_condition.Size = new System.Drawing.Size(30, 23);
            this.Main_button_limit2_condition.Text = ">";
            this.Main_button_limit2_condition.UseVisualStyleBackColor = true;
            this.Main_button_limit2_condition.Click += new System.EventHandler(this.Main_button_limit_condition_Click);
            // 
            // Main_numericUpDown_limit2_value
            // 
            this.Main_numericUpDown_limit2_value.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_limit2_value.Location = new System.Drawing.Point(444, 38);
            this.Main_numericUpDown_limit2_value.Name = "Main_numericUpDown_limit2_value";
            this.Main_numericUpDown_limit2_value.Size = new System.Drawing.Size(96, 20);
            // 
            // label_histeresis
            // 
            this.label_histeresis.AutoSize = true;
            this.label_histeresis.Location = new System.Drawing.Point(320, 69);
            this.label_histeresis.Name = "label_histeresis";
            this.label_histeresis.Text = "Гистерезис";
            // 
            // Main_numericUpDown_histeresis
            // 
            this.Main_numericUpDown_histeresis.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_histeresis.Location = new System.Drawing.Point(410, 66);
            this.Main_numericUpDown_histeresis.Name = "Main_numericUpDown_histeresis";
            this.Main_numericUpDown_histeresis.Size = new System.Drawing.Size(130, 20);
            // 
            // label_Deadzone
            // 
            this.label_Deadzone.AutoSize = true;
            this.label_Deadzone.Location = new System.Drawing.Point(320, 97);
            this.label_Deadzone.Name = "label_Deadzone";
            this.label_Deadzone.Text = "Мертвая зона";
            // 
            // Main_numericUpDown_Deadzone
            // 
            this.Main_numericUpDown_Deadzone.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_Deadzone.Location = new System.Drawing.Point(410, 94);
            this.Main_numericUpDown_Deadzone.Name = "Main_numericUpDown_Deadzone";
            this.Main_numericUpDown_Deadzone.Size = new System.Drawing.Size(130, 20);
            // 
            // ControlSensorUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_serial);
            this.Controls.Add(this.textBox_serial);
            this.Controls.Add(this.label_units);
            this.Controls.Add(this.comboBox_units);
            this.Controls.Add(this.label_ballon);
            this.Controls.Add(this.numericUpDown_ballon);
            this.Controls.Add(this.label_nkpr_to_vol);
            this.Controls.Add(this.Main_numericUpDown_nkpr_to_vol);
            this.Controls.Add(this.label_Value_Lo);
            this.Controls.Add(this.ADC_numericUpDown_Value_Lo);
            this.Controls.Add(this.label_Value_Hi);
            this.Controls.Add(this.ADC_numericUpDown_Value_Hi);
            this.Controls.Add(this.label_limit1_value);
            this.Controls.Add(this.Main_button_limit1_condition);
            this.Controls.Add(this.Main_numericUpDown_limit1_value);
            this.Controls.Add(this.label_limit2_value);
            this.Controls.Add(this.Main_button_limit2_condition);
            this.Controls.Add(this.Main_numericUpDown_limit2_value);
            this.Controls.Add(this.label_histeresis);
            this.Controls.Add(this.Main_numericUpDown_histeresis);
            this.Controls.Add(this.label_Deadzone);
            this.Controls.Add(this.Main_numericUpDown_Deadzone);
            this.Name = "ControlSensorUser";
            this.Size = new System.Drawing.Size(550, 180);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ballon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_nkpr_to_vol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Lo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Hi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit1_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit2_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_histeresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_Deadzone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_serial;
        private System.Windows.Forms.TextBox textBox_serial;
        private System.Windows.Forms.Label label_units;
        public System.Windows.Forms.ComboBox comboBox_units;
        private System.Windows.Forms.Label label_ballon;
        private System.Windows.Forms.NumericUpDown numericUpDown_ballon;
        private System.Windows.Forms.Label label_nkpr_to_vol;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_nkpr_to_vol;
        private System.Windows.Forms.Label label_Value_Lo;
        public System.Windows.Forms.NumericUpDown ADC_numericUpDown_Value_Lo;
        private System.Windows.Forms.Label label_Value_Hi;
        public System.Windows.Forms.NumericUpDown ADC_numericUpDown_Value_Hi;
        private System.Windows.Forms.Label label_limit1_value;
        public System.Windows.Forms.Button Main_button_limit1_condition;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_limit1_value;
        private System.Windows.Forms.Label label_limit2_value;
        public System.Windows.Forms.Button Main_button_limit2_condition;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_limit2_value;
        private System.Windows.Forms.Label label_histeresis;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_histeresis;
        private System.Windows.Forms.Label label_Deadzone;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_Deadzone;
    }
}

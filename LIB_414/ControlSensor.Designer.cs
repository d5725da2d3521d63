namespace LIB_414
{
    partial class ControlSensor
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
            this.label_name = new System.Windows.Forms.Label();
            this.Main_textBox_name = new System.Windows.Forms.TextBox();
            this.label_model = new System.Windows.Forms.Label();
            this.Main_textBox_model = new System.Windows.Forms.TextBox();
            this.label_formula = new System.Windows.Forms.Label();
            this.Main_textBox_formula = new System.Windows.Forms.TextBox();
            this.label_type = new System.Windows.Forms.Label();
            this.Main_comboBox_type = new System.Windows.Forms.ComboBox();
            this.label_molar_massa = new System.Windows.Forms.Label();
            this.Main_numericUpDown_molar_massa = new System.Windows.Forms.NumericUpDown();
            this.label_RangeHigh = new System.Windows.Forms.Label();
            this.Main_numericUpDown_RangeHigh = new System.Windows.Forms.NumericUpDown();
            this.label_nkpr_to_vol = new System.Windows.Forms.Label();
            this.Main_numericUpDown_nkpr_to_vol = new System.Windows.Forms.NumericUpDown();
            this.label_heating = new System.Windows.Forms.Label();
            this.Main_numericUpDown_heating = new System.Windows.Forms.NumericUpDown();
            this.label_Value_Lo = new System.Windows.Forms.Label();
            this.ADC_numericUpDown_Value_Lo = new System.Windows.Forms.NumericUpDown();
            this.label_Value_Hi = new System.Windows.Forms.Label();
            this.ADC_numericUpDown_Value_Hi = new System.Windows.Forms.NumericUpDown();
            this.label_units_Vol = new System.Windows.Forms.Label();
            this.Main_comboBox_units_Vol = new System.Windows.Forms.ComboBox();
            this.label_format_Vol = new System.Windows.Forms.Label();
            this.Main_comboBox_format_Vol = new System.Windows.Forms.ComboBox();
            this.label_precision_Vol = new System.Windows.Forms.Label();
            this.Main_numericUpDown_precision_Vol = new System.Windows.Forms.NumericUpDown();
            this.label_units_Mass = new System.Windows.Forms.Label();
            this.Main_comboBox_units_Mass = new System.Windows.Forms.ComboBox();
            this.label_format_Mass = new System.Windows.Forms.Label();
            this.Main_comboBox_format_Mass = new System.Windows.Forms.ComboBox();
            this.label_precision_Mass = new System.Windows.Forms.Label();
            this.Main_numericUpDown_precision_Mass = new System.Windows.Forms.NumericUpDown();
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
            this.label_PGA = new System.Windows.Forms.Label();
            this.Analog_comboBox_PGA = new System.Windows.Forms.ComboBox();
            this.label_INTZ = new System.Windows.Forms.Label();
            this.Analog_comboBox_INTZ = new System.Windows.Forms.ComboBox();
            this.label_Gain = new System.Windows.Forms.Label();
            this.Analog_comboBox_Gain = new System.Windows.Forms.ComboBox();
            this.label_RLoad = new System.Windows.Forms.Label();
            this.Analog_comboBox_RLoad = new System.Windows.Forms.ComboBox();
            this.label_biassign = new System.Windows.Forms.Label();
            this.Analog_comboBox_biassign = new System.Windows.Forms.ComboBox();
            this.label_bias = new System.Windows.Forms.Label();
            this.Analog_comboBox_bias = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_molar_massa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_RangeHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_nkpr_to_vol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_heating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Lo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Hi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_precision_Vol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_precision_Mass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit1_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit2_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_histeresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_Deadzone)).BeginInit();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(8, 13);
            this.label_name.Name = "label_name";
            this.label_name.Text = "Название";
            // 
            // Main_textBox_name
            // 
            this.Main_textBox_name.Location = new System.Drawing.Point(160, 10);
            this.Main_textBox_name.Name = "Main_textBox_name";
            this.Main_textBox_name.Size = new System.Drawing.Size(150, 20);
            // 
            // label_model
            // 
            this.label_model.AutoSize = true;
            this.label_model.Location = new System.Drawing.Point(8, 41);
            this.label_model.Name = "label_model";
            this.label_model.Text = "Модель";
            // 
            // Main_textBox_model
            // 
            this.Main_textBox_model.MaxLength = 20;
            this.Main_textBox_model.Location = new System.Drawing.Point(160, 38);
            this.Main_textBox_model.Name = "Main_textBox_model";
            this.Main_textBox_model.Size = new System.Drawing.Size(150, 20);
            // 
            // label_formula
            // 
            this.label_formula.AutoSize = true;
            this.label_formula.Location = new System.Drawing.Point(8, 69);
            this.label_formula.Name = "label_formula";
            this.label_formula.Text = "Формула";
            // 
            // Main_textBox_formula
            // 
            this.Main_textBox_formula.MaxLength = 10;
            this.Main_textBox_formula.Location = new System.Drawing.Point(160, 66);
            this.Main_textBox_formula.Name = "Main_textBox_formula";
            this.Main_textBox_formula.Size = new System.Drawing.Size(150, 20);
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Location = new System.Drawing.Point(8, 97);
            this.label_type.Name = "label_type";
            this.label_type.Text = "Тип сенсора";
            // 
            // Main_comboBox_type
            // 
            this.Main_comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Main_comboBox_type.Location = new System.Drawing.Point(160, 94);
            this.Main_comboBox_type.Name = "Main_comboBox_type";
            this.Main_comboBox_type.Size = new System.Drawing.Size(150, 21);
            // 
            // label_molar_massa
            // 
            this.label_molar_massa.AutoSize = true;
            this.label_molar_massa.Location = new System.Drawing.Point(8, 125);
            this.label_molar_massa.Name = "label_molar_massa";
            this.label_molar_massa.Text = "Молярная масса, г/моль";
            // 
            // Main_numericUpDown_molar_massa
            // 
            this.Main_numericUpDown_molar_massa.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_molar_massa.Location = new System.Drawing.Point(160, 122);
            this.Main_numericUpDown_molar_massa.Name = "Main_numericUpDown_molar_massa";
            this.Main_numericUpDown_molar_massa.Size = new System.Drawing.Size(150, 20);
            // 
            // label_RangeHigh
            // 
            this.label_RangeHigh.AutoSize = true;
            this.label_RangeHigh.Location = new System.Drawing.Point(8, 153);
            this.label_RangeHigh.Name = "label_RangeHigh";
            this.label_RangeHigh.Text = "Диапазон измерений";
            // 
            // Main_numericUpDown_RangeHigh
            // 
            this.Main_numericUpDown_RangeHigh.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_RangeHigh.Location = new System.Drawing.Point(160, 150);
            this.Main_numericUpDown_RangeHigh.Name = "Main_numericUpDown_RangeHigh";
            this.Main_numericUpDown_RangeHigh.Size = new System.Drawing.Size(150, 20);
            // 
            // label_nkpr_to_vol
            // 
            this.label_nkpr_to_vol.AutoSize = true;
            this.label_nkpr_to_vol.Location = new System.Drawing.Point(8, 181);
            this.label_nkpr_to_vol.Name = "label_nkpr_to_vol";
            this.label_nkpr_to_vol.Text = "Коэфф. НКПР";
            // 
            // Main_numericUpDown_nkpr_to_vol
            // 
            this.Main_numericUpDown_nkpr_to_vol.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_nkpr_to_vol.Location = new System.Drawing.Point(160, 178);
            this.Main_numericUpDown_nkpr_to_vol.Name = "Main_numericUpDown_nkpr_to_vol";
            this.Main_numericUpDown_nkpr_to_vol.Size = new System.Drawing.Size(150, 20);
            // 
            // label_heating
            // 
            this.label_heating.AutoSize = true;
            this.label_heating.Location = new System.Drawing.Point(8, 209);
            this.label_heating.Name = "label_heating";
            this.label_heating.Text = "Время прогрева, с";
            // 
            // Main_numericUpDown_heating
            // 
            this.Main_numericUpDown_heating.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_heating.Location = new System.Drawing.Point(160, 206);
            this.Main_numericUpDown_heating.Name = "Main_numericUpDown_heating";
            this.Main_numericUpDown_heating.Size = new System.Drawing.Size(150, 20);
            // 
            // label_Value_Lo
            // 
            this.label_Value_Lo.AutoSize = true;
            this.label_Value_Lo.Location = new System.Drawing.Point(8, 237);
            this.label_Value_Lo.Name = "label_Value_Lo";
            this.label_Value_Lo.Text = "АЦП нуля";
            // 
            // ADC_numericUpDown_Value_Lo
            // 
            this.ADC_numericUpDown_Value_Lo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ADC_numericUpDown_Value_Lo.Location = new System.Drawing.Point(160, 234);
            this.ADC_numericUpDown_Value_Lo.Name = "ADC_numericUpDown_Value_Lo";
            this.ADC_numericUpDown_Value_Lo.Size = new System.Drawing.Size(150, 20);
            // 
            // label_Value_Hi
            // 
            this.label_Value_Hi.AutoSize = true;
            this.label_Value_Hi.Location = new System.Drawing.Point(8, 265);
            this.label_Value_Hi.Name = "label_Value_Hi";
            this.label_Value_Hi.Text = "АЦП диапазона";
            // 
            // ADC_numericUpDown_Value_Hi
            // 
            this.ADC_numericUpDown_Value_Hi.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ADC_numericUpDown_Value_Hi.Location = new System.Drawing.Point(160, 262);
            this.ADC_numericUpDown_Value_Hi.Name = "ADC_numericUpDown_Value_Hi";
            this.ADC_numericUpDown_Value_Hi.Size = new System.Drawing.Size(150, 20);
            // 
            // label_units_Vol
            // 
            this.label_units_Vol.AutoSize = true;
            this.label_units_Vol.Location = new System.Drawing.Point(330, 13);
            this.label_units_Vol.Name = "label_units_Vol";
            this.label_units_Vol.Text = "[ОБ.ЕД.] Единицы";
            // 
            // Main_comboBox_units_Vol
            // 
            this.Main_comboBox_units_Vol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Main_comboBox_units_Vol.Location = new System.Drawing.Point(490, 10);
            this.Main_comboBox_units_Vol.Name = "Main_comboBox_units_Vol";
            this.Main_comboBox_units_Vol.Size = new System.Drawing.Size(130, 21);
            // 
            // label_format_Vol
            // 
            this.label_format_Vol.AutoSize = true;
            this.label_format_Vol.Location = new System.Drawing.Point(330, 41);
            this.label_format_Vol.Name = "label_format_Vol";
            this.label_format_Vol.Text = "[ОБ.ЕД.] Формат вывода";
            // 
            // Main_comboBox_format_Vol
            // 
            this.Main_comboBox_format_Vol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Main_comboBox_format_Vol.Location = new System.Drawing.Point(490, 38);
            this.Main_comboBox_format_Vol.Name = "Main_comboBox_format_Vol";
            this.Main_comboBox_format_Vol.Size = new System.Drawing.Size(130, 21);
            this.Main_comboBox_format_Vol.SelectedIndexChanged += new System.EventHandler(this.Main_comboBox_format_Vol_SelectedIndexChanged);
            // 
            // label_precision_Vol
            // 
            this.label_precision_Vol.AutoSize = true;
            this.label_precision_Vol.Location = new System.Drawing.Point(330, 69);
            this.label_precision_Vol.Name = "label_precision_Vol";
            this.label_precision_Vol.Text = "[ОБ.ЕД.] Дискретность";
            // 
            // Main_numericUpDown_precision_Vol
            // 
            this.Main_numericUpDown_precision_Vol.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.Main_numericUpDown_precision_Vol.Location = new System.Drawing.Point(490, 66);
            this.Main_numericUpDown_precision_Vol.Name = "Main_numericUpDown_precision_Vol";
            this.Main_numericUpDown_precision_Vol.Size = new System.Drawing.Size(130, 20);
            // 
            // label_units_Mass
            // 
            this.label_units_Mass.AutoSize = true;
            this.label_units_Mass.Location = new System.Drawing.Point(330, 97);
            this.label_units_Mass.Name = "label_units_Mass";
            this.label_units_Mass.Text = "[МАСС.ЕД.] Единицы";
            // 
            // Main_comboBox_units_Mass
            // 
            this.Main_comboBox_units_Mass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Main_comboBox_units_Mass.Location = new System.Drawing.Point(490, 94);
            this.Main_comboBox_units_Mass.Name = "Main_comboBox_units_Mass";
            this.Main_comboBox_units_Mass.Size = new System.Drawing.Size(130, 21);
            // 
            // label_format_Mass
            // 
            this.label_format_Mass.AutoSize = true;
            this.label_format_Mass.Location = new System.Drawing.Point(330, 125);
            this.label_format_Mass.Name = "label_format_Mass";
            this.label_format_Mass.Text = "[МАСС.ЕД.] Формат вывода";
            // 
            // Main_comboBox_format_Mass
            // 
            this.Main_comboBox_format_Mass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Main_comboBox_format_Mass.Location = new System.Drawing.Point(490, 122);
            this.Main_comboBox_format_Mass.Name = "Main_comboBox_format_Mass";
            this.Main_comboBox_format_Mass.Size = new System.Drawing.Size(130, 21);
            // 
            // label_precision_Mass
            // 
            this.label_precision_Mass.AutoSize = true;
            this.label_precision_Mass.Location = new System.Drawing.Point(330, 153);
            this.label_precision_Mass.Name = "label_precision_Mass";
            this.label_precision_Mass.Text = "[МАСС.ЕД.] Дискретность";
            // 
            // Main_numericUpDown_precision_Mass
            // 
            this.Main_numericUpDown_precision_Mass.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.Main_numericUpDown_precision_Mass.Location = new System.Drawing.Point(490, 150);
            this.Main_numericUpDown_precision_Mass.Name = "Main_numericUpDown_precision_Mass";
            this.Main_numericUpDown_precision_Mass.Size = new System.Drawing.Size(130, 20);
            // 
            // label_limit1_value
            // 
            this.label_limit1_value.AutoSize = true;
            this.label_limit1_value.Location = new System.Drawing.Point(330, 181);
            this.label_limit1_value.Name = "label_limit1_value";
            this.label_limit1_value.Text = "Порог 1";
            // 
            // Main_button_limit1_condition
            // 
            this.Main_button_limit1_condition.Location = new System.Drawing.Point(490, 177);
            this.Main_button_limit1_condition.Name = "Main_button_limit1_condition";
            this.Main_button_limit1_condition.Size = new System.Drawing.Size(30, 23);
            this.Main_button_limit1_condition.Text = ">";
            this.Main_button_limit1_condition.UseVisualStyleBackColor = true;
            this.Main_button_limit1_condition.Click += new System.EventHandler(this.Main_button_limit_condition_Click);
            // 
            // Main_numericUpDown_limit1_value
            // 
            this.Main_numericUpDown_limit1_value.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_limit1_value.Location = new System.Drawing.Point(524, 178);
            this.Main_numericUpDown_limit1_value.Name = "Main_numericUpDown_limit1_value";
            this.Main_numericUpDown_limit1_value.Size = new System.Drawing.Size(96, 20);
            // 
            // label_limit2_value
            // 
            this.label_limit2_value.AutoSize = true;
            this.label_limit2_value.Location = new System.Drawing.Point(330, 209);
            this.label_limit2_value.Name = "label_limit2_value";
            this.label_limit2_value.Text = "Порог 2";
            // 
            // Main_button_limit2_condition
            // 
            this.Main_button_limit2_condition.Location = new System.Drawing.Point(490, 205);
            this.Main_button_limit2_condition.Name = "Main_button_limit2_condition";
            this.Main_button_limit2_condition.Size = new System.Drawing.Size(30, 23);
            this.Main_button_limit2_condition.Text = ">";
            this.Main_button_limit2_condition.UseVisualStyleBackColor = true;
            this.Main_button_limit2_condition.Click += new System.EventHandler(this.Main_button_limit_condition_Click);
            // 
            // Main_numericUpDown_limit2_value
            // 
            this.Main_numericUpDown_limit2_value.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_limit2_value.Location = new System.Drawing.Point(524, 206);
            this.Main_numericUpDown_limit2_value.Name = "Main_numericUpDown_limit2_value";
            this.Main_numericUpDown_limit2_value.Size = new System.Drawing.Size(96, 20);
            // 
            // label_histeresis
            // 
            this.label_histeresis.AutoSize = true;
            this.label_histeresis.Location = new System.Drawing.Point(330, 237);
            this.label_histeresis.Name = "label_histeresis";
            this.label_histeresis.Text = "Гистерезис";
            // 
            // Main_numericUpDown_histeresis
            // 
            this.Main_numericUpDown_histeresis.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_histeresis.Location = new System.Drawing.Point(490, 234);
            this.Main_numericUpDown_histeresis.Name = "Main_numericUpDown_histeresis";
            this.Main_numericUpDown_histeresis.Size = new System.Drawing.Size(130, 20);
            // 
            // label_Deadzone
            // 
            this.label_Deadzone.AutoSize = true;
            this.label_Deadzone.Location = new System.Drawing.Point(330, 265);
            this.label_Deadzone.Name = "label_Deadzone";
            this.label_Deadzone.Text = "Мертвая зона";
            // 
            // Main_numericUpDown_Deadzone
            // 
            this.Main_numericUpDown_Deadzone.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Main_numericUpDown_Deadzone.Location = new System.Drawing.Point(490, 262);
            this.Main_numericUpDown_Deadzone.Name = "Main_numericUpDown_Deadzone";
            this.Main_numericUpDown_Deadzone.Size = new System.Drawing.Size(130, 20);
            // 
            // label_PGA
            // 
            this.label_PGA.AutoSize = true;
            this.label_PGA.Location = new System.Drawing.Point(640, 13);
            this.label_PGA.Name = "label_PGA";
            this.label_PGA.Text = "PGA";
            // 
            // Analog_comboBox_PGA
            // 
            this.Analog_comboBox_PGA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Analog_comboBox_PGA.Location = new System.Drawing.Point(720, 10);
            this.Analog_comboBox_PGA.Name = "Analog_comboBox_PGA";
            this.Analog_comboBox_PGA.Size = new System.Drawing.Size(160, 21);
            // 
            // label_INTZ
            // 
            this.label_INTZ.AutoSize = true;
            this.label_INTZ.Location = new System.Drawing.Point(640, 41);
            this.label_INTZ.Name = "label_INTZ";
            this.label_INTZ.Text = "INTZ";
            // 
            // Analog_comboBox_INTZ
            // 
            this.Analog_comboBox_INTZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Analog_comboBox_INTZ.Items.AddRange(new object[] {
            "20%",
            "50%",
            "67%",
            "Обход"});
            this.Analog_comboBox_INTZ.Location = new System.Drawing.Point(720, 38);
            this.Analog_comboBox_INTZ.Name = "Analog_comboBox_INTZ";
            this.Analog_comboBox_INTZ.Size = new System.Drawing.Size(160, 21);
            // 
            // label_Gain
            // 
            this.label_Gain.AutoSize = true;
            this.label_Gain.Location = new System.Drawing.Point(640, 69);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Text = "K нагрузки";
            // 
            // Analog_comboBox_Gain
            // 
            this.Analog_comboBox_Gain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Analog_comboBox_Gain.Items.AddRange(new object[] {
            "Внешний",
            "2.75 кОм",
            "3.5 кОм",
            "7 кОм",
            "14 кОм",
            "35 кОм",
            "120 кОм",
            "350 кОм"});
            this.Analog_comboBox_Gain.Location = new System.Drawing.Point(720, 66);
            this.Analog_comboBox_Gain.Name = "Analog_comboBox_Gain";
            this.Analog_comboBox_Gain.Size = new System.Drawing.Size(160, 21);
            // 
            // label_RLoad
            // 
            this.label_RLoad.AutoSize = true;
            this.label_RLoad.Location = new System.Drawing.Point(640, 97);
            this.label_RLoad.Name = "label_RLoad";
            this.label_RLoad.Text = "R нагрузки";
            // 
            // Analog_comboBox_RLoad
            // 
            this.Analog_comboBox_RLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Analog_comboBox_RLoad.Items.AddRange(new object[] {
            "10 Ом",
            "33 Ом",
            "50 Ом",
            "100 Ом"});
            this.Analog_comboBox_RLoad.Location = new System.Drawing.Point(720, 94);
            this.Analog_comboBox_RLoad.Name = "Analog_comboBox_RLoad";
            this.Analog_comboBox_RLoad.Size = new System.Drawing.Size(160, 21);
            // 
            // label_biassign
            // 
            this.label_biassign.AutoSize = true;
            this.label_biassign.Location = new System.Drawing.Point(640, 125);
            this.label_biassign.Name = "label_biassign";
            this.label_biassign.Text = "Знак BIAS";
            // 
            // Analog_comboBox_biassign
            // 
            this.Analog_comboBox_biassign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Analog_comboBox_biassign.Items.AddRange(new object[] {
            "-",
            "+"});
            this.Analog_comboBox_biassign.Location = new System.Drawing.Point(720, 122);
            this.Analog_comboBox_biassign.Name = "Analog_comboBox_biassign";
            this.Analog_comboBox_biassign.Size = new System.Drawing.Size(160, 21);
            // 
            // label_bias
            // 
            this.label_bias.AutoSize = true;
            this.label_bias.Location = new System.Drawing.Point(640, 153);
            this.label_bias.Name = "label_bias";
            this.label_bias.Text = "BIAS";
            // 
            // Analog_comboBox_bias
            // 
            this.Analog_comboBox_bias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Analog_comboBox_bias.Items.AddRange(new object[] {
            "0%",
            "1%",
            "2%",
            "4%",
            "6%",
            "8%",
            "10%",
            "12%",
            "14%",
            "16%",
            "18%",
            "20%",
            "22%",
            "24%"});
            this.Analog_comboBox_bias.Location = new System.Drawing.Point(720, 150);
            this.Analog_comboBox_bias.Name = "Analog_comboBox_bias";
            this.Analog_comboBox_bias.Size = new System.Drawing.Size(160, 21);
            // 
            // ControlSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.Main_textBox_name);
            this.Controls.Add(this.label_model);
            this.Controls.Add(this.Main_textBox_model);
            this.Controls.Add(this.label_formula);
            this.Controls.Add(this.Main_textBox_formula);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.Main_comboBox_type);
            this.Controls.Add(this.label_molar_massa);
            this.Controls.Add(this.Main_numericUpDown_molar_massa);
            this.Controls.Add(this.label_RangeHigh);
            this.Controls.Add(this.Main_numericUpDown_RangeHigh);
            this.Controls.Add(this.label_nkpr_to_vol);
            this.Controls.Add(this.Main_numericUpDown_nkpr_to_vol);
            this.Controls.Add(this.label_heating);
            this.Controls.Add(this.Main_numericUpDown_heating);
            this.Controls.Add(this.label_Value_Lo);
            this.Controls.Add(this.ADC_numericUpDown_Value_Lo);
            this.Controls.Add(this.label_Value_Hi);
            this.Controls.Add(this.ADC_numericUpDown_Value_Hi);
            this.Controls.Add(this.label_units_Vol);
            this.Controls.Add(this.Main_comboBox_units_Vol);
            this.Controls.Add(this.label_format_Vol);
            this.Controls.Add(this.Main_comboBox_format_Vol);
            this.Controls.Add(this.label_precision_Vol);
            this.Controls.Add(this.Main_numericUpDown_precision_Vol);
            this.Controls.Add(this.label_units_Mass);
            this.Controls.Add(this.Main_comboBox_units_Mass);
            this.Controls.Add(this.label_format_Mass);
            this.Controls.Add(this.Main_comboBox_format_Mass);
            this.Controls.Add(this.label_precision_Mass);
            this.Controls.Add(this.Main_numericUpDown_precision_Mass);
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
            this.Controls.Add(this.label_PGA);
            this.Controls.Add(this.Analog_comboBox_PGA);
            this.Controls.Add(this.label_INTZ);
            this.Controls.Add(this.Analog_comboBox_INTZ);
            this.Controls.Add(this.label_Gain);
            this.Controls.Add(this.Analog_comboBox_Gain);
            this.Controls.Add(this.label_RLoad);
            this.Controls.Add(this.Analog_comboBox_RLoad);
            this.Controls.Add(this.label_biassign);
            this.Controls.Add(this.Analog_comboBox_biassign);
            this.Controls.Add(this.label_bias);
            this.Controls.Add(this.Analog_comboBox_bias);
            this.Name = "ControlSensor";
            this.Size = new System.Drawing.Size(890, 290);
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_molar_massa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_RangeHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_nkpr_to_vol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_heating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Lo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ADC_numericUpDown_Value_Hi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_precision_Vol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_precision_Mass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit1_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_limit2_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_histeresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown_Deadzone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox Main_textBox_name;
        private System.Windows.Forms.Label label_model;
        private System.Windows.Forms.TextBox Main_textBox_model;
        private System.Windows.Forms.Label label_formula;
        private System.Windows.Forms.TextBox Main_textBox_formula;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.ComboBox Main_comboBox_type;
        private System.Windows.Forms.Label label_molar_massa;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_molar_massa;
        private System.Windows.Forms.Label label_RangeHigh;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_RangeHigh;
        private System.Windows.Forms.Label label_nkpr_to_vol;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_nkpr_to_vol;
        private System.Windows.Forms.Label label_heating;
        private System.Windows.Forms.NumericUpDown Main_numericUpDown_heating;
        private System.Windows.Forms.Label label_Value_Lo;
        public System.Windows.Forms.NumericUpDown ADC_numericUpDown_Value_Lo;
        private System.Windows.Forms.Label label_Value_Hi;
        public System.Windows.Forms.NumericUpDown ADC_numericUpDown_Value_Hi;
        private System.Windows.Forms.Label label_units_Vol;
        private System.Windows.Forms.ComboBox Main_comboBox_units_Vol;
        private System.Windows.Forms.Label label_format_Vol;
        public System.Windows.Forms.ComboBox Main_comboBox_format_Vol;
        private System.Windows.Forms.Label label_precision_Vol;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_precision_Vol;
        private System.Windows.Forms.Label label_units_Mass;
        private System.Windows.Forms.ComboBox Main_comboBox_units_Mass;
        private System.Windows.Forms.Label label_format_Mass;
        public System.Windows.Forms.ComboBox Main_comboBox_format_Mass;
        private System.Windows.Forms.Label label_precision_Mass;
        public System.Windows.Forms.NumericUpDown Main_numericUpDown_precision_Mass;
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
        private System.Windows.Forms.Label label_PGA;
        public System.Windows.Forms.ComboBox Analog_comboBox_PGA;
        private System.Windows.Forms.Label label_INTZ;
        private System.Windows.Forms.ComboBox Analog_comboBox_INTZ;
        private System.Windows.Forms.Label label_Gain;
        public System.Windows.Forms.ComboBox Analog_comboBox_Gain;
        private System.Windows.Forms.Label label_RLoad;
        public System.Windows.Forms.ComboBox Analog_comboBox_RLoad;
        private System.Windows.Forms.Label label_biassign;
        public System.Windows.Forms.ComboBox Analog_comboBox_biassign;
        private System.Windows.Forms.Label label_bias;
        public System.Windows.Forms.ComboBox Analog_comboBox_bias;
    }
}

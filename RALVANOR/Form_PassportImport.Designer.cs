namespace RALVANOR
{
    partial class Form_PassportImport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PassportImport));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_path = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.checkBox_system_sens1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_system_sens2 = new System.Windows.Forms.CheckBox();
            this.checkBox_system_sens3 = new System.Windows.Forms.CheckBox();
            this.checkBox_system_sens4 = new System.Windows.Forms.CheckBox();
            this.checkBox_user_sens1 = new System.Windows.Forms.CheckBox();
            this.checkBox_user_sens2 = new System.Windows.Forms.CheckBox();
            this.checkBox_user_sens3 = new System.Windows.Forms.CheckBox();
            this.checkBox_user_sens4 = new System.Windows.Forms.CheckBox();
            this.checkBox_other_params = new System.Windows.Forms.CheckBox();
            this.backgroundWorker_import = new System.ComponentModel.BackgroundWorker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_System_1 = new System.Windows.Forms.TabPage();
            this.dataGridView_EC1 = new System.Windows.Forms.DataGridView();
            this.Column_EC1_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_EC1_System = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_EC1_User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_System_2 = new System.Windows.Forms.TabPage();
            this.dataGridView_EC2 = new System.Windows.Forms.DataGridView();
            this.Column_EC2_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_EC2_System = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_EC2_User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_System_3 = new System.Windows.Forms.TabPage();
            this.dataGridView_O2 = new System.Windows.Forms.DataGridView();
            this.Column_O2_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_O2_System = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_O2_User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_System_4 = new System.Windows.Forms.TabPage();
            this.dataGridView_IRTC = new System.Windows.Forms.DataGridView();
            this.Column_IRTC_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_IRTC_System = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_IRTC_User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_Params = new System.Windows.Forms.TabPage();
            this.dataGridView_params = new System.Windows.Forms.DataGridView();
            this.Column_Params_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Params_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_Inputs = new System.Windows.Forms.TabPage();
            this.dataGridView_inputs = new System.Windows.Forms.DataGridView();
            this.Column_Inputs_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Inputs_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkBox_other_serial = new System.Windows.Forms.CheckBox();
            this.checkBox_calib_interval = new System.Windows.Forms.CheckBox();
            this.checkBox_time_build = new System.Windows.Forms.CheckBox();
            this.checkBox_time_current = new System.Windows.Forms.CheckBox();
            this.tb_serial = new System.Windows.Forms.TextBox();
            this.nud_calib_interval = new System.Windows.Forms.NumericUpDown();
            this.mTb_BuildDate = new System.Windows.Forms.MaskedTextBox();
            this.mTb_CurrentDate = new System.Windows.Forms.MaskedTextBox();
            this.btn_select_all = new System.Windows.Forms.Button();
            this.btn_CurrentDate = new System.Windows.Forms.Button();
            this.btn_BuildDate = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_import = new System.Windows.Forms.Button();
            this.chb_sens1 = new System.Windows.Forms.CheckBox();
            this.tb_s_ser1 = new System.Windows.Forms.TextBox();
            this.tb_s_ser2 = new System.Windows.Forms.TextBox();
            this.tb_s_ser3 = new System.Windows.Forms.TextBox();
            this.tb_s_ser4 = new System.Windows.Forms.TextBox();
            this.chb_sens2 = new System.Windows.Forms.CheckBox();
            this.chb_sens3 = new System.Windows.Forms.CheckBox();
            this.chb_sens4 = new System.Windows.Forms.CheckBox();
            this.service_panel = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabPage_System_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EC1)).BeginInit();
            this.tabPage_System_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EC2)).BeginInit();
            this.tabPage_System_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_O2)).BeginInit();
            this.tabPage_System_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_IRTC)).BeginInit();
            this.tabPage_Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_params)).BeginInit();
            this.tabPage_Inputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_inputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_calib_interval)).BeginInit();
            this.service_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_path
            // 
            resources.ApplyResources(this.textBox_path, "textBox_path");
            this.textBox_path.Name = "textBox_path";
            this.textBox_path.ReadOnly = true;
            // 
            // button_browse
            // 
            resources.ApplyResources(this.button_browse, "button_browse");
            this.button_browse.Name = "button_browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // checkBox_system_sens1
            // 
            resources.ApplyResources(this.checkBox_system_sens1, "checkBox_system_sens1");
            this.checkBox_system_sens1.Name = "checkBox_system_sens1";
            this.checkBox_system_sens1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkBox_system_sens2
            // 
            resources.ApplyResources(this.checkBox_system_sens2, "checkBox_system_sens2");
            this.checkBox_system_sens2.Name = "checkBox_system_sens2";
            this.checkBox_system_sens2.UseVisualStyleBackColor = true;
            // 
            // checkBox_system_sens3
            // 
            resources.ApplyResources(this.checkBox_system_sens3, "checkBox_system_sens3");
            this.checkBox_system_sens3.Name = "checkBox_system_sens3";
            this.checkBox_system_sens3.UseVisualStyleBackColor = true;
            // 
            // checkBox_system_sens4
            // 
            resources.ApplyResources(this.checkBox_system_sens4, "checkBox_system_sens4");
            this.checkBox_system_sens4.Name = "checkBox_system_sens4";
            this.checkBox_system_sens4.UseVisualStyleBackColor = true;
            // 
            // checkBox_user_sens1
            // 
            resources.ApplyResources(this.checkBox_user_sens1, "checkBox_user_sens1");
            this.checkBox_user_sens1.Name = "checkBox_user_sens1";
            this.checkBox_user_sens1.UseVisualStyleBackColor = true;
            // 
            // checkBox_user_sens2
            // 
            resources.ApplyResources(this.checkBox_user_sens2, "checkBox_user_sens2");
            this.checkBox_user_sens2.Name = "checkBox_user_sens2";
            this.checkBox_user_sens2.UseVisualStyleBackColor = true;
            // 
            // checkBox_user_sens3
            // 
            resources.ApplyResources(this.checkBox_user_sens3, "checkBox_user_sens3");
            this.checkBox_user_sens3.Name = "checkBox_user_sens3";
            this.checkBox_user_sens3.UseVisualStyleBackColor = true;
            // 
            // checkBox_user_sens4
            // 
            resources.ApplyResources(this.checkBox_user_sens4, "checkBox_user_sens4");
            this.checkBox_user_sens4.Name = "checkBox_user_sens4";
            this.checkBox_user_sens4.UseVisualStyleBackColor = true;
            // 
            // checkBox_other_params
            // 
            resources.ApplyResources(this.checkBox_other_params, "checkBox_other_params");
            this.checkBox_other_params.Name = "checkBox_other_params";
            this.checkBox_other_params.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker_import
            // 
            this.backgroundWorker_import.WorkerReportsProgress = true;
            this.backgroundWorker_import.WorkerSupportsCancellation = true;
            this.backgroundWorker_import.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_import_DoWork);
            this.backgroundWorker_import.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_import_ProgressChanged);
            this.backgroundWorker_import.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_import_RunWorkerCompleted);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage_System_1);
            this.tabControl1.Controls.Add(this.tabPage_System_2);
            this.tabControl1.Controls.Add(this.tabPage_System_3);
            this.tabControl1.Controls.Add(this.tabPage_System_4);
            this.tabControl1.Controls.Add(this.tabPage_Params);
            this.tabControl1.Controls.Add(this.tabPage_Inputs);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_System_1
            // 
            this.tabPage_System_1.Controls.Add(this.dataGridView_EC1);
            resources.ApplyResources(this.tabPage_System_1, "tabPage_System_1");
            this.tabPage_System_1.Name = "tabPage_System_1";
            this.tabPage_System_1.UseVisualStyleBackColor = true;
            // 
            // dataGridView_EC1
            // 
            this.dataGridView_EC1.AllowUserToAddRows = false;
            this.dataGridView_EC1.AllowUserToDeleteRows = false;
            this.dataGridView_EC1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_EC1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_EC1_Name,
            this.Column_EC1_System,
            this.Column_EC1_User});
            resources.ApplyResources(this.dataGridView_EC1, "dataGridView_EC1");
            this.dataGridView_EC1.Name = "dataGridView_EC1";
            this.dataGridView_EC1.ReadOnly = true;
            this.dataGridView_EC1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView_EC1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_EC1_CellContentClick);
            // 
            // Column_EC1_Name
            // 
            this.Column_EC1_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column_EC1_Name, "Column_EC1_Name");
            this.Column_EC1_Name.Name = "Column_EC1_Name";
            this.Column_EC1_Name.ReadOnly = true;
            this.Column_EC1_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_EC1_System
            // 
            this.Column_EC1_System.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_EC1_System, "Column_EC1_System");
            this.Column_EC1_System.Name = "Column_EC1_System";
            this.Column_EC1_System.ReadOnly = true;
            this.Column_EC1_System.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_EC1_User
            // 
            this.Column_EC1_User.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_EC1_User, "Column_EC1_User");
            this.Column_EC1_User.Name = "Column_EC1_User";
            this.Column_EC1_User.ReadOnly = true;
            this.Column_EC1_User.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tabPage_System_2
            // 
            this.tabPage_System_2.Controls.Add(this.dataGridView_EC2);
            resources.ApplyResources(this.tabPage_System_2, "tabPage_System_2");
            this.tabPage_System_2.Name = "tabPage_System_2";
            this.tabPage_System_2.UseVisualStyleBackColor = true;
            // 
            // dataGridView_EC2
            // 
            this.dataGridView_EC2.AllowUserToAddRows = false;
            this.dataGridView_EC2.AllowUserToDeleteRows = false;
            this.dataGridView_EC2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_EC2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_EC2_Name,
            this.Column_EC2_System,
            this.Column_EC2_User});
            resources.ApplyResources(this.dataGridView_EC2, "dataGridView_EC2");
            this.dataGridView_EC2.Name = "dataGridView_EC2";
            this.dataGridView_EC2.ReadOnly = true;
            this.dataGridView_EC2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            // 
            // Column_EC2_Name
            // 
            this.Column_EC2_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column_EC2_Name, "Column_EC2_Name");
            this.Column_EC2_Name.Name = "Column_EC2_Name";
            this.Column_EC2_Name.ReadOnly = true;
            this.Column_EC2_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_EC2_System
            // 
            this.Column_EC2_System.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_EC2_System, "Column_EC2_System");
            this.Column_EC2_System.Name = "Column_EC2_System";
            this.Column_EC2_System.ReadOnly = true;
            this.Column_EC2_System.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_EC2_User
            // 
            this.Column_EC2_User.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_EC2_User, "Column_EC2_User");
            this.Column_EC2_User.Name = "Column_EC2_User";
            this.Column_EC2_User.ReadOnly = true;
            this.Column_EC2_User.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tabPage_System_3
            // 
            this.tabPage_System_3.Controls.Add(this.dataGridView_O2);
            resources.ApplyResources(this.tabPage_System_3, "tabPage_System_3");
            this.tabPage_System_3.Name = "tabPage_System_3";
            this.tabPage_System_3.UseVisualStyleBackColor = true;
            // 
            // dataGridView_O2
            // 
            this.dataGridView_O2.AllowUserToAddRows = false;
            this.dataGridView_O2.AllowUserToDeleteRows = false;
            this.dataGridView_O2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_O2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_O2_Name,
            this.Column_O2_System,
            this.Column_O2_User});
            resources.ApplyResources(this.dataGridView_O2, "dataGridView_O2");
            this.dataGridView_O2.Name = "dataGridView_O2";
            this.dataGridView_O2.ReadOnly = true;
            this.dataGridView_O2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            // 
            // Column_O2_Name
            // 
            this.Column_O2_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column_O2_Name, "Column_O2_Name");
            this.Column_O2_Name.Name = "Column_O2_Name";
            this.Column_O2_Name.ReadOnly = true;
            this.Column_O2_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_O2_System
            // 
            this.Column_O2_System.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_O2_System, "Column_O2_System");
            this.Column_O2_System.Name = "Column_O2_System";
            this.Column_O2_System.ReadOnly = true;
            this.Column_O2_System.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_O2_User
            // 
            this.Column_O2_User.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_O2_User, "Column_O2_User");
            this.Column_O2_User.Name = "Column_O2_User";
            this.Column_O2_User.ReadOnly = true;
            this.Column_O2_User.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tabPage_System_4
            // 
            this.tabPage_System_4.Controls.Add(this.dataGridView_IRTC);
            resources.ApplyResources(this.tabPage_System_4, "tabPage_System_4");
            this.tabPage_System_4.Name = "tabPage_System_4";
            this.tabPage_System_4.UseVisualStyleBackColor = true;
            // 
            // dataGridView_IRTC
            // 
            this.dataGridView_IRTC.AllowUserToAddRows = false;
            this.dataGridView_IRTC.AllowUserToDeleteRows = false;
            this.dataGridView_IRTC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_IRTC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_IRTC_Name,
            this.Column_IRTC_System,
            this.Column_IRTC_User});
            resources.ApplyResources(this.dataGridView_IRTC, "dataGridView_IRTC");
            this.dataGridView_IRTC.Name = "dataGridView_IRTC";
            this.dataGridView_IRTC.ReadOnly = true;
            this.dataGridView_IRTC.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            // 
            // Column_IRTC_Name
            // 
            this.Column_IRTC_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column_IRTC_Name, "Column_IRTC_Name");
            this.Column_IRTC_Name.Name = "Column_IRTC_Name";
            this.Column_IRTC_Name.ReadOnly = true;
            this.Column_IRTC_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_IRTC_System
            // 
            this.Column_IRTC_System.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_IRTC_System, "Column_IRTC_System");
            this.Column_IRTC_System.Name = "Column_IRTC_System";
            this.Column_IRTC_System.ReadOnly = true;
            this.Column_IRTC_System.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_IRTC_User
            // 
            this.Column_IRTC_User.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_IRTC_User, "Column_IRTC_User");
            this.Column_IRTC_User.Name = "Column_IRTC_User";
            this.Column_IRTC_User.ReadOnly = true;
            this.Column_IRTC_User.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tabPage_Params
            // 
            this.tabPage_Params.Controls.Add(this.dataGridView_params);
            resources.ApplyResources(this.tabPage_Params, "tabPage_Params");
            this.tabPage_Params.Name = "tabPage_Params";
            this.tabPage_Params.UseVisualStyleBackColor = true;
            // 
            // dataGridView_params
            // 
            this.dataGridView_params.AllowUserToAddRows = false;
            this.dataGridView_params.AllowUserToDeleteRows = false;
            this.dataGridView_params.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_params.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Params_Name,
            this.Column_Params_Value});
            resources.ApplyResources(this.dataGridView_params, "dataGridView_params");
            this.dataGridView_params.Name = "dataGridView_params";
            this.dataGridView_params.ReadOnly = true;
            this.dataGridView_params.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            // 
            // Column_Params_Name
            // 
            this.Column_Params_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column_Params_Name, "Column_Params_Name");
            this.Column_Params_Name.Name = "Column_Params_Name";
            this.Column_Params_Name.ReadOnly = true;
            this.Column_Params_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Params_Value
            // 
            this.Column_Params_Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_Params_Value, "Column_Params_Value");
            this.Column_Params_Value.Name = "Column_Params_Value";
            this.Column_Params_Value.ReadOnly = true;
            this.Column_Params_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tabPage_Inputs
            // 
            this.tabPage_Inputs.Controls.Add(this.dataGridView_inputs);
            resources.ApplyResources(this.tabPage_Inputs, "tabPage_Inputs");
            this.tabPage_Inputs.Name = "tabPage_Inputs";
            this.tabPage_Inputs.UseVisualStyleBackColor = true;
            // 
            // dataGridView_inputs
            // 
            this.dataGridView_inputs.AllowUserToAddRows = false;
            this.dataGridView_inputs.AllowUserToDeleteRows = false;
            this.dataGridView_inputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_inputs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Inputs_Name,
            this.Column_Inputs_Value});
            resources.ApplyResources(this.dataGridView_inputs, "dataGridView_inputs");
            this.dataGridView_inputs.Name = "dataGridView_inputs";
            this.dataGridView_inputs.ReadOnly = true;
            this.dataGridView_inputs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            // 
            // Column_Inputs_Name
            // 
            this.Column_Inputs_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column_Inputs_Name, "Column_Inputs_Name");
            this.Column_Inputs_Name.Name = "Column_Inputs_Name";
            this.Column_Inputs_Name.ReadOnly = true;
            this.Column_Inputs_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Inputs_Value
            // 
            this.Column_Inputs_Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column_Inputs_Value, "Column_Inputs_Value");
            this.Column_Inputs_Value.Name = "Column_Inputs_Value";
            this.Column_Inputs_Value.ReadOnly = true;
            this.Column_Inputs_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // checkBox_other_serial
            // 
            resources.ApplyResources(this.checkBox_other_serial, "checkBox_other_serial");
            this.checkBox_other_serial.Name = "checkBox_other_serial";
            this.checkBox_other_serial.UseVisualStyleBackColor = true;
            this.checkBox_other_serial.CheckedChanged += new System.EventHandler(this.checkBox_other_serial_CheckedChanged);
            // 
            // checkBox_calib_interval
            // 
            resources.ApplyResources(this.checkBox_calib_interval, "checkBox_calib_interval");
            this.checkBox_calib_interval.Name = "checkBox_calib_interval";
            this.checkBox_calib_interval.UseVisualStyleBackColor = true;
            this.checkBox_calib_interval.CheckedChanged += new System.EventHandler(this.checkBox_calib_interval_CheckedChanged);
            // 
            // checkBox_time_build
            // 
            resources.ApplyResources(this.checkBox_time_build, "checkBox_time_build");
            this.checkBox_time_build.Name = "checkBox_time_build";
            this.checkBox_time_build.UseVisualStyleBackColor = true;
            this.checkBox_time_build.CheckedChanged += new System.EventHandler(this.checkBox_time_build_CheckedChanged);
            // 
            // checkBox_time_current
            // 
            resources.ApplyResources(this.checkBox_time_current, "checkBox_time_current");
            this.checkBox_time_current.Name = "checkBox_time_current";
            this.checkBox_time_current.UseVisualStyleBackColor = true;
            this.checkBox_time_current.CheckedChanged += new System.EventHandler(this.checkBox_time_current_CheckedChanged);
            // 
            // tb_serial
            // 
            resources.ApplyResources(this.tb_serial, "tb_serial");
            this.tb_serial.Name = "tb_serial";
            // 
            // nud_calib_interval
            // 
            this.nud_calib_interval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.nud_calib_interval, "nud_calib_interval");
            this.nud_calib_interval.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nud_calib_interval.Name = "nud_calib_interval";
            // 
            // mTb_BuildDate
            // 
            this.mTb_BuildDate.BeepOnError = true;
            resources.ApplyResources(this.mTb_BuildDate, "mTb_BuildDate");
            this.mTb_BuildDate.Name = "mTb_BuildDate";
            this.mTb_BuildDate.ValidatingType = typeof(System.DateTime);
            // 
            // mTb_CurrentDate
            // 
            this.mTb_CurrentDate.BeepOnError = true;
            resources.ApplyResources(this.mTb_CurrentDate, "mTb_CurrentDate");
            this.mTb_CurrentDate.Name = "mTb_CurrentDate";
            this.mTb_CurrentDate.ValidatingType = typeof(System.DateTime);
            // 
            // btn_select_all
            // 
            resources.ApplyResources(this.btn_select_all, "btn_select_all");
            this.btn_select_all.Name = "btn_select_all";
            this.btn_select_all.UseVisualStyleBackColor = true;
            this.btn_select_all.Click += new System.EventHandler(this.btn_select_all_Click);
            // 
            // btn_CurrentDate
            // 
            resources.ApplyResources(this.btn_CurrentDate, "btn_CurrentDate");
            this.btn_CurrentDate.FlatAppearance.BorderSize = 0;
            this.btn_CurrentDate.Name = "btn_CurrentDate";
            this.btn_CurrentDate.UseVisualStyleBackColor = true;
            this.btn_CurrentDate.Click += new System.EventHandler(this.btn_CurrentDate_Click);
            // 
            // btn_BuildDate
            // 
            resources.ApplyResources(this.btn_BuildDate, "btn_BuildDate");
            this.btn_BuildDate.FlatAppearance.BorderSize = 0;
            this.btn_BuildDate.Name = "btn_BuildDate";
            this.btn_BuildDate.UseVisualStyleBackColor = true;
            this.btn_BuildDate.Click += new System.EventHandler(this.btn_BuildDate_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Image = global::RALVANOR.Properties.Resources.edit_delete;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_import
            // 
            this.button_import.Image = global::RALVANOR.Properties.Resources.document_save1;
            resources.ApplyResources(this.button_import, "button_import");
            this.button_import.Name = "button_import";
            this.button_import.UseVisualStyleBackColor = true;
            this.button_import.Click += new System.EventHandler(this.button_import_Click);
            // 
            // chb_sens1
            // 
            resources.ApplyResources(this.chb_sens1, "chb_sens1");
            this.chb_sens1.Name = "chb_sens1";
            this.chb_sens1.UseVisualStyleBackColor = true;
            this.chb_sens1.CheckedChanged += new System.EventHandler(this.chb_sens1_CheckedChanged);
            // 
            // tb_s_ser1
            // 
            resources.ApplyResources(this.tb_s_ser1, "tb_s_ser1");
            this.tb_s_ser1.Name = "tb_s_ser1";
            // 
            // tb_s_ser2
            // 
            resources.ApplyResources(this.tb_s_ser2, "tb_s_ser2");
            this.tb_s_ser2.Name = "tb_s_ser2";
            // 
            // tb_s_ser3
            // 
            resources.ApplyResources(this.tb_s_ser3, "tb_s_ser3");
            this.tb_s_ser3.Name = "tb_s_ser3";
            // 
            // tb_s_ser4
            // 
            resources.ApplyResources(this.tb_s_ser4, "tb_s_ser4");
            this.tb_s_ser4.Name = "tb_s_ser4";
            // 
            // chb_sens2
            // 
            resources.ApplyResources(this.chb_sens2, "chb_sens2");
            this.chb_sens2.Name = "chb_sens2";
            this.chb_sens2.UseVisualStyleBackColor = true;
            this.chb_sens2.CheckedChanged += new System.EventHandler(this.chb_sens2_CheckedChanged);
            // 
            // chb_sens3
            // 
            resources.ApplyResources(this.chb_sens3, "chb_sens3");
            this.chb_sens3.Name = "chb_sens3";
            this.chb_sens3.UseVisualStyleBackColor = true;
            this.chb_sens3.CheckedChanged += new System.EventHandler(this.chb_sens3_CheckedChanged);
            // 
            // chb_sens4
            // 
            resources.ApplyResources(this.chb_sens4, "chb_sens4");
            this.chb_sens4.Name = "chb_sens4";
            this.chb_sens4.UseVisualStyleBackColor = true;
            this.chb_sens4.CheckedChanged += new System.EventHandler(this.chb_sens4_CheckedChanged);
            // 
            // service_panel
            // 
            this.service_panel.Controls.Add(this.mTb_CurrentDate);
            this.service_panel.Controls.Add(this.mTb_BuildDate);
            this.service_panel.Controls.Add(this.btn_CurrentDate);
            this.service_panel.Controls.Add(this.nud_calib_interval);
            this.service_panel.Controls.Add(this.btn_BuildDate);
            this.service_panel.Controls.Add(this.tb_s_ser4);
            this.service_panel.Controls.Add(this.tb_s_ser3);
            this.service_panel.Controls.Add(this.tb_s_ser2);
            this.service_panel.Controls.Add(this.tb_s_ser1);
            this.service_panel.Controls.Add(this.tb_serial);
            this.service_panel.Controls.Add(this.checkBox_time_current);
            this.service_panel.Controls.Add(this.checkBox_time_build);
            this.service_panel.Controls.Add(this.chb_sens4);
            this.service_panel.Controls.Add(this.chb_sens3);
            this.service_panel.Controls.Add(this.chb_sens2);
            this.service_panel.Controls.Add(this.chb_sens1);
            this.service_panel.Controls.Add(this.checkBox_calib_interval);
            this.service_panel.Controls.Add(this.checkBox_other_serial);
            resources.ApplyResources(this.service_panel, "service_panel");
            this.service_panel.Name = "service_panel";
            // 
            // Form_PassportImport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.service_panel);
            this.Controls.Add(this.btn_select_all);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_import);
            this.Controls.Add(this.checkBox_other_params);
            this.Controls.Add(this.checkBox_user_sens4);
            this.Controls.Add(this.checkBox_user_sens3);
            this.Controls.Add(this.checkBox_user_sens2);
            this.Controls.Add(this.checkBox_user_sens1);
            this.Controls.Add(this.checkBox_system_sens4);
            this.Controls.Add(this.checkBox_system_sens3);
            this.Controls.Add(this.checkBox_system_sens2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_system_sens1);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.textBox_path);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Form_PassportImport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_PassportImport_FormClosing);
            this.Shown += new System.EventHandler(this.Form_PassportImport_Shown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_System_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EC1)).EndInit();
            this.tabPage_System_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_EC2)).EndInit();
            this.tabPage_System_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_O2)).EndInit();
            this.tabPage_System_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_IRTC)).EndInit();
            this.tabPage_Params.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_params)).EndInit();
            this.tabPage_Inputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_inputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_calib_interval)).EndInit();
            this.service_panel.ResumeLayout(false);
            this.service_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_path;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.CheckBox checkBox_system_sens1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_system_sens2;
        private System.Windows.Forms.CheckBox checkBox_system_sens3;
        private System.Windows.Forms.CheckBox checkBox_system_sens4;
        private System.Windows.Forms.CheckBox checkBox_user_sens1;
        private System.Windows.Forms.CheckBox checkBox_user_sens2;
        private System.Windows.Forms.CheckBox checkBox_user_sens3;
        private System.Windows.Forms.CheckBox checkBox_user_sens4;
        private System.Windows.Forms.CheckBox checkBox_other_params;
        private System.Windows.Forms.Button button_import;
        private System.Windows.Forms.Button button_cancel;
        private System.ComponentModel.BackgroundWorker backgroundWorker_import;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_System_1;
        private System.Windows.Forms.TabPage tabPage_System_2;
        private System.Windows.Forms.TabPage tabPage_System_3;
        private System.Windows.Forms.TabPage tabPage_Inputs;
        private System.Windows.Forms.TabPage tabPage_System_4;
        private System.Windows.Forms.TabPage tabPage_Params;
        private System.Windows.Forms.DataGridView dataGridView_EC1;
        private System.Windows.Forms.DataGridView dataGridView_EC2;
        private System.Windows.Forms.DataGridView dataGridView_O2;
        private System.Windows.Forms.DataGridView dataGridView_IRTC;
        private System.Windows.Forms.DataGridView dataGridView_params;
        private System.Windows.Forms.DataGridView dataGridView_inputs;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox_other_serial;
        private System.Windows.Forms.CheckBox checkBox_calib_interval;
        private System.Windows.Forms.CheckBox checkBox_time_build;
        private System.Windows.Forms.CheckBox checkBox_time_current;
        private System.Windows.Forms.TextBox tb_serial;
        private System.Windows.Forms.NumericUpDown nud_calib_interval;
        private System.Windows.Forms.MaskedTextBox mTb_BuildDate;
        private System.Windows.Forms.MaskedTextBox mTb_CurrentDate;
        private System.Windows.Forms.Button btn_BuildDate;
        private System.Windows.Forms.Button btn_CurrentDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_EC2_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_EC2_System;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_EC2_User;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_O2_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_O2_System;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_O2_User;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_IRTC_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_IRTC_System;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_IRTC_User;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Params_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Params_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Inputs_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Inputs_Value;
        private System.Windows.Forms.Button btn_select_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_EC1_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_EC1_System;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_EC1_User;
        private System.Windows.Forms.CheckBox chb_sens1;
        private System.Windows.Forms.TextBox tb_s_ser1;
        private System.Windows.Forms.TextBox tb_s_ser2;
        private System.Windows.Forms.TextBox tb_s_ser3;
        private System.Windows.Forms.TextBox tb_s_ser4;
        private System.Windows.Forms.CheckBox chb_sens2;
        private System.Windows.Forms.CheckBox chb_sens3;
        private System.Windows.Forms.CheckBox chb_sens4;
        private System.Windows.Forms.Panel service_panel;
    }
}

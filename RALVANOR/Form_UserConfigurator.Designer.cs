using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using LIB_414;
using ZedGraph;

namespace RALVANOR
{
    public partial class Form_UserConfigurator : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_UserConfigurator));
            System.Windows.Forms.Label label12;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox_banner = new System.Windows.Forms.PictureBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column_Inputs_Param = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Inputs_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Sens1 = new System.Windows.Forms.TabPage();
            this.button_sens1_write = new System.Windows.Forms.Button();
            this.controlSensorUser1 = new LIB_414.ControlSensorUser();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_SysSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.button_sens1_change = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tab_Sens2 = new System.Windows.Forms.TabPage();
            this.button_sens2_write = new System.Windows.Forms.Button();
            this.button_sens2_change = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.controlSensorUser2 = new LIB_414.ControlSensorUser();
            this.tab_Sens3 = new System.Windows.Forms.TabPage();
            this.button_sens3_write = new System.Windows.Forms.Button();
            this.button_sens3_change = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.controlSensorUser3 = new LIB_414.ControlSensorUser();
            this.tab_Sens4 = new System.Windows.Forms.TabPage();
            this.button_sens4_write = new System.Windows.Forms.Button();
            this.button_sens4_change = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.controlSensorUser4 = new LIB_414.ControlSensorUser();
            this.tab_Summary = new System.Windows.Forms.TabPage();
            this.clearLogCheck = new System.Windows.Forms.CheckBox();
            this.specialArchiveCheck = new System.Windows.Forms.CheckBox();
            this.ImmobilityTimerNumeric = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.Params_chb_disMosCheck = new System.Windows.Forms.CheckBox();
            this.Params_chb_rotetescreen = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_IRTC_Autocalib = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_O2_Autocalib = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_EC2_Autocalib = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.button_write_onoff_params = new System.Windows.Forms.Button();
            this.Device_button_write_date = new System.Windows.Forms.Button();
            this.Param_checkBox_disable_check_on_start_EC2 = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_disable_check_on_start_EC1 = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_dispaly_onoff_in_menu = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_limit_I = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_EnableOFF_WithoutDock = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_Remove_CalibMenu = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_EC1_Autocalib = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Device_maskedTextBox_datetime = new System.Windows.Forms.MaskedTextBox();
            this.Device_button_system_datetime = new System.Windows.Forms.Button();
            this.tab_Service = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Params_chb_heatECCheck = new System.Windows.Forms.CheckBox();
            this.button_write_serial = new System.Windows.Forms.Button();
            this.button_system_config_editor = new System.Windows.Forms.Button();
            this.Param_checkBox_TC_temp = new System.Windows.Forms.CheckBox();
            this.comboBox_sensor_select2 = new System.Windows.Forms.ComboBox();
            this.Param_checkBox_EC2_temp = new System.Windows.Forms.CheckBox();
            this.Device_button_system_datetime2 = new System.Windows.Forms.Button();
            this.Param_checkBox_O2_temp = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Param_checkBox_EC1_temp = new System.Windows.Forms.CheckBox();
            this.Device_button_system_datetime3 = new System.Windows.Forms.Button();
            this.Param_checkBox_TC_linear = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_EC2_linear = new System.Windows.Forms.CheckBox();
            this.Params_chb_disTCprot = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_O2_linear = new System.Windows.Forms.CheckBox();
            this.Param_checkBox_EC1_linear = new System.Windows.Forms.CheckBox();
            this.Device_numericUpDown_interval = new System.Windows.Forms.NumericUpDown();
            this.Device_maskedTextBox_verify = new System.Windows.Forms.MaskedTextBox();
            this.Service_checkBox_Sens4 = new System.Windows.Forms.CheckBox();
            this.Device_maskedTextBox_build = new System.Windows.Forms.MaskedTextBox();
            this.Service_checkBox_Sens3 = new System.Windows.Forms.CheckBox();
            this.Device_textBox_serial = new System.Windows.Forms.TextBox();
            this.Service_checkBox_Sens2 = new System.Windows.Forms.CheckBox();
            this.Service_checkBox_Sens1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button_write_active_sensors = new System.Windows.Forms.Button();
            this.comboBox_sensor_select = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.button_write_interval = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.Device_button_save_veryfy_time = new System.Windows.Forms.Button();
            this.Device_button_save_build_time = new System.Windows.Forms.Button();
            this.tabWireless = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbDevAddr = new System.Windows.Forms.TextBox();
            this.lbDevAddr = new System.Windows.Forms.Label();
            this.btnRecordLora = new System.Windows.Forms.Button();
            this.lbDevEUI = new System.Windows.Forms.Label();
            this.lbOTAAAppSKey = new System.Windows.Forms.Label();
            this.lbOTAAppEUI = new System.Windows.Forms.Label();
            this.cbWirelessMod = new System.Windows.Forms.ComboBox();
            this.lbABPAppSkey = new System.Windows.Forms.Label();
            this.lbNwkSKey = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tbDevEUI = new System.Windows.Forms.TextBox();
            this.tbOTAAAppSkey = new System.Windows.Forms.TextBox();
            this.tbOTAAAppEUI = new System.Windows.Forms.TextBox();
            this.tbABPAppSkey = new System.Windows.Forms.TextBox();
            this.tbNwkSkey = new System.Windows.Forms.TextBox();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.tb_logs = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip_text_propertes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_rtb_markall = new System.Windows.Forms.ToolStripMenuItem();
            this.context_rtb_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.context_rtb_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.label_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label_status_port = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_connect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_read_config = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_calibrate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_settings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Library = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_archive = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_service = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripButton_mute = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_hardreset = new System.Windows.Forms.ToolStripMenuItem();
            this.сброситьФлагОткрытияКорпусаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сброситьЛогToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_screen_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_passport_load = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_passport_save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.сбросЗащитыТCСенсораToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_about = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_ROMA = new System.Windows.Forms.ToolStripSplitButton();
            this.ROMA_secretCode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ROMA_secretCode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ROMA_secretCode3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_offline = new System.Windows.Forms.ToolStripButton();
            this.tsB_Update = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_lang = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.openFirmWare = new System.Windows.Forms.OpenFileDialog();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tab_Sens1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_Sens2.SuspendLayout();
            this.tab_Sens3.SuspendLayout();
            this.tab_Sens4.SuspendLayout();
            this.tab_Summary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImmobilityTimerNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.tab_Service.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Device_numericUpDown_interval)).BeginInit();
            this.tabWireless.SuspendLayout();
            this.contextMenuStrip_text_propertes.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            label12.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label13
            // 
            label13.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label14
            // 
            label14.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox_banner);
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.zedGraphControl1);
            this.splitContainer1.Panel2.Controls.Add(this.tb_logs);
            // 
            // pictureBox_banner
            // 
            resources.ApplyResources(this.pictureBox_banner, "pictureBox_banner");
            this.pictureBox_banner.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_banner.Image = global::RALVANOR.Properties.Resources.banner;
            this.pictureBox_banner.Name = "pictureBox_banner";
            this.pictureBox_banner.TabStop = false;
            this.pictureBox_banner.Click += new System.EventHandler(this.pictureBox_banner_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Inputs_Param,
            this.Column_Inputs_Value});
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column_Inputs_Param
            // 
            this.Column_Inputs_Param.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Inputs_Param.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_Inputs_Param.FillWeight = 200F;
            resources.ApplyResources(this.Column_Inputs_Param, "Column_Inputs_Param");
            this.Column_Inputs_Param.Name = "Column_Inputs_Param";
            this.Column_Inputs_Param.ReadOnly = true;
            this.Column_Inputs_Param.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Inputs_Value
            // 
            this.Column_Inputs_Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Inputs_Value.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column_Inputs_Value, "Column_Inputs_Value");
            this.Column_Inputs_Value.Name = "Column_Inputs_Value";
            this.Column_Inputs_Value.ReadOnly = true;
            this.Column_Inputs_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tab_Sens1);
            this.tabControl1.Controls.Add(this.tab_Sens2);
            this.tabControl1.Controls.Add(this.tab_Sens3);
            this.tabControl1.Controls.Add(this.tab_Sens4);
            this.tabControl1.Controls.Add(this.tab_Summary);
            this.tabControl1.Controls.Add(this.tab_Service);
            this.tabControl1.Controls.Add(this.tabWireless);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // 
            // tab_Sens1
            // 
            this.tab_Sens1.Controls.Add(this.button_sens1_write);
            this.tab_Sens1.Controls.Add(this.controlSensorUser1);
            this.tab_Sens1.Controls.Add(this.button_sens1_change);
            this.tab_Sens1.Controls.Add(this.label5);
            resources.ApplyResources(this.tab_Sens1, "tab_Sens1");
            this.tab_Sens1.Name = "tab_Sens1";
            this.tab_Sens1.UseVisualStyleBackColor = true;
            // 
            // button_sens1_write
            // 
            resources.ApplyResources(this.button_sens1_write, "button_sens1_write");
            this.button_sens1_write.Name = "button_sens1_write";
            this.button_sens1_write.UseVisualStyleBackColor = true;
            this.button_sens1_write.Click += new System.EventHandler(this.button_sens1_write_Click);
            // 
            // controlSensorUser1
            // 
            this.controlSensorUser1.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.controlSensorUser1, "controlSensorUser1");
            this.controlSensorUser1.Name = "controlSensorUser1";
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_SysSettings});
            this.contextMenuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // context_SysSettings
            // 
            resources.ApplyResources(this.context_SysSettings, "context_SysSettings");
            this.context_SysSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.context_SysSettings.Image = global::RALVANOR.Properties.Resources.contact_new;
            this.context_SysSettings.Name = "context_SysSettings";
            this.context_SysSettings.Click += new System.EventHandler(this.context_SysSettings_Click);
            this.context_SysSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.context_SysSettings_MouseDown);
            // 
            // button_sens1_change
            // 
            resources.ApplyResources(this.button_sens1_change, "button_sens1_change");
            this.button_sens1_change.Name = "button_sens1_change";
            this.button_sens1_change.UseVisualStyleBackColor = true;
            this.button_sens1_change.Click += new System.EventHandler(this.button_sens1_change_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tab_Sens2
            // 
            this.tab_Sens2.Controls.Add(this.button_sens2_write);
            this.tab_Sens2.Controls.Add(this.button_sens2_change);
            this.tab_Sens2.Controls.Add(this.label2);
            this.tab_Sens2.Controls.Add(this.controlSensorUser2);
            resources.ApplyResources(this.tab_Sens2, "tab_Sens2");
            this.tab_Sens2.Name = "tab_Sens2";
            this.tab_Sens2.UseVisualStyleBackColor = true;
            // 
            // button_sens2_write
            // 
            resources.ApplyResources(this.button_sens2_write, "button_sens2_write");
            this.button_sens2_write.Name = "button_sens2_write";
            this.button_sens2_write.UseVisualStyleBackColor = true;
            this.button_sens2_write.Click += new System.EventHandler(this.button_sens2_write_Click);
            // 
            // button_sens2_change
            // 
            resources.ApplyResources(this.button_sens2_change, "button_sens2_change");
            this.button_sens2_change.Name = "button_sens2_change";
            this.button_sens2_change.UseVisualStyleBackColor = true;
            this.button_sens2_change.Click += new System.EventHandler(this.button_sens2_change_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // controlSensorUser2
            // 
            this.controlSensorUser2.BackColor = System.Drawing.Color.Transparent;
            this.controlSensorUser2.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.controlSensorUser2, "controlSensorUser2");
            this.controlSensorUser2.Name = "controlSensorUser2";
            // 
            // tab_Sens3
            // 
            this.tab_Sens3.Controls.Add(this.button_sens3_write);
            this.tab_Sens3.Controls.Add(this.button_sens3_change);
            this.tab_Sens3.Controls.Add(this.label3);
            this.tab_Sens3.Controls.Add(this.controlSensorUser3);
            resources.ApplyResources(this.tab_Sens3, "tab_Sens3");
            this.tab_Sens3.Name = "tab_Sens3";
            this.tab_Sens3.UseVisualStyleBackColor = true;
            // 
            // button_sens3_write
            // 
            resources.ApplyResources(this.button_sens3_write, "button_sens3_write");
            this.button_sens3_write.Name = "button_sens3_write";
            this.button_sens3_write.UseVisualStyleBackColor = true;
            this.button_sens3_write.Click += new System.EventHandler(this.button_sens3_write_Click);
            // 
            // button_sens3_change
            // 
            resources.ApplyResources(this.button_sens3_change, "button_sens3_change");
            this.button_sens3_change.Name = "button_sens3_change";
            this.button_sens3_change.UseVisualStyleBackColor = true;
            this.button_sens3_change.Click += new System.EventHandler(this.button_sens3_change_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // controlSensorUser3
            // 
            this.controlSensorUser3.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.controlSensorUser3, "controlSensorUser3");
            this.controlSensorUser3.Name = "controlSensorUser3";
            // 
            // tab_Sens4
            // 
            this.tab_Sens4.Controls.Add(this.button_sens4_write);
            this.tab_Sens4.Controls.Add(this.button_sens4_change);
            this.tab_Sens4.Controls.Add(this.label4);
            this.tab_Sens4.Controls.Add(this.controlSensorUser4);
            resources.ApplyResources(this.tab_Sens4, "tab_Sens4");
            this.tab_Sens4.Name = "tab_Sens4";
            this.tab_Sens4.UseVisualStyleBackColor = true;
            // 
            // button_sens4_write
            // 
            resources.ApplyResources(this.button_sens4_write, "button_sens4_write");
            this.button_sens4_write.Name = "button_sens4_write";
            this.button_sens4_write.UseVisualStyleBackColor = true;
            this.button_sens4_write.Click += new System.EventHandler(this.button_sens4_write_Click);
            // 
            // button_sens4_change
            // 
            resources.ApplyResources(this.button_sens4_change, "button_sens4_change");
            this.button_sens4_change.Name = "button_sens4_change";
            this.button_sens4_change.UseVisualStyleBackColor = true;
            this.button_sens4_change.Click += new System.EventHandler(this.button_sens4_change_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // controlSensorUser4
            // 
            this.controlSensorUser4.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.controlSensorUser4, "controlSensorUser4");
            this.controlSensorUser4.Name = "controlSensorUser4";
            // 
            // tab_Summary
            // 
            this.tab_Summary.Controls.Add(this.clearLogCheck);
            this.tab_Summary.Controls.Add(this.specialArchiveCheck);
            this.tab_Summary.Controls.Add(this.ImmobilityTimerNumeric);
            this.tab_Summary.Controls.Add(this.label18);
            this.tab_Summary.Controls.Add(this.Params_chb_disMosCheck);
            this.tab_Summary.Controls.Add(this.Params_chb_rotetescreen);
            this.tab_Summary.Controls.Add(this.Param_checkBox_IRTC_Autocalib);
            this.tab_Summary.Controls.Add(this.Param_checkBox_O2_Autocalib);
            this.tab_Summary.Controls.Add(this.Param_checkBox_EC2_Autocalib);
            this.tab_Summary.Controls.Add(this.numericUpDown1);
            this.tab_Summary.Controls.Add(this.label6);
            this.tab_Summary.Controls.Add(this.button_write_onoff_params);
            this.tab_Summary.Controls.Add(this.Device_button_write_date);
            this.tab_Summary.Controls.Add(this.Param_checkBox_disable_check_on_start_EC2);
            this.tab_Summary.Controls.Add(this.Param_checkBox_disable_check_on_start_EC1);
            this.tab_Summary.Controls.Add(this.Param_checkBox_dispaly_onoff_in_menu);
            this.tab_Summary.Controls.Add(this.Param_checkBox_limit_I);
            this.tab_Summary.Controls.Add(this.Param_checkBox_EnableOFF_WithoutDock);
            this.tab_Summary.Controls.Add(this.Param_checkBox_Remove_CalibMenu);
            this.tab_Summary.Controls.Add(this.Param_checkBox_EC1_Autocalib);
            this.tab_Summary.Controls.Add(this.label9);
            this.tab_Summary.Controls.Add(this.Device_maskedTextBox_datetime);
            this.tab_Summary.Controls.Add(this.Device_button_system_datetime);
            resources.ApplyResources(this.tab_Summary, "tab_Summary");
            this.tab_Summary.Name = "tab_Summary";
            this.tab_Summary.UseVisualStyleBackColor = true;
            // 
            // clearLogCheck
            // 
            resources.ApplyResources(this.clearLogCheck, "clearLogCheck");
            this.clearLogCheck.Name = "clearLogCheck";
            this.clearLogCheck.UseVisualStyleBackColor = true;
            // 
            // specialArchiveCheck
            // 
            resources.ApplyResources(this.specialArchiveCheck, "specialArchiveCheck");
            this.specialArchiveCheck.Name = "specialArchiveCheck";
            this.specialArchiveCheck.UseVisualStyleBackColor = true;
            // 
            // ImmobilityTimerNumeric
            // 
            resources.ApplyResources(this.ImmobilityTimerNumeric, "ImmobilityTimerNumeric");
            this.ImmobilityTimerNumeric.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ImmobilityTimerNumeric.Name = "ImmobilityTimerNumeric";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // Params_chb_disMosCheck
            // 
            resources.ApplyResources(this.Params_chb_disMosCheck, "Params_chb_disMosCheck");
            this.Params_chb_disMosCheck.Name = "Params_chb_disMosCheck";
            this.Params_chb_disMosCheck.UseVisualStyleBackColor = true;
            // 
            // Params_chb_rotetescreen
            // 
            resources.ApplyResources(this.Params_chb_rotetescreen, "Params_chb_rotetescreen");
            this.Params_chb_rotetescreen.Name = "Params_chb_rotetescreen";
            this.Params_chb_rotetescreen.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_IRTC_Autocalib
            // 
            resources.ApplyResources(this.Param_checkBox_IRTC_Autocalib, "Param_checkBox_IRTC_Autocalib");
            this.Param_checkBox_IRTC_Autocalib.Name = "Param_checkBox_IRTC_Autocalib";
            this.Param_checkBox_IRTC_Autocalib.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_O2_Autocalib
            // 
            resources.ApplyResources(this.Param_checkBox_O2_Autocalib, "Param_checkBox_O2_Autocalib");
            this.Param_checkBox_O2_Autocalib.Name = "Param_checkBox_O2_Autocalib";
            this.Param_checkBox_O2_Autocalib.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_EC2_Autocalib
            // 
            resources.ApplyResources(this.Param_checkBox_EC2_Autocalib, "Param_checkBox_EC2_Autocalib");
            this.Param_checkBox_EC2_Autocalib.Name = "Param_checkBox_EC2_Autocalib";
            this.Param_checkBox_EC2_Autocalib.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // button_write_onoff_params
            // 
            resources.ApplyResources(this.button_write_onoff_params, "button_write_onoff_params");
            this.button_write_onoff_params.Name = "button_write_onoff_params";
            this.button_write_onoff_params.UseVisualStyleBackColor = true;
            this.button_write_onoff_params.Click += new System.EventHandler(this.button_write_onoff_params_Click);
            // 
            // Device_button_write_date
            // 
            resources.ApplyResources(this.Device_button_write_date, "Device_button_write_date");
            this.Device_button_write_date.Name = "Device_button_write_date";
            this.Device_button_write_date.UseVisualStyleBackColor = true;
            this.Device_button_write_date.Click += new System.EventHandler(this.Device_button_write_date_Click);
            // 
            // Param_checkBox_disable_check_on_start_EC2
            // 
            resources.ApplyResources(this.Param_checkBox_disable_check_on_start_EC2, "Param_checkBox_disable_check_on_start_EC2");
            this.Param_checkBox_disable_check_on_start_EC2.Name = "Param_checkBox_disable_check_on_start_EC2";
            this.Param_checkBox_disable_check_on_start_EC2.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_disable_check_on_start_EC1
            // 
            resources.ApplyResources(this.Param_checkBox_disable_check_on_start_EC1, "Param_checkBox_disable_check_on_start_EC1");
            this.Param_checkBox_disable_check_on_start_EC1.Name = "Param_checkBox_disable_check_on_start_EC1";
            this.Param_checkBox_disable_check_on_start_EC1.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_dispaly_onoff_in_menu
            // 
            resources.ApplyResources(this.Param_checkBox_dispaly_onoff_in_menu, "Param_checkBox_dispaly_onoff_in_menu");
            this.Param_checkBox_dispaly_onoff_in_menu.Name = "Param_checkBox_dispaly_onoff_in_menu";
            this.Param_checkBox_dispaly_onoff_in_menu.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_limit_I
            // 
            resources.ApplyResources(this.Param_checkBox_limit_I, "Param_checkBox_limit_I");
            this.Param_checkBox_limit_I.Name = "Param_checkBox_limit_I";
            this.Param_checkBox_limit_I.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_EnableOFF_WithoutDock
            // 
            resources.ApplyResources(this.Param_checkBox_EnableOFF_WithoutDock, "Param_checkBox_EnableOFF_WithoutDock");
            this.Param_checkBox_EnableOFF_WithoutDock.Name = "Param_checkBox_EnableOFF_WithoutDock";
            this.Param_checkBox_EnableOFF_WithoutDock.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_Remove_CalibMenu
            // 
            resources.ApplyResources(this.Param_checkBox_Remove_CalibMenu, "Param_checkBox_Remove_CalibMenu");
            this.Param_checkBox_Remove_CalibMenu.Name = "Param_checkBox_Remove_CalibMenu";
            this.Param_checkBox_Remove_CalibMenu.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_EC1_Autocalib
            // 
            resources.ApplyResources(this.Param_checkBox_EC1_Autocalib, "Param_checkBox_EC1_Autocalib");
            this.Param_checkBox_EC1_Autocalib.Name = "Param_checkBox_EC1_Autocalib";
            this.Param_checkBox_EC1_Autocalib.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // Device_maskedTextBox_datetime
            // 
            this.Device_maskedTextBox_datetime.BeepOnError = true;
            resources.ApplyResources(this.Device_maskedTextBox_datetime, "Device_maskedTextBox_datetime");
            this.Device_maskedTextBox_datetime.Name = "Device_maskedTextBox_datetime";
            this.Device_maskedTextBox_datetime.ValidatingType = typeof(System.DateTime);
            // 
            // Device_button_system_datetime
            // 
            resources.ApplyResources(this.Device_button_system_datetime, "Device_button_system_datetime");
            this.Device_button_system_datetime.Name = "Device_button_system_datetime";
            this.Device_button_system_datetime.UseVisualStyleBackColor = true;
            this.Device_button_system_datetime.Click += new System.EventHandler(this.Device_button_system_datetime_Click);
            // 
            // tab_Service
            // 
            resources.ApplyResources(this.tab_Service, "tab_Service");
            this.tab_Service.Controls.Add(this.panel1);
            this.tab_Service.Name = "tab_Service";
            this.tab_Service.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Params_chb_heatECCheck);
            this.panel1.Controls.Add(this.button_write_serial);
            this.panel1.Controls.Add(this.button_system_config_editor);
            this.panel1.Controls.Add(this.Param_checkBox_TC_temp);
            this.panel1.Controls.Add(this.comboBox_sensor_select2);
            this.panel1.Controls.Add(this.Param_checkBox_EC2_temp);
            this.panel1.Controls.Add(this.Device_button_system_datetime2);
            this.panel1.Controls.Add(this.Param_checkBox_O2_temp);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.Param_checkBox_EC1_temp);
            this.panel1.Controls.Add(this.Device_button_system_datetime3);
            this.panel1.Controls.Add(this.Param_checkBox_TC_linear);
            this.panel1.Controls.Add(label14);
            this.panel1.Controls.Add(this.Param_checkBox_EC2_linear);
            this.panel1.Controls.Add(label12);
            this.panel1.Controls.Add(this.Params_chb_disTCprot);
            this.panel1.Controls.Add(this.Param_checkBox_O2_linear);
            this.panel1.Controls.Add(label13);
            this.panel1.Controls.Add(this.Param_checkBox_EC1_linear);
            this.panel1.Controls.Add(this.Device_numericUpDown_interval);
            this.panel1.Controls.Add(this.Device_maskedTextBox_verify);
            this.panel1.Controls.Add(this.Service_checkBox_Sens4);
            this.panel1.Controls.Add(this.Device_maskedTextBox_build);
            this.panel1.Controls.Add(this.Service_checkBox_Sens3);
            this.panel1.Controls.Add(this.Device_textBox_serial);
            this.panel1.Controls.Add(this.Service_checkBox_Sens2);
            this.panel1.Controls.Add(this.Service_checkBox_Sens1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.button_write_active_sensors);
            this.panel1.Controls.Add(this.comboBox_sensor_select);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.button_write_interval);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.Device_button_save_veryfy_time);
            this.panel1.Controls.Add(this.Device_button_save_build_time);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Params_chb_heatECCheck
            // 
            resources.ApplyResources(this.Params_chb_heatECCheck, "Params_chb_heatECCheck");
            this.Params_chb_heatECCheck.Name = "Params_chb_heatECCheck";
            this.Params_chb_heatECCheck.UseVisualStyleBackColor = true;
            // 
            // button_write_serial
            // 
            resources.ApplyResources(this.button_write_serial, "button_write_serial");
            this.button_write_serial.Name = "button_write_serial";
            this.button_write_serial.UseVisualStyleBackColor = true;
            this.button_write_serial.Click += new System.EventHandler(this.button_write_serial_Click);
            // 
            // button_system_config_editor
            // 
            resources.ApplyResources(this.button_system_config_editor, "button_system_config_editor");
            this.button_system_config_editor.Name = "button_system_config_editor";
            this.button_system_config_editor.UseVisualStyleBackColor = true;
            this.button_system_config_editor.Click += new System.EventHandler(this.button_system_config_editor_Click);
            // 
            // Param_checkBox_TC_temp
            // 
            resources.ApplyResources(this.Param_checkBox_TC_temp, "Param_checkBox_TC_temp");
            this.Param_checkBox_TC_temp.Name = "Param_checkBox_TC_temp";
            this.Param_checkBox_TC_temp.UseVisualStyleBackColor = true;
            // 
            // comboBox_sensor_select2
            // 
            this.comboBox_sensor_select2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sensor_select2.FormattingEnabled = true;
            this.comboBox_sensor_select2.Items.AddRange(new object[] {
            resources.GetString("comboBox_sensor_select2.Items"),
            resources.GetString("comboBox_sensor_select2.Items1")});
            resources.ApplyResources(this.comboBox_sensor_select2, "comboBox_sensor_select2");
            this.comboBox_sensor_select2.Name = "comboBox_sensor_select2";
            this.comboBox_sensor_select2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_sensor_select_MouseWheel2);
            // 
            // Param_checkBox_EC2_temp
            // 
            resources.ApplyResources(this.Param_checkBox_EC2_temp, "Param_checkBox_EC2_temp");
            this.Param_checkBox_EC2_temp.Name = "Param_checkBox_EC2_temp";
            this.Param_checkBox_EC2_temp.UseVisualStyleBackColor = true;
            // 
            // Device_button_system_datetime2
            // 
            resources.ApplyResources(this.Device_button_system_datetime2, "Device_button_system_datetime2");
            this.Device_button_system_datetime2.Name = "Device_button_system_datetime2";
            this.Device_button_system_datetime2.UseVisualStyleBackColor = true;
            this.Device_button_system_datetime2.Click += new System.EventHandler(this.Device_button_system_datetime2_Click);
            // 
            // Param_checkBox_O2_temp
            // 
            resources.ApplyResources(this.Param_checkBox_O2_temp, "Param_checkBox_O2_temp");
            this.Param_checkBox_O2_temp.Name = "Param_checkBox_O2_temp";
            this.Param_checkBox_O2_temp.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // Param_checkBox_EC1_temp
            // 
            resources.ApplyResources(this.Param_checkBox_EC1_temp, "Param_checkBox_EC1_temp");
            this.Param_checkBox_EC1_temp.Name = "Param_checkBox_EC1_temp";
            this.Param_checkBox_EC1_temp.UseVisualStyleBackColor = true;
            // 
            // Device_button_system_datetime3
            // 
            resources.ApplyResources(this.Device_button_system_datetime3, "Device_button_system_datetime3");
            this.Device_button_system_datetime3.Name = "Device_button_system_datetime3";
            this.Device_button_system_datetime3.UseVisualStyleBackColor = true;
            this.Device_button_system_datetime3.Click += new System.EventHandler(this.Device_button_system_datetime3_Click);
            // 
            // Param_checkBox_TC_linear
            // 
            resources.ApplyResources(this.Param_checkBox_TC_linear, "Param_checkBox_TC_linear");
            this.Param_checkBox_TC_linear.Name = "Param_checkBox_TC_linear";
            this.Param_checkBox_TC_linear.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_EC2_linear
            // 
            resources.ApplyResources(this.Param_checkBox_EC2_linear, "Param_checkBox_EC2_linear");
            this.Param_checkBox_EC2_linear.Name = "Param_checkBox_EC2_linear";
            this.Param_checkBox_EC2_linear.UseVisualStyleBackColor = true;
            // 
            // Params_chb_disTCprot
            // 
            resources.ApplyResources(this.Params_chb_disTCprot, "Params_chb_disTCprot");
            this.Params_chb_disTCprot.Name = "Params_chb_disTCprot";
            this.Params_chb_disTCprot.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_O2_linear
            // 
            resources.ApplyResources(this.Param_checkBox_O2_linear, "Param_checkBox_O2_linear");
            this.Param_checkBox_O2_linear.Name = "Param_checkBox_O2_linear";
            this.Param_checkBox_O2_linear.UseVisualStyleBackColor = true;
            // 
            // Param_checkBox_EC1_linear
            // 
            resources.ApplyResources(this.Param_checkBox_EC1_linear, "Param_checkBox_EC1_linear");
            this.Param_checkBox_EC1_linear.Name = "Param_checkBox_EC1_linear";
            this.Param_checkBox_EC1_linear.UseVisualStyleBackColor = true;
            // 
            // Device_numericUpDown_interval
            // 
            resources.ApplyResources(this.Device_numericUpDown_interval, "Device_numericUpDown_interval");
            this.Device_numericUpDown_interval.Maximum = new decimal(new int[] {
            730,
            0,
            0,
            0});
            this.Device_numericUpDown_interval.Name = "Device_numericUpDown_interval";
            // 
            // Device_maskedTextBox_verify
            // 
            this.Device_maskedTextBox_verify.BeepOnError = true;
            resources.ApplyResources(this.Device_maskedTextBox_verify, "Device_maskedTextBox_verify");
            this.Device_maskedTextBox_verify.Name = "Device_maskedTextBox_verify";
            this.Device_maskedTextBox_verify.ValidatingType = typeof(System.DateTime);
            // 
            // Service_checkBox_Sens4
            // 
            resources.ApplyResources(this.Service_checkBox_Sens4, "Service_checkBox_Sens4");
            this.Service_checkBox_Sens4.Name = "Service_checkBox_Sens4";
            this.Service_checkBox_Sens4.UseVisualStyleBackColor = true;
            // 
            // Device_maskedTextBox_build
            // 
            this.Device_maskedTextBox_build.BeepOnError = true;
            resources.ApplyResources(this.Device_maskedTextBox_build, "Device_maskedTextBox_build");
            this.Device_maskedTextBox_build.Name = "Device_maskedTextBox_build";
            this.Device_maskedTextBox_build.ValidatingType = typeof(System.DateTime);
            // 
            // Service_checkBox_Sens3
            // 
            resources.ApplyResources(this.Service_checkBox_Sens3, "Service_checkBox_Sens3");
            this.Service_checkBox_Sens3.Name = "Service_checkBox_Sens3";
            this.Service_checkBox_Sens3.UseVisualStyleBackColor = true;
            // 
            // Device_textBox_serial
            // 
            resources.ApplyResources(this.Device_textBox_serial, "Device_textBox_serial");
            this.Device_textBox_serial.Name = "Device_textBox_serial";
            // 
            // Service_checkBox_Sens2
            // 
            resources.ApplyResources(this.Service_checkBox_Sens2, "Service_checkBox_Sens2");
            this.Service_checkBox_Sens2.Name = "Service_checkBox_Sens2";
            this.Service_checkBox_Sens2.UseVisualStyleBackColor = true;
            // 
            // Service_checkBox_Sens1
            // 
            resources.ApplyResources(this.Service_checkBox_Sens1, "Service_checkBox_Sens1");
            this.Service_checkBox_Sens1.Name = "Service_checkBox_Sens1";
            this.Service_checkBox_Sens1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // button_write_active_sensors
            // 
            resources.ApplyResources(this.button_write_active_sensors, "button_write_active_sensors");
            this.button_write_active_sensors.Name = "button_write_active_sensors";
            this.button_write_active_sensors.UseVisualStyleBackColor = true;
            this.button_write_active_sensors.Click += new System.EventHandler(this.button_write_active_sensors_Click);
            // 
            // comboBox_sensor_select
            // 
            this.comboBox_sensor_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sensor_select.FormattingEnabled = true;
            this.comboBox_sensor_select.Items.AddRange(new object[] {
            resources.GetString("comboBox_sensor_select.Items"),
            resources.GetString("comboBox_sensor_select.Items1")});
            resources.ApplyResources(this.comboBox_sensor_select, "comboBox_sensor_select");
            this.comboBox_sensor_select.Name = "comboBox_sensor_select";
            this.comboBox_sensor_select.DropDownClosed += new System.EventHandler(this.comboBox_sensor_select_DropDownClosed);
            this.comboBox_sensor_select.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_sensor_select_MouseWheel);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // button_write_interval
            // 
            resources.ApplyResources(this.button_write_interval, "button_write_interval");
            this.button_write_interval.Name = "button_write_interval";
            this.button_write_interval.UseVisualStyleBackColor = true;
            this.button_write_interval.Click += new System.EventHandler(this.button_write_interval_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // Device_button_save_veryfy_time
            // 
            resources.ApplyResources(this.Device_button_save_veryfy_time, "Device_button_save_veryfy_time");
            this.Device_button_save_veryfy_time.Name = "Device_button_save_veryfy_time";
            this.Device_button_save_veryfy_time.UseVisualStyleBackColor = true;
            this.Device_button_save_veryfy_time.Click += new System.EventHandler(this.Device_button_save_veryfy_time_Click);
            // 
            // Device_button_save_build_time
            // 
            resources.ApplyResources(this.Device_button_save_build_time, "Device_button_save_build_time");
            this.Device_button_save_build_time.Name = "Device_button_save_build_time";
            this.Device_button_save_build_time.UseVisualStyleBackColor = true;
            this.Device_button_save_build_time.Click += new System.EventHandler(this.Device_button_save_build_time_Click);
            // 
            // tabWireless
            // 
            this.tabWireless.Controls.Add(this.label21);
            this.tabWireless.Controls.Add(this.label20);
            this.tabWireless.Controls.Add(this.tbDevAddr);
            this.tabWireless.Controls.Add(this.lbDevAddr);
            this.tabWireless.Controls.Add(this.btnRecordLora);
            this.tabWireless.Controls.Add(this.lbDevEUI);
            this.tabWireless.Controls.Add(this.lbOTAAAppSKey);
            this.tabWireless.Controls.Add(this.lbOTAAppEUI);
            this.tabWireless.Controls.Add(this.cbWirelessMod);
            this.tabWireless.Controls.Add(this.lbABPAppSkey);
            this.tabWireless.Controls.Add(this.lbNwkSKey);
            this.tabWireless.Controls.Add(this.label19);
            this.tabWireless.Controls.Add(this.tbDevEUI);
            this.tabWireless.Controls.Add(this.tbOTAAAppSkey);
            this.tabWireless.Controls.Add(this.tbOTAAAppEUI);
            this.tabWireless.Controls.Add(this.tbABPAppSkey);
            this.tabWireless.Controls.Add(this.tbNwkSkey);
            resources.ApplyResources(this.tabWireless, "tabWireless");
            this.tabWireless.Name = "tabWireless";
            this.tabWireless.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // tbDevAddr
            // 
            resources.ApplyResources(this.tbDevAddr, "tbDevAddr");
            this.tbDevAddr.Name = "tbDevAddr";
            this.tbDevAddr.ReadOnly = true;
            // 
            // lbDevAddr
            // 
            resources.ApplyResources(this.lbDevAddr, "lbDevAddr");
            this.lbDevAddr.Name = "lbDevAddr";
            this.lbDevAddr.Click += new System.EventHandler(this.lbDevAddr_Click);
            this.lbDevAddr.DoubleClick += new System.EventHandler(this.lbDevAddr_DoubleClick);
            // 
            // btnRecordLora
            // 
            resources.ApplyResources(this.btnRecordLora, "btnRecordLora");
            this.btnRecordLora.Name = "btnRecordLora";
            this.btnRecordLora.UseVisualStyleBackColor = true;
            this.btnRecordLora.Click += new System.EventHandler(this.btnRecordLora_Click);
            // 
            // lbDevEUI
            // 
            resources.ApplyResources(this.lbDevEUI, "lbDevEUI");
            this.lbDevEUI.Name = "lbDevEUI";
            this.lbDevEUI.Click += new System.EventHandler(this.lbDevEUI_Click);
            this.lbDevEUI.DoubleClick += new System.EventHandler(this.lbDevEUI_DoubleClick);
            // 
            // lbOTAAAppSKey
            // 
            resources.ApplyResources(this.lbOTAAAppSKey, "lbOTAAAppSKey");
            this.lbOTAAAppSKey.Name = "lbOTAAAppSKey";
            this.lbOTAAAppSKey.Click += new System.EventHandler(this.lbOTAAAppSKey_Click);
            this.lbOTAAAppSKey.DoubleClick += new System.EventHandler(this.lbOTAAAppSKey_DoubleClick);
            // 
            // lbOTAAppEUI
            // 
            resources.ApplyResources(this.lbOTAAppEUI, "lbOTAAppEUI");
            this.lbOTAAppEUI.Name = "lbOTAAppEUI";
            this.lbOTAAppEUI.Click += new System.EventHandler(this.lbOTAAppEUI_Click);
            this.lbOTAAppEUI.DoubleClick += new System.EventHandler(this.lbOTAAppEUI_DoubleClick);
            // 
            // cbWirelessMod
            // 
            this.cbWirelessMod.FormattingEnabled = true;
            this.cbWirelessMod.Items.AddRange(new object[] {
            resources.GetString("cbWirelessMod.Items"),
            resources.GetString("cbWirelessMod.Items1"),
            resources.GetString("cbWirelessMod.Items2")});
            resources.ApplyResources(this.cbWirelessMod, "cbWirelessMod");
            this.cbWirelessMod.Name = "cbWirelessMod";
            this.cbWirelessMod.SelectedIndexChanged += new System.EventHandler(this.cbWirelessMod_SelectedIndexChanged);
            // 
            // lbABPAppSkey
            // 
            resources.ApplyResources(this.lbABPAppSkey, "lbABPAppSkey");
            this.lbABPAppSkey.Name = "lbABPAppSkey";
            this.lbABPAppSkey.Click += new System.EventHandler(this.lbABPAppSkey_Click);
            this.lbABPAppSkey.DoubleClick += new System.EventHandler(this.lbABPAppSkey_DoubleClick);
            // 
            // lbNwkSKey
            // 
            resources.ApplyResources(this.lbNwkSKey, "lbNwkSKey");
            this.lbNwkSKey.Name = "lbNwkSKey";
            this.lbNwkSKey.Click += new System.EventHandler(this.lbNwkSKey_Click);
            this.lbNwkSKey.DoubleClick += new System.EventHandler(this.lbNwkSKey_DoubleClick);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // tbDevEUI
            // 
            resources.ApplyResources(this.tbDevEUI, "tbDevEUI");
            this.tbDevEUI.Name = "tbDevEUI";
            this.tbDevEUI.ReadOnly = true;
            // 
            // tbOTAAAppSkey
            // 
            resources.ApplyResources(this.tbOTAAAppSkey, "tbOTAAAppSkey");
            this.tbOTAAAppSkey.Name = "tbOTAAAppSkey";
            // 
            // tbOTAAAppEUI
            // 
            resources.ApplyResources(this.tbOTAAAppEUI, "tbOTAAAppEUI");
            this.tbOTAAAppEUI.Name = "tbOTAAAppEUI";
            // 
            // tbABPAppSkey
            // 
            resources.ApplyResources(this.tbABPAppSkey, "tbABPAppSkey");
            this.tbABPAppSkey.Name = "tbABPAppSkey";
            // 
            // tbNwkSkey
            // 
            resources.ApplyResources(this.tbNwkSkey, "tbNwkSkey");
            this.tbNwkSkey.Name = "tbNwkSkey";
            // 
            // zedGraphControl1
            // 
            resources.ApplyResources(this.zedGraphControl1, "zedGraphControl1");
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.UseExtendedPrintDialog = true;
            this.zedGraphControl1.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl1_ContextMenuBuilder);
            // 
            // tb_logs
            // 
            resources.ApplyResources(this.tb_logs, "tb_logs");
            this.tb_logs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_logs.ContextMenuStrip = this.contextMenuStrip_text_propertes;
            this.tb_logs.Name = "tb_logs";
            this.tb_logs.ReadOnly = true;
            this.tb_logs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tb_logs_MouseUp);
            // 
            // contextMenuStrip_text_propertes
            // 
            this.contextMenuStrip_text_propertes.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_text_propertes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_rtb_markall,
            this.context_rtb_copy,
            this.context_rtb_clear});
            this.contextMenuStrip_text_propertes.Name = "contextMenuStrip_text_propertes";
            resources.ApplyResources(this.contextMenuStrip_text_propertes, "contextMenuStrip_text_propertes");
            // 
            // context_rtb_markall
            // 
            this.context_rtb_markall.Name = "context_rtb_markall";
            resources.ApplyResources(this.context_rtb_markall, "context_rtb_markall");
            this.context_rtb_markall.Click += new System.EventHandler(this.context_rtb_markall_Click);
            // 
            // context_rtb_copy
            // 
            this.context_rtb_copy.Name = "context_rtb_copy";
            resources.ApplyResources(this.context_rtb_copy, "context_rtb_copy");
            this.context_rtb_copy.Click += new System.EventHandler(this.context_rtb_copy_Click);
            // 
            // context_rtb_clear
            // 
            this.context_rtb_clear.Name = "context_rtb_clear";
            resources.ApplyResources(this.context_rtb_clear, "context_rtb_clear");
            this.context_rtb_clear.Click += new System.EventHandler(this.context_rtb_clear_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_status,
            this.toolStripStatusLabel1,
            this.label_status_port});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // label_status
            // 
            this.label_status.Image = global::RALVANOR.Properties.Resources.network_receive;
            this.label_status.Name = "label_status";
            resources.ApplyResources(this.label_status, "label_status");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Spring = true;
            // 
            // label_status_port
            // 
            this.label_status_port.Name = "label_status_port";
            resources.ApplyResources(this.label_status_port, "label_status_port");
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_connect,
            this.toolStripSeparator1,
            this.toolStripButton_read_config,
            this.toolStripSeparator2,
            this.toolStripButton_calibrate,
            this.toolStripButton_settings,
            this.toolStripSeparator7,
            this.toolStripSeparator6,
            this.toolStripButton_Library,
            this.toolStripSeparator5,
            this.toolStripButton_archive,
            this.toolStripSeparator4,
            this.toolStripButton_service,
            this.toolStripSeparator3,
            this.toolStripButton_about,
            this.toolStripSplitButton_ROMA,
            this.toolStripButton_offline,
            this.tsB_Update,
            this.toolStripButton_lang,
            this.toolStripButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_connect
            // 
            resources.ApplyResources(this.toolStripButton_connect, "toolStripButton_connect");
            this.toolStripButton_connect.Image = global::RALVANOR.Properties.Resources.gtk_disconnect;
            this.toolStripButton_connect.Name = "toolStripButton_connect";
            this.toolStripButton_connect.Click += new System.EventHandler(this.toolStripButton_connect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButton_read_config
            // 
            resources.ApplyResources(this.toolStripButton_read_config, "toolStripButton_read_config");
            this.toolStripButton_read_config.Image = global::RALVANOR.Properties.Resources.view_refresh;
            this.toolStripButton_read_config.Name = "toolStripButton_read_config";
            this.toolStripButton_read_config.Click += new System.EventHandler(this.toolStripButton_read_config_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton_calibrate
            // 
            resources.ApplyResources(this.toolStripButton_calibrate, "toolStripButton_calibrate");
            this.toolStripButton_calibrate.Image = global::RALVANOR.Properties.Resources.applications_engineering;
            this.toolStripButton_calibrate.Name = "toolStripButton_calibrate";
            this.toolStripButton_calibrate.Click += new System.EventHandler(this.toolStripButton_calibrate_Click);
            // 
            // toolStripButton_settings
            // 
            this.toolStripButton_settings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_settings.Image = global::RALVANOR.Properties.Resources.preferences_desktop;
            resources.ApplyResources(this.toolStripButton_settings, "toolStripButton_settings");
            this.toolStripButton_settings.Name = "toolStripButton_settings";
            this.toolStripButton_settings.Click += new System.EventHandler(this.toolStripButton_settings_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButton_Library
            // 
            this.toolStripButton_Library.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Library.Image = global::RALVANOR.Properties.Resources.accessories_dictionary;
            resources.ApplyResources(this.toolStripButton_Library, "toolStripButton_Library");
            this.toolStripButton_Library.Name = "toolStripButton_Library";
            this.toolStripButton_Library.Click += new System.EventHandler(this.toolStripButton_Library_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButton_archive
            // 
            resources.ApplyResources(this.toolStripButton_archive, "toolStripButton_archive");
            this.toolStripButton_archive.Image = global::RALVANOR.Properties.Resources.gpk_log;
            this.toolStripButton_archive.Name = "toolStripButton_archive";
            this.toolStripButton_archive.Click += new System.EventHandler(this.toolStripButton_archive_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton_service
            // 
            resources.ApplyResources(this.toolStripButton_service, "toolStripButton_service");
            this.toolStripButton_service.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_mute,
            this.toolStripButton_hardreset,
            this.сброситьФлагОткрытияКорпусаToolStripMenuItem,
            this.сброситьЛогToolStripMenuItem,
            this.toolStripButton_screen_refresh,
            this.toolStripSeparator9,
            this.toolStripButton_passport_load,
            this.toolStripMenuItem_passport_save,
            this.toolStripSeparator8,
            this.сбросЗащитыТCСенсораToolStripMenuItem});
            this.toolStripButton_service.Image = global::RALVANOR.Properties.Resources.applications_utilities;
            this.toolStripButton_service.Name = "toolStripButton_service";
            this.toolStripButton_service.ButtonClick += new System.EventHandler(this.toolStripButton_service_ButtonClick);
            // 
            // toolStripButton_mute
            // 
            this.toolStripButton_mute.Image = global::RALVANOR.Properties.Resources.audio_volume_muted;
            resources.ApplyResources(this.toolStripButton_mute, "toolStripButton_mute");
            this.toolStripButton_mute.Name = "toolStripButton_mute";
            this.toolStripButton_mute.Click += new System.EventHandler(this.toolStripButton_mute_Click);
            // 
            // toolStripButton_hardreset
            // 
            this.toolStripButton_hardreset.Image = global::RALVANOR.Properties.Resources.xfce4_cpugraph_plugin;
            resources.ApplyResources(this.toolStripButton_hardreset, "toolStripButton_hardreset");
            this.toolStripButton_hardreset.Name = "toolStripButton_hardreset";
            this.toolStripButton_hardreset.Click += new System.EventHandler(this.toolStripButton_hardreset_Click);
            // 
            // сброситьФлагОткрытияКорпусаToolStripMenuItem
            // 
            resources.ApplyResources(this.сброситьФлагОткрытияКорпусаToolStripMenuItem, "сброситьФлагОткрытияКорпусаToolStripMenuItem");
            this.сброситьФлагОткрытияКорпусаToolStripMenuItem.Image = global::RALVANOR.Properties.Resources._21;
            this.сброситьФлагОткрытияКорпусаToolStripMenuItem.Name = "сброситьФлагОткрытияКорпусаToolStripMenuItem";
            this.сброситьФлагОткрытияКорпусаToolStripMenuItem.Click += new System.EventHandler(this.сброситьФлагОткрытияКорпусаToolStripMenuItem_Click);
            // 
            // сброситьЛогToolStripMenuItem
            // 
            resources.ApplyResources(this.сброситьЛогToolStripMenuItem, "сброситьЛогToolStripMenuItem");
            this.сброситьЛогToolStripMenuItem.Image = global::RALVANOR.Properties.Resources._11;
            this.сброситьЛогToolStripMenuItem.Name = "сброситьЛогToolStripMenuItem";
            this.сброситьЛогToolStripMenuItem.Click += new System.EventHandler(this.сброситьЛогToolStripMenuItem_Click);
            // 
            // toolStripButton_screen_refresh
            // 
            resources.ApplyResources(this.toolStripButton_screen_refresh, "toolStripButton_screen_refresh");
            this.toolStripButton_screen_refresh.Image = global::RALVANOR.Properties.Resources.vm_import_wizard;
            this.toolStripButton_screen_refresh.Name = "toolStripButton_screen_refresh";
            this.toolStripButton_screen_refresh.Click += new System.EventHandler(this.toolStripButton_screen_refresh_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripButton_passport_load
            // 
            resources.ApplyResources(this.toolStripButton_passport_load, "toolStripButton_passport_load");
            this.toolStripButton_passport_load.Image = global::RALVANOR.Properties.Resources.document_open;
            this.toolStripButton_passport_load.Name = "toolStripButton_passport_load";
            this.toolStripButton_passport_load.Click += new System.EventHandler(this.toolStripButton_passport_load_Click);
            // 
            // toolStripMenuItem_passport_save
            // 
            resources.ApplyResources(this.toolStripMenuItem_passport_save, "toolStripMenuItem_passport_save");
            this.toolStripMenuItem_passport_save.Image = global::RALVANOR.Properties.Resources.document_save1;
            this.toolStripMenuItem_passport_save.Name = "toolStripMenuItem_passport_save";
            this.toolStripMenuItem_passport_save.Click += new System.EventHandler(this.toolStripMenuItem_passport_save_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // сбросЗащитыТCСенсораToolStripMenuItem
            // 
            resources.ApplyResources(this.сбросЗащитыТCСенсораToolStripMenuItem, "сбросЗащитыТCСенсораToolStripMenuItem");
            this.сбросЗащитыТCСенсораToolStripMenuItem.Image = global::RALVANOR.Properties.Resources._331;
            this.сбросЗащитыТCСенсораToolStripMenuItem.Name = "сбросЗащитыТCСенсораToolStripMenuItem";
            this.сбросЗащитыТCСенсораToolStripMenuItem.Click += new System.EventHandler(this.сбросЗащитыТCСенсораToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton_about
            // 
            this.toolStripButton_about.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_about.Image = global::RALVANOR.Properties.Resources.help_contents;
            resources.ApplyResources(this.toolStripButton_about, "toolStripButton_about");
            this.toolStripButton_about.Name = "toolStripButton_about";
            this.toolStripButton_about.Click += new System.EventHandler(this.toolStripButton_about_Click);
            // 
            // toolStripSplitButton_ROMA
            // 
            resources.ApplyResources(this.toolStripSplitButton_ROMA, "toolStripSplitButton_ROMA");
            this.toolStripSplitButton_ROMA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ROMA_secretCode1,
            this.ROMA_secretCode2,
            this.ROMA_secretCode3});
            this.toolStripSplitButton_ROMA.Image = global::RALVANOR.Properties.Resources.face_glasses;
            this.toolStripSplitButton_ROMA.Name = "toolStripSplitButton_ROMA";
            this.toolStripSplitButton_ROMA.ButtonClick += new System.EventHandler(this.toolStripSplitButton_ROMA_ButtonClick);
            // 
            // ROMA_secretCode1
            // 
            this.ROMA_secretCode1.Image = global::RALVANOR.Properties.Resources.preferences_system_privacy;
            resources.ApplyResources(this.ROMA_secretCode1, "ROMA_secretCode1");
            this.ROMA_secretCode1.Name = "ROMA_secretCode1";
            this.ROMA_secretCode1.Click += new System.EventHandler(this.ROMA_secretCode1_Click);
            // 
            // ROMA_secretCode2
            // 
            resources.ApplyResources(this.ROMA_secretCode2, "ROMA_secretCode2");
            this.ROMA_secretCode2.Name = "ROMA_secretCode2";
            this.ROMA_secretCode2.Click += new System.EventHandler(this.ROMA_secretCode2_Click);
            // 
            // ROMA_secretCode3
            // 
            resources.ApplyResources(this.ROMA_secretCode3, "ROMA_secretCode3");
            this.ROMA_secretCode3.Name = "ROMA_secretCode3";
            this.ROMA_secretCode3.Click += new System.EventHandler(this.ROMA_secretCode3_Click);
            // 
            // toolStripButton_offline
            // 
            resources.ApplyResources(this.toolStripButton_offline, "toolStripButton_offline");
            this.toolStripButton_offline.Image = global::RALVANOR.Properties.Resources.folder_open;
            this.toolStripButton_offline.Name = "toolStripButton_offline";
            this.toolStripButton_offline.Click += new System.EventHandler(this.toolStripButton_offline_Click);
            // 
            // tsB_Update
            // 
            resources.ApplyResources(this.tsB_Update, "tsB_Update");
            this.tsB_Update.Image = global::RALVANOR.Properties.Resources.fw_update;
            this.tsB_Update.Name = "tsB_Update";
            this.tsB_Update.Click += new System.EventHandler(this.tsB_Update_Click);
            // 
            // toolStripButton_lang
            // 
            resources.ApplyResources(this.toolStripButton_lang, "toolStripButton_lang");
            this.toolStripButton_lang.Image = global::RALVANOR.Properties.Resources.lang_eng;
            this.toolStripButton_lang.Name = "toolStripButton_lang";
            this.toolStripButton_lang.Click += new System.EventHandler(this.toolStripButton_lang_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // openFirmWare
            // 
            this.openFirmWare.FileName = "pg_414xxxx.hex";
            resources.ApplyResources(this.openFirmWare, "openFirmWare");
            this.openFirmWare.FileOk += new System.ComponentModel.CancelEventHandler(this.openFirmWare_FileOk);
            // 
            // Form_UserConfigurator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form_UserConfigurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_UserConfigurator_FormClosing);
            this.Load += new System.EventHandler(this.Form_UserConfigurator_Load);
            this.Shown += new System.EventHandler(this.Form_UserConfigurator_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tab_Sens1.ResumeLayout(false);
            this.tab_Sens1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tab_Sens2.ResumeLayout(false);
            this.tab_Sens2.PerformLayout();
            this.tab_Sens3.ResumeLayout(false);
            this.tab_Sens3.PerformLayout();
            this.tab_Sens4.ResumeLayout(false);
            this.tab_Sens4.PerformLayout();
            this.tab_Summary.ResumeLayout(false);
            this.tab_Summary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImmobilityTimerNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.tab_Service.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Device_numericUpDown_interval)).EndInit();
            this.tabWireless.ResumeLayout(false);
            this.tabWireless.PerformLayout();
            this.contextMenuStrip_text_propertes.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Main window for configuring a device with four sensor channels. The constructor builds the
 * controls, drops the graph window so it can be made again later, and hides the service-only parts
 * unless the program is in service mode. It then loads the sensor library and makes four rolling
 * plot buffers each for readings, minimums and maximums. A background worker is steered through
 * BW_ACTION, which holds the next ActionCode it performs, and it reports back StatusCode values as
 * integers through ReportProgress. CreateInputTable builds the inputs grid, whose rows depend on
 * service mode and Lang. UpdateColorControls applies the dark theme to the control tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using LIB_414;

namespace RALVANOR
{
    public partial class Form_UserConfigurator : Form
    {
        /// <summary>
        /// Read once from application settings when the form is created, and shown in the window
        /// title next to the build date.
        /// </summary>
        private string VERSIA = RALVANOR.Properties.Settings.Default.versionPO;

        /// <summary>
        /// The background used by UpdateColorControls for nearly every control type. It is public,
        /// so other code can read or replace it before the theme is applied.
        /// </summary>
        public Color _colorDark = Color.FromArgb(23, 23, 23);
        /// <summary>
        /// Taken from zedGraphControl1 at the end of the constructor, and null before that point.
        /// </summary>
        private MasterPane _plot_masterPane;
        /// <summary>
        /// One rolling buffer per sensor, at indexes 0 to 3, each holding at most _plot_capacity
        /// points. Once a buffer is full, adding a point drops the oldest one, so only the latest
        /// 100 points remain.
        /// </summary>
        private List<RollingPointPairList> _plot_list_data;
        /// <summary>
        /// Minimum trace buffers, indexed the same way as _plot_list_data.
        /// </summary>
        private List<RollingPointPairList> _plot_list_min;
        /// <summary>
        /// Maximum trace buffers, indexed the same way as _plot_list_data.
        /// </summary>
        private List<RollingPointPairList> _plot_list_max;
        private List<LineItem> _plot_list_line;
        /// <summary>
        /// Running minimum per sensor. The constructor fills it so that the first reading always
        /// replaces it.
        /// </summary>
        private double[] _plot_min_values;
        /// <summary>
        /// Running maximum per sensor, starting at 0 for each of the four sensors.
        /// </summary>
        private double[] _plot_max_values;
        /// <summary>
        /// Capacity given to all twelve rolling buffers when they are created, so changing it later
        /// does not resize buffers that already exist.
        /// </summary>
        private UInt16 _plot_capacity = 100;
        private UInt32 _plot_currentx = 0;
        /// <summary>
        /// False selects the Russian row labels in CreateInputTable, and true selects the English
        /// ones.
        /// </summary>
        public Boolean Lang = false;

        /// <summary>
        /// The action the background worker performs on its next pass. It starts at DISCONNECT, and
        /// resetFlags puts it back there.
        /// </summary>
        public ActionCode BW_ACTION = ActionCode.DISCONNECT;
        public Boolean TOGGLE = false;

        private UInt16 PARAM_ON_OFF = 0;
        private UInt16 PARAM_ON_OFF2 = 0;
        private UInt16 PARAM_ON_OFF3 = 0;

        private UInt16 IMMOBILITY_TIMER = 0;

        private Utils.Codes ROMIN_SECRET_CODE = Utils.Codes.None;

        /// <summary>
        /// Starts false, so the form begins in connected-device mode unless other code sets it.
        /// </summary>
        public Boolean isOFFLINE_MODE = false;

        private string err_list = "";

        /// <summary>
        /// Действие, которое выполняет фоновый обработчик (backgroundWorker) на следующем проходе.
        /// </summary>
        public enum ActionCode
        {
            /// <summary>
            /// DISCONNECT is the first member and so has value 0, which makes it the default value
            /// of ActionCode.
            /// </summary>
            DISCONNECT,
            READ_CONFIG,
            READ_INPUT,
            PAUSE,
            WRITE_USER_SENS1,
            WRITE_USER_SENS2,
            WRITE_USER_SENS3,
            WRITE_USER_SENS4,
            WRITE_SYSTEM_SENS1,
            WRITE_SYSTEM_SENS2,
            WRITE_SYSTEM_SENS3,
            WRITE_SYSTEM_SENS4,
            WRITE_PARAMS_ONOFF,
            WRITE_INTERVAL,
            WRITE_SERIAL,
            WRITE_TIME_DEVICE,
            WRITE_TIME_CALIB,
            WRITE_TIME_BUILD,
            WRITE_Lora_Params,
            CALIBRATING_OPEN,
            CALIBRATING_ZERO,
            CALIBRATING_RANGE,
            CALIBRATING_CANCEL,
            MUTE_DEVICE,
            HARD_RESET,
            SCREEN_REFRESH,
            ABORT_OPENFLAG,
            ABORT_LOG,
            ABORT_LOG_WRITE_PARAMS_ONOFF,
            CLEAR_OVER_TC,
            ROMIN_CODE
        }

        /// <summary>
        /// Состояние, которое фоновый обработчик передаёт через ReportProgress (числом).
        /// </summary>
        public enum StatusCode
        {
            /// <summary>
            /// The values are written out because they travel as plain integers through
            /// ReportProgress. Adding a member does not shift the number of any existing one, and a
            /// received int maps back by casting.
            /// </summary>
            Disconnected = 0,
            Connected = 1,
            WriteCode = 2,
            ReadConfig = 3,
            ReadInputs = 4,
            WriteConfig = 5,
            Calib_Opened = 6,
            Calib_Stable = 7,
            Calib_Unstable = 8,
            Calib_Zero_Start = 9,
            Calib_Zero_Ok = 10,
            Calib_Zero_Error = 11,
            Calib_Update = 12,
            Calib_Zero_Stop = 13,
            Calib_Range_Start = 14,
            Calib_Range_Ok = 15,
            Calib_Range_Error = 16,
            Calib_Range_Stop = 17,
            Message = 18,
            Paused = 19,
            Error = 20,
            Version_Error = 21
        }
        private Int64 ERRORS = 0;

        /// <summary>
        /// The controls below are created by InitializeComponent, which the constructor calls
        /// first. Every one of them is null until that call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_connect;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_read_config;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_calibrate;
        private ToolStripButton toolStripButton_settings;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton_about;
        private ToolStripButton toolStripButton_Library;
        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        public TabPage tab_Sens1;
        public TabPage tab_Sens2;
        public TabPage tab_Sens3;
        public TabPage tab_Sens4;
        private DataGridView dataGridView1;
        private Button button_sens1_change;
        private Label label5;
        private Button button_sens2_change;
        private Label label2;
        private Button button_sens3_change;
        private Label label3;
        private Button button_sens4_change;
        private Label label4;
        private Button button_sens1_write;
        private Button button_sens2_write;
        private Button button_sens3_write;
        private Button button_sens4_write;
        private TabPage tab_Summary;
        private CheckBox Param_checkBox_EnableOFF_WithoutDock;
        private CheckBox Param_checkBox_Remove_CalibMenu;
        private CheckBox Param_checkBox_EC1_Autocalib;
        public System.ComponentModel.BackgroundWorker backgroundWorker;
        private ToolStripStatusLabel label_status;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem context_SysSettings;
        private Button Device_button_system_datetime;
        private Button Device_button_write_date;
        private Label label9;
        private MaskedTextBox Device_maskedTextBox_datetime;
        private TabPage tab_Service;
        private Button Device_button_system_datetime2;
        private Button Device_button_save_veryfy_time;
        private Button button_write_interval;
        private Button button_write_serial;
        private TextBox Device_textBox_serial;
        private NumericUpDown Device_numericUpDown_interval;
        private MaskedTextBox Device_maskedTextBox_verify;
        private Label label7;
        private Label label8;
        private Label label10;
        private Label label11;
        private Button button_write_active_sensors;
        private CheckBox Param_checkBox_IRTC_Autocalib;
        private CheckBox Param_checkBox_O2_Autocalib;
        private CheckBox Param_checkBox_EC2_Autocalib;
        private Button button_write_onoff_params;
        public RichTextBox tb_logs;
        private CheckBox Service_checkBox_Sens4;
        private CheckBox Service_checkBox_Sens3;
        private CheckBox Service_checkBox_Sens2;
        private CheckBox Service_checkBox_Sens1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSplitButton toolStripButton_service;
        private ToolStripMenuItem toolStripButton_mute;
        private ToolStripMenuItem toolStripButton_hardreset;
        private ToolStripMenuItem toolStripButton_screen_refresh;
        private Button button_system_config_editor;
        public ControlSensorUser controlSensorUser1;
        public ControlSensorUser controlSensorUser2;
        public ControlSensorUser controlSensorUser3;
        public ControlSensorUser controlSensorUser4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton_archive;
        private ToolStripSeparator toolStripSeparator4;
        private Button Device_button_save_build_time;
        private Label label1;
        private MaskedTextBox Device_maskedTextBox_build;
        private Button Device_button_system_datetime3;
        private ToolStripSplitButton toolStripSplitButton_ROMA;
        private ToolStripMenuItem ROMA_secretCode1;
        private ToolStripMenuItem ROMA_secretCode2;
        private ToolStripMenuItem ROMA_secretCode3;
        private ComboBox comboBox_sensor_select;
        private Label label16;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripButton_passport_load;
        private ToolStripMenuItem toolStripMenuItem_passport_save;
        private ToolStripButton toolStripButton_lang;
        private PictureBox pictureBox_banner;
        private CheckBox Param_checkBox_limit_I;
        private ZedGraphControl zedGraphControl1;
        private DataGridViewTextBoxColumn Column_Inputs_Param;
        private DataGridViewTextBoxColumn Column_Inputs_Value;
        private ContextMenuStrip contextMenuStrip_text_propertes;
        private ToolStripMenuItem context_rtb_markall;
        private ToolStripMenuItem context_rtb_copy;
        private ToolStripMenuItem context_rtb_clear;
        private ToolStripButton toolStripButton1;
        private CheckBox Param_checkBox_disable_check_on_start_EC2;
        private CheckBox Param_checkBox_disable_check_on_start_EC1;
        private CheckBox Param_checkBox_dispaly_onoff_in_menu;
        private ToolStripStatusLabel label_status_port;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private CheckBox Param_checkBox_TC_temp;
        private CheckBox Param_checkBox_EC2_temp;
        private CheckBox Param_checkBox_O2_temp;
        private CheckBox Param_checkBox_EC1_temp;
        private CheckBox Param_checkBox_TC_linear;
        private CheckBox Param_checkBox_EC2_linear;
        private CheckBox Param_checkBox_O2_linear;
        private CheckBox Param_checkBox_EC1_linear;
        private Label label17;
        private ToolStripMenuItem сброситьЛогToolStripMenuItem;
        private ToolStripMenuItem сброситьФлагОткрытияКорпусаToolStripMenuItem;
        private ToolStripButton toolStripButton_offline;
        private ComboBox comboBox_sensor_select2;
        private Label label15;
        private Panel panel1;
        private OpenFileDialog openFirmWare;
        private ToolStripButton tsB_Update;
        private ToolStripMenuItem сбросЗащитыТCСенсораToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private CheckBox Params_chb_disTCprot;
        private CheckBox Params_chb_heatECCheck;
        private CheckBox Params_chb_disMosCheck;
        private CheckBox Params_chb_rotetescreen;
        private NumericUpDown numericUpDown1;
        private Label label6;
        private NumericUpDown ImmobilityTimerNumeric;
        private Label label18;
        private TabPage tabWireless;
        private Label lbDevEUI;
        private Label lbOTAAAppSKey;
        private Label lbOTAAppEUI;
        private ComboBox cbWirelessMod;
        private Label lbABPAppSkey;
        private Label lbNwkSKey;
        private Label label19;
        private TextBox tbDevEUI;
        private TextBox tbOTAAAppSkey;
        private TextBox tbOTAAAppEUI;
        private TextBox tbABPAppSkey;
        private TextBox tbNwkSkey;
        private Button btnRecordLora;
        private TextBox tbDevAddr;
        private Label lbDevAddr;
        private Label label21;
        private Label label20;
        private CheckBox specialArchiveCheck;
        private CheckBox clearLogCheck;


        public Form_UserConfigurator()
        {
            // Must come first, because every later step in the constructor reads control fields
            // that this call creates.
            InitializeComponent();
            // ZedGraphControl makes its window in its own constructor, before it has a parent; under
            // Mono that window stays outside the form once the graph is hidden before the form is
            // shown (UI_offline), so it is dropped here and made anew where the graph is shown.
            typeof(Control).GetMethod("DestroyHandle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(zedGraphControl1, null);

            UI_offline();

            // Gives each sensor control a reference back to this form. The four controls
            // correspond to the four sensor tabs.
            controlSensorUser1._parent = this;
            controlSensorUser2._parent = this;
            controlSensorUser3._parent = this;
            controlSensorUser4._parent = this;

            // Outside service mode the service tab is taken out of the TabControl, so it cannot be
            // selected. The tab_Service field still refers to the removed page.
            if (!Program.SERVICE_MODE)
            {
                tabControl1.TabPages.Remove(tab_Service);
            }

            // The menu item stays in the menu but is shown only in service mode.
            сброситьФлагОткрытияКорпусаToolStripMenuItem.Visible = Program.SERVICE_MODE;

            // Loads the sensor library from the path in settings. A missing file and an unparsable
            // file both throw here, so both end up in the single message box below.
            try
            {
                Library.FILE_SENSOR_LIST = RALVANOR.Properties.Settings.Default.LIB_PATH;
                // The existence check runs before the parse so that a missing file gets its own
                // message instead of a parse failure.
                if (!File.Exists(Library.FILE_SENSOR_LIST)) throw new Exception("Файл библиотеки не найден");
                if (!Utils.LoadSensorList()) throw new Exception("Невозможно распознать файл библиотеки...");
            }
            catch (Exception e)
            {
                // The error is only reported, and the constructor goes on. The form still opens
                // with its title and plot buffers set, but with whatever sensor list Utils holds
                // after the failed load.
                MessageBox.Show(this, "Возникла ошибка при загрузке файла библиотеки: " + e.Message);
            }

            // The build date is taken from the executing assembly's linker time. It reflects when
            // the program was built, not the version setting.
            DateTime buildDate = Program.GetLinkerTime(System.Reflection.Assembly.GetExecutingAssembly(), null);
            // The "d" format is the current culture's short date, so the title's date layout
            // follows the system locale.
            this.Text = "ПГ-414. Версия " + VERSIA + " от " + buildDate.ToString("d");

            // The plot state is created last in the constructor, so any method the constructor
            // called earlier runs before these lists exist.
            _plot_masterPane = zedGraphControl1.MasterPane;
            _plot_list_data = new List<RollingPointPairList>();
            _plot_list_min = new List<RollingPointPairList>();
            _plot_list_max = new List<RollingPointPairList>();
            // Min starts at UInt16.MaxValue and max at 0 so the first real reading replaces both.
            // It is the largest UInt16, so any 16-bit reading is at or below it.
            _plot_min_values = new double[4];
            _plot_max_values = new double[4];
            _plot_min_values[0] = UInt16.MaxValue;
            _plot_min_values[1] = UInt16.MaxValue;
            _plot_min_values[2] = UInt16.MaxValue;
            _plot_min_values[3] = UInt16.MaxValue;
            _plot_max_values[0] = 0;
            _plot_max_values[1] = 0;
            _plot_max_values[2] = 0;
            _plot_max_values[3] = 0;
            _plot_list_line = new List<LineItem>();

            // Four data buffers are added in order, so list index 0 to 3 is the sensor index used
            // by the min/max arrays too.
            _plot_list_data.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_data.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_data.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_data.Add(new RollingPointPairList(_plot_capacity));

            // Four minimum-trace buffers, matched by index to the data buffers above.
            _plot_list_min.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_min.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_min.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_min.Add(new RollingPointPairList(_plot_capacity));

            // Four maximum-trace buffers, matched by index to the data buffers above.
            _plot_list_max.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_max.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_max.Add(new RollingPointPairList(_plot_capacity));
            _plot_list_max.Add(new RollingPointPairList(_plot_capacity));
        }

        /// <summary>
        /// Applies the dark theme recursively to myControl's children and their children.
        /// </summary>
        public void UpdateColorControls(Control myControl)
        {
            // Only walks the children of myControl. If myControl has no children, the loop body
            // never runs, and nothing is recolored, not even the form.
            foreach (Control c in myControl.Controls)
            {
                // These five assignments do not depend on c and are repeated for every child at
                // every level of the recursion. They leave the form and the four sensor tabs dark
                // whenever at least one child exists.
                BackColor = _colorDark;
                tab_Sens1.BackColor = _colorDark;
                tab_Sens2.BackColor = _colorDark;
                tab_Sens3.BackColor = _colorDark;
                tab_Sens4.BackColor = _colorDark;
                // Recurses before styling c itself, so a control's descendants get their colors
                // first and the control's own branch is applied afterwards.
                UpdateColorControls(c);
                // Only the first matching type check is applied. A control that matches several of
                // the listed types gets the colors of the earliest branch that accepts it.
                if (c is Label myLable)
                {
                    // A transparent label shows its parent's dark background behind white text.
                    myLable.BackColor = Color.Transparent;
                    myLable.ForeColor = Color.White;
                }
                else if (c is TextBox myTextBox)
                {
                    myTextBox.BackColor = _colorDark;
                    myTextBox.ForeColor = Color.White;
                }
                else if (c is NumericUpDown myNumericUpDown)
                {
                    myNumericUpDown.BackColor = _colorDark;
                    myNumericUpDown.ForeColor = Color.White;
                }
                else if (c is Form myForm)
                {
                    myForm.BackColor = _colorDark;
                    myForm.ForeColor = Color.White;
                }
                else if (c is UserControl myUserControl)
                {
                    myUserControl.BackColor = _colorDark;
                    myUserControl.ForeColor = Color.White;
                }
                else if (c is ToolStrip mySToolStrip)
                {
                    mySToolStrip.BackColor = _colorDark;
                    mySToolStrip.ForeColor = Color.White;
                }
                else if (c is DataGridView myDataGridView)
                {
                    myDataGridView.BackColor = _colorDark;
                    myDataGridView.RowsDefaultCellStyle.BackColor = Color.Black;
                    myDataGridView.DefaultCellStyle.BackColor = Color.Black;
                    myDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.Gray;
                }
                else if (c is SplitContainer mySplitContainer)
                {
                    mySplitContainer.BackColor = _colorDark;
                    mySplitContainer.ForeColor = Color.White;
                }
                else if (c is ControlSensorUser myControlSensorUser)
                {
                    myControlSensorUser.BackColor = _colorDark;
                    myControlSensorUser.ForeColor = Color.White;
                }
                else if (c is TabControl myTabControl)
                {
                    myTabControl.BackColor = _colorDark;
                    myTabControl.ForeColor = Color.White;
                }
                else if (c is TabPage myTabPage)
                {
                    myTabPage.BackColor = _colorDark;
                    myTabPage.ForeColor = Color.White;
                }
                else
                {
                    // Any control type not listed above still gets the dark background and white
                    // text.
                    c.BackColor = _colorDark;
                    c.ForeColor = Color.White;
                }
            }
        }

        public void resetFlags()
        {
            // Returns the worker to DISCONNECT, the same value BW_ACTION starts with.
            BW_ACTION = ActionCode.DISCONNECT;
        }

        private void Draw_MinMax(GraphPane graphPane, Double min, Double max)
        {
            // Clearing removes every GraphObj on the pane, not only earlier min/max lines. Calling
            // this on each update keeps exactly two lines instead of piling them up.
            graphPane.GraphObjList.Clear();

            // The lines run across the current X scale only. For example, with a scale of 0 to 100
            // and min = 3, the first line goes from (0,3) to (100,3). If the axis later moves, the
            // lines no longer span the pane until this is called again.
            LineObj line1 = new LineObj(Color.Red, graphPane.XAxis.Scale.Min, min,
                                                    graphPane.XAxis.Scale.Max, min);
            LineObj line2 = new LineObj(Color.Red, graphPane.XAxis.Scale.Min, max,
                                                    graphPane.XAxis.Scale.Max, max);
            graphPane.GraphObjList.Add(line1);
            graphPane.GraphObjList.Add(line2);
        }

        public void CreateInputTable()
        {
            // The grid is emptied first, so calling this again after a language change rebuilds
            // the table and leaves no duplicate rows.
            dataGridView1.Rows.Clear();

            // Four fixed layouts are chosen by service mode and Lang, and each row starts with an
            // "unknown" placeholder value.
            if (Program.SERVICE_MODE) {
                if (!Lang)
                {
                    // The service layout has 31 rows and no factory number. Software version is
                    // row 0 here, but row 1 in the normal layout, so a parameter's row index
                    // differs between modes.
                    dataGridView1.Rows.Add(new Object[] { "Версия ПО", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Версия загрузчика", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Версия аппаратной части", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Ошибки", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Текущее время", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Дата последней калибровки", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Дата сборки", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Адрес модбас", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Наработка в часах", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Датчик температуры №1", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Датчик температуры №2", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Давление", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Vref", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Батарея вольтаж, В", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Заряд батареи  в процентах", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. АЦП", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. мВ", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. Концентрация", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. Значение на дисплее", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. АЦП", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. мВ", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. Концентрация", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. Значение на дисплее", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. АЦП", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. мВ", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. Концентрация", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. Значение на дисплее", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. АЦП", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. мВ", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. Концентрация", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. Значение на дисплее", "Неизвестно" });
                }
                else 
                {
                    // English service rows, in the same order and count as the Russian ones above,
                    // so row indexes match whatever the language.
                    dataGridView1.Rows.Add(new Object[] { "Software version", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Loader version", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Hardware version", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Errors", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Time", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Date last verification", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Build date", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Modbus address", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Operating hours", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Temperature sensor №1", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Temperature sensor №2", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Pressure", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Vref", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Battery voltage, V", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Battery charge percentage", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. DAC", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. mV", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. Concentration", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. Display value", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. DAC", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. mV", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. Concentration", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. Display value", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. DAC", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. mV", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. Concentration", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. Display value", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. DAC", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. mV", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. Concentration", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. Display value", "unknown" });
                }
            }
            else {
                if (!Lang)
                {
                    // The normal layout has 17 rows. It starts with the factory number and leaves
                    // out the bootloader address, Vref, battery voltage and the per-sensor ADC,
                    // millivolt and display rows.
                    dataGridView1.Rows.Add(new Object[] { "Заводской номер", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Версия ПО", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Версия загрузчика", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Версия аппаратной части", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Ошибки", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Текущее время", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Дата последней калибровки", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Дата сборки", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Наработка в часах", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Датчик температуры №1", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Датчик температуры №2", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Давление", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "Заряд батареи, %", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. Концентрация", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. Концентрация", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. Концентрация", "Неизвестно" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. Концентрация", "Неизвестно" });
                }
                else
                {
                    // English normal rows, in the same order and count as the Russian normal
                    // layout.
                    dataGridView1.Rows.Add(new Object[] { "Factory number", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Software version", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Loader version", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Hardware version", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Errors", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Time", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Date last verification", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Build date", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Operating hours", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Temperature sensor №1", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Temperature sensor  №2", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Pressure", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "Battery charge, %", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC1]. Concentration", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[EC2]. Concentration", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[O2]. Concentration", "unknown" });
                    dataGridView1.Rows.Add(new Object[] { "[IR/TC]. Concentration", "unknown" });
                }
            }
            // Widens the parameter column so the longest labels fit.
            Column_Inputs_Param.Width = 300;
            // Sets light row colors that override the black rows UpdateColorControls gives the
            // grid, if that ran before this.
            dataGridView1.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Numbers each row header from 0 by its position, so the header shows the same
                // index that code uses to reach the row.
                row.HeaderCell.Value = String.Format("{0}", row.Index);
            }
        }
    }
}

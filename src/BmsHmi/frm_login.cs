/*
 * Runs the login dialog: the user picks a language and a link type (UART, ETHERNET or one of four
 * CAN adapters), and on Connect the form opens the shared Globals.hmi link and scans for a device.
 * At Load it reads preference\login.json into login_json and copies the last used link's settings
 * into the controls. After a link opens, save_login_param writes the current choices back to that
 * file. Globals.hmi, Globals.lang and login_json are shared across the handlers, and login_json
 * must be loaded before update_login_param or save_login_param touches its map. The "..." button
 * widens the form to show the CAN channel half.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BmsHmi.Component;
using BmsHmi.Frm;
using Common;
using MetroFramework.Controls;
using MetroFramework.Forms;
using MyHelper;
using Newtonsoft.Json;

namespace BmsHmi
{
    public class frm_login : MetroForm
    {
        /// <summary>
        /// Tells whether the window is maximized, so dragging is skipped in that state.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool IsZoomed(IntPtr hwnd);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Parsed login.json; stays null until load_login_param succeeds, and the dictionary
        /// lookups below depend on it.
        /// </summary>
        private LoginJson login_json;
        /// <summary>
        /// True while the form is widened to 600 so the settings half on the right is visible.
        /// </summary>
        private bool is_cfg = false;

        private System.ComponentModel.IContainer components = null;
        private PictureBox pic_login;
        private MetroComboBox cbx_lange;
        private MetroComboBox cbx_comm_type;
        private Label label3;
        private Label label2;
        private Button btn_connect;
        private Button btn_cfg;
        private MetroComboBox cbx_comm_port;
        private Panel p_line;
        private Label label1;
        private MetroComboBox cbx_can_channel;
        private MetroLabel metroLabel1;
        private MetroComboBox cbx_comm_baudrate;
        private TextBoxPro txt_ip;
        private TextBoxPro txt_port_num;

        public frm_login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user drag the borderless form by its picture: the mouse capture is released and
        /// a non-client button-down on the caption area (0xA1 with 2) is sent, so Windows moves the
        /// window.
        /// </summary>
        private void pic_login_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!IsZoomed(this.Handle))
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, 0xA1, 2, 0);
                }
            }
        }

        /// <summary>
        /// Shows the Ethernet text boxes or the port and baud combos, then fills them from the
        /// saved entry for comm_type. If the map has no such key, the controls keep whatever they
        /// held.
        /// </summary>
        private void update_login_param(string comm_type)
        {
            comm_control_switch(comm_type == "ETHERNET");
            if (login_json.comm_config_map.ContainsKey(comm_type))
            {
                cbx_comm_type.Text = comm_type;
                if (comm_type == "ETHERNET")
                {
                    this.txt_port_num.Text = login_json.comm_config_map[comm_type].port;
                    // For ETHERNET the IP address is stored in the entry's baudrate field, and the
                    // TCP port is stored in port.
                    this.txt_ip.Text = login_json.comm_config_map[comm_type].baudrate;
                }
                else
                {
                    this.cbx_comm_port.Text = login_json.comm_config_map[comm_type].port;
                    this.cbx_comm_baudrate.Text = login_json.comm_config_map[comm_type].baudrate;
                }
                // Matches GCAN, CXCAN, USBCAN2 and USBCAN-2E-U, because each of these names
                // contains "CAN".
                if (comm_type.Contains("CAN"))
                {
                    this.cbx_can_channel.Text = login_json.comm_config_map[comm_type].channel;
                }
            }
        }

        /// <summary>
        /// A missing logo leaves the picture empty on white. The JSON is parsed next, and any
        /// exception propagates to frm_login_Load.
        /// </summary>
        private void load_login_param()
        {
            string logo_file = FileHelper.get_cur_path() + "\\logo\\login_logo.jpg";
            if (!FileHelper.is_file_exist(logo_file))
            {
                pic_login.Image = null;
                pic_login.BackColor = Color.White;
            }
            else
            {
                pic_login.Image = Image.FromFile(logo_file);
            }
            string json_file = FileHelper.get_cur_path() + "\\preference\\login.json";
            string json_str = JsonHelper.pre_handle(TextHelper.read(json_file));
            // A missing file gives null, which the conversion refuses, so it ends in the Load's
            // warning.
            login_json = JsonHelper.convert_to_class<LoginJson>(json_str);
            // Builds comm_config_map, which the ContainsKey lookups in update_login_param and
            // save_login_param read.
            login_json.comm_config_map_init();
            cbx_lange.Text = login_json.langue;
            update_login_param(login_json.last_comm_type);
        }

        /// <summary>
        /// Copies the visible controls into the entry for the selected link type and rewrites
        /// login.json as indented JSON. For a type missing from the map nothing is saved, not even
        /// the language.
        /// </summary>
        private void save_login_param()
        {
            string comm_type = cbx_comm_type.Text;
            if (login_json.comm_config_map.ContainsKey(comm_type))
            {
                login_json.last_comm_type = comm_type;
                if (comm_type == "ETHERNET")
                {
                    login_json.comm_config_map[comm_type].port = this.txt_port_num.Text;
                    login_json.comm_config_map[comm_type].baudrate = this.txt_ip.Text;
                }
                else
                {
                    login_json.comm_config_map[comm_type].port = this.cbx_comm_port.Text;
                    login_json.comm_config_map[comm_type].baudrate = this.cbx_comm_baudrate.Text;
                }
                if (comm_type.Contains("CAN"))
                {
                    login_json.comm_config_map[comm_type].channel = this.cbx_can_channel.Text;
                }
                login_json.langue = cbx_lange.Text;
                string json_file = FileHelper.get_cur_path() + "\\preference\\login.json";
                TextHelper.override_write(json_file, JsonConvert.SerializeObject(login_json, Formatting.Indented));
            }
        }

        private void frm_login_Load(object sender, EventArgs e)
        {
            // The client area is designed 600 wide. A width of 310 shows only the left column and
            // hides the CAN channel settings.
            this.Width = 310;
            p_line.Visible = false;
            // Messages shown before connecting (a missing login.json, no UART) need the language
            // table; btn_connect_Click builds it again with the chosen language.
            Globals.lang = new LangItem(0, JsonHelper.pre_handle(TextHelper.read(FileHelper.get_cur_path() + "\\preference\\language.json")));
            try
            {
                load_login_param();
            }
            catch (Exception)
            {
                Globals.message_show(this, "初始化配置文件丢失", MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                // Reports No to whoever shows this dialog when the settings file cannot be loaded.
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// Maps the dropdown positions onto the CAN driver's enums. The type index minus 2 skips
        /// UART and ETHERNET, so GCAN gives 0 and USBCAN2 (index 4) gives 2. Baud index 1 ("250
        /// kbps") becomes CanBaudrate value 1, and the port index is the device index. Errors are
        /// shown and yield false; otherwise the result is whether the link reports open.
        /// </summary>
        private bool hmi_can_init()
        {
            try
            {
                CanHelper.CanType can_type = (CanHelper.CanType)(cbx_comm_type.SelectedIndex - 2);
                Globals.hmi = new HmiComm(can_type,
                                          cbx_comm_port.SelectedIndex,
                                          cbx_can_channel.SelectedIndex,
                                          FileHelper.get_cur_path(),
                                          (CanHelper.CanBaudrate)cbx_comm_baudrate.SelectedIndex,
                                          0xE000_0000, 0x1FFF_FFFB);
            }
            catch (Exception e)
            {
                Globals.message_show(this, e.Message,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
                return false;
            }
            return Globals.hmi.is_open();
        }

        private bool hmi_uart_init()
        {
            try
            {
                // Takes the number before the space, so "115200 bps" becomes 115200. Text that is
                // not a number throws and ends in the failure message.
                int baudrate = Convert.ToInt32(cbx_comm_baudrate.Text.Split(' ')[0]);
                Globals.hmi = new HmiComm(cbx_comm_port.Text,
                                          baudrate,
                                          Parity.None);
            }
            catch (Exception)
            {
                Globals.message_show(this, "UART打开失败",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                return false;
            }
            return Globals.hmi.is_open();
        }

        private bool hmi_tcp_init()
        {
            try
            {
                // IP and port are passed as raw text. Any exception from opening is reported as a
                // failure.
                Globals.hmi = new HmiComm(this.txt_ip.Text, this.txt_port_num.Text);
            }
            catch (Exception)
            {
                Globals.message_show(this, "ETHERNET打开失败",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                return false;
            }
            return Globals.hmi.is_open();
        }

        /// <summary>
        /// The button stays disabled for the whole open-and-scan sequence, so a second click cannot
        /// start a parallel attempt.
        /// </summary>
        private void btn_connect_Click(object sender, EventArgs e)
        {
            btn_connect.Enabled = false;
            string lang_json_file = FileHelper.get_cur_path() + "\\preference\\language.json";
            // Rebuilds the language table with the chosen index, replacing the index-0 table built
            // at Load.
            Globals.lang = new LangItem(cbx_lange.SelectedIndex,
                                        JsonHelper.pre_handle(TextHelper.read(lang_json_file)));
            bool std_is_open = false;
            if (cbx_comm_type.Text == "UART")
            {
                std_is_open = hmi_uart_init();
            }
            else if (cbx_comm_type.Text == "ETHERNET")
            {
                std_is_open = hmi_tcp_init();
            }
            else
            {
                std_is_open = hmi_can_init();
            }

            if (std_is_open)
            {
                // Settings are saved as soon as the link opens, so they persist even if no device
                // is found afterwards.
                save_login_param();
                while (true)
                {
                    // The wait dialog runs modally on a thread-pool thread through BeginInvoke
                    // while update_architecture scans on this thread. It is then closed through
                    // Invoke.
                    WaitForm wait_form = new WaitForm("扫描设备", true);
                    var result = new MethodInvoker(delegate
                    {
                        wait_form.ShowDialog();
                    }).BeginInvoke(null, null);
                    int arch_result = FrmAdapt.update_architecture(false);
                    // Waits at most 10 ms for the wait dialog's thread before closing the dialog.
                    result.AsyncWaitHandle.WaitOne(10, true);
                    this.Invoke(new Action(delegate { wait_form.close(); }));
                    // 1 means no device found, and OK repeats the scan. 2 means the device is in
                    // boot mode, and the link is closed. Any other value accepts the login.
                    if (arch_result == 1)
                    {
                        if (Globals.message_show(this, "未检测到任何有效设备，是否继续搜索",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                        {
                            Globals.hmi.close();
                            break;
                        }
                    }
                    else if (arch_result == 2)
                    {
                        Globals.message_show(this, "设备处于Boot模式，请使用Reboot软件升级",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        Globals.hmi.close();
                        break;
                    }
                    else if (arch_result == 3)
                    {
                        DialogResult = DialogResult.OK;
                        break;
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                        break;
                    }

                }
            }
            else
            {
                Globals.message_show(this, "1.设备是否正确连接电脑\r\n 2.设备是否被其他软件占用\r\n 3.设备类型是否选择正确", MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
            }
            btn_connect.Enabled = true;
        }

        /// <summary>
        /// Flips between the narrow and the wide layout. The blue divider is shown only in the wide
        /// one.
        /// </summary>
        private void btn_cfg_Click(object sender, EventArgs e)
        {
            if (!is_cfg)
            {
                this.Width = 600;
                is_cfg = true;
            }
            else
            {
                this.Width = 310;
                is_cfg = false;
            }
            p_line.Visible = is_cfg;
        }

        /// <summary>
        /// Opens the link the same way as Connect but without saving settings or scanning; a
        /// successful open closes the dialog with OK.
        /// </summary>
        private void btn_enter_Click(object sender, EventArgs e)
        {
            bool std_is_open = false;
            if (cbx_comm_type.Text == "UART")
            {
                std_is_open = hmi_uart_init();
            }
            else if (cbx_comm_type.Text == "Ethernet")
            {

            }
            else
            {
                std_is_open = hmi_can_init();
            }

            if (std_is_open)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The Ethernet text boxes sit at the same positions as the port and baud combos (y 314 and
        /// 280), so only one pair may be visible at a time.
        /// </summary>
        private void comm_control_switch(bool is_eth)
        {
            txt_port_num.Visible = txt_ip.Visible = is_eth;
            cbx_comm_port.Visible = cbx_comm_baudrate.Visible = !is_eth;
        }

        private void cbx_comm_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sel_type = cbx_comm_type.Text;
            comm_control_switch(sel_type == "ETHERNET");
            // UART gets bps rates and the system's serial port names. With no ports found, a
            // warning is shown and the port list stays empty.
            if (sel_type == "UART")
            {
                cbx_comm_baudrate.Items.Clear();
                cbx_comm_baudrate.Items.AddRange(new object[] { "9600 bps", "19200 bps", "38400 bps", "115200 bps" });

                cbx_comm_port.Items.Clear();
                var comm_ports = SerialPort.GetPortNames();
                if (comm_ports == null || comm_ports.Count() == 0)
                {
                    Globals.message_show(this, "未检测到有效的UART设备，请确保UART设备连接到电脑且安装正确驱动", MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                }
                else
                {
                    cbx_comm_port.Items.AddRange(comm_ports);
                }
            }
            else if (sel_type == "ETHERNET")
            {

            }
            else//CAN
            {
                // CAN uses fixed device indices 0 to 3 and kbps rates. Their positions are the
                // indices hmi_can_init casts to the driver's types.
                cbx_comm_port.Items.Clear();
                cbx_comm_port.Items.AddRange(new object[] { "0", "1", "2", "3" });

                cbx_comm_baudrate.Items.Clear();
                cbx_comm_baudrate.Items.AddRange(new object[] { "125 kbps", "250 kbps", "500 kbps", "1000 kbps" });
            }
            // The lists are refilled before the saved values for this type are written into the
            // boxes.
            update_login_param(sel_type);
        }

        private void cbx_lange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Chinese" in cbx_lange, so only that index keeps the Chinese button text.
            if (cbx_lange.SelectedIndex != 0)
            {
                btn_connect.Text = "Connect";
            }
            else
            {
                btn_connect.Text = "连接";
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the two TextBoxPro boxes created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The item order of cbx_comm_type and cbx_comm_baudrate must match
        /// what hmi_can_init derives from SelectedIndex, and the Ethernet boxes start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_login));
            this.pic_login = new System.Windows.Forms.PictureBox();
            this.cbx_lange = new MetroFramework.Controls.MetroComboBox();
            this.cbx_comm_type = new MetroFramework.Controls.MetroComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_connect = new System.Windows.Forms.Button();
            this.btn_cfg = new System.Windows.Forms.Button();
            this.cbx_comm_port = new MetroFramework.Controls.MetroComboBox();
            this.p_line = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbx_can_channel = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.cbx_comm_baudrate = new MetroFramework.Controls.MetroComboBox();
            this.txt_port_num = new BmsHmi.Component.TextBoxPro(this.components);
            this.txt_ip = new BmsHmi.Component.TextBoxPro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_login)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_login
            // 
            this.pic_login.Image = ((System.Drawing.Image)(resources.GetObject("pic_login.Image")));
            this.pic_login.Location = new System.Drawing.Point(76, 42);
            this.pic_login.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pic_login.Name = "pic_login";
            this.pic_login.Size = new System.Drawing.Size(154, 170);
            this.pic_login.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_login.TabIndex = 3;
            this.pic_login.TabStop = false;
            this.pic_login.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_login_MouseDown);
            // 
            // cbx_lange
            // 
            this.cbx_lange.FormattingEnabled = true;
            this.cbx_lange.ItemHeight = 23;
            this.cbx_lange.Items.AddRange(new object[] { "Chinese", "English" });
            this.cbx_lange.Location = new System.Drawing.Point(53, 348);
            this.cbx_lange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx_lange.Name = "cbx_lange";
            this.cbx_lange.PromptText = "Chinese";
            this.cbx_lange.Size = new System.Drawing.Size(200, 29);
            this.cbx_lange.Style = MetroFramework.MetroColorStyle.Blue;
            this.cbx_lange.TabIndex = 4;
            this.cbx_lange.UseSelectable = true;
            this.cbx_lange.SelectedIndexChanged += new System.EventHandler(this.cbx_lange_SelectedIndexChanged);
            // 
            // cbx_comm_type
            // 
            this.cbx_comm_type.FormattingEnabled = true;
            this.cbx_comm_type.ItemHeight = 23;
            this.cbx_comm_type.Items.AddRange(new object[] { "UART", "ETHERNET", "GCAN", "CXCAN", "USBCAN2", "USBCAN-2E-U" });
            this.cbx_comm_type.Location = new System.Drawing.Point(53, 246);
            this.cbx_comm_type.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx_comm_type.Name = "cbx_comm_type";
            this.cbx_comm_type.PromptText = "USBCAN2";
            this.cbx_comm_type.Size = new System.Drawing.Size(200, 29);
            this.cbx_comm_type.Style = MetroFramework.MetroColorStyle.Blue;
            this.cbx_comm_type.TabIndex = 1;
            this.cbx_comm_type.UseSelectable = true;
            this.cbx_comm_type.SelectedIndexChanged += new System.EventHandler(this.cbx_comm_type_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(97, 472);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "All rights reserved.";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(54, 450);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "Copyright © 2022 Sample Devices Co.";
            // 
            // btn_connect
            // 
            this.btn_connect.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btn_connect.Location = new System.Drawing.Point(53, 404);
            this.btn_connect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(166, 30);
            this.btn_connect.TabIndex = 0;
            this.btn_connect.Text = "连接";
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // btn_cfg
            // 
            this.btn_cfg.Location = new System.Drawing.Point(223, 404);
            this.btn_cfg.Name = "btn_cfg";
            this.btn_cfg.Size = new System.Drawing.Size(30, 30);
            this.btn_cfg.TabIndex = 9;
            this.btn_cfg.Text = "...";
            this.btn_cfg.UseVisualStyleBackColor = true;
            this.btn_cfg.Click += new System.EventHandler(this.btn_cfg_Click);
            // 
            // cbx_comm_port
            // 
            this.cbx_comm_port.FormattingEnabled = true;
            this.cbx_comm_port.ItemHeight = 23;
            this.cbx_comm_port.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cbx_comm_port.Location = new System.Drawing.Point(53, 314);
            this.cbx_comm_port.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx_comm_port.Name = "cbx_comm_port";
            this.cbx_comm_port.PromptText = "0";
            this.cbx_comm_port.Size = new System.Drawing.Size(200, 29);
            this.cbx_comm_port.Style = MetroFramework.MetroColorStyle.Blue;
            this.cbx_comm_port.TabIndex = 4;
            this.cbx_comm_port.UseSelectable = true;
            // 
            // p_line
            // 
            this.p_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.p_line.Location = new System.Drawing.Point(301, 23);
            this.p_line.Name = "p_line";
            this.p_line.Size = new System.Drawing.Size(2, 460);
            this.p_line.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(329, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "CAN通道";
            // 
            // cbx_can_channel
            // 
            this.cbx_can_channel.FormattingEnabled = true;
            this.cbx_can_channel.ItemHeight = 23;
            this.cbx_can_channel.Items.AddRange(new object[] { "0", "1" });
            this.cbx_can_channel.Location = new System.Drawing.Point(413, 41);
            this.cbx_can_channel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx_can_channel.Name = "cbx_can_channel";
            this.cbx_can_channel.PromptText = "0";
            this.cbx_can_channel.Size = new System.Drawing.Size(137, 29);
            this.cbx_can_channel.Style = MetroFramework.MetroColorStyle.Blue;
            this.cbx_can_channel.TabIndex = 12;
            this.cbx_can_channel.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(0, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 23);
            this.metroLabel1.TabIndex = 0;
            // 
            // cbx_comm_baudrate
            // 
            this.cbx_comm_baudrate.FormattingEnabled = true;
            this.cbx_comm_baudrate.ItemHeight = 23;
            this.cbx_comm_baudrate.Items.AddRange(new object[] { "125 kbps", "250 kbps", "500 kbps", "1000 kbps" });
            this.cbx_comm_baudrate.Location = new System.Drawing.Point(53, 280);
            this.cbx_comm_baudrate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx_comm_baudrate.Name = "cbx_comm_baudrate";
            this.cbx_comm_baudrate.PromptText = "250 kbps";
            this.cbx_comm_baudrate.Size = new System.Drawing.Size(200, 29);
            this.cbx_comm_baudrate.Style = MetroFramework.MetroColorStyle.Blue;
            this.cbx_comm_baudrate.TabIndex = 19;
            this.cbx_comm_baudrate.UseSelectable = true;
            // 
            // txt_port_num
            // 
            this.txt_port_num.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txt_port_num.ForeColor = System.Drawing.Color.Gray;
            this.txt_port_num.Location = new System.Drawing.Point(53, 314);
            this.txt_port_num.Multiline = true;
            this.txt_port_num.Name = "txt_port_num";
            this.txt_port_num.Size = new System.Drawing.Size(200, 29);
            this.txt_port_num.TabIndex = 21;
            this.txt_port_num.Text = "6600";
            this.txt_port_num.Visible = false;
            // 
            // txt_ip
            // 
            this.txt_ip.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ip.ForeColor = System.Drawing.Color.Gray;
            this.txt_ip.Location = new System.Drawing.Point(53, 280);
            this.txt_ip.Multiline = true;
            this.txt_ip.Name = "txt_ip";
            this.txt_ip.Size = new System.Drawing.Size(200, 29);
            this.txt_ip.TabIndex = 20;
            this.txt_ip.Text = "192.168.2.200";
            this.txt_ip.Visible = false;
            // 
            // frm_login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.txt_port_num);
            this.Controls.Add(this.txt_ip);
            this.Controls.Add(this.cbx_comm_baudrate);
            this.Controls.Add(this.cbx_can_channel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.p_line);
            this.Controls.Add(this.btn_cfg);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbx_comm_port);
            this.Controls.Add(this.cbx_lange);
            this.Controls.Add(this.cbx_comm_type);
            this.Controls.Add(this.pic_login);
            this.DisplayHeader = false;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frm_login";
            this.Padding = new System.Windows.Forms.Padding(23, 42, 23, 28);
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frm_login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_login)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BmsHmi
{
    partial class FrmMain : global::BmsHmi.Component.HForm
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



        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            panel3 = new Panel();
            btn_console = new Button();
            panel_bar = new Panel();
            btn_tool = new Button();
            btn_data = new Button();
            btn_download = new Button();
            btn_param_cfg = new Button();
            btn_detail_info = new Button();
            pic_main = new PictureBox();
            lab_comm = new Label();
            pic_comm = new PictureBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            contextMenuStrip1 = new ContextMenuStrip(components);
            btn_time_adjust = new ToolStripMenuItem();
            btn_read_tag = new ToolStripMenuItem();
            btn_soft_test = new ToolStripMenuItem();
            btn_adapt = new ToolStripMenuItem();
            process_soc = new CCWin.SkinControl.SkinProgressBar();
            lab_max_temp_v = new Label();
            lab_min_temp_v = new Label();
            pictureBox2 = new PictureBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            label24 = new Label();
            label20 = new Label();
            label22 = new Label();
            lab_volt_state = new Label();
            lab_cur_state = new Label();
            lab_low_total_volt_v = new Label();
            lab_temp_state = new Label();
            lab_high_cell_volt_v = new Label();
            lab_soc_state = new Label();
            lab_low_cell_volt_v = new Label();
            lab_insu_state = new Label();
            lab_high_temp_v = new Label();
            lab_precharger_state = new Label();
            lab_low_temp_v = new Label();
            label18 = new Label();
            lab_sys_fault_v = new Label();
            lab_cable_state = new Label();
            lab_high_volt_diff_v = new Label();
            lab_high_temp_diff_v = new Label();
            lab_self_define = new Label();
            lab_soc_state_v = new Label();
            lab_relay_state = new Label();
            label17 = new Label();
            lab_open = new Label();
            label5 = new Label();
            label4 = new Label();
            label14 = new Label();
            lab_high_total_volt_v = new Label();
            lab_volt_cable_v = new Label();
            lab_ms_comm_v = new Label();
            lab_temp_cable_v = new Label();
            lab_low_iso_v = new Label();
            label10 = new Label();
            label21 = new Label();
            lab_adhsion_v = new Label();
            lab_open_v = new Label();
            lab_self_define_v = new Label();
            label16 = new Label();
            lab_bms_fault_v = new Label();
            lab_high_cur_v = new Label();
            skinLine1 = new CCWin.SkinControl.SkinLine();
            tableLayoutPanel2 = new TableLayoutPanel();
            label15 = new Label();
            label3 = new Label();
            label13 = new Label();
            lab_online_cell_num_v = new Label();
            lab_max_chg_cur_v = new Label();
            label6 = new Label();
            lab_ans_cur = new Label();
            lab_req_cur = new Label();
            lab_charger_connect = new Label();
            lab_charger_err = new Label();
            lab_ans_volt = new Label();
            lab_req_volt = new Label();
            label8 = new Label();
            label9 = new Label();
            label11 = new Label();
            label12 = new Label();
            label7 = new Label();
            lab_max_dis_cur_v = new Label();
            label2 = new Label();
            lab_max_volt_v = new Label();
            lab_min_volt_v = new Label();
            lab_online_temp_num_v = new Label();
            skinLine2 = new CCWin.SkinControl.SkinLine();
            lab_overview = new Label();
            lab_fault = new Label();
            tableLayoutPanel5 = new TableLayoutPanel();
            panel15 = new Panel();
            label58 = new Label();
            lab_cur_v = new Label();
            panel14 = new Panel();
            label23 = new Label();
            lab_total_volt_v = new Label();
            lab_cur = new Label();
            lab_total_volt = new Label();
            timer1 = new Timer(components);
            panel_top.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)pic_main).BeginInit();
            ((ISupportInitialize)pic_comm).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)pictureBox2).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            panel15.SuspendLayout();
            panel14.SuspendLayout();
            SuspendLayout();
            // 
            // panel_top
            // 
            panel_top.BackColor = Color.FromArgb(29, 79, 125);
            panel_top.Location = new Point(137, 1);
            panel_top.Size = new Size(762, 33);
            // 
            // btn_quit
            // 
            btn_quit.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            btn_quit.FlatAppearance.BorderSize = 0;
            btn_quit.FlatAppearance.MouseDownBackColor = Color.FromArgb(136, 202, 251);
            btn_quit.FlatAppearance.MouseOverBackColor = Color.FromArgb(15, 206, 255);
            btn_quit.Location = new Point(706, 0);
            btn_quit.Size = new Size(56, 33);
            btn_quit.Click += btn_quit_Click;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(29, 79, 125);
            panel3.Controls.Add(btn_console);
            panel3.Controls.Add(panel_bar);
            panel3.Controls.Add(btn_tool);
            panel3.Controls.Add(btn_data);
            panel3.Controls.Add(btn_download);
            panel3.Controls.Add(btn_param_cfg);
            panel3.Controls.Add(btn_detail_info);
            panel3.Controls.Add(pic_main);
            panel3.Dock = DockStyle.Left;
            panel3.Location = new Point(1, 1);
            panel3.Margin = new Padding(4, 5, 4, 5);
            panel3.Name = "panel3";
            panel3.Size = new Size(136, 512);
            panel3.TabIndex = 3;
            // 
            // btn_console
            // 
            btn_console.BackColor = Color.FromArgb(29, 79, 125);
            btn_console.Dock = DockStyle.Top;
            btn_console.FlatAppearance.BorderColor = Color.FromArgb(29, 79, 125);
            btn_console.FlatAppearance.BorderSize = 0;
            btn_console.FlatAppearance.MouseDownBackColor = Color.FromArgb(19, 50, 78);
            btn_console.FlatAppearance.MouseOverBackColor = Color.FromArgb(19, 50, 78);
            btn_console.FlatStyle = FlatStyle.Flat;
            btn_console.Font = new Font("微软雅黑", 12F);
            btn_console.ForeColor = Color.White;
            btn_console.Image = BmsHmi.Properties.Resources.console;
            btn_console.ImageAlign = ContentAlignment.MiddleLeft;
            btn_console.Location = new Point(0, 375);
            btn_console.Margin = new Padding(8, 13, 8, 13);
            btn_console.Name = "btn_console";
            btn_console.Padding = new Padding(17, 0, 0, 0);
            btn_console.Size = new Size(136, 45);
            btn_console.TabIndex = 15;
            btn_console.Tag = "4";
            btn_console.Text = " 超级终端";
            btn_console.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_console.UseVisualStyleBackColor = false;
            btn_console.MouseClick += main_bt_ctrl;
            // 
            // panel_bar
            // 
            panel_bar.BackColor = Color.White;
            panel_bar.Location = new Point(130, 150);
            panel_bar.Margin = new Padding(4, 5, 4, 5);
            panel_bar.Name = "panel_bar";
            panel_bar.Size = new Size(7, 45);
            panel_bar.TabIndex = 13;
            // 
            // btn_tool
            // 
            btn_tool.BackColor = Color.FromArgb(29, 79, 125);
            btn_tool.Dock = DockStyle.Top;
            btn_tool.FlatAppearance.BorderColor = Color.FromArgb(29, 79, 125);
            btn_tool.FlatAppearance.BorderSize = 0;
            btn_tool.FlatAppearance.MouseDownBackColor = Color.FromArgb(19, 50, 78);
            btn_tool.FlatAppearance.MouseOverBackColor = Color.FromArgb(19, 50, 78);
            btn_tool.FlatStyle = FlatStyle.Flat;
            btn_tool.Font = new Font("微软雅黑", 12F);
            btn_tool.ForeColor = Color.White;
            btn_tool.Image = Properties.Resources.icons8_maintenance_18px;
            btn_tool.ImageAlign = ContentAlignment.MiddleLeft;
            btn_tool.Location = new Point(0, 330);
            btn_tool.Margin = new Padding(8, 13, 8, 13);
            btn_tool.Name = "btn_tool";
            btn_tool.Padding = new Padding(17, 0, 0, 0);
            btn_tool.Size = new Size(136, 45);
            btn_tool.TabIndex = 14;
            btn_tool.Tag = "4";
            btn_tool.Text = " 工 具 箱";
            btn_tool.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_tool.UseVisualStyleBackColor = false;
            btn_tool.MouseClick += main_bt_ctrl;
            // 
            // btn_data
            // 
            btn_data.BackColor = Color.FromArgb(29, 79, 125);
            btn_data.Dock = DockStyle.Top;
            btn_data.FlatAppearance.BorderColor = Color.FromArgb(29, 79, 125);
            btn_data.FlatAppearance.BorderSize = 0;
            btn_data.FlatAppearance.MouseDownBackColor = Color.FromArgb(19, 50, 78);
            btn_data.FlatAppearance.MouseOverBackColor = Color.FromArgb(19, 50, 78);
            btn_data.FlatStyle = FlatStyle.Flat;
            btn_data.Font = new Font("微软雅黑", 12F);
            btn_data.ForeColor = Color.White;
            btn_data.Image = Properties.Resources.icons8_combo_chart_18px;
            btn_data.ImageAlign = ContentAlignment.MiddleLeft;
            btn_data.Location = new Point(0, 285);
            btn_data.Margin = new Padding(8, 13, 8, 13);
            btn_data.Name = "btn_data";
            btn_data.Padding = new Padding(17, 0, 0, 0);
            btn_data.Size = new Size(136, 45);
            btn_data.TabIndex = 10;
            btn_data.Tag = "3";
            btn_data.Text = " 数据分析";
            btn_data.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_data.UseVisualStyleBackColor = false;
            btn_data.MouseClick += main_bt_ctrl;
            // 
            // btn_download
            // 
            btn_download.BackColor = Color.FromArgb(29, 79, 125);
            btn_download.Dock = DockStyle.Top;
            btn_download.FlatAppearance.BorderColor = Color.FromArgb(29, 79, 125);
            btn_download.FlatAppearance.BorderSize = 0;
            btn_download.FlatAppearance.MouseDownBackColor = Color.FromArgb(19, 50, 78);
            btn_download.FlatAppearance.MouseOverBackColor = Color.FromArgb(19, 50, 78);
            btn_download.FlatStyle = FlatStyle.Flat;
            btn_download.Font = new Font("微软雅黑", 12F);
            btn_download.ForeColor = Color.White;
            btn_download.Image = Properties.Resources.icons8_download_18px;
            btn_download.ImageAlign = ContentAlignment.MiddleLeft;
            btn_download.Location = new Point(0, 240);
            btn_download.Margin = new Padding(8, 13, 8, 13);
            btn_download.Name = "btn_download";
            btn_download.Padding = new Padding(17, 0, 0, 0);
            btn_download.Size = new Size(136, 45);
            btn_download.TabIndex = 11;
            btn_download.Tag = "2";
            btn_download.Text = " 程序下载";
            btn_download.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_download.UseVisualStyleBackColor = false;
            btn_download.MouseClick += main_bt_ctrl;
            // 
            // btn_param_cfg
            // 
            btn_param_cfg.BackColor = Color.FromArgb(29, 79, 125);
            btn_param_cfg.Dock = DockStyle.Top;
            btn_param_cfg.FlatAppearance.BorderColor = Color.FromArgb(29, 79, 125);
            btn_param_cfg.FlatAppearance.BorderSize = 0;
            btn_param_cfg.FlatAppearance.MouseDownBackColor = Color.FromArgb(19, 50, 78);
            btn_param_cfg.FlatAppearance.MouseOverBackColor = Color.FromArgb(19, 50, 78);
            btn_param_cfg.FlatStyle = FlatStyle.Flat;
            btn_param_cfg.Font = new Font("微软雅黑", 12F);
            btn_param_cfg.ForeColor = Color.White;
            btn_param_cfg.Image = Properties.Resources.icons8_administrative_tools_18px;
            btn_param_cfg.ImageAlign = ContentAlignment.MiddleLeft;
            btn_param_cfg.Location = new Point(0, 195);
            btn_param_cfg.Margin = new Padding(8, 13, 8, 13);
            btn_param_cfg.Name = "btn_param_cfg";
            btn_param_cfg.Padding = new Padding(17, 0, 0, 0);
            btn_param_cfg.Size = new Size(136, 45);
            btn_param_cfg.TabIndex = 12;
            btn_param_cfg.Tag = "1";
            btn_param_cfg.Text = " 参数配置";
            btn_param_cfg.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_param_cfg.UseVisualStyleBackColor = false;
            btn_param_cfg.MouseClick += main_bt_ctrl;
            // 
            // btn_detail_info
            // 
            btn_detail_info.BackColor = Color.FromArgb(29, 79, 125);
            btn_detail_info.Dock = DockStyle.Top;
            btn_detail_info.FlatAppearance.BorderColor = Color.FromArgb(29, 79, 125);
            btn_detail_info.FlatAppearance.BorderSize = 0;
            btn_detail_info.FlatAppearance.MouseDownBackColor = Color.FromArgb(19, 50, 78);
            btn_detail_info.FlatAppearance.MouseOverBackColor = Color.FromArgb(19, 50, 78);
            btn_detail_info.FlatStyle = FlatStyle.Flat;
            btn_detail_info.Font = new Font("微软雅黑", 12F);
            btn_detail_info.ForeColor = Color.White;
            btn_detail_info.Image = Properties.Resources.icons8_view_details_18px;
            btn_detail_info.ImageAlign = ContentAlignment.MiddleLeft;
            btn_detail_info.Location = new Point(0, 150);
            btn_detail_info.Margin = new Padding(8, 13, 8, 13);
            btn_detail_info.Name = "btn_detail_info";
            btn_detail_info.Padding = new Padding(17, 0, 0, 0);
            btn_detail_info.Size = new Size(136, 45);
            btn_detail_info.TabIndex = 9;
            btn_detail_info.Tag = "0";
            btn_detail_info.Text = " 详细信息";
            btn_detail_info.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_detail_info.UseVisualStyleBackColor = false;
            btn_detail_info.MouseClick += main_bt_ctrl;
            // 
            // pic_main
            // 
            pic_main.Dock = DockStyle.Top;
            pic_main.Image = BmsHmi.Properties.Resources.logo;
            pic_main.Location = new Point(0, 0);
            pic_main.Margin = new Padding(4, 5, 4, 5);
            pic_main.Name = "pic_main";
            pic_main.Size = new Size(136, 150);
            pic_main.SizeMode = PictureBoxSizeMode.StretchImage;
            pic_main.TabIndex = 0;
            pic_main.TabStop = false;
            // 
            // lab_comm
            // 
            lab_comm.AutoSize = true;
            lab_comm.Dock = DockStyle.Fill;
            lab_comm.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lab_comm.Location = new Point(18, 0);
            lab_comm.Margin = new Padding(0);
            lab_comm.Name = "lab_comm";
            lab_comm.Size = new Size(180, 18);
            lab_comm.TabIndex = 4;
            lab_comm.Text = "lab_comm_status";
            lab_comm.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pic_comm
            // 
            pic_comm.Dock = DockStyle.Fill;
            pic_comm.Image = Properties.Resources.connected;
            pic_comm.Location = new Point(1, 1);
            pic_comm.Margin = new Padding(1);
            pic_comm.Name = "pic_comm";
            pic_comm.Size = new Size(16, 16);
            pic_comm.SizeMode = PictureBoxSizeMode.StretchImage;
            pic_comm.TabIndex = 6;
            pic_comm.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 18F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(pic_comm, 0, 0);
            tableLayoutPanel1.Controls.Add(lab_comm, 1, 0);
            tableLayoutPanel1.Controls.Add(label1, 2, 0);
            tableLayoutPanel1.Location = new Point(620, 492);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(268, 18);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.Location = new Point(198, 0);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(70, 18);
            label1.TabIndex = 8;
            label1.Text = "V1.1.5";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { btn_time_adjust, btn_read_tag, btn_soft_test, btn_adapt });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(125, 92);
            // 
            // btn_time_adjust
            // 
            btn_time_adjust.Name = "btn_time_adjust";
            btn_time_adjust.Size = new Size(124, 22);
            btn_time_adjust.Text = "校准时间";
            btn_time_adjust.Click += btn_time_adjust_Click;
            // 
            // btn_read_tag
            // 
            btn_read_tag.Name = "btn_read_tag";
            btn_read_tag.Size = new Size(124, 22);
            btn_read_tag.Text = "电子标签";
            btn_read_tag.Click += btn_read_tag_Click;
            // 
            // btn_soft_test
            // 
            btn_soft_test.Name = "btn_soft_test";
            btn_soft_test.Size = new Size(124, 22);
            btn_soft_test.Text = "软件测试";
            btn_soft_test.Click += btn_soft_test_Click;
            // 
            // btn_adapt
            // 
            btn_adapt.Name = "btn_adapt";
            btn_adapt.Size = new Size(124, 22);
            btn_adapt.Text = "自适应";
            btn_adapt.Click += btn_adapt_Click;
            // 
            // process_soc
            // 
            process_soc.Back = null;
            process_soc.BackColor = Color.Transparent;
            process_soc.BarBack = null;
            process_soc.BarMinusSize = new Size(0, 0);
            process_soc.BarRadius = 1;
            process_soc.BarRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            process_soc.Border = Color.FromArgb(224, 224, 224);
            process_soc.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            process_soc.ForeColor = Color.Black;
            process_soc.FormatString = "{0:0.00%}";
            process_soc.InnerBorder = Color.FromArgb(224, 224, 224);
            process_soc.Location = new Point(196, 82);
            process_soc.Maximum = 10000;
            process_soc.Name = "process_soc";
            process_soc.Radius = 5;
            process_soc.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            process_soc.Size = new Size(167, 69);
            process_soc.Step = 1;
            process_soc.TabIndex = 157;
            process_soc.TrackBack = Color.Gainsboro;
            process_soc.Value = 5000;
            // 
            // lab_max_temp_v
            // 
            lab_max_temp_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_max_temp_v.ForeColor = Color.Blue;
            lab_max_temp_v.Location = new Point(123, 132);
            lab_max_temp_v.Name = "lab_max_temp_v";
            lab_max_temp_v.Size = new Size(64, 31);
            lab_max_temp_v.TabIndex = 31;
            lab_max_temp_v.Text = "0.0";
            lab_max_temp_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_min_temp_v
            // 
            lab_min_temp_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_min_temp_v.ForeColor = Color.Blue;
            lab_min_temp_v.Location = new Point(123, 165);
            lab_min_temp_v.Name = "lab_min_temp_v";
            lab_min_temp_v.Size = new Size(64, 31);
            lab_min_temp_v.TabIndex = 31;
            lab_min_temp_v.Text = "0.0";
            lab_min_temp_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(178, 80);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(214, 75);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 152;
            pictureBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 5;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel3.Controls.Add(label24, 3, 9);
            tableLayoutPanel3.Controls.Add(label20, 4, 9);
            tableLayoutPanel3.Controls.Add(label22, 0, 8);
            tableLayoutPanel3.Controls.Add(lab_volt_state, 0, 0);
            tableLayoutPanel3.Controls.Add(lab_cur_state, 3, 0);
            tableLayoutPanel3.Controls.Add(lab_low_total_volt_v, 4, 0);
            tableLayoutPanel3.Controls.Add(lab_temp_state, 0, 1);
            tableLayoutPanel3.Controls.Add(lab_high_cell_volt_v, 1, 1);
            tableLayoutPanel3.Controls.Add(lab_soc_state, 3, 1);
            tableLayoutPanel3.Controls.Add(lab_low_cell_volt_v, 4, 1);
            tableLayoutPanel3.Controls.Add(lab_insu_state, 0, 2);
            tableLayoutPanel3.Controls.Add(lab_high_temp_v, 1, 2);
            tableLayoutPanel3.Controls.Add(lab_precharger_state, 3, 2);
            tableLayoutPanel3.Controls.Add(lab_low_temp_v, 4, 2);
            tableLayoutPanel3.Controls.Add(label18, 0, 9);
            tableLayoutPanel3.Controls.Add(lab_sys_fault_v, 1, 9);
            tableLayoutPanel3.Controls.Add(lab_cable_state, 0, 3);
            tableLayoutPanel3.Controls.Add(lab_high_volt_diff_v, 1, 3);
            tableLayoutPanel3.Controls.Add(lab_high_temp_diff_v, 4, 3);
            tableLayoutPanel3.Controls.Add(lab_self_define, 3, 4);
            tableLayoutPanel3.Controls.Add(lab_soc_state_v, 4, 4);
            tableLayoutPanel3.Controls.Add(lab_relay_state, 0, 4);
            tableLayoutPanel3.Controls.Add(label17, 0, 7);
            tableLayoutPanel3.Controls.Add(lab_open, 3, 7);
            tableLayoutPanel3.Controls.Add(label5, 0, 5);
            tableLayoutPanel3.Controls.Add(label4, 3, 5);
            tableLayoutPanel3.Controls.Add(label14, 0, 6);
            tableLayoutPanel3.Controls.Add(lab_high_total_volt_v, 1, 0);
            tableLayoutPanel3.Controls.Add(lab_volt_cable_v, 1, 5);
            tableLayoutPanel3.Controls.Add(lab_ms_comm_v, 1, 6);
            tableLayoutPanel3.Controls.Add(lab_temp_cable_v, 4, 5);
            tableLayoutPanel3.Controls.Add(lab_low_iso_v, 4, 6);
            tableLayoutPanel3.Controls.Add(label10, 3, 8);
            tableLayoutPanel3.Controls.Add(label21, 3, 6);
            tableLayoutPanel3.Controls.Add(lab_adhsion_v, 1, 7);
            tableLayoutPanel3.Controls.Add(lab_open_v, 4, 7);
            tableLayoutPanel3.Controls.Add(lab_self_define_v, 4, 8);
            tableLayoutPanel3.Controls.Add(label16, 3, 3);
            tableLayoutPanel3.Controls.Add(lab_bms_fault_v, 1, 8);
            tableLayoutPanel3.Controls.Add(lab_high_cur_v, 1, 4);
            tableLayoutPanel3.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tableLayoutPanel3.Location = new Point(453, 82);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 10;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel3.Size = new Size(420, 400);
            tableLayoutPanel3.TabIndex = 155;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Dock = DockStyle.Fill;
            label24.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label24.Location = new Point(243, 360);
            label24.Name = "label24";
            label24.Size = new Size(124, 40);
            label24.TabIndex = 158;
            label24.Text = "         ";
            label24.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            label20.Dock = DockStyle.Fill;
            label20.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label20.Location = new Point(373, 360);
            label20.Name = "label20";
            label20.Size = new Size(44, 40);
            label20.TabIndex = 158;
            label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Dock = DockStyle.Fill;
            label22.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label22.Location = new Point(3, 320);
            label22.Name = "label22";
            label22.Size = new Size(124, 40);
            label22.TabIndex = 16;
            label22.Text = "BMS故障";
            label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_volt_state
            // 
            lab_volt_state.AutoSize = true;
            lab_volt_state.Dock = DockStyle.Fill;
            lab_volt_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_volt_state.Location = new Point(3, 0);
            lab_volt_state.Name = "lab_volt_state";
            lab_volt_state.Size = new Size(124, 40);
            lab_volt_state.TabIndex = 1;
            lab_volt_state.Text = "总压过压";
            lab_volt_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_cur_state
            // 
            lab_cur_state.AutoSize = true;
            lab_cur_state.Dock = DockStyle.Fill;
            lab_cur_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_cur_state.Location = new Point(243, 0);
            lab_cur_state.Name = "lab_cur_state";
            lab_cur_state.Size = new Size(124, 40);
            lab_cur_state.TabIndex = 1;
            lab_cur_state.Text = "总压欠压";
            lab_cur_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_low_total_volt_v
            // 
            lab_low_total_volt_v.Dock = DockStyle.Fill;
            lab_low_total_volt_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_low_total_volt_v.Image = (Image)resources.GetObject("lab_low_total_volt_v.Image");
            lab_low_total_volt_v.Location = new Point(373, 0);
            lab_low_total_volt_v.Name = "lab_low_total_volt_v";
            lab_low_total_volt_v.Size = new Size(44, 40);
            lab_low_total_volt_v.TabIndex = 1;
            lab_low_total_volt_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_temp_state
            // 
            lab_temp_state.AutoSize = true;
            lab_temp_state.Dock = DockStyle.Fill;
            lab_temp_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_temp_state.Location = new Point(3, 40);
            lab_temp_state.Name = "lab_temp_state";
            lab_temp_state.Size = new Size(124, 40);
            lab_temp_state.TabIndex = 1;
            lab_temp_state.Text = "单体过压";
            lab_temp_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_high_cell_volt_v
            // 
            lab_high_cell_volt_v.Dock = DockStyle.Fill;
            lab_high_cell_volt_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_high_cell_volt_v.Image = (Image)resources.GetObject("lab_high_cell_volt_v.Image");
            lab_high_cell_volt_v.Location = new Point(133, 40);
            lab_high_cell_volt_v.Name = "lab_high_cell_volt_v";
            lab_high_cell_volt_v.Size = new Size(44, 40);
            lab_high_cell_volt_v.TabIndex = 1;
            lab_high_cell_volt_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_soc_state
            // 
            lab_soc_state.AutoSize = true;
            lab_soc_state.Dock = DockStyle.Fill;
            lab_soc_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_soc_state.Location = new Point(243, 40);
            lab_soc_state.Name = "lab_soc_state";
            lab_soc_state.Size = new Size(124, 40);
            lab_soc_state.TabIndex = 1;
            lab_soc_state.Text = "单体欠压";
            lab_soc_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_low_cell_volt_v
            // 
            lab_low_cell_volt_v.Dock = DockStyle.Fill;
            lab_low_cell_volt_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_low_cell_volt_v.Image = (Image)resources.GetObject("lab_low_cell_volt_v.Image");
            lab_low_cell_volt_v.Location = new Point(373, 40);
            lab_low_cell_volt_v.Name = "lab_low_cell_volt_v";
            lab_low_cell_volt_v.Size = new Size(44, 40);
            lab_low_cell_volt_v.TabIndex = 1;
            lab_low_cell_volt_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_insu_state
            // 
            lab_insu_state.AutoSize = true;
            lab_insu_state.Dock = DockStyle.Fill;
            lab_insu_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_insu_state.Location = new Point(3, 80);
            lab_insu_state.Name = "lab_insu_state";
            lab_insu_state.Size = new Size(124, 40);
            lab_insu_state.TabIndex = 1;
            lab_insu_state.Text = "温度过高";
            lab_insu_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_high_temp_v
            // 
            lab_high_temp_v.Dock = DockStyle.Fill;
            lab_high_temp_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_high_temp_v.Image = (Image)resources.GetObject("lab_high_temp_v.Image");
            lab_high_temp_v.Location = new Point(133, 80);
            lab_high_temp_v.Name = "lab_high_temp_v";
            lab_high_temp_v.Size = new Size(44, 40);
            lab_high_temp_v.TabIndex = 1;
            lab_high_temp_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_precharger_state
            // 
            lab_precharger_state.AutoSize = true;
            lab_precharger_state.Dock = DockStyle.Fill;
            lab_precharger_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_precharger_state.Location = new Point(243, 80);
            lab_precharger_state.Name = "lab_precharger_state";
            lab_precharger_state.Size = new Size(124, 40);
            lab_precharger_state.TabIndex = 1;
            lab_precharger_state.Text = "温度过低";
            lab_precharger_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_low_temp_v
            // 
            lab_low_temp_v.Dock = DockStyle.Fill;
            lab_low_temp_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_low_temp_v.Image = (Image)resources.GetObject("lab_low_temp_v.Image");
            lab_low_temp_v.Location = new Point(373, 80);
            lab_low_temp_v.Name = "lab_low_temp_v";
            lab_low_temp_v.Size = new Size(44, 40);
            lab_low_temp_v.TabIndex = 1;
            lab_low_temp_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Dock = DockStyle.Fill;
            label18.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label18.Location = new Point(3, 360);
            label18.Name = "label18";
            label18.Size = new Size(124, 40);
            label18.TabIndex = 22;
            label18.Text = "系统总故障";
            label18.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_sys_fault_v
            // 
            lab_sys_fault_v.Dock = DockStyle.Fill;
            lab_sys_fault_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_sys_fault_v.Image = (Image)resources.GetObject("lab_sys_fault_v.Image");
            lab_sys_fault_v.Location = new Point(133, 360);
            lab_sys_fault_v.Name = "lab_sys_fault_v";
            lab_sys_fault_v.Size = new Size(44, 40);
            lab_sys_fault_v.TabIndex = 23;
            lab_sys_fault_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_cable_state
            // 
            lab_cable_state.AutoSize = true;
            lab_cable_state.Dock = DockStyle.Fill;
            lab_cable_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_cable_state.Location = new Point(3, 120);
            lab_cable_state.Name = "lab_cable_state";
            lab_cable_state.Size = new Size(124, 40);
            lab_cable_state.TabIndex = 1;
            lab_cable_state.Text = "压差过大";
            lab_cable_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_high_volt_diff_v
            // 
            lab_high_volt_diff_v.Dock = DockStyle.Fill;
            lab_high_volt_diff_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_high_volt_diff_v.Image = (Image)resources.GetObject("lab_high_volt_diff_v.Image");
            lab_high_volt_diff_v.Location = new Point(133, 120);
            lab_high_volt_diff_v.Name = "lab_high_volt_diff_v";
            lab_high_volt_diff_v.Size = new Size(44, 40);
            lab_high_volt_diff_v.TabIndex = 1;
            lab_high_volt_diff_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_high_temp_diff_v
            // 
            lab_high_temp_diff_v.Dock = DockStyle.Fill;
            lab_high_temp_diff_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_high_temp_diff_v.Image = (Image)resources.GetObject("lab_high_temp_diff_v.Image");
            lab_high_temp_diff_v.Location = new Point(373, 120);
            lab_high_temp_diff_v.Name = "lab_high_temp_diff_v";
            lab_high_temp_diff_v.Size = new Size(44, 40);
            lab_high_temp_diff_v.TabIndex = 1;
            lab_high_temp_diff_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_self_define
            // 
            lab_self_define.AutoSize = true;
            lab_self_define.Dock = DockStyle.Fill;
            lab_self_define.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_self_define.Location = new Point(243, 160);
            lab_self_define.Name = "lab_self_define";
            lab_self_define.Size = new Size(124, 40);
            lab_self_define.TabIndex = 1;
            lab_self_define.Text = "SOC状态";
            lab_self_define.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_soc_state_v
            // 
            lab_soc_state_v.Dock = DockStyle.Fill;
            lab_soc_state_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_soc_state_v.Image = (Image)resources.GetObject("lab_soc_state_v.Image");
            lab_soc_state_v.Location = new Point(373, 160);
            lab_soc_state_v.Name = "lab_soc_state_v";
            lab_soc_state_v.Size = new Size(44, 40);
            lab_soc_state_v.TabIndex = 1;
            lab_soc_state_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_relay_state
            // 
            lab_relay_state.AutoSize = true;
            lab_relay_state.Dock = DockStyle.Fill;
            lab_relay_state.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_relay_state.Location = new Point(3, 160);
            lab_relay_state.Name = "lab_relay_state";
            lab_relay_state.Size = new Size(124, 40);
            lab_relay_state.TabIndex = 1;
            lab_relay_state.Text = "电流过大";
            lab_relay_state.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Dock = DockStyle.Fill;
            label17.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label17.Location = new Point(3, 280);
            label17.Name = "label17";
            label17.Size = new Size(124, 40);
            label17.TabIndex = 9;
            label17.Text = "粘连故障";
            label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_open
            // 
            lab_open.AutoSize = true;
            lab_open.Dock = DockStyle.Fill;
            lab_open.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_open.Location = new Point(243, 280);
            lab_open.Name = "lab_open";
            lab_open.Size = new Size(124, 40);
            lab_open.TabIndex = 8;
            lab_open.Text = "开路故障";
            lab_open.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Dock = DockStyle.Fill;
            label5.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label5.Location = new Point(3, 200);
            label5.Name = "label5";
            label5.Size = new Size(124, 40);
            label5.TabIndex = 4;
            label5.Text = "电压排线";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label4.Location = new Point(243, 200);
            label4.Name = "label4";
            label4.Size = new Size(124, 40);
            label4.TabIndex = 3;
            label4.Text = "温度排线";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Dock = DockStyle.Fill;
            label14.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label14.Location = new Point(3, 240);
            label14.Name = "label14";
            label14.Size = new Size(124, 40);
            label14.TabIndex = 6;
            label14.Text = "主从通信";
            label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_high_total_volt_v
            // 
            lab_high_total_volt_v.Dock = DockStyle.Fill;
            lab_high_total_volt_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_high_total_volt_v.Image = (Image)resources.GetObject("lab_high_total_volt_v.Image");
            lab_high_total_volt_v.Location = new Point(133, 0);
            lab_high_total_volt_v.Name = "lab_high_total_volt_v";
            lab_high_total_volt_v.Size = new Size(44, 40);
            lab_high_total_volt_v.TabIndex = 13;
            lab_high_total_volt_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_volt_cable_v
            // 
            lab_volt_cable_v.Dock = DockStyle.Fill;
            lab_volt_cable_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_volt_cable_v.Image = (Image)resources.GetObject("lab_volt_cable_v.Image");
            lab_volt_cable_v.Location = new Point(133, 200);
            lab_volt_cable_v.Name = "lab_volt_cable_v";
            lab_volt_cable_v.Size = new Size(44, 40);
            lab_volt_cable_v.TabIndex = 14;
            lab_volt_cable_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_ms_comm_v
            // 
            lab_ms_comm_v.Dock = DockStyle.Fill;
            lab_ms_comm_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_ms_comm_v.Image = (Image)resources.GetObject("lab_ms_comm_v.Image");
            lab_ms_comm_v.Location = new Point(133, 240);
            lab_ms_comm_v.Name = "lab_ms_comm_v";
            lab_ms_comm_v.Size = new Size(44, 40);
            lab_ms_comm_v.TabIndex = 11;
            lab_ms_comm_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_temp_cable_v
            // 
            lab_temp_cable_v.Dock = DockStyle.Fill;
            lab_temp_cable_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_temp_cable_v.Image = (Image)resources.GetObject("lab_temp_cable_v.Image");
            lab_temp_cable_v.Location = new Point(373, 200);
            lab_temp_cable_v.Name = "lab_temp_cable_v";
            lab_temp_cable_v.Size = new Size(44, 40);
            lab_temp_cable_v.TabIndex = 10;
            lab_temp_cable_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_low_iso_v
            // 
            lab_low_iso_v.Dock = DockStyle.Fill;
            lab_low_iso_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_low_iso_v.Image = (Image)resources.GetObject("lab_low_iso_v.Image");
            lab_low_iso_v.Location = new Point(373, 240);
            lab_low_iso_v.Name = "lab_low_iso_v";
            lab_low_iso_v.Size = new Size(44, 40);
            lab_low_iso_v.TabIndex = 12;
            lab_low_iso_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Dock = DockStyle.Fill;
            label10.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label10.Location = new Point(243, 320);
            label10.Name = "label10";
            label10.Size = new Size(124, 40);
            label10.TabIndex = 5;
            label10.Text = "自定义故障";
            label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Dock = DockStyle.Fill;
            label21.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label21.Location = new Point(243, 240);
            label21.Name = "label21";
            label21.Size = new Size(124, 40);
            label21.TabIndex = 15;
            label21.Text = "绝缘过低";
            label21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_adhsion_v
            // 
            lab_adhsion_v.Dock = DockStyle.Fill;
            lab_adhsion_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_adhsion_v.Image = (Image)resources.GetObject("lab_adhsion_v.Image");
            lab_adhsion_v.Location = new Point(133, 280);
            lab_adhsion_v.Name = "lab_adhsion_v";
            lab_adhsion_v.Size = new Size(44, 40);
            lab_adhsion_v.TabIndex = 19;
            lab_adhsion_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_open_v
            // 
            lab_open_v.Dock = DockStyle.Fill;
            lab_open_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_open_v.Image = (Image)resources.GetObject("lab_open_v.Image");
            lab_open_v.Location = new Point(373, 280);
            lab_open_v.Name = "lab_open_v";
            lab_open_v.Size = new Size(44, 40);
            lab_open_v.TabIndex = 17;
            lab_open_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_self_define_v
            // 
            lab_self_define_v.Dock = DockStyle.Fill;
            lab_self_define_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_self_define_v.Image = (Image)resources.GetObject("lab_self_define_v.Image");
            lab_self_define_v.Location = new Point(373, 320);
            lab_self_define_v.Name = "lab_self_define_v";
            lab_self_define_v.Size = new Size(44, 40);
            lab_self_define_v.TabIndex = 18;
            lab_self_define_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Dock = DockStyle.Fill;
            label16.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            label16.Location = new Point(243, 120);
            label16.Name = "label16";
            label16.Size = new Size(124, 40);
            label16.TabIndex = 21;
            label16.Text = "温差过大";
            label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_bms_fault_v
            // 
            lab_bms_fault_v.Dock = DockStyle.Fill;
            lab_bms_fault_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_bms_fault_v.Image = (Image)resources.GetObject("lab_bms_fault_v.Image");
            lab_bms_fault_v.Location = new Point(133, 320);
            lab_bms_fault_v.Name = "lab_bms_fault_v";
            lab_bms_fault_v.Size = new Size(44, 40);
            lab_bms_fault_v.TabIndex = 20;
            lab_bms_fault_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_high_cur_v
            // 
            lab_high_cur_v.Dock = DockStyle.Fill;
            lab_high_cur_v.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_high_cur_v.Image = (Image)resources.GetObject("lab_high_cur_v.Image");
            lab_high_cur_v.Location = new Point(133, 160);
            lab_high_cur_v.Name = "lab_high_cur_v";
            lab_high_cur_v.Size = new Size(44, 40);
            lab_high_cur_v.TabIndex = 159;
            lab_high_cur_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // skinLine1
            // 
            skinLine1.BackColor = Color.Transparent;
            skinLine1.LineColor = SystemColors.MenuHighlight;
            skinLine1.LineHeight = 4;
            skinLine1.Location = new Point(168, 68);
            skinLine1.Name = "skinLine1";
            skinLine1.Size = new Size(238, 14);
            skinLine1.TabIndex = 154;
            skinLine1.Text = "skinLine1";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 39F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(label15, 2, 1);
            tableLayoutPanel2.Controls.Add(label3, 2, 0);
            tableLayoutPanel2.Controls.Add(label13, 0, 7);
            tableLayoutPanel2.Controls.Add(lab_online_cell_num_v, 1, 0);
            tableLayoutPanel2.Controls.Add(lab_max_chg_cur_v, 1, 7);
            tableLayoutPanel2.Controls.Add(label6, 2, 7);
            tableLayoutPanel2.Controls.Add(lab_ans_cur, 0, 5);
            tableLayoutPanel2.Controls.Add(lab_req_cur, 0, 3);
            tableLayoutPanel2.Controls.Add(lab_charger_connect, 0, 0);
            tableLayoutPanel2.Controls.Add(lab_charger_err, 0, 1);
            tableLayoutPanel2.Controls.Add(lab_ans_volt, 0, 4);
            tableLayoutPanel2.Controls.Add(lab_req_volt, 0, 2);
            tableLayoutPanel2.Controls.Add(label8, 2, 2);
            tableLayoutPanel2.Controls.Add(label9, 2, 3);
            tableLayoutPanel2.Controls.Add(lab_max_temp_v, 1, 4);
            tableLayoutPanel2.Controls.Add(lab_min_temp_v, 1, 5);
            tableLayoutPanel2.Controls.Add(label11, 2, 4);
            tableLayoutPanel2.Controls.Add(label12, 2, 5);
            tableLayoutPanel2.Controls.Add(label7, 0, 6);
            tableLayoutPanel2.Controls.Add(lab_max_dis_cur_v, 1, 6);
            tableLayoutPanel2.Controls.Add(label2, 2, 6);
            tableLayoutPanel2.Controls.Add(lab_max_volt_v, 1, 2);
            tableLayoutPanel2.Controls.Add(lab_min_volt_v, 1, 3);
            tableLayoutPanel2.Controls.Add(lab_online_temp_num_v, 1, 1);
            tableLayoutPanel2.Location = new Point(170, 233);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 8;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.Size = new Size(231, 267);
            tableLayoutPanel2.TabIndex = 151;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Dock = DockStyle.Fill;
            label15.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label15.ForeColor = Color.Black;
            label15.Location = new Point(193, 33);
            label15.Name = "label15";
            label15.Size = new Size(33, 33);
            label15.TabIndex = 158;
            label15.Text = "个";
            label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(193, 0);
            label3.Name = "label3";
            label3.Size = new Size(33, 33);
            label3.TabIndex = 158;
            label3.Text = "节";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Dock = DockStyle.Fill;
            label13.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label13.ForeColor = Color.Black;
            label13.Location = new Point(3, 231);
            label13.Name = "label13";
            label13.Size = new Size(114, 36);
            label13.TabIndex = 37;
            label13.Text = "允许充电电流";
            label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_online_cell_num_v
            // 
            lab_online_cell_num_v.Dock = DockStyle.Fill;
            lab_online_cell_num_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_online_cell_num_v.ForeColor = Color.Blue;
            lab_online_cell_num_v.Location = new Point(123, 0);
            lab_online_cell_num_v.Name = "lab_online_cell_num_v";
            lab_online_cell_num_v.Size = new Size(64, 33);
            lab_online_cell_num_v.TabIndex = 158;
            lab_online_cell_num_v.Text = "0";
            lab_online_cell_num_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_max_chg_cur_v
            // 
            lab_max_chg_cur_v.AutoSize = true;
            lab_max_chg_cur_v.Dock = DockStyle.Fill;
            lab_max_chg_cur_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_max_chg_cur_v.ForeColor = Color.Blue;
            lab_max_chg_cur_v.Location = new Point(123, 231);
            lab_max_chg_cur_v.Name = "lab_max_chg_cur_v";
            lab_max_chg_cur_v.Size = new Size(64, 36);
            lab_max_chg_cur_v.TabIndex = 36;
            lab_max_chg_cur_v.Text = "0.0";
            lab_max_chg_cur_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Dock = DockStyle.Fill;
            label6.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(193, 231);
            label6.Name = "label6";
            label6.Size = new Size(33, 36);
            label6.TabIndex = 34;
            label6.Text = "A";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_ans_cur
            // 
            lab_ans_cur.AutoSize = true;
            lab_ans_cur.Dock = DockStyle.Fill;
            lab_ans_cur.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_ans_cur.ForeColor = Color.Black;
            lab_ans_cur.Location = new Point(3, 165);
            lab_ans_cur.Name = "lab_ans_cur";
            lab_ans_cur.Size = new Size(114, 33);
            lab_ans_cur.TabIndex = 27;
            lab_ans_cur.Text = "最低单体温度";
            lab_ans_cur.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_req_cur
            // 
            lab_req_cur.AutoSize = true;
            lab_req_cur.Dock = DockStyle.Fill;
            lab_req_cur.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_req_cur.ForeColor = Color.Black;
            lab_req_cur.Location = new Point(3, 99);
            lab_req_cur.Name = "lab_req_cur";
            lab_req_cur.Size = new Size(114, 33);
            lab_req_cur.TabIndex = 24;
            lab_req_cur.Text = "最低单体电压";
            lab_req_cur.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_charger_connect
            // 
            lab_charger_connect.AutoSize = true;
            lab_charger_connect.Dock = DockStyle.Fill;
            lab_charger_connect.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_charger_connect.ForeColor = Color.Black;
            lab_charger_connect.Location = new Point(3, 0);
            lab_charger_connect.Name = "lab_charger_connect";
            lab_charger_connect.Size = new Size(114, 33);
            lab_charger_connect.TabIndex = 18;
            lab_charger_connect.Text = "在线电池总数";
            lab_charger_connect.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_charger_err
            // 
            lab_charger_err.AutoSize = true;
            lab_charger_err.Dock = DockStyle.Fill;
            lab_charger_err.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_charger_err.ForeColor = Color.Black;
            lab_charger_err.Location = new Point(3, 33);
            lab_charger_err.Name = "lab_charger_err";
            lab_charger_err.Size = new Size(114, 33);
            lab_charger_err.TabIndex = 16;
            lab_charger_err.Text = "在线温感总数";
            lab_charger_err.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_ans_volt
            // 
            lab_ans_volt.AutoSize = true;
            lab_ans_volt.Dock = DockStyle.Fill;
            lab_ans_volt.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_ans_volt.ForeColor = Color.Black;
            lab_ans_volt.Location = new Point(3, 132);
            lab_ans_volt.Name = "lab_ans_volt";
            lab_ans_volt.Size = new Size(114, 33);
            lab_ans_volt.TabIndex = 28;
            lab_ans_volt.Text = "最高单体温度";
            lab_ans_volt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_req_volt
            // 
            lab_req_volt.AutoSize = true;
            lab_req_volt.Dock = DockStyle.Fill;
            lab_req_volt.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lab_req_volt.ForeColor = Color.Black;
            lab_req_volt.Location = new Point(3, 66);
            lab_req_volt.Name = "lab_req_volt";
            lab_req_volt.Size = new Size(114, 33);
            lab_req_volt.TabIndex = 23;
            lab_req_volt.Text = "最高单体电压";
            lab_req_volt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label8.ForeColor = Color.Black;
            label8.Location = new Point(193, 66);
            label8.Name = "label8";
            label8.Size = new Size(33, 20);
            label8.TabIndex = 6;
            label8.Text = "mV";
            label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Dock = DockStyle.Fill;
            label9.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label9.ForeColor = Color.Black;
            label9.Location = new Point(193, 99);
            label9.Name = "label9";
            label9.Size = new Size(33, 33);
            label9.TabIndex = 6;
            label9.Text = "mV";
            label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Dock = DockStyle.Fill;
            label11.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label11.ForeColor = Color.Black;
            label11.Location = new Point(193, 132);
            label11.Name = "label11";
            label11.Size = new Size(33, 33);
            label11.TabIndex = 6;
            label11.Text = "℃";
            label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Dock = DockStyle.Fill;
            label12.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label12.ForeColor = Color.Black;
            label12.Location = new Point(193, 165);
            label12.Name = "label12";
            label12.Size = new Size(33, 33);
            label12.TabIndex = 6;
            label12.Text = "℃";
            label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Dock = DockStyle.Fill;
            label7.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label7.ForeColor = Color.Black;
            label7.Location = new Point(3, 198);
            label7.Name = "label7";
            label7.Size = new Size(114, 33);
            label7.TabIndex = 35;
            label7.Text = "允许放电电流";
            label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_max_dis_cur_v
            // 
            lab_max_dis_cur_v.AutoSize = true;
            lab_max_dis_cur_v.Dock = DockStyle.Fill;
            lab_max_dis_cur_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_max_dis_cur_v.ForeColor = Color.Blue;
            lab_max_dis_cur_v.Location = new Point(123, 198);
            lab_max_dis_cur_v.Name = "lab_max_dis_cur_v";
            lab_max_dis_cur_v.Size = new Size(64, 33);
            lab_max_dis_cur_v.TabIndex = 33;
            lab_max_dis_cur_v.Text = "0.0";
            lab_max_dis_cur_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(193, 198);
            label2.Name = "label2";
            label2.Size = new Size(33, 33);
            label2.TabIndex = 32;
            label2.Text = "A";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_max_volt_v
            // 
            lab_max_volt_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_max_volt_v.ForeColor = Color.Blue;
            lab_max_volt_v.Location = new Point(123, 66);
            lab_max_volt_v.Name = "lab_max_volt_v";
            lab_max_volt_v.Size = new Size(64, 31);
            lab_max_volt_v.TabIndex = 38;
            lab_max_volt_v.Text = "0";
            lab_max_volt_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_min_volt_v
            // 
            lab_min_volt_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_min_volt_v.ForeColor = Color.Blue;
            lab_min_volt_v.Location = new Point(123, 99);
            lab_min_volt_v.Name = "lab_min_volt_v";
            lab_min_volt_v.Size = new Size(64, 31);
            lab_min_volt_v.TabIndex = 39;
            lab_min_volt_v.Text = "0";
            lab_min_volt_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_online_temp_num_v
            // 
            lab_online_temp_num_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_online_temp_num_v.ForeColor = Color.Blue;
            lab_online_temp_num_v.Location = new Point(123, 33);
            lab_online_temp_num_v.Name = "lab_online_temp_num_v";
            lab_online_temp_num_v.Size = new Size(64, 31);
            lab_online_temp_num_v.TabIndex = 40;
            lab_online_temp_num_v.Text = "0";
            lab_online_temp_num_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // skinLine2
            // 
            skinLine2.BackColor = Color.Transparent;
            skinLine2.LineColor = SystemColors.MenuHighlight;
            skinLine2.LineHeight = 4;
            skinLine2.Location = new Point(440, 68);
            skinLine2.Name = "skinLine2";
            skinLine2.Size = new Size(440, 14);
            skinLine2.TabIndex = 150;
            skinLine2.Text = "skinLine1";
            // 
            // lab_overview
            // 
            lab_overview.AutoSize = true;
            lab_overview.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_overview.ForeColor = SystemColors.MenuHighlight;
            lab_overview.Location = new Point(164, 43);
            lab_overview.Name = "lab_overview";
            lab_overview.Size = new Size(74, 22);
            lab_overview.TabIndex = 147;
            lab_overview.Text = "概述信息";
            lab_overview.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_fault
            // 
            lab_fault.AutoSize = true;
            lab_fault.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_fault.ForeColor = SystemColors.MenuHighlight;
            lab_fault.Location = new Point(437, 43);
            lab_fault.Name = "lab_fault";
            lab_fault.Size = new Size(74, 22);
            lab_fault.TabIndex = 148;
            lab_fault.Text = "故障信息";
            lab_fault.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.78049F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 51.21951F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel5.Controls.Add(panel15, 1, 1);
            tableLayoutPanel5.Controls.Add(panel14, 0, 1);
            tableLayoutPanel5.Controls.Add(lab_cur, 1, 0);
            tableLayoutPanel5.Controls.Add(lab_total_volt, 0, 0);
            tableLayoutPanel5.Location = new Point(177, 162);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 43.75F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 56.25F));
            tableLayoutPanel5.Size = new Size(217, 61);
            tableLayoutPanel5.TabIndex = 146;
            // 
            // panel15
            // 
            panel15.Controls.Add(label58);
            panel15.Controls.Add(lab_cur_v);
            panel15.Dock = DockStyle.Fill;
            panel15.Location = new Point(109, 30);
            panel15.Name = "panel15";
            panel15.Size = new Size(104, 27);
            panel15.TabIndex = 18;
            // 
            // label58
            // 
            label58.Dock = DockStyle.Left;
            label58.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label58.ForeColor = Color.Black;
            label58.Location = new Point(85, 0);
            label58.Name = "label58";
            label58.Size = new Size(28, 27);
            label58.TabIndex = 6;
            label58.Text = "A";
            label58.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lab_cur_v
            // 
            lab_cur_v.Dock = DockStyle.Left;
            lab_cur_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_cur_v.ForeColor = Color.Blue;
            lab_cur_v.Location = new Point(0, 0);
            lab_cur_v.Name = "lab_cur_v";
            lab_cur_v.Size = new Size(85, 27);
            lab_cur_v.TabIndex = 5;
            lab_cur_v.Text = "0.0";
            lab_cur_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            panel14.Controls.Add(label23);
            panel14.Controls.Add(lab_total_volt_v);
            panel14.Dock = DockStyle.Fill;
            panel14.Location = new Point(4, 30);
            panel14.Name = "panel14";
            panel14.Size = new Size(98, 27);
            panel14.TabIndex = 17;
            // 
            // label23
            // 
            label23.Dock = DockStyle.Left;
            label23.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label23.ForeColor = Color.Black;
            label23.Location = new Point(85, 0);
            label23.Name = "label23";
            label23.Size = new Size(20, 27);
            label23.TabIndex = 6;
            label23.Text = "V";
            label23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lab_total_volt_v
            // 
            lab_total_volt_v.Dock = DockStyle.Left;
            lab_total_volt_v.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_total_volt_v.ForeColor = Color.Blue;
            lab_total_volt_v.Location = new Point(0, 0);
            lab_total_volt_v.Name = "lab_total_volt_v";
            lab_total_volt_v.Size = new Size(85, 27);
            lab_total_volt_v.TabIndex = 5;
            lab_total_volt_v.Text = "0.0";
            lab_total_volt_v.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_cur
            // 
            lab_cur.Dock = DockStyle.Fill;
            lab_cur.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_cur.ImageAlign = ContentAlignment.MiddleLeft;
            lab_cur.Location = new Point(109, 1);
            lab_cur.Name = "lab_cur";
            lab_cur.Size = new Size(104, 25);
            lab_cur.TabIndex = 3;
            lab_cur.Text = "电流";
            lab_cur.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lab_total_volt
            // 
            lab_total_volt.Dock = DockStyle.Fill;
            lab_total_volt.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_total_volt.Location = new Point(4, 1);
            lab_total_volt.Name = "lab_total_volt";
            lab_total_volt.Size = new Size(98, 25);
            lab_total_volt.TabIndex = 0;
            lab_total_volt.Text = "总压";
            lab_total_volt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 514);
            ContextMenuStrip = contextMenuStrip1;
            Controls.Add(process_soc);
            Controls.Add(pictureBox2);
            Controls.Add(tableLayoutPanel3);
            Controls.Add(skinLine1);
            Controls.Add(tableLayoutPanel2);
            Controls.Add(skinLine2);
            Controls.Add(lab_overview);
            Controls.Add(lab_fault);
            Controls.Add(tableLayoutPanel5);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(panel3);
            HelpButton = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 6, 4, 6);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMain";
            Text = "frm_main";
            TransparencyKey = Color.AliceBlue;
            Load += frm_main_Load;
            Controls.SetChildIndex(panel3, 0);
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            Controls.SetChildIndex(tableLayoutPanel5, 0);
            Controls.SetChildIndex(lab_fault, 0);
            Controls.SetChildIndex(lab_overview, 0);
            Controls.SetChildIndex(skinLine2, 0);
            Controls.SetChildIndex(tableLayoutPanel2, 0);
            Controls.SetChildIndex(skinLine1, 0);
            Controls.SetChildIndex(tableLayoutPanel3, 0);
            Controls.SetChildIndex(pictureBox2, 0);
            Controls.SetChildIndex(process_soc, 0);
            Controls.SetChildIndex(panel_top, 0);
            panel_top.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((ISupportInitialize)pic_main).EndInit();
            ((ISupportInitialize)pic_comm).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)pictureBox2).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel14.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private PictureBox pic_main;
        private Panel panel3;
        private Button btn_data;
        private Button btn_download;
        private Button btn_param_cfg;
        private Button btn_detail_info;
        private Panel panel_bar;
        private Button btn_tool;
        private Label lab_comm;
        private PictureBox pic_comm;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem btn_time_adjust;
        private CCWin.SkinControl.SkinProgressBar process_soc;
        private Label lab_max_temp_v;
        private Label lab_min_temp_v;
        private PictureBox pictureBox2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lab_volt_state;
        private Label lab_cur_state;
        private Label lab_low_total_volt_v;
        private Label lab_temp_state;
        private Label lab_high_cell_volt_v;
        private Label lab_soc_state;
        private Label lab_low_cell_volt_v;
        private Label lab_insu_state;
        private Label lab_high_temp_v;
        private Label lab_precharger_state;
        private Label lab_low_temp_v;
        private Label lab_cable_state;
        private Label lab_high_volt_diff_v;
        private Label lab_high_temp_diff_v;
        private Label lab_self_define;
        private Label lab_relay_state;
        private Label lab_soc_state_v;
        private CCWin.SkinControl.SkinLine skinLine1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lab_ans_cur;
        private Label lab_req_cur;
        private Label lab_charger_connect;
        private Label lab_charger_err;
        private Label lab_ans_volt;
        private Label lab_req_volt;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label12;
        private CCWin.SkinControl.SkinLine skinLine2;
        private Label lab_overview;
        private Label lab_fault;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel15;
        private Label label58;
        private Label lab_cur_v;
        private Panel panel14;
        private Label label23;
        private Label lab_total_volt_v;
        private Label lab_cur;
        private Label lab_total_volt;
        private ToolStripMenuItem btn_read_tag;
        private ToolStripMenuItem btn_soft_test;
        private ToolStripMenuItem btn_adapt;
        private Label label13;
        private Label lab_max_chg_cur_v;
        private Label label6;
        private Label label7;
        private Label lab_max_dis_cur_v;
        private Label label2;
        private Label lab_max_volt_v;
        private Label lab_min_volt_v;
        private Label lab_bms_fault_v;
        private Label label22;
        private Label label17;
        private Label lab_open;
        private Label label5;
        private Label label4;
        private Label label14;
        private Label lab_high_total_volt_v;
        private Label lab_volt_cable_v;
        private Label lab_ms_comm_v;
        private Label lab_temp_cable_v;
        private Label lab_low_iso_v;
        private Label label10;
        private Label label21;
        private Label lab_adhsion_v;
        private Label lab_open_v;
        private Label lab_self_define_v;
        private Label lab_online_cell_num_v;
        private Label lab_online_temp_num_v;
        private Label label15;
        private Label label3;
        private Label label16;
        private Label label24;
        private Label label20;
        private Label label18;
        private Label lab_sys_fault_v;
        private Label lab_high_cur_v;
        private Button btn_console;
        private Timer timer1;
    }
}

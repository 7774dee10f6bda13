namespace BmsHmi.Frm
{
    partial class FrmTool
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbx_dev_type = new CCWin.SkinControl.SkinComboBox();
            this.btn_dev5_update = new System.Windows.Forms.Button();
            this.btn_dev4_update = new System.Windows.Forms.Button();
            this.btn_dev3_update = new System.Windows.Forms.Button();
            this.btn_dev2_update = new System.Windows.Forms.Button();
            this.btn_dev1_update = new System.Windows.Forms.Button();
            this.num_hv4 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_reset = new System.Windows.Forms.Button();
            this.num_hv3 = new System.Windows.Forms.NumericUpDown();
            this.num_hv2 = new System.Windows.Forms.NumericUpDown();
            this.num_temp_cnt = new System.Windows.Forms.NumericUpDown();
            this.num_cell_cnt = new System.Windows.Forms.NumericUpDown();
            this.num_hv1 = new System.Windows.Forms.NumericUpDown();
            this.num_temp = new System.Windows.Forms.NumericUpDown();
            this.num_cur = new System.Windows.Forms.NumericUpDown();
            this.num_temp1 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.num_volt = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.num_insu = new System.Windows.Forms.NumericUpDown();
            this.num_volt1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_total_volt = new System.Windows.Forms.Label();
            this.lab_tick = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Modbus = new System.Windows.Forms.TabPage();
            this.grp_modbus = new System.Windows.Forms.GroupBox();
            this.txt_protocal = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.num_fun_code = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.num_dev_addr = new System.Windows.Forms.NumericUpDown();
            this.num_reg_num = new System.Windows.Forms.NumericUpDown();
            this.num_start_addr = new System.Windows.Forms.NumericUpDown();
            this.cbx_com_port = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.num_baudrate = new System.Windows.Forms.NumericUpDown();
            this.btn_connect = new System.Windows.Forms.Button();
            this.btn_load = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.model = new System.Windows.Forms.ComboBox();
            this.afe_num = new System.Windows.Forms.ComboBox();
            this.device_type = new System.Windows.Forms.ComboBox();
            this.btn_write_etag = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.proID3 = new System.Windows.Forms.TextBox();
            this.proID2 = new System.Windows.Forms.TextBox();
            this.orderID = new System.Windows.Forms.TextBox();
            this.project_name = new System.Windows.Forms.TextBox();
            this.Company_name = new System.Windows.Forms.TextBox();
            this.device_name = new System.Windows.Forms.TextBox();
            this.proID1 = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.num_code_dev_addr = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.num_code_len = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.btn_write_code = new System.Windows.Forms.Button();
            this.btn_read_code = new System.Windows.Forms.Button();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_top.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_temp_cnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cell_cnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_temp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_temp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_volt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_insu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_volt1)).BeginInit();
            this.Modbus.SuspendLayout();
            this.grp_modbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_fun_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_dev_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_reg_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_baudrate)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_code_dev_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_code_len)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Size = new System.Drawing.Size(473, 28);
            // 
            // btn_quit
            // 
            this.btn_quit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.btn_quit.FlatAppearance.BorderSize = 0;
            this.btn_quit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(202)))), ((int)(((byte)(251)))));
            this.btn_quit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(206)))), ((int)(((byte)(255)))));
            this.btn_quit.Location = new System.Drawing.Point(417, 0);
            this.btn_quit.Size = new System.Drawing.Size(56, 28);
            this.btn_quit.Click += new System.EventHandler(this.btn_quit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.Modbus);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(1, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(473, 319);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.cbx_dev_type);
            this.tabPage1.Controls.Add(this.btn_dev5_update);
            this.tabPage1.Controls.Add(this.btn_dev4_update);
            this.tabPage1.Controls.Add(this.btn_dev3_update);
            this.tabPage1.Controls.Add(this.btn_dev2_update);
            this.tabPage1.Controls.Add(this.btn_dev1_update);
            this.tabPage1.Controls.Add(this.num_hv4);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.btn_reset);
            this.tabPage1.Controls.Add(this.num_hv3);
            this.tabPage1.Controls.Add(this.num_hv2);
            this.tabPage1.Controls.Add(this.num_temp_cnt);
            this.tabPage1.Controls.Add(this.num_cell_cnt);
            this.tabPage1.Controls.Add(this.num_hv1);
            this.tabPage1.Controls.Add(this.num_temp);
            this.tabPage1.Controls.Add(this.num_cur);
            this.tabPage1.Controls.Add(this.num_temp1);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.num_volt);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.num_insu);
            this.tabPage1.Controls.Add(this.num_volt1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.lab_total_volt);
            this.tabPage1.Controls.Add(this.lab_tick);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(465, 287);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "模拟测试";
            // 
            // cbx_dev_type
            // 
            this.cbx_dev_type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbx_dev_type.FormattingEnabled = true;
            this.cbx_dev_type.Items.AddRange(new object[] {
            "BSU",
            "BCU",
            "BMU",
            "BIU",
            "PTU"});
            this.cbx_dev_type.Location = new System.Drawing.Point(20, 24);
            this.cbx_dev_type.Name = "cbx_dev_type";
            this.cbx_dev_type.Size = new System.Drawing.Size(80, 26);
            this.cbx_dev_type.TabIndex = 66;
            this.cbx_dev_type.Text = "BSU";
            this.cbx_dev_type.WaterText = "";
            this.cbx_dev_type.SelectedIndexChanged += new System.EventHandler(this.cbx_dev_type_SelectedIndexChanged);
            // 
            // btn_dev5_update
            // 
            this.btn_dev5_update.Location = new System.Drawing.Point(368, 239);
            this.btn_dev5_update.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_dev5_update.Name = "btn_dev5_update";
            this.btn_dev5_update.Size = new System.Drawing.Size(72, 27);
            this.btn_dev5_update.TabIndex = 65;
            this.btn_dev5_update.Tag = "4";
            this.btn_dev5_update.Text = "设备5";
            this.btn_dev5_update.UseVisualStyleBackColor = true;
            this.btn_dev5_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // btn_dev4_update
            // 
            this.btn_dev4_update.Location = new System.Drawing.Point(284, 239);
            this.btn_dev4_update.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_dev4_update.Name = "btn_dev4_update";
            this.btn_dev4_update.Size = new System.Drawing.Size(72, 27);
            this.btn_dev4_update.TabIndex = 64;
            this.btn_dev4_update.Tag = "3";
            this.btn_dev4_update.Text = "设备4";
            this.btn_dev4_update.UseVisualStyleBackColor = true;
            this.btn_dev4_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // btn_dev3_update
            // 
            this.btn_dev3_update.Location = new System.Drawing.Point(200, 239);
            this.btn_dev3_update.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_dev3_update.Name = "btn_dev3_update";
            this.btn_dev3_update.Size = new System.Drawing.Size(72, 27);
            this.btn_dev3_update.TabIndex = 63;
            this.btn_dev3_update.Tag = "2";
            this.btn_dev3_update.Text = "设备3";
            this.btn_dev3_update.UseVisualStyleBackColor = true;
            this.btn_dev3_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // btn_dev2_update
            // 
            this.btn_dev2_update.Location = new System.Drawing.Point(116, 239);
            this.btn_dev2_update.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_dev2_update.Name = "btn_dev2_update";
            this.btn_dev2_update.Size = new System.Drawing.Size(72, 27);
            this.btn_dev2_update.TabIndex = 62;
            this.btn_dev2_update.Tag = "1";
            this.btn_dev2_update.Text = "设备2";
            this.btn_dev2_update.UseVisualStyleBackColor = true;
            this.btn_dev2_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // btn_dev1_update
            // 
            this.btn_dev1_update.Location = new System.Drawing.Point(32, 239);
            this.btn_dev1_update.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_dev1_update.Name = "btn_dev1_update";
            this.btn_dev1_update.Size = new System.Drawing.Size(72, 27);
            this.btn_dev1_update.TabIndex = 61;
            this.btn_dev1_update.Tag = "0";
            this.btn_dev1_update.Text = "设备1";
            this.btn_dev1_update.UseVisualStyleBackColor = true;
            this.btn_dev1_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // num_hv4
            // 
            this.num_hv4.DecimalPlaces = 1;
            this.num_hv4.Location = new System.Drawing.Point(91, 197);
            this.num_hv4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_hv4.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.num_hv4.Name = "num_hv4";
            this.num_hv4.Size = new System.Drawing.Size(69, 25);
            this.num_hv4.TabIndex = 60;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(43, 199);
            this.label13.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 20);
            this.label13.TabIndex = 59;
            this.label13.Text = "HV4";
            // 
            // btn_reset
            // 
            this.btn_reset.Enabled = false;
            this.btn_reset.Location = new System.Drawing.Point(118, 24);
            this.btn_reset.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(72, 27);
            this.btn_reset.TabIndex = 57;
            this.btn_reset.Tag = "A3";
            this.btn_reset.Text = "复位";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // num_hv3
            // 
            this.num_hv3.DecimalPlaces = 1;
            this.num_hv3.Location = new System.Drawing.Point(373, 165);
            this.num_hv3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_hv3.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.num_hv3.Name = "num_hv3";
            this.num_hv3.Size = new System.Drawing.Size(69, 25);
            this.num_hv3.TabIndex = 56;
            // 
            // num_hv2
            // 
            this.num_hv2.DecimalPlaces = 1;
            this.num_hv2.Location = new System.Drawing.Point(232, 165);
            this.num_hv2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_hv2.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.num_hv2.Name = "num_hv2";
            this.num_hv2.Size = new System.Drawing.Size(69, 25);
            this.num_hv2.TabIndex = 55;
            // 
            // num_temp_cnt
            // 
            this.num_temp_cnt.Location = new System.Drawing.Point(91, 133);
            this.num_temp_cnt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_temp_cnt.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.num_temp_cnt.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.num_temp_cnt.Name = "num_temp_cnt";
            this.num_temp_cnt.Size = new System.Drawing.Size(69, 25);
            this.num_temp_cnt.TabIndex = 54;
            this.num_temp_cnt.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // num_cell_cnt
            // 
            this.num_cell_cnt.Location = new System.Drawing.Point(91, 102);
            this.num_cell_cnt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_cell_cnt.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.num_cell_cnt.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.num_cell_cnt.Name = "num_cell_cnt";
            this.num_cell_cnt.Size = new System.Drawing.Size(69, 25);
            this.num_cell_cnt.TabIndex = 53;
            this.num_cell_cnt.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // num_hv1
            // 
            this.num_hv1.DecimalPlaces = 1;
            this.num_hv1.Location = new System.Drawing.Point(91, 165);
            this.num_hv1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_hv1.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.num_hv1.Name = "num_hv1";
            this.num_hv1.Size = new System.Drawing.Size(69, 25);
            this.num_hv1.TabIndex = 52;
            // 
            // num_temp
            // 
            this.num_temp.Location = new System.Drawing.Point(373, 133);
            this.num_temp.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_temp.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.num_temp.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.num_temp.Name = "num_temp";
            this.num_temp.Size = new System.Drawing.Size(69, 25);
            this.num_temp.TabIndex = 51;
            this.num_temp.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // num_cur
            // 
            this.num_cur.DecimalPlaces = 1;
            this.num_cur.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_cur.Location = new System.Drawing.Point(91, 70);
            this.num_cur.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_cur.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_cur.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.num_cur.Name = "num_cur";
            this.num_cur.Size = new System.Drawing.Size(69, 25);
            this.num_cur.TabIndex = 50;
            // 
            // num_temp1
            // 
            this.num_temp1.Location = new System.Drawing.Point(232, 133);
            this.num_temp1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_temp1.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.num_temp1.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.num_temp1.Name = "num_temp1";
            this.num_temp1.Size = new System.Drawing.Size(69, 25);
            this.num_temp1.TabIndex = 49;
            this.num_temp1.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(329, 167);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 20);
            this.label9.TabIndex = 43;
            this.label9.Text = "HV3";
            // 
            // num_volt
            // 
            this.num_volt.Location = new System.Drawing.Point(373, 102);
            this.num_volt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_volt.Maximum = new decimal(new int[] {
            4500,
            0,
            0,
            0});
            this.num_volt.Minimum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.num_volt.Name = "num_volt";
            this.num_volt.Size = new System.Drawing.Size(69, 25);
            this.num_volt.TabIndex = 48;
            this.num_volt.Value = new decimal(new int[] {
            3200,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(188, 167);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 20);
            this.label8.TabIndex = 45;
            this.label8.Text = "HV2";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 139);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 20);
            this.label11.TabIndex = 42;
            this.label11.Text = "温感数";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 105);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 20);
            this.label10.TabIndex = 41;
            this.label10.Text = "电池数";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(42, 167);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 20);
            this.label7.TabIndex = 40;
            this.label7.Text = "HV1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(329, 139);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 20);
            this.label5.TabIndex = 39;
            this.label5.Text = "温度";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(188, 73);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 38;
            this.label1.Text = "绝缘";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(180, 105);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 37;
            this.label2.Text = "电池1";
            // 
            // num_insu
            // 
            this.num_insu.Location = new System.Drawing.Point(232, 70);
            this.num_insu.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_insu.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_insu.Name = "num_insu";
            this.num_insu.Size = new System.Drawing.Size(69, 25);
            this.num_insu.TabIndex = 46;
            this.num_insu.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            // 
            // num_volt1
            // 
            this.num_volt1.Location = new System.Drawing.Point(232, 102);
            this.num_volt1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.num_volt1.Maximum = new decimal(new int[] {
            4500,
            0,
            0,
            0});
            this.num_volt1.Minimum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.num_volt1.Name = "num_volt1";
            this.num_volt1.Size = new System.Drawing.Size(69, 25);
            this.num_volt1.TabIndex = 47;
            this.num_volt1.Value = new decimal(new int[] {
            3200,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(329, 105);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 20);
            this.label3.TabIndex = 36;
            this.label3.Text = "电池";
            // 
            // lab_total_volt
            // 
            this.lab_total_volt.AutoSize = true;
            this.lab_total_volt.Location = new System.Drawing.Point(376, 73);
            this.lab_total_volt.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lab_total_volt.Name = "lab_total_volt";
            this.lab_total_volt.Size = new System.Drawing.Size(0, 20);
            this.lab_total_volt.TabIndex = 35;
            // 
            // lab_tick
            // 
            this.lab_tick.AutoSize = true;
            this.lab_tick.Location = new System.Drawing.Point(223, 27);
            this.lab_tick.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lab_tick.Name = "lab_tick";
            this.lab_tick.Size = new System.Drawing.Size(28, 20);
            this.lab_tick.TabIndex = 34;
            this.lab_tick.Text = "0.0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(329, 73);
            this.label12.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 20);
            this.label12.TabIndex = 33;
            this.label12.Text = "总压";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 73);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 44;
            this.label6.Text = "电流";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(180, 139);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 32;
            this.label4.Text = "温度1";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(465, 287);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "CRC";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // Modbus
            // 
            this.Modbus.Controls.Add(this.grp_modbus);
            this.Modbus.Controls.Add(this.btn_connect);
            this.Modbus.Controls.Add(this.btn_load);
            this.Modbus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Modbus.Location = new System.Drawing.Point(4, 28);
            this.Modbus.Name = "Modbus";
            this.Modbus.Padding = new System.Windows.Forms.Padding(3);
            this.Modbus.Size = new System.Drawing.Size(465, 287);
            this.Modbus.TabIndex = 2;
            this.Modbus.Text = "Modbus";
            this.Modbus.UseVisualStyleBackColor = true;
            // 
            // grp_modbus
            // 
            this.grp_modbus.Controls.Add(this.cbx_com_port);
            this.grp_modbus.Controls.Add(this.txt_protocal);
            this.grp_modbus.Controls.Add(this.label14);
            this.grp_modbus.Controls.Add(this.label17);
            this.grp_modbus.Controls.Add(this.label30);
            this.grp_modbus.Controls.Add(this.num_baudrate);
            this.grp_modbus.Controls.Add(this.label15);
            this.grp_modbus.Controls.Add(this.label18);
            this.grp_modbus.Controls.Add(this.label16);
            this.grp_modbus.Controls.Add(this.num_fun_code);
            this.grp_modbus.Controls.Add(this.label19);
            this.grp_modbus.Controls.Add(this.num_dev_addr);
            this.grp_modbus.Controls.Add(this.num_reg_num);
            this.grp_modbus.Controls.Add(this.num_start_addr);
            this.grp_modbus.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_modbus.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grp_modbus.Location = new System.Drawing.Point(3, 3);
            this.grp_modbus.Name = "grp_modbus";
            this.grp_modbus.Size = new System.Drawing.Size(459, 211);
            this.grp_modbus.TabIndex = 14;
            this.grp_modbus.TabStop = false;
            this.grp_modbus.Text = "Modbus配置";
            // 
            // txt_protocal
            // 
            this.txt_protocal.Location = new System.Drawing.Point(80, 155);
            this.txt_protocal.Name = "txt_protocal";
            this.txt_protocal.Size = new System.Drawing.Size(327, 26);
            this.txt_protocal.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(38, 158);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 20);
            this.label17.TabIndex = 2;
            this.label17.Text = "协议";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(44, 77);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 20);
            this.label15.TabIndex = 2;
            this.label15.Text = "设备地址";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(44, 115);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 20);
            this.label18.TabIndex = 2;
            this.label18.Text = "起始地址";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(270, 77);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "功能码";
            // 
            // num_fun_code
            // 
            this.num_fun_code.Location = new System.Drawing.Point(323, 74);
            this.num_fun_code.Name = "num_fun_code";
            this.num_fun_code.Size = new System.Drawing.Size(84, 26);
            this.num_fun_code.TabIndex = 11;
            this.num_fun_code.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(283, 115);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 20);
            this.label19.TabIndex = 2;
            this.label19.Text = "数量";
            // 
            // num_dev_addr
            // 
            this.num_dev_addr.Location = new System.Drawing.Point(111, 74);
            this.num_dev_addr.Name = "num_dev_addr";
            this.num_dev_addr.Size = new System.Drawing.Size(84, 26);
            this.num_dev_addr.TabIndex = 8;
            this.num_dev_addr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_reg_num
            // 
            this.num_reg_num.Location = new System.Drawing.Point(323, 112);
            this.num_reg_num.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.num_reg_num.Name = "num_reg_num";
            this.num_reg_num.Size = new System.Drawing.Size(84, 26);
            this.num_reg_num.TabIndex = 10;
            this.num_reg_num.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_start_addr
            // 
            this.num_start_addr.Location = new System.Drawing.Point(111, 112);
            this.num_start_addr.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_start_addr.Name = "num_start_addr";
            this.num_start_addr.Size = new System.Drawing.Size(84, 26);
            this.num_start_addr.TabIndex = 9;
            // 
            // cbx_com_port
            // 
            this.cbx_com_port.FormattingEnabled = true;
            this.cbx_com_port.Location = new System.Drawing.Point(111, 36);
            this.cbx_com_port.Name = "cbx_com_port";
            this.cbx_com_port.Size = new System.Drawing.Size(84, 28);
            this.cbx_com_port.TabIndex = 0;
            this.cbx_com_port.DropDown += new System.EventHandler(this.cbx_com_port_DropDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(58, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 20);
            this.label14.TabIndex = 2;
            this.label14.Text = "串口号";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(270, 40);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(51, 20);
            this.label30.TabIndex = 12;
            this.label30.Text = "波特率";
            // 
            // num_baudrate
            // 
            this.num_baudrate.Location = new System.Drawing.Point(323, 37);
            this.num_baudrate.Maximum = new decimal(new int[] {
            115200,
            0,
            0,
            0});
            this.num_baudrate.Minimum = new decimal(new int[] {
            2400,
            0,
            0,
            0});
            this.num_baudrate.Name = "num_baudrate";
            this.num_baudrate.Size = new System.Drawing.Size(84, 26);
            this.num_baudrate.TabIndex = 13;
            this.num_baudrate.Value = new decimal(new int[] {
            9600,
            0,
            0,
            0});
            // 
            // btn_connect
            // 
            this.btn_connect.Location = new System.Drawing.Point(79, 241);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(135, 30);
            this.btn_connect.TabIndex = 1;
            this.btn_connect.Text = "连接";
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // btn_load
            // 
            this.btn_load.Location = new System.Drawing.Point(259, 241);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new System.Drawing.Size(135, 30);
            this.btn_load.TabIndex = 4;
            this.btn_load.Text = "加载协议";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new System.EventHandler(this.btn_load_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.model);
            this.tabPage3.Controls.Add(this.afe_num);
            this.tabPage3.Controls.Add(this.device_type);
            this.tabPage3.Controls.Add(this.btn_write_etag);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.proID3);
            this.tabPage3.Controls.Add(this.proID2);
            this.tabPage3.Controls.Add(this.orderID);
            this.tabPage3.Controls.Add(this.project_name);
            this.tabPage3.Controls.Add(this.Company_name);
            this.tabPage3.Controls.Add(this.device_name);
            this.tabPage3.Controls.Add(this.proID1);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(465, 287);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "电子标签";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // model
            // 
            this.model.FormattingEnabled = true;
            this.model.Items.AddRange(new object[] {
            "1级主机",
            "2级主机",
            "从机",
            "一体机",
            "保护板",
            "DTU"});
            this.model.Location = new System.Drawing.Point(337, 149);
            this.model.Name = "model";
            this.model.Size = new System.Drawing.Size(82, 27);
            this.model.TabIndex = 24;
            this.model.Text = "一体机";
            // 
            // afe_num
            // 
            this.afe_num.FormattingEnabled = true;
            this.afe_num.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.afe_num.Location = new System.Drawing.Point(238, 149);
            this.afe_num.Name = "afe_num";
            this.afe_num.Size = new System.Drawing.Size(50, 27);
            this.afe_num.TabIndex = 23;
            this.afe_num.Text = "1";
            // 
            // device_type
            // 
            this.device_type.FormattingEnabled = true;
            this.device_type.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D"});
            this.device_type.Location = new System.Drawing.Point(101, 148);
            this.device_type.Name = "device_type";
            this.device_type.Size = new System.Drawing.Size(37, 27);
            this.device_type.TabIndex = 22;
            this.device_type.Text = "A";
            // 
            // btn_write_etag
            // 
            this.btn_write_etag.Location = new System.Drawing.Point(24, 207);
            this.btn_write_etag.Name = "btn_write_etag";
            this.btn_write_etag.Size = new System.Drawing.Size(211, 33);
            this.btn_write_etag.TabIndex = 21;
            this.btn_write_etag.Text = "写入电子标签";
            this.btn_write_etag.UseVisualStyleBackColor = true;
            this.btn_write_etag.Click += new System.EventHandler(this.btn_write_etag_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(200, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 20);
            this.label20.TabIndex = 19;
            this.label20.Text = ".";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(141, 27);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(12, 20);
            this.label21.TabIndex = 18;
            this.label21.Text = ".";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(294, 152);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 20);
            this.label22.TabIndex = 17;
            this.label22.Text = "机型";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(144, 151);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 20);
            this.label23.TabIndex = 16;
            this.label23.Text = "Afe芯片个数";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 149);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 20);
            this.label24.TabIndex = 15;
            this.label24.Text = "设备类型";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(265, 103);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(51, 20);
            this.label25.TabIndex = 20;
            this.label25.Text = "订单号";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 101);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 20);
            this.label26.TabIndex = 14;
            this.label26.Text = "项目名称";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(250, 66);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 20);
            this.label27.TabIndex = 13;
            this.label27.Text = "公司名称";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 64);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 20);
            this.label28.TabIndex = 12;
            this.label28.Text = "设备名称";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(20, 23);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 20);
            this.label29.TabIndex = 11;
            this.label29.Text = "项目编号";
            // 
            // proID3
            // 
            this.proID3.Location = new System.Drawing.Point(218, 21);
            this.proID3.MaxLength = 2;
            this.proID3.Name = "proID3";
            this.proID3.Size = new System.Drawing.Size(35, 25);
            this.proID3.TabIndex = 9;
            this.proID3.Text = "0";
            // 
            // proID2
            // 
            this.proID2.Location = new System.Drawing.Point(159, 21);
            this.proID2.MaxLength = 3;
            this.proID2.Name = "proID2";
            this.proID2.Size = new System.Drawing.Size(35, 25);
            this.proID2.TabIndex = 8;
            this.proID2.Text = "0";
            // 
            // orderID
            // 
            this.orderID.Location = new System.Drawing.Point(332, 101);
            this.orderID.Name = "orderID";
            this.orderID.Size = new System.Drawing.Size(130, 25);
            this.orderID.TabIndex = 7;
            this.orderID.Text = "XX201911230001";
            // 
            // project_name
            // 
            this.project_name.Location = new System.Drawing.Point(101, 101);
            this.project_name.Name = "project_name";
            this.project_name.Size = new System.Drawing.Size(130, 25);
            this.project_name.TabIndex = 6;
            this.project_name.Text = "测试项目";
            // 
            // Company_name
            // 
            this.Company_name.Location = new System.Drawing.Point(332, 66);
            this.Company_name.Name = "Company_name";
            this.Company_name.Size = new System.Drawing.Size(130, 25);
            this.Company_name.TabIndex = 5;
            this.Company_name.Text = "示例公司";
            // 
            // device_name
            // 
            this.device_name.Location = new System.Drawing.Point(102, 63);
            this.device_name.MaxLength = 10;
            this.device_name.Name = "device_name";
            this.device_name.Size = new System.Drawing.Size(130, 25);
            this.device_name.TabIndex = 10;
            this.device_name.Text = "BIx64B";
            // 
            // proID1
            // 
            this.proID1.Location = new System.Drawing.Point(103, 21);
            this.proID1.MaxLength = 3;
            this.proID1.Name = "proID1";
            this.proID1.Size = new System.Drawing.Size(35, 25);
            this.proID1.TabIndex = 4;
            this.proID1.Text = "0";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.num_code_dev_addr);
            this.tabPage4.Controls.Add(this.label32);
            this.tabPage4.Controls.Add(this.num_code_len);
            this.tabPage4.Controls.Add(this.label31);
            this.tabPage4.Controls.Add(this.btn_write_code);
            this.tabPage4.Controls.Add(this.btn_read_code);
            this.tabPage4.Controls.Add(this.txt_code);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(465, 287);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "编码";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // num_code_dev_addr
            // 
            this.num_code_dev_addr.Location = new System.Drawing.Point(301, 46);
            this.num_code_dev_addr.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_code_dev_addr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_code_dev_addr.Name = "num_code_dev_addr";
            this.num_code_dev_addr.Size = new System.Drawing.Size(66, 25);
            this.num_code_dev_addr.TabIndex = 12;
            this.num_code_dev_addr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(232, 48);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 20);
            this.label32.TabIndex = 11;
            this.label32.Text = "设备地址";
            // 
            // num_code_len
            // 
            this.num_code_len.Location = new System.Drawing.Point(116, 46);
            this.num_code_len.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_code_len.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_code_len.Name = "num_code_len";
            this.num_code_len.Size = new System.Drawing.Size(66, 25);
            this.num_code_len.TabIndex = 10;
            this.num_code_len.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(47, 48);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 20);
            this.label31.TabIndex = 9;
            this.label31.Text = "编码长度";
            // 
            // btn_write_code
            // 
            this.btn_write_code.Location = new System.Drawing.Point(266, 188);
            this.btn_write_code.Name = "btn_write_code";
            this.btn_write_code.Size = new System.Drawing.Size(117, 30);
            this.btn_write_code.TabIndex = 2;
            this.btn_write_code.Text = "写入编码";
            this.btn_write_code.UseVisualStyleBackColor = true;
            this.btn_write_code.Click += new System.EventHandler(this.btn_write_code_Click);
            // 
            // btn_read_code
            // 
            this.btn_read_code.Location = new System.Drawing.Point(88, 188);
            this.btn_read_code.Name = "btn_read_code";
            this.btn_read_code.Size = new System.Drawing.Size(117, 30);
            this.btn_read_code.TabIndex = 2;
            this.btn_read_code.Text = "读取编码";
            this.btn_read_code.UseVisualStyleBackColor = true;
            this.btn_read_code.Click += new System.EventHandler(this.btn_read_code_Click);
            // 
            // txt_code
            // 
            this.txt_code.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_code.Location = new System.Drawing.Point(51, 112);
            this.txt_code.Multiline = true;
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(380, 34);
            this.txt_code.TabIndex = 0;
            this.txt_code.Text = "ABC123456789";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 349);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "FrmTool";
            this.Text = "frm_info";
            this.Load += new System.EventHandler(this.FrmTool_Load);
            this.Controls.SetChildIndex(this.panel_top, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel_top.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_temp_cnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cell_cnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_temp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_temp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_volt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_insu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_volt1)).EndInit();
            this.Modbus.ResumeLayout(false);
            this.grp_modbus.ResumeLayout(false);
            this.grp_modbus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_fun_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_dev_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_reg_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_baudrate)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_code_dev_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_code_len)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.NumericUpDown num_hv3;
        private System.Windows.Forms.NumericUpDown num_hv2;
        private System.Windows.Forms.NumericUpDown num_temp_cnt;
        private System.Windows.Forms.NumericUpDown num_cell_cnt;
        private System.Windows.Forms.NumericUpDown num_hv1;
        private System.Windows.Forms.NumericUpDown num_temp;
        private System.Windows.Forms.NumericUpDown num_cur;
        private System.Windows.Forms.NumericUpDown num_temp1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown num_volt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown num_insu;
        private System.Windows.Forms.NumericUpDown num_volt1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_total_volt;
        private System.Windows.Forms.Label lab_tick;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.NumericUpDown num_hv4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage Modbus;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_connect;
        private System.Windows.Forms.ComboBox cbx_com_port;
        private System.Windows.Forms.Button btn_load;
        private System.Windows.Forms.TextBox txt_protocal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown num_reg_num;
        private System.Windows.Forms.NumericUpDown num_start_addr;
        private System.Windows.Forms.NumericUpDown num_dev_addr;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox model;
        private System.Windows.Forms.ComboBox afe_num;
        private System.Windows.Forms.ComboBox device_type;
        private System.Windows.Forms.Button btn_write_etag;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox proID3;
        private System.Windows.Forms.TextBox proID2;
        private System.Windows.Forms.TextBox orderID;
        private System.Windows.Forms.TextBox project_name;
        private System.Windows.Forms.TextBox Company_name;
        private System.Windows.Forms.TextBox device_name;
        private System.Windows.Forms.TextBox proID1;
        private System.Windows.Forms.Button btn_dev5_update;
        private System.Windows.Forms.Button btn_dev4_update;
        private System.Windows.Forms.Button btn_dev3_update;
        private System.Windows.Forms.Button btn_dev2_update;
        private System.Windows.Forms.Button btn_dev1_update;
        private System.Windows.Forms.NumericUpDown num_fun_code;
        private System.Windows.Forms.NumericUpDown num_baudrate;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.NumericUpDown num_code_len;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btn_write_code;
        private System.Windows.Forms.Button btn_read_code;
        private System.Windows.Forms.TextBox txt_code;
        private System.Windows.Forms.NumericUpDown num_code_dev_addr;
        private System.Windows.Forms.Label label32;
        private CCWin.SkinControl.SkinComboBox cbx_dev_type;
        private System.Windows.Forms.GroupBox grp_modbus;
    }
}

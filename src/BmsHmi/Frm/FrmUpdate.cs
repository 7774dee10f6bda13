/*
 * Runs a firmware update screen: the user loads an S19 image by dialog or drag and drop, searches
 * for devices of a chosen type, ticks rows in the device list and starts a download. A task
 * started on load keeps sending boot heartbeats. The volatile flag is_beat pauses it while a
 * search or download uses the link, and the quit button ends it and turns global info requests
 * back on. Search fills dev_info and the list view in the same order, so list row i and
 * dev_info[i] are the same device; the download and the progress callback both rely on that. The
 * update itself runs off the UI thread in LgcUpdate.update_device, which reports progress back
 * through ui_update.
 */
using BmsHmi.Component;
using CCWin.SkinControl;
using MyHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BmsHmi.Frm
{
    /// <summary>
    /// panel_top and btn_quit are used in InitializeComponent but not declared in this class, so
    /// they come from HForm.
    /// </summary>
    public class FrmUpdate : HForm
    {
        public FrmUpdate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Result of the last search, null until one has run; its entries line up one to one with
        /// the rows of lv_dev.
        /// </summary>
        List<DevBootInfo> dev_info;
        /// <summary>
        /// Parsed S19 image, rebuilt when a file is picked or dropped and at each search; while it
        /// is null the download stops at its first check.
        /// </summary>
        S19Helper firmware;

        /// <summary>
        /// Turns off global info requests before the heartbeat starts, sets the width to 735 so the
        /// controls placed at x 735 and beyond fall outside the form, translates the captions, then
        /// starts the heartbeat loop.
        /// </summary>
        private void FrmDownload_Load(object sender, EventArgs e)
        {
            this.Size = new Size(735, Size.Height);
            Common.Globals.is_req_info = false;
            Console.WriteLine("req info :false");
            Common.Globals.lang.frm_lang_convert(this);
            new Task(reqBootBeat).Start();
        }
        /// <summary>
        /// is_beat pauses the heartbeat and is_beat_task_run ends it; both are volatile because the
        /// heartbeat task reads them while UI handlers write them.
        /// </summary>
        volatile bool is_beat = true, is_beat_task_run = true;
        void reqBootBeat()
        {
            // Runs until quit clears is_beat_task_run. While is_beat is false, the loop waits
            // without sending; a bare spin would starve the download's own replies.
            while (is_beat_task_run)
            {
                if (is_beat == false)
                {
                    System.Threading.Thread.Sleep(10);
                    continue;
                }
                // The heartbeat, broadcast to type 0x0f, address 0xff. The loop has no delay
                // of its own, so the 1000 ms request sets its pace.
                Common.Globals.hmi.hmi_sync_request(0x0f, 0xff, HmiMainCmd.Boot, (byte)BootSubCmd.HeartBeat, null, 1000);   //请求boot信息
            }
        }

        /// <summary>
        /// Clearing is_beat_task_run only ends the heartbeat loop after its current request
        /// returns.
        /// </summary>
        private void btn_quit_Click(object sender, EventArgs e)
        {
            is_beat_task_run = false;
            Common.Globals.is_req_info = true;
        }

        /// <summary>
        /// Both buttons are locked during the search; search_dev re-enables download only when it
        /// finds devices, so an empty search leaves download disabled.
        /// </summary>
        private async void btn_normal_search_Click(object sender, EventArgs e)
        {
            btn_download.Enabled = btn_normal_search.Enabled = false;
            await search_dev(dev_type_map[cbx_dev_type.SelectedIndex], false);
            btn_normal_search.Enabled = true;
        }
        /// <summary>
        /// Maps the device type combo index to the type byte sent in the search, e.g. index 3 gives
        /// type 6.
        /// </summary>
        byte[] dev_type_map = { 0, 1, 2,6,7,8,9,10,11,12,13 };

        /// <summary>
        /// Clears the list and progress bar, pauses the heartbeat and shows a wait dialog. It then
        /// searches once and repeats the search once if the list came back empty, but only when
        /// root_node is set. Found devices fill the list and the result is reported in a message
        /// box.
        /// </summary>
        async Task search_dev(byte dev_type, bool is_force_search)
        {
            pbar_down.Value = 0;
            lv_dev.Items.Clear();
            if (firmware_path != null)
            {
                firmware = new S19Helper(firmware_path, 1000);     //防止没加载程序，选了设备类型，但因为没搜索到设备，下载按钮未解锁，所以在搜索时每次都清空
            }
            // Paused so heartbeat frames don't interleave with the search frames.
            is_beat = false;
            WaitForm wait = new WaitForm("搜索设备", false);
            // The modal wait dialog is shown from a delegate started with BeginInvoke, so this
            // method keeps going while the dialog is up.
            IAsyncResult res = new MethodInvoker(() => {
                wait.ShowDialog();
            }).BeginInvoke(null, null);

            if (Common.Globals.root_node != null)
            {
                dev_info = await LgcUpdate.search_device(dev_type);     //帧头只有2个，另一种解析会返回0，这里当没找到写了个重试
                if (dev_info.Count == 0)
                {
                    dev_info = await LgcUpdate.search_device(dev_type);
                }
            }

            // Waits at most 10 ms on that delegate, then closes the dialog through Invoke on the
            // UI thread.
            res.AsyncWaitHandle.WaitOne(10, true);
            Invoke(new Action(() =>
                {
                    if (wait != null)
                        wait.close();
                }));
            is_beat = true;

            // Each device becomes one row of six cells in column order; null text fields are shown
            // as empty strings.
            if (dev_info != null && dev_info.Count > 0)
            {
                btn_download.Enabled = true;
                for (byte i = 0; i < dev_info.Count; i++)
                {
                    ListViewItem.ListViewSubItem[] sbItem =
                        { new ListViewItem.ListViewSubItem(null ,(i+1).ToString() ),      //id
                        new ListViewItem.ListViewSubItem(null ,dev_info[i].dev_name ),
                        new ListViewItem.ListViewSubItem(null ,dev_info[i].dev_addr_show==null?"":dev_info[i].dev_addr_show ),
                        new ListViewItem.ListViewSubItem(null,dev_info[i].boot_ver==null?"":dev_info[i].boot_ver),
                        new ListViewItem.ListViewSubItem(null,dev_info[i].last_update_time==null?"":dev_info[i].last_update_time),
                        new ListViewItem.ListViewSubItem(null,dev_info[i].status==null?"":dev_info[i].status)
                        };
                    // The colour of a single status cell only shows because
                    // UseItemStyleForSubItems is turned off when the row is added.
                    sbItem[5].ForeColor = dev_info[i].status_color;
                    // Saves the row index on the device so progress reports can find its row; e.g.
                    // the third device gets 2.
                    dev_info[i].lv_row_idx = lv_dev.Items.Count;
                    lv_dev.Items.Add(new ListViewItem(sbItem, -1)).UseItemStyleForSubItems = false;
                }
                Common.Globals.message_show(this, "搜索到" + dev_info.Count.ToString()+ "个设备", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
            Common.Globals.message_show(this, "未搜索到任何设备",MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Full path of the chosen S19 file; null until one is picked, and search_dev only rebuilds
        /// firmware when it is set.
        /// </summary>
        string firmware_path = null;
        /// <summary>
        /// Single-file dialog limited to .s19; if it is cancelled, the path and firmware keep their
        /// old values.
        /// </summary>
        private void btn_open_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Multiselect = false;
            f.Filter = "S19文件|*.s19";
            if (f.ShowDialog() == DialogResult.OK)
            {
                firmware_path = f.FileName;
                txt_file_path.Text = Path.GetFileName(firmware_path);
                firmware = new S19Helper(firmware_path, 1000);
            }
        }

        /// <summary>
        /// Any file drop is accepted here; DragDrop reports a file that fails to parse.
        /// </summary>
        private void FrmDownload_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Takes only the first dropped file. firmware is assigned before firmware_path, so if the
        /// parse throws, both keep their old values and the error is shown.
        /// </summary>
        private void FrmDownload_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string file_name = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString(); //获取文件名称  
                firmware = new S19Helper(file_name, 1000);
                firmware_path = file_name;

                txt_file_path.Text = Path.GetFileName(file_name);
            }
            catch (Exception e1)
            {
                Common.Globals.message_show(e1.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads from the image at the address DevNumber gives for this product, with length
        /// argument 2. Returns true only when that value equals product_num and the image's start
        /// address is the one DevNumber expects.
        /// </summary>
        bool is_dev_match_with_s19(ushort product_num)
        {
            uint tmp_boot_dev_num = DevNumber.get_firmware_dev_type_addr(product_num);
            UInt32 tmp_firm_num = firmware.get_firmware_data(tmp_boot_dev_num, 2);
            uint tmp_start = firmware.get_start_addr();
            if (tmp_firm_num == product_num && tmp_start == DevNumber.get_firmware_start_addr(product_num))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Ticks every row; this handler is wired to the list's context menu item.
        /// </summary>
        private void btn_all_check_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lv_dev.Items.Count; i++)
            {
                lv_dev.Items[i].Checked = true;
            }
        }


        /// <summary>
        /// Checks, in order, that an image is loaded, that a search has found devices, that at
        /// least one row is ticked, and that the image matches the device. Next it sends the
        /// unticked devices out of boot. Only then does the update run on a pool thread with the
        /// heartbeat paused.
        /// </summary>
        private async void btn_download_Click(object sender, EventArgs e)
        {
            btn_download.Enabled = false;
            if (firmware == null)
            {
                Common.Globals.message_show(this, "请加载程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dev_info == null || dev_info.Count == 0)
            {
                Common.Globals.message_show(this, "请搜索设备", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btn_open_file.Enabled = true;
                btn_normal_search.Enabled = true;
                return;
            }

            // 遍历 ListView 条目，将勾选的条目对应的 DevInfo 的 is_download 字段设置为 true
            DevBootInfo.download_cnt = 0;
            // Row i is matched to dev_info[i] by search order; the static download_cnt counts the
            // ticked rows.
            for (int i = 0; i < lv_dev.Items.Count; i++)
            {
                if (lv_dev.Items[i].Checked)
                {
                    dev_info[i].is_download = true;
                    DevBootInfo.download_cnt++;
                }
            }

            // With nothing ticked, the buttons are re-enabled and no device is contacted.
            if (DevBootInfo.download_cnt == 0)
            {
                btn_download.Enabled = true;
                Common.Globals.message_show(this, "请勾选需要升级的设备", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btn_open_file.Enabled = true;
                btn_normal_search.Enabled = true;
                return;
            }

            //匹配判断
            if (dev_info[0].dev_type != (byte)DevName.dev_bmu &&Common.Globals.root_node != null && is_dev_match_with_s19(dev_info[0].product_num) == false)
            {
                // Only dev_info[0] is compared with the image, and a BMU, or a missing root_node,
                // skips the comparison.
                Common.Globals.message_show(this, "程序与设备不匹配，请选择正确程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btn_open_file.Enabled = true;
                btn_normal_search.Enabled = true;
                return;
            }
            // Heartbeat paused from here on; the early return below and the end of the method both
            // set it back to true.
            is_beat = false;

            // Only unticked rows are visited; ticked devices stay in boot for the update.
            for (int i = 0; i < lv_dev.Items.Count; i++)
            {
                if (lv_dev.Items[i].Checked == false)
                {
                    List<byte> rcv_buf = null;
                    // Unticked devices are told to leave boot (300 ms timeout), with one retry. If
                    // both tries fail, the whole download stops before anything is written.
                    if (Common.Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.Quit, null, out rcv_buf, 300) == false)
                    {
                        if (Common.Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.Quit, null, out rcv_buf, 300) == false)
                        {
                            is_beat = true;
                            Common.Globals.message_show(this, "设备退出Boot失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    lv_dev.Items[i].SubItems[5].Text = "退出Boot";
                    lv_dev.Items[i].SubItems[5].ForeColor = Color.Blue;
                }
            }

            btn_normal_search.Enabled = btn_open_file.Enabled =  false;
            // update_device returns the number of devices that failed and reports progress through
            // ui_update.
            int update_fail_cnt = await Task.Run(()=>LgcUpdate.update_device(dev_info, firmware,ui_update));
            is_beat = true;
            if (update_fail_cnt != 0)
            {
                Common.Globals.message_show(this, "升级结束,存在设备升级失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                Common.Globals.message_show(this, "升级成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            btn_open_file.Enabled = true;
            btn_normal_search.Enabled = true;
        }

        /// <summary>
        /// Called from the update thread. It caps percent at 100 and translates txt, then posts the
        /// change to the UI with BeginInvoke. A dev_idx within the list's range updates that row's
        /// status cell, 0xff updates every ticked row, and any other value only moves the progress
        /// bar.
        /// </summary>
        private void ui_update(int dev_idx, string txt, System.Drawing.Color color, int percent)
        {
            //保证进度条上限是100，程序结束时DoWork会将设备进度强制赋值为100，导致和前面加起来会超过100
            if (percent > 100)
                percent = 100;
            txt = Common.Globals.lang.msg_lang_convert(txt);
            BeginInvoke(new Action(() =>
            {
                pbar_down.Value = percent;
                if (dev_idx >= 0 && dev_idx < lv_dev.Items.Count)
                {
                    lv_dev.Items[dev_idx].SubItems[5].Text = txt;
                    lv_dev.Items[dev_idx].SubItems[5].ForeColor = color;
                }
                else if (dev_idx == 0xff)   //全体设备跳转boot进度条显示更新
                {
                    for (int i = 0; i < lv_dev.Items.Count; i++)
                    {
                        ListViewItem iv = lv_dev.Items[i];
                        if (iv.Checked)    //只更新被选中的设备
                        {
                            iv.SubItems[5].Text = txt;
                            iv.SubItems[5].ForeColor = color;
                        }
                    }
                }
                // Repaints the list so the new status text shows during the update.
                lv_dev.Refresh();
            }));
        }

        /// <summary>
        /// Container owning the context menu and list view; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SkinComboBox cbx_channel;
        private Label label1;
        private Label label2;
        private Button btn_get;
        private Button btn_connect;
        private TextBox txt_password;
        private Panel panel2;
        private Button btn_download;
        private SkinProgressBar pbar_down;
        private SkinComboBox cbx_dev_type;
        private Button btn_normal_search;
        private Button btn_cloud;
        private Button btn_open_file;
        private TextBox txt_file_path;
        private ColumnHeader col_id;
        private ColumnHeader col_name;
        private ColumnHeader col_addr;
        private ColumnHeader col_boot;
        private ColumnHeader col_update_time;
        private ColumnHeader col_st;
        private ContextMenuStrip contextMenuStrip1;
        private ListViewPro lv_dev;
        private ToolStripMenuItem btn_all_check;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then hands off to HForm.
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
        /// Designer layout and event wiring. The column order in lv_dev makes SubItems[5] the
        /// status cell used throughout. The list has checkboxes, and the download button starts
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbx_channel = new SkinComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btn_get = new Button();
            this.btn_connect = new Button();
            this.txt_password = new TextBox();
            this.panel2 = new Panel();
            this.btn_download = new Button();
            this.pbar_down = new SkinProgressBar();
            this.cbx_dev_type = new SkinComboBox();
            this.btn_normal_search = new Button();
            this.btn_cloud = new Button();
            this.btn_open_file = new Button();
            this.txt_file_path = new TextBox();
            this.col_id = new ColumnHeader();
            this.col_name = new ColumnHeader();
            this.col_addr = new ColumnHeader();
            this.col_boot = new ColumnHeader();
            this.col_update_time = new ColumnHeader();
            this.col_st = new ColumnHeader();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.btn_all_check = new ToolStripMenuItem();
            this.lv_dev = new ListViewPro(this.components);
            this.panel_top.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Size = new Size(968, 34);
            // 
            // btn_quit
            // 
            this.btn_quit.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            this.btn_quit.FlatAppearance.BorderSize = 0;
            this.btn_quit.FlatAppearance.MouseDownBackColor = Color.FromArgb(136, 202, 251);
            this.btn_quit.FlatAppearance.MouseOverBackColor = Color.FromArgb(15, 206, 255);
            this.btn_quit.Location = new Point(912, 0);
            this.btn_quit.Size = new Size(56, 34);
            this.btn_quit.Click += new EventHandler(this.btn_quit_Click);
            // 
            // cbx_channel
            // 
            this.cbx_channel.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbx_channel.FormattingEnabled = true;
            this.cbx_channel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbx_channel.Location = new Point(817, 105);
            this.cbx_channel.Name = "cbx_channel";
            this.cbx_channel.Size = new Size(140, 26);
            this.cbx_channel.TabIndex = 46;
            this.cbx_channel.Text = "1";
            this.cbx_channel.WaterText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(754, 108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 20);
            this.label1.TabIndex = 41;
            this.label1.Text = "通道：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(756, 161);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 20);
            this.label2.TabIndex = 42;
            this.label2.Text = "密码：";
            // 
            // btn_get
            // 
            this.btn_get.BackColor = Color.White;
            this.btn_get.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btn_get.FlatAppearance.MouseDownBackColor = Color.White;
            this.btn_get.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 242, 252);
            this.btn_get.FlatStyle = FlatStyle.Flat;
            this.btn_get.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btn_get.Image = Properties.Resources.icons8_download_from_cloud_18px;
            this.btn_get.Location = new Point(779, 310);
            this.btn_get.Name = "btn_get";
            this.btn_get.Size = new Size(153, 33);
            this.btn_get.TabIndex = 44;
            this.btn_get.Text = "    获取程序";
            this.btn_get.TextAlign = ContentAlignment.MiddleRight;
            this.btn_get.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btn_get.UseVisualStyleBackColor = false;
            // 
            // btn_connect
            // 
            this.btn_connect.BackColor = Color.White;
            this.btn_connect.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btn_connect.FlatAppearance.MouseDownBackColor = Color.White;
            this.btn_connect.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 242, 252);
            this.btn_connect.FlatStyle = FlatStyle.Flat;
            this.btn_connect.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btn_connect.Image = Properties.Resources.disconnected;
            this.btn_connect.Location = new Point(779, 250);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new Size(153, 33);
            this.btn_connect.TabIndex = 45;
            this.btn_connect.Text = "     连接";
            this.btn_connect.TextAlign = ContentAlignment.MiddleRight;
            this.btn_connect.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btn_connect.UseVisualStyleBackColor = false;
            // 
            // txt_password
            // 
            this.txt_password.Location = new Point(817, 159);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new Size(140, 25);
            this.txt_password.TabIndex = 43;
            this.txt_password.Text = "PASSWORD_PLACEHOLDER";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(18, 150, 219);
            this.panel2.Location = new Point(735, 67);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(2, 380);
            this.panel2.TabIndex = 40;
            // 
            // btn_download
            // 
            this.btn_download.BackColor = Color.White;
            this.btn_download.Enabled = false;
            this.btn_download.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btn_download.FlatAppearance.MouseDownBackColor = Color.White;
            this.btn_download.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 242, 252);
            this.btn_download.FlatStyle = FlatStyle.Flat;
            this.btn_download.Image = Properties.Resources.download;
            this.btn_download.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_download.Location = new Point(595, 428);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new Size(102, 30);
            this.btn_download.TabIndex = 39;
            this.btn_download.Text = "开始下载";
            this.btn_download.TextAlign = ContentAlignment.MiddleRight;
            this.btn_download.UseVisualStyleBackColor = false;
            this.btn_download.Click += new EventHandler(this.btn_download_Click);
            // 
            // pbar_down
            // 
            this.pbar_down.Back = null;
            this.pbar_down.BackColor = Color.Transparent;
            this.pbar_down.BarBack = null;
            this.pbar_down.BarGlass = false;
            this.pbar_down.BarRadius = 1;
            this.pbar_down.BarRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.pbar_down.Border = Color.Black;
            this.pbar_down.Font = new Font("微软雅黑", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.pbar_down.ForeColor = Color.Black;
            this.pbar_down.FormatString = "{0:0%}";
            this.pbar_down.Glass = false;
            this.pbar_down.InnerBorder = Color.Gainsboro;
            this.pbar_down.Location = new Point(36, 428);
            this.pbar_down.MarqueeAnimationSpeed = 10;
            this.pbar_down.Name = "pbar_down";
            this.pbar_down.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pbar_down.Size = new Size(537, 30);
            this.pbar_down.Step = 1;
            this.pbar_down.Style = ProgressBarStyle.Continuous;
            this.pbar_down.TabIndex = 38;
            this.pbar_down.TrackBack = Color.Gainsboro;
            // 
            // cbx_dev_type
            // 
            this.cbx_dev_type.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbx_dev_type.FormattingEnabled = true;
            this.cbx_dev_type.Items.AddRange(new object[] {
            "BSU",
            "BCU",
            "BMU",
            "BIU",
            "PTU"});
            this.cbx_dev_type.Location = new Point(36, 54);
            this.cbx_dev_type.Name = "cbx_dev_type";
            this.cbx_dev_type.Size = new Size(106, 26);
            this.cbx_dev_type.TabIndex = 37;
            this.cbx_dev_type.Text = "BSU";
            this.cbx_dev_type.WaterText = "";
            // 
            // btn_normal_search
            // 
            this.btn_normal_search.BackColor = Color.White;
            this.btn_normal_search.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btn_normal_search.FlatAppearance.MouseDownBackColor = Color.White;
            this.btn_normal_search.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 242, 252);
            this.btn_normal_search.FlatStyle = FlatStyle.Flat;
            this.btn_normal_search.Image = Properties.Resources.search;
            this.btn_normal_search.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_normal_search.Location = new Point(153, 52);
            this.btn_normal_search.Name = "btn_normal_search";
            this.btn_normal_search.Size = new Size(87, 30);
            this.btn_normal_search.TabIndex = 34;
            this.btn_normal_search.Text = "搜索";
            this.btn_normal_search.TextAlign = ContentAlignment.MiddleRight;
            this.btn_normal_search.UseVisualStyleBackColor = false;
            this.btn_normal_search.Click += new EventHandler(this.btn_normal_search_Click);
            // 
            // btn_cloud
            // 
            this.btn_cloud.BackColor = Color.White;
            this.btn_cloud.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btn_cloud.FlatAppearance.MouseDownBackColor = Color.White;
            this.btn_cloud.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 242, 252);
            this.btn_cloud.FlatStyle = FlatStyle.Flat;
            this.btn_cloud.Image = Properties.Resources.cloud_sync;
            this.btn_cloud.Location = new Point(656, 52);
            this.btn_cloud.Name = "btn_cloud";
            this.btn_cloud.Size = new Size(40, 30);
            this.btn_cloud.TabIndex = 35;
            this.btn_cloud.TextAlign = ContentAlignment.MiddleRight;
            this.btn_cloud.UseVisualStyleBackColor = false;
            // 
            // btn_open_file
            // 
            this.btn_open_file.BackColor = Color.White;
            this.btn_open_file.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btn_open_file.FlatAppearance.MouseDownBackColor = Color.White;
            this.btn_open_file.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 242, 252);
            this.btn_open_file.FlatStyle = FlatStyle.Flat;
            this.btn_open_file.Image = Properties.Resources.open_file;
            this.btn_open_file.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_open_file.Location = new Point(569, 52);
            this.btn_open_file.Name = "btn_open_file";
            this.btn_open_file.Size = new Size(76, 30);
            this.btn_open_file.TabIndex = 36;
            this.btn_open_file.Text = "打开";
            this.btn_open_file.TextAlign = ContentAlignment.MiddleRight;
            this.btn_open_file.UseVisualStyleBackColor = false;
            this.btn_open_file.Click += new EventHandler(this.btn_open_file_Click);
            // 
            // txt_file_path
            // 
            this.txt_file_path.BackColor = Color.White;
            this.txt_file_path.BorderStyle = BorderStyle.FixedSingle;
            this.txt_file_path.Location = new Point(266, 52);
            this.txt_file_path.Multiline = true;
            this.txt_file_path.Name = "txt_file_path";
            this.txt_file_path.ReadOnly = true;
            this.txt_file_path.Size = new Size(295, 30);
            this.txt_file_path.TabIndex = 33;
            // 
            // col_id
            // 
            this.col_id.Text = "序号";
            this.col_id.Width = 74;
            // 
            // col_name
            // 
            this.col_name.Text = "名称";
            this.col_name.TextAlign = HorizontalAlignment.Center;
            this.col_name.Width = 96;
            // 
            // col_addr
            // 
            this.col_addr.Text = "地址";
            this.col_addr.TextAlign = HorizontalAlignment.Center;
            this.col_addr.Width = 100;
            // 
            // col_boot
            // 
            this.col_boot.Text = "Boot版本";
            this.col_boot.TextAlign = HorizontalAlignment.Center;
            this.col_boot.Width = 75;
            // 
            // col_update_time
            // 
            this.col_update_time.Text = "更新时间";
            this.col_update_time.TextAlign = HorizontalAlignment.Center;
            this.col_update_time.Width = 153;
            // 
            // col_st
            // 
            this.col_st.Text = "状态";
            this.col_st.TextAlign = HorizontalAlignment.Center;
            this.col_st.Width = 128;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.btn_all_check});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(101, 26);
            // 
            // btn_all_check
            // 
            this.btn_all_check.Name = "btn_all_check";
            this.btn_all_check.Size = new Size(100, 22);
            this.btn_all_check.Text = "全选";
            this.btn_all_check.Click += new EventHandler(this.btn_all_check_Click);
            // 
            // lv_dev
            // 
            this.lv_dev.BorderStyle = BorderStyle.FixedSingle;
            this.lv_dev.CheckBoxes = true;
            this.lv_dev.Columns.AddRange(new ColumnHeader[] {
            this.col_id,
            this.col_name,
            this.col_addr,
            this.col_boot,
            this.col_update_time,
            this.col_st});
            this.lv_dev.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_dev.Font = new Font("微软雅黑", 10F);
            this.lv_dev.FullRowSelect = true;
            this.lv_dev.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lv_dev.HideSelection = false;
            this.lv_dev.Location = new Point(36, 91);
            this.lv_dev.MultiSelect = false;
            this.lv_dev.Name = "lv_dev";
            this.lv_dev.row_height = 26;
            this.lv_dev.Size = new Size(660, 327);
            this.lv_dev.TabIndex = 47;
            this.lv_dev.UseCompatibleStateImageBehavior = false;
            this.lv_dev.View = View.Details;
            // 
            // FrmUpdate
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(970, 472);
            this.Controls.Add(this.lv_dev);
            this.Controls.Add(this.cbx_channel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_get);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btn_download);
            this.Controls.Add(this.pbar_down);
            this.Controls.Add(this.cbx_dev_type);
            this.Controls.Add(this.btn_normal_search);
            this.Controls.Add(this.btn_cloud);
            this.Controls.Add(this.btn_open_file);
            this.Controls.Add(this.txt_file_path);
            this.Margin = new Padding(4, 6, 4, 6);
            this.Name = "FrmUpdate";
            this.Text = "frm_info";
            this.Load += new EventHandler(this.FrmDownload_Load);
            this.DragDrop += new DragEventHandler(this.FrmDownload_DragDrop);
            this.DragEnter += new DragEventHandler(this.FrmDownload_DragEnter);
            this.Controls.SetChildIndex(this.txt_file_path, 0);
            this.Controls.SetChildIndex(this.btn_open_file, 0);
            this.Controls.SetChildIndex(this.btn_cloud, 0);
            this.Controls.SetChildIndex(this.btn_normal_search, 0);
            this.Controls.SetChildIndex(this.cbx_dev_type, 0);
            this.Controls.SetChildIndex(this.pbar_down, 0);
            this.Controls.SetChildIndex(this.btn_download, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.txt_password, 0);
            this.Controls.SetChildIndex(this.btn_connect, 0);
            this.Controls.SetChildIndex(this.btn_get, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbx_channel, 0);
            this.Controls.SetChildIndex(this.lv_dev, 0);
            this.Controls.SetChildIndex(this.panel_top, 0);
            this.panel_top.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Drives the main window: a column of buttons opens cached child forms, while a background task
 * polls every device node once a second and pushes the decoded values into the overview labels,
 * the SOC bar and the fault lights. The polling loop in main_task also runs whatever jobs are
 * queued on Globals.hmi_req. The menu actions add a method there, and that method removes itself
 * after one run. read_rtt_info decodes each reply into the node's BmsJson and CSV file, and after
 * three failed reads it blocks until a broadcast request is answered again. frm_main_Load must run
 * first: it sets last_btn, starts the task and starts timer1, which restarts the task if it has
 * ended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;
using Common;
using Newtonsoft.Json;
using BmsHmi.Component;
using MyHelper;
using BmsHmi.Frm;

namespace BmsHmi
{
    public partial class FrmMain : HForm
    {
        /// <summary>
        /// The highlighted navigation button. frm_main_Load sets it to btn_detail_info, and
        /// main_bt_ctrl dereferences it, so it must be set before any navigation click.
        /// </summary>
        private Button last_btn = null;
        /// <summary>
        /// The child form shown by the latest navigation click; it is null until the first click
        /// that matches a case.
        /// </summary>
        private Form comm_frm = null;


        /// <summary>
        /// Child forms are kept here and reused between clicks; main_bt_ctrl builds a new one only
        /// when the field is null or the form has been disposed.
        /// </summary>
        private FrmConfig frm_cfg = null;
        private FrmInfo frm_info = null;
        private FrmUpdate frm_download = null;
        private FrmConsole frm_console = null;
        private FrmData_bxu frm_data = null;
        private FrmTool frm_tool = null;
        private const Int32 button_y_location = 142;
        private int main_task_period = 100;

        /// <summary>
        /// The background polling task started in frm_main_Load; timer1_Tick replaces it once it
        /// has completed.
        /// </summary>
        private Task main_task_handle;

        /// <summary>
        /// Set to Globals.root_node when main_task starts.
        /// </summary>
        private MyHelper.DevNode dev_node;

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The previous button gets its normal colour back before last_btn moves, so only one
        /// button is highlighted at a time.
        /// </summary>
        private void main_bt_ctrl(object sender, MouseEventArgs e)
        {
            this.panel_bar.Visible = true;
            last_btn.BackColor = Color.FromArgb(29, 79, 125);
            last_btn = (Button)sender;
            last_btn.BackColor = Color.FromArgb(28, 40, 55);
            // The buttons are 45 px tall and stacked under the 150 px logo, so the marker's y is
            // 150 + 45 * Tag. For example, btn_download with Tag "2" gives 240, and x is
            // panel3.Width - 5, which is 131 at the designed width.
            this.panel_bar.Location = new Point(panel3.Width - 5, 150 + 45 * Convert.ToInt32(last_btn.Tag));
 
            // Each case takes the cached form, creating it when it is null or disposed; FrmInfo
            // and FrmConfig get their tree nodes from Globals.
            switch (((Button)sender).Name)
            {
                case "btn_detail_info":
                    if (frm_info == null || frm_info.IsDisposed)
                    {
                        frm_info = new FrmInfo(Globals.info_tree_node);
                    }                    
                    comm_frm = frm_info;
                    break;
                case "btn_param_cfg":
                    if (frm_cfg == null || frm_cfg.IsDisposed)
                    {
                        frm_cfg = new FrmConfig(Globals.cfg_tree_node);
                    }                
                    comm_frm = frm_cfg;
                    break;
                case "btn_download":
                    if (frm_download == null || frm_download.IsDisposed)
                        frm_download = new FrmUpdate();
                    comm_frm = frm_download;
                    break;

                case "btn_data":
                    if (frm_data == null || frm_data.IsDisposed)
                        frm_data = new FrmData_bxu();
                    comm_frm = frm_data;
                    break;
                case "btn_tool":
                    if (frm_tool == null || frm_tool.IsDisposed)
                        frm_tool = new FrmTool();
                    comm_frm = frm_tool;
                    break;
                case "btn_console":
                    // btn_console shares Tag "4" with btn_tool, so here it overrides the marker
                    // position the formula gave.
                    this.panel_bar.Location = new Point(130, 430);
                    if (frm_console == null || frm_console.IsDisposed)
                        frm_console = new FrmConsole();
                    comm_frm = frm_console;
                    break;
            }
            // A name with no case leaves comm_frm on the previously shown form, which is shown
            // again.
            if (comm_frm != null)
            {
                comm_frm.Show();
                comm_frm.BringToFront();
            }
        }
        

   

        private void frm_main_Load(object sender, EventArgs e)
        {
            // An optional logo is read from the logo folder under FileHelper.get_cur_path();
            // without the file the picture box is cleared and painted in the side panel's colour.
            string path = FileHelper.get_cur_path() + "\\logo\\main_logo.jpg";
            if (!FileHelper.is_file_exist(path))
            {
                this.pic_main.Image = null;
                this.pic_main.BackColor = Color.FromArgb(29, 79, 125);
            }
            else
            {
                this.pic_main.Image = System.Drawing.Image.FromFile(path);
            }
            Globals.lang.frm_lang_convert(this);

            // For product number 3 on the first top-level node, grade 2 also uses the red light,
            // so light_switch shows red for both grade 2 and grade 3.
            if (Globals.root_node.items[0].product_num == 3)
            {
                light_list[2] = Properties.Resources.red_light_20_20;
            }
            // main_bt_ctrl needs a previous button to un-highlight, and the details button starts
            // as the highlighted one.
            last_btn = btn_detail_info;
            this.panel3.MouseDown += drag_MouseDown;
            this.pic_main.MouseDown += drag_MouseDown;
            this.lab_comm.Text = Globals.hmi.port_prop;
            // The task starts only after last_btn and the handlers are in place; timer1 then
            // checks every second that the task is still running.
            main_task_handle = new Task(main_task);
            main_task_handle.Start();
            timer1.Start();
        }
        /// <summary>
        /// Counts consecutive failed Info reads across all nodes. A success resets it, and three
        /// failures in a row start the reconnect loop in read_rtt_info.
        /// </summary>
        private int info_err_tick = 0;

        /// <summary>
        /// Never returns. Every 50 ms it runs the queued hmi_req jobs. Once a second, while
        /// Globals.is_req_info is set, it reads every top-level node and its non-BMU children, then
        /// refreshes the window.
        /// </summary>
        private void main_task()
        {
            dev_node = Globals.root_node;
            long recent = TimeHelper.get_ms_tick();
          
            while (true)
            {
                if (Globals.hmi_req != null)
                {
                    Globals.hmi_req();
                }
                if (Globals.is_req_info && Globals.root_node != null)
                {
                    int gap = TimeHelper.get_ms_diff(recent);
                    // recent marks the last poll, and gap is the milliseconds since then.
                    if (gap >= 1000)
                    {
                        long last = recent;
                        recent = TimeHelper.get_ms_tick();

                        // A slightly late poll is charged to the next period to keep a one-second
                        // cadence: a gap of 1040 ms moves recent back 40 ms, so the next poll
                        // comes 960 ms later. Gaps of 1500 ms or more, such as after the reconnect
                        // loop, restart the period from now.
                        if (gap < 1500)
                        {
                            recent -= (gap - 1000);
                        }
                        Console.WriteLine(DateTime.Now.Second.ToString() + " last tick:" + last.ToString() + " now tick:" + recent.ToString() 
                            + "real diff tick:" + (recent - last).ToString() + " diff tick:" + gap.ToString());


                        // On the first poll and on each change of day, the architecture is updated
                        // and the day is stored, so this runs once per day.
                        if (Globals.cur_csv_day != DateTime.Now.DayOfYear)
                        {
                            FrmAdapt.update_architecture(false);
                            Globals.cur_csv_day = DateTime.Now.DayOfYear;
                        }

                        // BMU children get no request of their own; when a polled node is a BCU,
                        // read_rtt_info fills its children from that node's reply.
                        foreach (DevNode node in Globals.root_node.items)
                        {
                            read_rtt_info(node);
                            foreach (DevNode node1 in node.items)
                            {
                                if (node1.dev_level != DevLevel.kDevLevel_BMU)
                                {
                                    read_rtt_info(node1);
                                }
                            }
                        }
                        // Runs on the UI thread through Invoke, so the next loop pass waits until
                        // the refresh has finished.
                        table_lay_out_update(0);
                    }
                }
                Thread.Sleep(50);
            }
        }

        

        /// <summary>
        /// Reads one node's real-time data with Info sub-command 5 and a 500 ms timeout, then
        /// stores it in node.info and one CSV row. It returns the request result, which stays false
        /// on the failure path even after the link recovers.
        /// </summary>
        private bool read_rtt_info(DevNode node)
        {
           
            // Queued jobs also run between node requests, so a full polling round does not hold
            // them back.
            if (Globals.hmi_req != null)
            {
                Globals.hmi_req();
            }
            // If polling has been switched off meanwhile, the node is skipped.
            if (!Globals.is_req_info)
                return false;
            List<byte> ack_list;

            bool res = Globals.hmi.hmi_sync_request(node.dev_type, node.self_addr, HmiMainCmd.Info, 5, null, out ack_list, 500);
            if (res && ack_list != null)
            {
                info_err_tick = 0;
                BmsJson json = node.info;
                json.update_data_value(Globals.lang.lang, 0, ack_list);
                // The time of day is put in front of the first CSV row before the row is written.
                json.csv_content[0].Insert(0, DateTime.Now.ToLongTimeString() + ",");
                node.csv.write_line(json.csv_content[0].ToString());
                
                // A BCU reply holds the BCU's own buffer_size bytes first, then each child's block
                // in child order. With an own size of 100 and two children of 40, the children get
                // bytes 100–139 and 140–179. Children without info are skipped and do not move the
                // offset, and a short reply gives later children fewer bytes or none, since Skip
                // and Take stop at the end.
                if (node.dev_level == DevLevel.kDevLevel_BCU)
                {
                    int next_idx = json.buffer_size;
                    foreach (DevNode node1 in node.items)
                    {
                        json = node1.info;
                        if (json == null)
                            continue;
                        int size = json.buffer_size;
                        List<byte> sub_data = ack_list.Skip(next_idx).Take(size).ToList();
                        json.update_data_value(Globals.lang.lang, 0, sub_data);
                        json.csv_content[0].Insert(0, DateTime.Now.ToLongTimeString() + ",");
                        node1.csv.write_line(json.csv_content[0].ToString());
                        next_idx += size;
                    }                    
                }
            }
            else
            {
                info_err_tick++;
                // On the third failure in a row, this loop broadcasts ControlRtt with payload 0 to
                // address 0xff until something answers, showing the disconnected icon on the UI
                // thread each round. Polling and queued jobs wait meanwhile.
                if (info_err_tick >= 3)
                {
                    while (!Globals.hmi.hmi_sync_request(0xff, 0xff, HmiMainCmd.Info, (byte)HmiInfoSubCmd.ControlRtt, new List<byte>{0}, out ack_list, 200))
                    {
                        Thread.Sleep(100);
                        this.Invoke(new Action(() =>
                        {
                            if (this.pic_comm.IsHandleCreated)
                            {
                                this.pic_comm.Image = global::BmsHmi.Properties.Resources.disconnected;
                                this.pic_comm.Visible = true;
                            }
                            else
                            {
                                Console.WriteLine("handle1 not creat");
                            }

                        }
                        ));

                        Thread.Sleep(1000);
                    }
                    // Answered again: the next failure counts from the start.
                    info_err_tick = 0;
                }
                Console.WriteLine("comm err"+info_err_tick.ToString());
            }
            return res;
        }
        
        /// <summary>
        /// A queued job that sends the value of date_to_tick() + 1, written as 4 bytes, with Info
        /// sub-command 4 to every entity top-level node and every entity non-BMU child. &amp;=
        /// still sends every request, so one failure marks the whole run as failed, and with no
        /// nodes the result stays true.
        /// </summary>
        private void time_adjust()
        {
            bool res = true;
            List<byte> ack_list;
            List<byte> req_data = new List<byte>();
            DataHelper.write_array_by_lt(req_data, 0, HSFomat.date_to_tick() + 1, 4);
            foreach (DevNode node in Globals.root_node.items)
            {
                if (node.is_entity)
                {
                    res &= Globals.hmi.hmi_sync_request(node.dev_type, node.self_addr, HmiMainCmd.Info, 4, req_data, out ack_list,500);
                }
                foreach (DevNode node1 in node.items)
                {
                    if (node1.is_entity && node1.dev_level != DevLevel.kDevLevel_BMU)
                    {
                        res &= Globals.hmi.hmi_sync_request(node1.dev_type, node1.self_addr, HmiMainCmd.Info, 4, req_data, out ack_list,500);
                    }
                }
            }
            // This runs on the polling task, so the result box is posted to the UI thread.
            this.BeginInvoke(new Action(() =>
            {
                Globals.message_show(res, "时间校准");
            }));
            // Removing itself makes the job run once each time it is queued.
            Globals.hmi_req -= time_adjust;
        }

        /// <summary>
        /// After the user confirms, time_adjust is queued, and the polling task picks it up within
        /// about 50 ms.
        /// </summary>
        private void btn_time_adjust_Click(object sender, EventArgs e)
        {
            if (Globals.message_show(this, "确定校准时？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Globals.hmi_req += time_adjust;
            }
        }
        /// <summary>
        /// A queued job that sends one Test MFC_EDIT request to Globals.dev_type at address 0 and
        /// shows an error box if it fails; it removes itself after one run.
        /// </summary>
        void read_etag()
        {
            List<byte> ack_list;
            if (Globals.hmi.hmi_sync_request(Globals.dev_type, 0, HmiMainCmd.Test, (byte)HmiTestSubCmd.MFC_EDIT, null, out ack_list, 500) == false)
            {
                Globals.message_show(this, "电子标签读取失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            Globals.hmi_req -= read_etag;
        }
        private void btn_read_tag_Click(object sender, EventArgs e)
        {
            Globals.hmi_req += read_etag;
        }

        /// <summary>
        /// The two-state variant: any nonzero raw value shows red, and zero shows green.
        /// </summary>
        void fill_fault_light(BmsJson tmp_info, Label lab, string fault)
        {
            if (tmp_info.get_raw_value(0, fault) != 0)
            {
                lab.Image = BmsHmi.Properties.Resources.red_light_20_20;
            }
            else
            {
                lab.Image = BmsHmi.Properties.Resources.green_light_20_20;
            }
        }
        /// <summary>
        /// Shows the light for the worst grade among the listed fields: grades 0, 2 and 1 give
        /// light_list[2]. Grades above 3 are clamped to red. Negative values never raise max_grade,
        /// the cast truncates fractions (1.5 shows index 1), and an empty list shows green.
        /// </summary>
        void light_switch(BmsJson bms_json,Label lab, List<string> fault_list)
        {
            decimal max_grade= 0;
            foreach (string fault in fault_list)
            {
                decimal fault_grade = bms_json.get_raw_value(0, fault);
                if (max_grade < fault_grade)
                {
                    max_grade = fault_grade;
                }
            }
            if (max_grade > 3)
            {
                max_grade = 3;
            }
            lab.Image = light_list[(int)max_grade];
        }

        /// <summary>
        /// Indexed by fault grade 0 to 3; frm_main_Load may replace index 2.
        /// </summary>
        Bitmap[] light_list = new Bitmap[] { Properties.Resources.green_light_20_20, Properties.Resources.yellow_light_20_20, 
            Properties.Resources.brown_light_20_20, Properties.Resources.red_light_20_20 };


        /// <summary>
        /// Refreshes the labels, the SOC bar and the fault lights from the first top-level node's
        /// info, using dev_idx as the data index.
        /// </summary>
        private void table_lay_out_update(int dev_idx)
        {
            // Invoke cannot run before the window handle exists, so refreshes that come before
            // then are dropped.
            if (!this.IsHandleCreated)
            {
                return;
            }
            this.Invoke(new Action(() =>
            {
               
                BmsJson tmp_info = Globals.root_node.items[0].info;
                this.pic_comm.Image = global::BmsHmi.Properties.Resources.connected;
                // Toggling visibility on each refresh makes the icon blink once per successful
                // polling round; setting the image replaces the disconnected icon left by the
                // reconnect loop.
                this.pic_comm.Visible = !this.pic_comm.Visible;
                this.lab_online_cell_num_v.Text = tmp_info.get_show_value(dev_idx, "在线电池总数");
                this.lab_online_temp_num_v.Text = tmp_info.get_show_value(dev_idx, "在线温感总数");
                this.lab_max_volt_v.Text = tmp_info.get_show_value(dev_idx, "最高单体电压");
                this.lab_min_volt_v.Text = tmp_info.get_show_value(dev_idx, "最低单体电压");
                this.lab_max_temp_v.Text = tmp_info.get_show_value(dev_idx, "最高单体温度");
                this.lab_min_temp_v.Text = tmp_info.get_show_value(dev_idx, "最低单体温度");
                this.lab_max_dis_cur_v.Text = tmp_info.get_show_value(dev_idx, "最大允许放电电流");
                this.lab_max_chg_cur_v.Text = tmp_info.get_show_value(dev_idx, "最大允许充电电流");

                // The SOC text is scaled by 100 for a bar whose Maximum is 10000, so "56.78"
                // becomes Value 5678; text that cannot be parsed leaves 0.
                decimal soc = 0;
                decimal.TryParse(tmp_info.get_show_value(dev_idx, "SOC"), out soc);
                this.process_soc.Value = (int)(soc * 100);

                this.lab_total_volt_v.Text = tmp_info.get_show_value(dev_idx, "总电压");
                this.lab_cur_v.Text = tmp_info.get_show_value(dev_idx, "总电流");
                light_switch(tmp_info, this.lab_high_total_volt_v, new List<string>{"总压过压"});
                light_switch(tmp_info, this.lab_low_total_volt_v, new List<string> { "总压欠压" });
                light_switch(tmp_info, this.lab_high_cell_volt_v, new List<string> { "单体过压" });
                light_switch(tmp_info, this.lab_low_cell_volt_v, new List<string> { "单体欠压" });
                light_switch(tmp_info, this.lab_high_temp_v, new List<string> { "均衡过温", "环境高温" , "单体过温"});
                light_switch(tmp_info, this.lab_low_temp_v, new List<string> { "环境低温", "单体低温" });
                light_switch(tmp_info, this.lab_high_volt_diff_v, new List<string> { "压差过大" });
                light_switch(tmp_info, this.lab_high_temp_diff_v, new List<string> { "温差过大" });
                light_switch(tmp_info, this.lab_high_cur_v, new List<string> { "电流过大" });
                light_switch(tmp_info, this.lab_soc_state_v, new List<string> { "SOC过低" });

                light_switch(tmp_info, this.lab_volt_cable_v, new List<string> { "单体电压排线" });
                light_switch(tmp_info, this.lab_temp_cable_v, new List<string> { "单体温感排线" });
                light_switch(tmp_info, this.lab_ms_comm_v, new List<string> { "主从通讯" });
                
                light_switch(tmp_info, this.lab_low_iso_v, new List<string> { "绝缘漏电" });
                light_switch(tmp_info, this.lab_adhsion_v, new List<string> { "继电器状态" });
                light_switch(tmp_info, this.lab_sys_fault_v, new List<string> { "故障状态" });
                // The same light as above, so this list holds the balancing fault too.
                light_switch(tmp_info, this.lab_high_temp_v, new List<string> { "单体过温", "MOS高温" , "环境高温", "均衡过温" });
                // Any of these device-level fields sets the BMS fault light to the worst grade
                // among them.
                light_switch(tmp_info, this.lab_bms_fault_v, new List<string> { "模拟前端故障", "均衡高温故障", "极限故障", "EEPROM状态", "RTC状态", "ADC状态", "SD卡状态", "以太网状态"});
                light_switch(tmp_info, this.lab_self_define_v, new List<string> { "自定义故障1", "自定义故障2", "自定义故障3", 
                    "自定义故障4", "自定义故障5", "自定义故障6", "自定义故障7", "自定义故障8" });
            }));
        }

        /// <summary>
        /// The test window opens only for CAN communication; otherwise the click does nothing.
        /// </summary>
        private void btn_soft_test_Click(object sender, EventArgs e)
        {
            if (Globals.hmi.comm_type == CommType.kCommType_CAN)
            {
                FrmTest frm = new FrmTest();
                frm.Show();
            }
        }

        /// <summary>
        /// Opens modally, so the main window waits until it closes.
        /// </summary>
        private void btn_adapt_Click(object sender, EventArgs e)
        {
            FrmAdapt frm = new FrmAdapt();
            frm.ShowDialog();
        }


        /// <summary>
        /// Closes the open CSV files, skipping empty slots. It then broadcasts ControlRtt with
        /// payload 1 three times, with a 50 ms timeout each and the replies ignored, before closing
        /// the link.
        /// </summary>
        private void btn_quit_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Globals.csv.Length; i++)
            {
                if (Globals.csv[i] != null)
                {
                    Globals.csv[i].close_csv();
                }
            }
            int cnt = 0;
            while (cnt++ < 3)
            {
                List<byte> ack;
                Globals.hmi.hmi_sync_request(255, 255, HmiMainCmd.Info, (byte)HmiInfoSubCmd.ControlRtt, new List<byte> { 1 }, out ack, 50);
            }
            Globals.hmi.close();
        }

        /// <summary>
        /// Fires every 1000 ms, the interval set on timer1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (main_task_handle != null)
            {
                // main_task never returns normally, so a completed task ended on an exception. A
                // new task resumes polling within a second; one still waiting to run is left alone.
                if(main_task_handle.IsCompleted)
                {
                    Console.WriteLine("main task stauts" + main_task_handle.Status.ToString());
                    main_task_handle = new Task(main_task);
                    main_task_handle.Start();
                }
            }
        }
    }
}

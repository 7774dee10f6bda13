/*
 * Shows the device topology reported over the HMI link and runs two adaptive scans whose replies
 * fill the list view. Each button click only clears the list and subscribes a worker method to
 * Globals.hmi_req. That method draws the list through Invoke, closes its WaitForm and unsubscribes
 * itself, so it runs once per click. The static update_architecture requests format versions and a
 * topology reply. dev_node_handler parses that reply into the DevNode tree under Globals.root_node
 * and into the cfg and info TreeNodes. Along the way it opens one CsvHelper per info node.
 * json_ver, csv_list and csv_path are static state shared by these static methods.
 */
using BmsHmi.Component;
using Common;
using MyHelper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BmsHmi.Frm
{
    public partial class FrmAdapt : Form
    {
        /// <summary>
        /// Rows are indexed by a node's dev_level and columns by JsonLeaf (Cfg, History, Info). The
        /// value becomes part of a preference file name, for example cfg_format_V1.0.json. Every
        /// entry starts as "V1.0" and is overwritten only when update_architecture receives a
        /// version reply of at least 9 bytes.
        /// </summary>
        private static string[,] json_ver = 
        new string[,] { { "V1.0", "V1.0", "V1.0" }, { "V1.0", "V1.0", "V1.0" }, { "V1.0", "V1.0", "V1.0" } }; 
        public FrmAdapt()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Holds the CSV writers opened during the last architecture build. creat_info_item appends
        /// to it, so it must be non-null before dev_node_handler runs. update_architecture closes
        /// and replaces it only after the topology request succeeds.
        /// </summary>
        private static List<CsvHelper> csv_list = null;
        /// <summary>
        /// Per-day output folder under data\, set by update_architecture just before
        /// dev_node_handler opens the CSV files.
        /// </summary>
        private static string csv_path;

        /// <summary>
        /// Sends test sub-command 6 with payload 1 to BMU address 0xff, then payload 5 to each BCU
        /// index from 0 to bcu_cnt-1. Each reply is read as 5-byte records, one list row per
        /// record. The row number restarts at 1 for every BCU.
        /// </summary>
        private void adapt_cross()
        {
            List<byte> sub_buf = new List<byte> { 1 };
            int cnt;
            List<byte> rsp_buf;
            WaitForm wait = new WaitForm("自适应", false);
            this.Invoke(new Action(() => { wait.Show(); }));

            // The result of this first request is not checked; the BCU loop runs either way.
            Globals.hmi.hmi_sync_request((byte)DevName.dev_bmu, 0xff, HmiMainCmd.Test, 6, sub_buf, 2000);
            sub_buf[0] = 5;
            for (int i = 0; i < DevNode.bcu_cnt; i++)
            {
                if (Globals.hmi.hmi_sync_request((byte)DevName.dev_bcu, (byte)i, HmiMainCmd.Test, 6, sub_buf, out rsp_buf, 1000))
                {
                    cnt = 1;
                    // Each record gives a device index at j, two counts at j+1 and j+2 for the
                    // cell and sensor columns, and at j+3 a two-byte model number read by
                    // read_array_by_lt. For example, BCU index 0 with record byte 2 shows address
                    // "1-3".
                    for (int j = 0; j < rsp_buf.Count;)
                    {
                        // cnt++ is a post-increment, so the first row of each BCU shows 1.
                        ListViewItem.ListViewSubItem[] sbItem =
                            new ListViewItem.ListViewSubItem[]
                            {
                                   new ListViewItem.ListViewSubItem(null, cnt++.ToString()),
                                   new ListViewItem.ListViewSubItem(null, DevNumber.get_dev_model((int)DataHelper.read_array_by_lt(rsp_buf, j + 3, 2))),
                                   new ListViewItem.ListViewSubItem(null, ((i + 1).ToString() + "-" + (rsp_buf[j] + 1).ToString())),
                                   new ListViewItem.ListViewSubItem(null, rsp_buf[j + 1].ToString()),
                                   new ListViewItem.ListViewSubItem(null, rsp_buf[j + 2].ToString()),
                            };
                        j += 5;
                        // sbItem is a new local each iteration, so the delegate adds this record's
                        // row and not a later one.
                        this.Invoke(new Action(() =>
                        {
                            this.lv_dev.Items.Add(new ListViewItem(sbItem, -1)).UseItemStyleForSubItems = false;
                        }));
                    }
                }
            }
            this.Invoke(new Action(() => { wait.close(); }));
            Globals.message_show("自适应跨接结束", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Unsubscribing here keeps the scan from repeating on the next hmi_req raise.
            Globals.hmi_req -= adapt_cross;
        }
        private void btn_adapt_cross_Click(object sender, EventArgs e)
        {
            // The scan itself runs only when hmi_req is next raised, not inside this click
            // handler.
            if (Globals.message_show(this, "确认自适应跨接", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                lv_dev.Items.Clear();
                Globals.hmi_req += adapt_cross;
            }
        }

        /// <summary>
        /// Same flow as adapt_cross, with payload 0 and a 2500 ms timeout on the BMU request. The
        /// row number i is shared by all BCUs. For example, BCU 0 returning 2 records and BCU 1
        /// returning 3 gives rows 1 to 5.
        /// </summary>
        private void adapt_addr()
        {
            List<byte> sub_buf = new List<byte> { 0 };
            List<byte> rsp_buf;
            WaitForm wait = new WaitForm("自适应", false);
            Thread.Sleep(10);
            this.Invoke(new Action(() => { wait.Show(); }));
            Globals.hmi.hmi_sync_request((byte)DevName.dev_bmu, 0xff, HmiMainCmd.Test, 6, sub_buf, 2500);
            sub_buf[0] = 5;
            // i starts at 1 and is never reset inside the loop, unlike cnt in adapt_cross.
            for (int i = 1, j = 0; j < DevNode.bcu_cnt; j++)
            {
                if (Globals.hmi.hmi_sync_request((byte)DevName.dev_bcu, (byte)j, HmiMainCmd.Test, 6, sub_buf, out rsp_buf, 1000))
                {
                    for (int k = 0; k < rsp_buf.Count;)
                    {
                        ListViewItem.ListViewSubItem[] sbItem =
                             new ListViewItem.ListViewSubItem[] {
                                   new ListViewItem.ListViewSubItem(null, i.ToString()),
                                   new ListViewItem.ListViewSubItem(null, DevNumber.get_dev_model((int)DataHelper.read_array_by_lt(rsp_buf, k+ 3, 2))),
                                   new ListViewItem.ListViewSubItem(null, ((j + 1).ToString() + "-" + (rsp_buf[k] + 1).ToString())),
                                   new ListViewItem.ListViewSubItem(null, rsp_buf[k + 1].ToString()),
                                   new ListViewItem.ListViewSubItem(null, rsp_buf[k + 2].ToString()),
                             };
                        k += 5;
                        i++;
                        this.Invoke(new Action(() =>
                       {
                           this.lv_dev.Items.Add(new ListViewItem(sbItem, -1)).UseItemStyleForSubItems = false;
                       }));
                    }
                }
            }
            this.Invoke(new Action(() => { wait.close(); }));
            Globals.message_show("自适应地址结束", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Globals.hmi_req -= adapt_addr;
        }
        private void btn_adapt_addr_Click(object sender, EventArgs e)
        {
            if (Globals.message_show(this, "确认自适应地址", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                lv_dev.Items.Clear();
                Globals.hmi_req += adapt_addr;
            }
        }

        /// <summary>
        /// Reads preference\&lt;prefence_path&gt;\cfg_format_&lt;version&gt;.json, taking the
        /// version from json_ver[dev_level, Cfg]. If the read returns text, it is run through
        /// JsonHelper.pre_handle and parsed into node.cfg. Otherwise node.cfg keeps whatever value
        /// it had. Either way node.cfg is returned and used as the TreeNode tag.
        /// </summary>
        static BmsJson creat_cfg_item(DevNode node)
        {
            string str;
            string path = FileHelper.get_cur_path() + @"\preference\";
            str = TextHelper.read(path + node.prefence_path + "\\cfg_format_" + json_ver[(int)node.dev_level,(int)JsonLeaf.Cfg] + ".json");
            if (str != null)
            {
                str = JsonHelper.pre_handle(str);
                node.cfg = new BmsJson(node.product_num, Globals.lang.lang, str);
            }
            return node.cfg;
        }
        /// <summary>
        /// Same pattern as creat_cfg_item, using the history_format file and storing into
        /// node.history. Callers ignore the return value.
        /// </summary>
        static BmsJson creat_history_item(DevNode node)
        {
            string str;
            string path = FileHelper.get_cur_path() + @"\preference\";
            str = TextHelper.read(path + node.prefence_path + "\\history_format_" + json_ver[(int)node.dev_level, (int)JsonLeaf.History] + ".json");
            if (str != null)
            {
                str = JsonHelper.pre_handle(str);
                node.history = new BmsJson(node.product_num, Globals.lang.lang, str);
            }
            return node.history;
        }
        /// <summary>
        /// Builds node.info from the info_format file, then opens a CSV file for the node and
        /// registers it in csv_list. No file is opened when the read returns null.
        /// </summary>
        static BmsJson creat_info_item(string name_idx, DevNode node)
        {
            string str;
            string path = FileHelper.get_cur_path() + @"\preference\";
            string path2 = path + node.prefence_path;
            str = TextHelper.read(path2 + "\\info_format_" + json_ver[(int)node.dev_level, (int)JsonLeaf.Info] + ".json");
            if (str != null)
            {
                // The placeholders are replaced before parsing, so the JSON is sized to this
                // node's slave, cell and temperature counts.
                str = str.Replace("DEV_NUM", node.slave_num.ToString());
                str = str.Replace("CELL_NUM", node.cell_num.ToString());
                str = str.Replace("TEMP_NUM", node.temp_num.ToString());

                str = JsonHelper.pre_handle(str);
                node.info = new BmsJson(node.product_num, Globals.lang.lang, str);
                // The file name is name_idx followed by the model name, for example "1-2# " plus
                // the model for BMU 2 under BCU 1. It sits in a subfolder named by prefence_path
                // under the day folder.
                path2 = csv_path + node.prefence_path + @"\" + name_idx + DevNumber.get_dev_model(node.product_num) + ".csv";
                // The header row is the parsed csv_head with "时间," put in front as the first
                // column.
                node.csv = new CsvHelper(path2, node.info.csv_head.Insert(0, "时间,").ToString());
                csv_list.Add(node.csv);
            }
            return node.info;
        }
        /// <summary>
        /// Parses the topology reply as 7-byte records: a count byte, a two-byte product number,
        /// then two-byte volt and temp values. Records are grouped by DevLevel, then turned into
        /// the root_node tree and the cfg and info TreeNodes. Returns 1 on an MMU count error.
        /// Returns 2 if any record had volt and temp both 0xffff, else 0.
        /// </summary>
        static int dev_node_handler(byte addr, List<byte> buf)
        {
            int rtn = 0;
            byte cnt;
            ushort prod_num, volt, temp;
            int k = 0;
            List<DevNode>[] dev_node = new List<DevNode>[3];
            dev_node[(int)DevLevel.kDevLevel_MMU] = new List<DevNode>();
            dev_node[(int)DevLevel.kDevLevel_BCU] = new List<DevNode>();
            dev_node[(int)DevLevel.kDevLevel_BMU] = new List<DevNode>();
            // 0xff marks dev_type as not yet set, so the first usable record decides it.
            Globals.dev_type = 0xff;
            DevNode tmp, mmu, bcu = null;
            List<DevNode> bmu = null;
            TreeNode bms_cfg_bcuData, bms_info_bcuData;
            TreeNode[] bms_cfg_bmuData, bms_info_bmuData;

            while (k < buf.Count)
            {
                cnt = buf[k];
                prod_num = (ushort)DataHelper.read_array_by_lt(buf, k + 1, 2);
                if (Globals.dev_type == 0xff) {
                    // 0x6200 maps to type 7; otherwise the low nibble is used when it is at most
                    // 8, so 0x1203 gives 3. If the nibble is above 8, dev_type stays 0xff. The
                    // next record is then tested again and the filter is set again.
                    if (prod_num == 0x6200)
                        Globals.dev_type = 7;
                    else if ((prod_num & 0xf) <= 8)
                        Globals.dev_type = (byte)(prod_num & 0xf);
                    // The receive filter is taken from dev_prop_map for this product number.
                    Globals.hmi.hmi_set_filter(DevNumber.dev_prop_map[prod_num].rcv_id, DevNumber.dev_prop_map[prod_num].mask_id);
                }
                volt = (ushort)DataHelper.read_array_by_lt(buf, k + 3, 2);
                temp = (ushort)DataHelper.read_array_by_lt(buf, k + 5, 2);
                DevLevel level = DevNumber.get_dev_level(prod_num);
                // The record's count byte is passed to DevNode as the fourth constructor argument.
                dev_node[(int)level].Add(new DevNode(prod_num, volt, temp, cnt));

                k += 7;
                // Setting 2 does not stop parsing; later records are still added.
                if (volt == 0xffff && temp == 0xffff)
                {
                    rtn = 2;
                }
            }
            if (Globals.dev_type == 0xff)
            {
                Globals.dev_type = 0;
            }
            // These early returns leave root_node and both trees as they were. dev_type and the
            // filter have already been changed by then.
            if (dev_node[(int)DevLevel.kDevLevel_MMU].Count > 1)
            {
                Globals.message_show("1级设备数量错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 1;
            }
            else if ((dev_node[(int)DevLevel.kDevLevel_MMU].Count > 0) && (dev_node[(int)DevLevel.kDevLevel_MMU][0].slave_num == 0) && rtn != 2)
            {
                Globals.message_show("2级备数数量错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 1;
            }

            // A new root replaces the previous tree on every call that gets past the count checks.
            Globals.root_node = new DevNode(0x100, 0, 0, 1);
            // Three-level case: the first BCU record is cloned bcu_cnt times, and every BMU record
            // is cloned under each copy. For example, MMU slave_num 2, one BCU and 3 BMUs gives 2
            // BCUs with 3 BMUs each. Their info files are named "1# ", "1-1# " and so on up to
            // "2-3# ".
            if (dev_node[(int)DevLevel.kDevLevel_MMU].Count != 0)
            {
                DevNode.architecture_level = 3;
                mmu = dev_node[(int)DevLevel.kDevLevel_MMU][0];
                Globals.cfg_tree_node = new TreeNode(mmu.dev_model);
                Globals.info_tree_node = new TreeNode(mmu.dev_model);
                // The MMU takes the current device address as both its own and its father address.
                mmu.father_addr = mmu.self_addr = addr;
                Globals.root_node.items.Add(mmu);
                Globals.cfg_tree_node.Tag = creat_cfg_item(mmu);
                Globals.info_tree_node.Tag = creat_info_item("", mmu);
                creat_history_item(mmu);
                // bcu_cnt is also read by the two adaptive scans as their BCU loop bound.
                DevNode.bcu_cnt = Globals.root_node.items[0].slave_num;
                for (int i = 0; i < DevNode.bcu_cnt; i++)
                {
                    // bcu is set only once, so every BCU in the tree is a clone of the first BCU
                    // record.
                    if (bcu == null) bcu = dev_node[(int)DevLevel.kDevLevel_BCU][0];
                    tmp = bcu.clone_self();
                    tmp.self_addr = (byte)i;
                    tmp.father_addr = addr;
                    Globals.root_node.items[0].items.Add(tmp);
                    string show_str = (i + 1).ToString() + "# " + tmp.dev_model;
                    bms_cfg_bcuData = Globals.cfg_tree_node.Nodes.Add(show_str);
                    bms_cfg_bcuData.Tag = creat_cfg_item(tmp);
                    bms_info_bcuData = Globals.info_tree_node.Nodes.Add(show_str);
                    bms_info_bcuData.Tag = creat_info_item((i + 1).ToString() + "# ", tmp);
                    creat_history_item(tmp);
                    if (bmu == null) bmu = dev_node[(int)DevLevel.kDevLevel_BMU];
                    bms_cfg_bmuData = new TreeNode[bmu.Count];
                    bms_info_bmuData = new TreeNode[bmu.Count];
                    for (int j = 0; j < bmu.Count; j++)
                    {
                        tmp = bmu[j].clone_self();
                        tmp.self_addr = (byte)j;
                        tmp.father_addr = (byte)i;
                        show_str = (j + 1).ToString() + "# " + tmp.dev_model;
                        bms_cfg_bmuData[j] = new TreeNode(show_str);
                        bms_cfg_bmuData[j].Tag = creat_cfg_item(tmp);
                        bms_info_bmuData[j] = new TreeNode(show_str);
                        bms_info_bmuData[j].Tag = creat_info_item((i + 1).ToString() + "-" + (j + 1).ToString() + "# ", tmp);
                        creat_history_item(tmp);
                        Globals.root_node.items[0].items[i].items.Add(tmp);
                    }
                    bms_cfg_bcuData.Nodes.AddRange(bms_cfg_bmuData);
                    bms_info_bcuData.Nodes.AddRange(bms_info_bmuData);
                }
            }
            else if (dev_node[(int)DevLevel.kDevLevel_BCU].Count != 0)
            {
                DevNode.architecture_level = 2;

                if (bcu == null) bcu = dev_node[(int)DevLevel.kDevLevel_BCU][0];
                bcu.father_addr = 0;
                bcu.self_addr = addr;
                Globals.root_node.items.Add(bcu);
                Globals.cfg_tree_node = new TreeNode(bcu.dev_model);
                Globals.cfg_tree_node.Tag = creat_cfg_item(bcu);
                Globals.info_tree_node = new TreeNode(bcu.dev_model);
                Globals.info_tree_node.Tag = creat_info_item("", bcu);
                creat_history_item(bcu);

                if (bmu == null) bmu = dev_node[(int)DevLevel.kDevLevel_BMU];
                bms_cfg_bmuData = new TreeNode[bmu.Count];
                bms_info_bmuData = new TreeNode[bmu.Count];
                for (int i = 0; i < bmu.Count; i++)
                {
                    tmp = bmu[i].clone_self();
                    tmp.self_addr = (byte)i;
                    tmp.father_addr = addr;
                    string show_str = (i + 1).ToString() + "# " + tmp.dev_model;
                    bms_cfg_bmuData[i] = new TreeNode(show_str);
                    bms_cfg_bmuData[i].Tag = creat_cfg_item(tmp);
                    bms_info_bmuData[i] = new TreeNode(show_str);
                    bms_info_bmuData[i].Tag = creat_info_item((i + 1).ToString() + "# ", tmp);
                    creat_history_item(tmp);
                    Globals.root_node.items[0].items.Add(tmp);
                }
                Globals.cfg_tree_node.Nodes.AddRange(bms_cfg_bmuData);
                Globals.info_tree_node.Nodes.AddRange(bms_info_bmuData);
            }
            return rtn;
        }
        /// <summary>
        /// Returns 1 if the user closes the wait form during the version loop or the topology
        /// request keeps failing. Otherwise it returns dev_node_handler's result. is_req_info is
        /// set true only for 0.
        /// </summary>
        public static int update_architecture(bool is_refreash)
        {
            int retry = 0, ret = 0;
            List<byte> buf = new List<byte> { };
            List<byte> sub_buf = new List<byte> { 3 };

            // With is_refreash false, the topology payload becomes 4 and the version request is
            // sent first. That request repeats at 500 ms until it succeeds or
            // Globals.is_waiting_form_close is set. On refresh buf stays empty, so json_ver keeps
            // its earlier values.
            if (!is_refreash)
            {
                sub_buf[0] = 4;
                Globals.hmi.hmi_set_filter(0xe0000b00, 0xf80fb);
                while (!Globals.hmi.hmi_sync_request(0xff, 0xff, HmiMainCmd.Sys, 7, new List<byte> { 0 }, out buf, 500))
                {
                    if (Globals.is_waiting_form_close)
                    {
                        Globals.is_req_info = false;
                        Console.WriteLine("req info :false");
                        return 1;
                    }

                }
            }
            if (buf != null && buf.Count >= 9) {
                for (int i = 0; i < 9; i++) {
                    // The top 3 bits of a byte give the major version and the low 5 bits the
                    // minor. 0x22 (34) gives 34>>5 = 1 and 34&0x1f = 2, so "V1.2". Index i/3
                    // selects the level row and i%3 the leaf column.
                    json_ver[i/3, i%3] = "V" + (buf[i] >> 5) + "." + (buf[i] & 0x1f);
                }
            }

            while (!Globals.hmi.hmi_sync_request(0xff, 0xff, HmiMainCmd.Test, 6, sub_buf, out buf, 4000))
            {
                Console.WriteLine("adapt num" + buf.Count);
                // retry++ > 2 is true only on the fourth failure, so the request is tried up to
                // four times at 4000 ms each.
                if (retry++ > 2)
                {
                    Globals.is_req_info = false;
                    Console.WriteLine("req info :false");
                    return 1;
                }
            }

            // Old CSV files are closed only after a successful topology reply, so a failed refresh
            // leaves the previous files and Globals.csv in place.
            if (csv_list != null)
            {
                foreach (CsvHelper item in csv_list)
                    item.close_csv();
            }
            csv_list = new List<CsvHelper>();
            // cur_csv_day records the day-of-year for the folder built on the next line.
            Globals.cur_csv_day = DateTime.Now.DayOfYear;
            csv_path = FileHelper.get_cur_path() + @"\data\" + DateTime.Now.ToLongDateString() + @"\";
            ret = dev_node_handler(Globals.hmi.get_cur_dev_addr(), buf);
            // Globals.csv is replaced even when the handler returned 1 early. In that case no file
            // was opened and the array is empty.
            Globals.csv = csv_list.ToArray();

            if (ret == 0)
            {
                Globals.is_req_info = true;
            }
            return ret;
        }
        /// <summary>
        /// Adds one summary row for a tree node, with "/" in the address column. The row is added
        /// through Invoke.
        /// </summary>
        private void refresh_list_view(DevNode node, int dev_cnt)
        {
            ListViewItem.ListViewSubItem[] sbItem =
              new ListViewItem.ListViewSubItem[] {
                   new ListViewItem.ListViewSubItem(null, dev_cnt.ToString()),
                   new ListViewItem.ListViewSubItem(null, node.dev_model),
                   new ListViewItem.ListViewSubItem(null, "/"),
                   new ListViewItem.ListViewSubItem(null, node.cell_num.ToString()),
                   new ListViewItem.ListViewSubItem(null, node.temp_num.ToString()),
              };
            this.Invoke(new Action(() =>
            {
                this.lv_dev.Items.Add(new ListViewItem(sbItem, -1)).UseItemStyleForSubItems = false;
            }));
        }
        /// <summary>
        /// Calls update_architecture(true), which skips the version exchange. Each return code
        /// shows its own message.
        /// </summary>
        private void update_architecture_event()
        {
            Component.WaitForm wait = new WaitForm("自适应", false);
            this.Invoke(new Action(() => { wait.Show(); }));
            int ret = update_architecture(true);
            this.Invoke(new Action(() => { wait.close(); }));
            if (ret == 1)
            {
                Globals.message_show("未检测到任何有效设备，是否继续搜索", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            else if (ret == 2)
            {
                Globals.message_show("设备处于Boot模式，请使用Reboot软件升级", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                int node_num = 1;
                DevNode child = Globals.root_node.items[0];

                // Walks only the first-child chain, then lists all BMU children of the last node.
                // For example, an MMU with 2 BCUs of 3 BMUs each gives rows 1 (MMU), 2 (first BCU)
                // and 3 to 5 (its BMUs); the second BCU is not listed.
                while (child.dev_level == DevLevel.kDevLevel_MMU || child.dev_level == DevLevel.kDevLevel_BCU)
                {
                    refresh_list_view(child, node_num++);
                    if (child.items.Count == 0 || child.items[0].dev_level == DevLevel.kDevLevel_BMU)
                    {
                        foreach (DevNode node in child.items)
                        {
                            refresh_list_view(node, node_num++);
                        }
                        break;
                    }
                    child = child.items[0];
                }
                Globals.message_show("刷新完成", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            }
            // Unsubscribes on every path, so a failed refresh must be started again by another
            // click.
            Globals.hmi_req -= update_architecture_event;
        }
        private void btn_update_architecture_Click(object sender, EventArgs e)
        {
            if (Globals.message_show(this, "确认刷新系统架构", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.Invoke(new Action(() => { lv_dev.Items.Clear(); }));
                Globals.hmi_req += update_architecture_event;
            }
        }

    
        /// <summary>
        /// Clicking the current sort column toggles between ascending and descending. Clicking
        /// another column sorts it ascending. This relies on FrmAdapt_Load having installed a
        /// ListViewColumnSorter; otherwise each as-cast yields null.
        /// </summary>
        private void lv_dev_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView myListView = sender as ListView;
            //通过点击的列头索引，判断是否再次点击该列  
            if (e.Column == (myListView.ListViewItemSorter as ListViewColumnSorter).SortColumn)
            {
                if ((myListView.ListViewItemSorter as ListViewColumnSorter).Order == SortOrder.Ascending)
                {
                    //若已经排了序，再次点击该列表示，倒序  
                    (myListView.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Descending;
                }
                else
                {
                    (myListView.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
                }
            }
            else
            {
                (myListView.ListViewItemSorter as ListViewColumnSorter).SortColumn = e.Column;
                (myListView.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
            }

            //调用Sort方法排序  
            myListView.Sort();
        }


        /// <summary>
        /// Installs the column sorter that lv_dev_ColumnClick needs, then passes the form to
        /// frm_lang_convert.
        /// </summary>
        private void FrmAdapt_Load(object sender, EventArgs e)
        {
            lv_dev.ListViewItemSorter = new ListViewColumnSorter();
            Globals.lang.frm_lang_convert(this);
        }
    }
}

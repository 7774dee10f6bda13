/*
 * Builds a window over a tree of device nodes, where each tree node carries its device's history
 * block, and fills those blocks once after the window loads. On Load it hooks read_history onto
 * Globals.hmi_req. read_history unhooks itself on its first call and reads each top-level node and
 * its non-BMU children through read_node_history. It then refreshes the view and reports the
 * combined result on the form's thread through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using MyHelper;

namespace BmsHmi.Frm
{
    /// <summary>
    /// 数据分析: the history block of every node, read once when the window opens.
    /// </summary>
    public class FrmData_bxu : Component.HBForm
    {
        public FrmData_bxu() : base(history_tree())
        {
            Text = "数据分析";
            Load += (s, e) =>
            {
                Globals.lang.frm_lang_convert(this);
                Globals.hmi_req += read_history;
            };
        }

        /// <summary>
        /// The node tree of FrmAdapt.dev_node_handler, each node tagged with its history.
        /// </summary>
        static TreeNode history_tree()
        {
            // Only the first entry under root_node is shown, with two levels of children numbered
            // from 1, as in "2# model".
            DevNode top = Globals.root_node.items[0];
            TreeNode tree = new TreeNode(top.dev_model) { Tag = top.history };
            for (int i = 0; i < top.items.Count; i++)
            {
                DevNode child = top.items[i];
                TreeNode child_tree = tree.Nodes.Add((i + 1).ToString() + "# " + child.dev_model);
                child_tree.Tag = child.history;
                for (int j = 0; j < child.items.Count; j++)
                {
                    child_tree.Nodes.Add((j + 1).ToString() + "# " + child.items[j].dev_model).Tag = child.items[j].history;
                }
            }
            return tree;
        }

        /// <summary>
        /// Reads one BSU/BCU node's history; a BCU reply carries its BMUs' blocks after its own.
        /// </summary>
        public static bool read_node_history(DevNode node)
        {
            List<byte> in_data;
            // A node without a history block counts as failed, as does a failed Log request.
            if (node.history == null || !Globals.hmi.hmi_sync_request(node.dev_type, node.self_addr, HmiMainCmd.Log, 1, null, out in_data, 2000))
                return false;

            node.history.update_data_value(Globals.lang.lang, 0, in_data);
            // BMU blocks follow the node's own block, in item order, each buffer_size long: with a
            // 100-byte BCU block and two 50-byte BMUs, they start at 100 and 150.
            int data_idx = node.history.buffer_size;
            if (node.dev_level == DevLevel.kDevLevel_BCU)
            {
                foreach (DevNode bmu in node.items.Where(n => n.history != null))
                {
                    bmu.history.update_data_value(Globals.lang.lang, 0, in_data.Skip(data_idx).Take(bmu.history.buffer_size).ToList());
                    data_idx += bmu.history.buffer_size;
                }
            }
            return true;
        }

        void read_history()
        {
            // Unhooking first makes the read run only once per window.
            Globals.hmi_req -= read_history;
            bool res = true;
            foreach (DevNode node in Globals.root_node.items)
            {
                res &= read_node_history(node);
                // BMUs are skipped here because reading their parent BCU already fills their
                // blocks.
                foreach (DevNode child in node.items.Where(n => n.dev_level != DevLevel.kDevLevel_BMU))
                {
                    res &= read_node_history(child);
                }
            }
            BeginInvoke(new Action(() =>
            {
                update_data(false);
                Globals.message_show(res, "读取历史数据");
            }));
        }
    }
}

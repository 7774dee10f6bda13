/*
 * Tests configuration reading, writing, export/import and sync/restore through LgcConfig against a
 * Link device server. Each test first scans with update_architecture(false), so the static bcu
 * property resolves to the first top node and its two children. Reads fill each node's cfg, and
 * edits queue pending values that lgc_write_cfg_handler sends and then clears. A later read shows
 * what the device kept. Export writes every cfg plus a check value, and import refuses a file
 * whose values no longer match that check. FrmConfig's sync button copies an edit from the
 * selected node to its siblings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BmsHmi.Frm;
using Common;
using MyHelper;
using Xunit;

namespace BmsHmi.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// The property is re-evaluated on each use, since every scan rebuilds Globals.root_node.
        /// </summary>
        static DevNode bcu => Globals.root_node.items[0];

        [Fact]
        public void read_then_write_reaches_the_stand_in()
        {
            using (var link = new Link())
            {
                FrmAdapt.update_architecture(false);
                // a second top node after one whose children are BMUs is read too
                var second = new DevNode(bcu.product_num, 0, 0, 0) { cfg = CoreTests.load("BCU/BCE1B/cfg_format_V1.0.json", bcu.product_num) };
                Globals.root_node.items.Add(second);
                // Reads every top node and their children, so both top nodes show 3650.
                Assert.True(LgcConfig.lgc_read_cfg_handler());
                Assert.Equal("3650", bcu.cfg.get_show_value(0, "单体过压阈值"));
                Assert.Equal("3650", second.cfg.get_show_value(0, "单体过压阈值"));
                Assert.Equal("-1", bcu.items[1].cfg.get_show_value(0, "温度补偿3"));

                // Three pending edits, two on the top node and one on its second child, go out in
                // one write; has_changed_cfg turns false once the write succeeds.
                bcu.cfg.update_signal_value(0, "单体过压阈值", 3700);
                bcu.cfg.update_signal_value(0, "指示灯", 1);
                bcu.items[1].cfg.update_signal_value(0, "温度补偿3", 4);
                Assert.True(LgcConfig.has_changed_cfg());
                Assert.True(LgcConfig.lgc_write_cfg_handler());
                Assert.False(LgcConfig.has_changed_cfg());

                // a BMU packet starts with its father's address
                Assert.Contains(link.device.log, l => l.StartsWith("02 01 32 [5]"));
                LgcConfig.lgc_read_cfg_handler();
                Assert.Equal("3700", bcu.cfg.get_show_value(0, "单体过压阈值"));
                // Only 指示灯 was edited, and 蜂鸣器, which shares the control word with it in this
                // format (see CoreTests), must still read 使能.
                Assert.Equal("使能", bcu.cfg.get_show_value(0, "指示灯"));
                Assert.Equal("使能", bcu.cfg.get_show_value(0, "蜂鸣器"));
                Assert.Equal("4", bcu.items[1].cfg.get_show_value(0, "温度补偿3"));
                // The untouched first child keeps its value of 1, so the write to the second child
                // did not reach it.
                Assert.Equal("1", bcu.items[0].cfg.get_show_value(0, "温度补偿2"));

                // a request on a closed link opens it again and is made
                Globals.hmi.close();
                Assert.False(Globals.hmi.is_open());
                Assert.True(LgcConfig.lgc_read_cfg_handler());
                Assert.Equal("3700", bcu.cfg.get_show_value(0, "单体过压阈值"));
            }
        }

        [Fact]
        public void export_import_round_trip_and_a_changed_file_is_refused()
        {
            using (new Link())
            {
                FrmAdapt.update_architecture(false);
                LgcConfig.lgc_read_cfg_handler();
                string path = Path.Combine(Path.GetTempPath(), "bmshmi_cfg.json");
                var js = new JsonHelper(path, true);
                // The export is filled in memory, then saved to a temp file before being read
                // back.
                LgcConfig.lgc_export_all_cfg_handler(js);
                js.save();

                Assert.True(LgcConfig.lgc_load_all_cfg_handler(new JsonHelper(path)));
                // A successful import queues values as pending changes in value_need_change
                // instead of sending them.
                Assert.Equal(3650m, bcu.cfg.value_need_change[0]["单体过压阈值"]);
                Assert.Equal(1m, bcu.items[1].cfg.value_need_change[0]["温度补偿2"]);

                LgcConfig.clear_changed_cfg();
                // Changing one value in the text from 30.0 to 40.0 breaks the check, so both the
                // whole-file import and the single-cfg import refuse it.
                File.WriteAllText(path, File.ReadAllText(path).Replace("\"均衡开启压差\": 30.0", "\"均衡开启压差\": 40.0"));
                Assert.False(LgcConfig.lgc_load_all_cfg_handler(new JsonHelper(path)));
                Assert.False(LgcConfig.lgc_load_cfg(new JsonHelper(path), bcu.cfg));
                // no fixed check value lets a changed file through
                var master = new JsonHelper(path);
                master.set_value("check", 201901010000m);
                Assert.False(LgcConfig.lgc_load_all_cfg_handler(master));
                // Refused imports leave no pending change behind.
                Assert.False(LgcConfig.has_changed_cfg());

                bcu.items[0].cfg = null;        // a node without a cfg is skipped both ways
                js = new JsonHelper(path, true);
                LgcConfig.lgc_export_all_cfg_handler(js);
                js.save();
                // With the first child's cfg null, both export and import skip that node, and the
                // import still succeeds.
                Assert.True(LgcConfig.lgc_load_all_cfg_handler(new JsonHelper(path)));
            }
        }

        [Fact]
        public void synced_edits_and_restore_defaults()
        {
            using (var link = new Link())
            using (var boxes = new MessageBoxes())
            {
                FrmAdapt.update_architecture(false);
                LgcConfig.lgc_read_cfg_handler();
                DevNode bmu0 = bcu.items[0], bmu1 = bcu.items[1];
                // The form is opened on Globals.cfg_tree_node. The selected tree node decides
                // whose edit the sync button copies.
                using (var frm = new FrmConfig(Globals.cfg_tree_node))
                {
                    frm.Show();
                    var tree = (TreeView)frm.Controls.Find("tree_dev", true)[0];
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    bmu0.cfg.update_signal_value(0, "均衡开启压差", 55);
                    // Syncing from the first child copies 均衡开启压差 = 55 into the second child's
                    // pending values.
                    Ui.call(frm, "btn_sync_param_Click", null, null);
                    tree.SelectedNode = tree.Nodes[0];
                    bcu.cfg.update_signal_value(0, "总压过压阈值", 90);
                    Ui.call(frm, "btn_sync_param_Click", null, null);
                }
                Assert.Null(Globals.hmi_req);       // the read its opening queued left with it
                Assert.Equal(new[] { "同步配置完成", "同步配置完成" }, boxes.texts);
                Assert.Equal(55m, bmu1.cfg.value_need_change[0]["均衡开启压差"]);
                Assert.True(LgcConfig.lgc_write_cfg_handler());
                LgcConfig.lgc_read_cfg_handler();
                Assert.Equal("55", bmu1.cfg.get_show_value(0, "均衡开启压差"));
                Assert.Equal("90.0", bcu.cfg.get_show_value(0, "总压过压阈值"));

                // Restoring the BME16B defaults resets only the children: the first child returns
                // to 30 and 0, while the top node keeps 90.0 and 告警屏蔽 = 2.
                Assert.True(LgcConfig.lgc_recover_cfg_handler("BME16B"));
                LgcConfig.lgc_read_cfg_handler();
                Assert.Equal("30", bmu0.cfg.get_show_value(0, "均衡开启压差"));
                Assert.Equal("0", bmu0.cfg.get_show_value(0, "温度补偿2"));
                Assert.Equal("90.0", bcu.cfg.get_show_value(0, "总压过压阈值"));
                Assert.Equal("2", bcu.cfg.get_show_value(0, "告警屏蔽"));   // 2 bits set

                // Restoring all defaults reaches the top node too, bringing 总压过压阈值 to 87.6 and
                // 告警屏蔽 to 0.
                Assert.True(LgcConfig.lgc_recover_all_cfg_handler());
                LgcConfig.lgc_read_cfg_handler();
                Assert.Equal("0", bcu.cfg.get_show_value(0, "告警屏蔽"));
                Assert.Equal("87.6", bcu.cfg.get_show_value(0, "总压过压阈值"));
            }
        }
    }
}

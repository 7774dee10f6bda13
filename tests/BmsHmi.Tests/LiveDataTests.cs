/*
 * Checks the scan that builds Globals.root_node, TcpHelper buffering, and the main window fed from
 * polled data. update_architecture returns 0 on success, 2 when the device is in boot mode and 1
 * with no answer. On success it also sets Globals.is_req_info and the info and cfg tree nodes. The
 * main-window test runs one poll round by hand on the test thread and reads the labels, the CSV
 * log and the fault lights. It then drives the clock adjustment through Globals.hmi_req and the
 * message boxes.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BmsHmi.Frm;
using Common;
using MyHelper;
using Xunit;

namespace BmsHmi.Tests
{
    public class LiveDataTests
    {
        [Fact]
        public void scan_builds_the_node_tree_from_the_stand_in()
        {
            using (new Link())
            {
                Assert.Equal(0, FrmAdapt.update_architecture(false));
                Assert.True(Globals.is_req_info);
                DevNode bcu = Globals.root_node.items.Single();
                Assert.Equal("BCE1B", bcu.dev_model);
                Assert.Equal(new[] { "BME16B", "BME16B" }, bcu.items.Select(n => n.dev_model).ToArray());
                // Children are addressed 0 and 1 under the top node, while the tree texts number
                // them from 1.
                Assert.Equal(new byte[] { 0, 1 }, bcu.items.Select(n => n.self_addr).ToArray());
                Assert.All(bcu.items, n => Assert.Equal(16, n.cell_num));
                Assert.Equal(new[] { "1# BME16B", "2# BME16B" }, Globals.info_tree_node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // Tree nodes carry the BmsJson objects themselves in Tag, so the cfg and info
                // shown are the nodes' own.
                Assert.Same(bcu.cfg, Globals.cfg_tree_node.Tag);
                Assert.Same(bcu.items[1].info, Globals.info_tree_node.Nodes[1].Tag);
                Assert.True(bcu.items[0].info.comm_map.ContainsKey("单体电压16"));
            }
        }

        [Fact]
        public void scan_reports_boot_mode_and_no_answer()
        {
            using (new Link(s => s.boot_mode = true))
            {
                Assert.Equal(2, FrmAdapt.update_architecture(false));
            }
            using (var link = new Link())
            {
                link.server.stop();
                // With the server stopped and the wait flag set, the scan gives up with 1 and
                // leaves is_req_info false.
                Globals.is_waiting_form_close = true;     // the user closed the wait dialog
                Assert.Equal(1, FrmAdapt.update_architecture(false));
                Assert.False(Globals.is_req_info);
            }
        }

        [Fact]
        public void tcp_bytes_arriving_between_two_receives_are_kept()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var tcp = new TcpHelper("127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port);
            using (var peer = listener.AcceptTcpClient())
            {
                // receive(0) with no data returns null. Bytes sent after that must still come back
                // from the next receive.
                Assert.Null(tcp.receive(0));
                peer.GetStream().Write(new byte[] { 1, 2, 3 }, 0, 3);
                System.Threading.Thread.Sleep(100);
                Assert.Equal(new byte[] { 1, 2, 3 }, tcp.receive(200));
            }
            tcp.close();
            Assert.False(tcp.is_open);
            listener.Stop();
        }

        [Fact]
        public void main_window_shows_the_polled_values_and_sets_the_clock()
        {
            using (var link = new Link(s =>
            {
                // Fault grades 1, 2 and 3 are set on three info signals before the device starts.
                s.top.info["压差过大"] = 1;
                s.top.info["环境高温"] = 2;
                s.top.info["均衡过温"] = 3;
            }))
            using (var boxes = new MessageBoxes(DialogResult.Yes))
            using (var main = new FrmMain())
            {
                Assert.Equal(0, FrmAdapt.update_architecture(false));
                // Reading Handle creates the window, so the form can be updated without Show.
                System.IntPtr handle = main.Handle;      // the window exists, as once shown
                // one round of the poll thread's work, here on the test thread
                Ui.call(main, "read_rtt_info", Globals.root_node.items[0]);
                Ui.call(main, "table_lay_out_update", 0);

                Assert.Equal("105.7", Ui.field<Label>(main, "lab_total_volt_v").Text);
                Assert.Equal("-12.5", Ui.field<Label>(main, "lab_cur_v").Text);
                Assert.Equal("3312", Ui.field<Label>(main, "lab_max_volt_v").Text);
                Assert.Equal("50.0", Ui.field<Label>(main, "lab_max_chg_cur_v").Text);
                // The SOC of 56.20 drives the progress bar as 5620.
                Assert.Equal(5620, Ui.field<CCWin.SkinControl.SkinProgressBar>(main, "process_soc").Value);
                Assert.Equal("3298", Globals.root_node.items[0].items[0].info.get_show_value(0, "单体电压1"));
                // The CSV log sits under data/<long date>/BCU/BCE1B/BCE1B.csv beside the program,
                // and its last row holds this round.
                string csv = File.ReadAllLines(Path.Combine(FileHelper.get_cur_path(), "data", System.DateTime.Now.ToLongDateString(), "BCU", "BCE1B", "BCE1B.csv")).Last();
                Assert.Contains(",105.7,-12.5,56.20,", csv);
                // Labels hold a bitmap from light_list by reference, so Assert.Same checks which
                // light is shown.
                var lights = Ui.field<System.Drawing.Bitmap[]>(main, "light_list");
                // the designer puts lab_high_volt_diff_v beside the 压差过大 caption
                Assert.Same(lights[1], Ui.field<Label>(main, "lab_high_volt_diff_v").Image);
                Assert.Same(lights[0], Ui.field<Label>(main, "lab_high_temp_diff_v").Image);
                Assert.Same(lights[0], Ui.field<Label>(main, "lab_low_temp_v").Image);
                Assert.Same(lights[3], Ui.field<Label>(main, "lab_high_temp_v").Image);

                // The confirmation is answered Yes. The test then runs Globals.hmi_req itself and
                // pumps messages until both message texts are recorded.
                Ui.field<ToolStripMenuItem>(main, "btn_time_adjust").PerformClick();
                Globals.hmi_req();
                Link.pump_until(() => boxes.texts.Count == 2);
                Assert.Equal(new[] { "确定校准时？", "时间校准成功" }, boxes.texts);
                // The device clock must land within 2 of date_to_tick's current value.
                Assert.InRange((long)HSFomat.date_to_tick() - link.device.clock_tick, -2L, 2L);

                // Quitting leaves rtt_on off on the device.
                Ui.call(main, "btn_quit_Click", null, null);
                Assert.False(link.device.rtt_on);
            }
        }
    }
}

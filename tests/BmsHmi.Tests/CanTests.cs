/*
 * Runs the scan, a live-data request and the software-test form over a CAN link instead of TCP.
 * can_link starts the Link's CAN endpoint, publishes its port through BMSDEVICE_CAN and swaps
 * Globals.hmi for a CAN HmiComm built by open_can. The Link's Dispose then closes that CAN link.
 * open_can also supplies the installed-products list through BMSHMI_MSI_PRODUCTS, which the last
 * test uses to see the link refused without the VC++ 2005 runtime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BmsHmi.Frm;
using System.Windows.Forms;
using Common;
using MyHelper;
using Xunit;

namespace BmsHmi.Tests
{
    public class CanTests
    {
        static readonly string products = Path.Combine(Path.GetTempPath(), "bmshmi_products.txt");

        /// <summary>
        /// The CAN link as the login opens it (the first link made), with the given products
        /// installed.
        /// </summary>
        static HmiComm open_can(string installed)
        {
            File.WriteAllText(products, installed + "\n");
            Environment.SetEnvironmentVariable("BMSHMI_MSI_PRODUCTS", products);
            // Globals.hmi is set aside and nulled so the constructor sees no earlier link. The
            // finally block restores it even when the constructor throws.
            HmiComm tcp = Globals.hmi;
            Globals.hmi = null;
            try
            {
                return new HmiComm(CanHelper.CanType.kCanType_USBCAN2, 0, 0, FileHelper.get_cur_path(),
                                   CanHelper.CanBaudrate.BD_250Kbps, 0xE000_0000, 0x1FFF_FFFB);
            }
            finally
            {
                Globals.hmi = tcp;
            }
        }

        /// <summary>
        /// The stand-in's CAN bus, reached through the ControlCAN stand-in.
        /// </summary>
        static Link can_link()
        {
            var link = new Link();
            // can_port is set to 0 before start_can and read back after it, so the environment
            // variable carries whatever port start_can settled on.
            link.device.settings.can_port = 0;
            link.server.start_can();
            Environment.SetEnvironmentVariable("BMSDEVICE_CAN", "127.0.0.1:" + link.device.settings.can_port);
            Globals.hmi = open_can("Microsoft Visual C++ 2005 Redistributable (x86)");
            return link;
        }

        [Fact]
        public void scan_and_live_data_over_can()
        {
            using (var link = can_link())
            {
                Assert.True(Globals.hmi.is_open());
                Assert.Equal(0, FrmAdapt.update_architecture(false));
                DevNode bcu = Globals.root_node.items[0];
                Assert.Equal(2, bcu.items.Count);
                List<byte> info;
                // The info request for the first top node is answered over CAN and decoded like a
                // TCP reply, giving 105.7 for 总电压.
                Assert.True(Globals.hmi.hmi_sync_request(bcu.dev_type, bcu.self_addr, HmiMainCmd.Info, 5, null, out info, 500));
                bcu.info.update_data_value(0, 0, info);
                Assert.Equal("105.7", bcu.info.get_show_value(0, "总电压"));
                Assert.Contains(link.device.log, l => l.StartsWith("can 1C00077E ext [8]"));
            }
        }
    
        [Fact]
        public void software_test_frames_are_answered_and_light_the_signals()
        {
            using (var link = can_link())
            using (var test = new FrmTest())
            {
                FrmAdapt.update_architecture(false);
                test.Show();
                var dev = Ui.field<DevItem>(test, "dev");
                dev.num_list[0].Value = 0x1234;
                dev.chk_list[0].Checked = dev.chk_list[2].Checked = true;
                // Clicking the form's single tool button prepares the test request.
                // Globals.hmi_req then runs it on this thread, and pump_until(() => false, 300)
                // only pumps messages for the full 300 ms so the form can repaint.
                test.Controls.OfType<ToolStripEx>().Single().Items.OfType<System.Windows.Forms.ToolStripButton>().Single().PerformClick();
                Globals.hmi_req();
                Link.pump_until(() => false, 300);

                Assert.Contains("can 180001A2 ext [8]", link.device.log);
                Assert.Contains("can 180301A2 ext [8]", link.device.log);
                // 0b101 matches checkboxes 0 and 2, and the pixel checks see green in pictures 0
                // and 2 but not in picture 1.
                Assert.Equal(0b101, dev.signal);
                Assert.Equal(new[] { true, false, true }, dev.pic_list.Take(3).Select(p => ((System.Drawing.Bitmap)p.Image).GetPixel(10, 10).G > 100).ToArray());
            }
        }

        [Fact]
        public void can_link_needs_the_vc2005_runtime()
        {
            using (new Link())
            {
                // The products file lacks the runtime, so the constructor throws; open_can's
                // finally still puts the TCP link back in Globals.hmi.
                var e = Assert.Throws<Exception>(() => open_can("Some Other Runtime"));
                Assert.Equal("缺少VC++2005", e.Message);
            }
        }
    }
}

/*
 * Drives the tool, main and console forms against the in-test Link device, checking what the
 * device stores and which message-box texts appear. A request queued in Globals.hmi_req is run on
 * the test thread by run_queued, or on a worker in one case, in place of the poll thread, and the
 * UI work it posts is then pumped. The last test reaches the Modbus poll through a pty that socat
 * bridges to the link's Modbus TCP port.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BmsHmi.Frm;
using Common;
using MyHelper;
using Xunit;
using static BmsHmi.Tests.Ui;

namespace BmsHmi.Tests
{
    public class ToolTests
    {
        /// <summary>
        /// What the poll thread does with a queued request, then the UI work it posts.
        /// </summary>
        static void run_queued()
        {
            // With nothing queued, only the pumping happens.
            Globals.hmi_req?.Invoke();
            // The condition never holds, so this always pumps the full 300 ms.
            Link.pump_until(() => false, 300);
        }

        [Fact]
        public void module_data_reaches_the_device_and_a_refusal_reaches_the_console()
        {
            using (var link = new Link())
            using (var boxes = new MessageBoxes())
            using (var tool = new FrmTool())
            {
                FrmAdapt.update_architecture(false);
                tool.Show();
                field<ComboBox>(tool, "cbx_dev_type").SelectedIndex = 1;      // BCU
                // A negative current goes out through the second device's update button.
                field<NumericUpDown>(tool, "num_cur").Value = -12.5m;
                field<Button>(tool, "btn_dev2_update").PerformClick();
                run_queued();
                Assert.Empty(boxes.texts);
                // The device must have received all 24 bytes; the first two, read by
                // read_array_by_lt, must give 29875.
                Assert.Equal(24, link.device.module_data.Count);
                Assert.Equal(29875UL, DataHelper.read_array_by_lt(link.device.module_data, 0, 2));
                Assert.Contains(link.device.log, l => l.StartsWith("01 01 11"));

                // Cleared so the StartsWith checks below see only the refusal's record.
                Globals.console_txt = "";
                // Index 0 targets a device the link does not answer for, so the write is refused.
                field<ComboBox>(tool, "cbx_dev_type").SelectedIndex = 0;      // no BSU on this bus
                field<Button>(tool, "btn_dev1_update").PerformClick();
                run_queued();
                Assert.Equal(new[] { "写入失败" }, boxes.texts);
                Assert.StartsWith("238 8 0 225 0 145 ", Globals.console_txt);

                using (var console = new FrmConsole())
                {
                    console.Show();
                    TextBox txt = field<TextBox>(console, "txt_comm_msg");
                    // Waits until the console has copied the text, then pumps 300 ms more so that
                    // a second copy would show up before Single checks that there is one non-empty
                    // line.
                    Link.pump_until(() => txt.Text != "");
                    Link.pump_until(() => false, 300);
                    Assert.StartsWith("238 8 0 225 0 145 ", txt.Text);
                    Assert.Single(txt.Lines, l => l != "");
                }
            }
        }

        [Fact]
        public void tag_is_written_and_read_back()
        {
            using (var link = new Link())
            using (var boxes = new MessageBoxes())
            using (var tool = new FrmTool())
            {
                FrmAdapt.update_architecture(false);
                tool.Show();
                // Tab 3 holds the tag fields.
                field<TabControl>(tool, "tabControl1").SelectedIndex = 3;
                field<TextBox>(tool, "device_name").Text = "储能柜";
                field<TextBox>(tool, "Company_name").Text = "示例公司";
                field<Button>(tool, "btn_write_etag").PerformClick();
                run_queued();
                Assert.Equal(new[] { "写电子标签成功" }, boxes.texts);
                Assert.Equal(ele_tag.elect_tag, link.device.tag);
                // Taking the CRC over the whole tag, its stored checksum included, gives 0 only
                // when that checksum matches the rest.
                Assert.Equal(0, DataHelper.crc16_calculate(link.device.tag, false));
                Assert.Equal(new byte[] { 0xB4, 0xA2 }, link.device.tag.Skip(16).Take(2).ToArray());   // GB2312 储

                // The main form is never shown; its menu item is clicked directly.
                var main = new FrmMain();
                field<ToolStripMenuItem>(main, "btn_read_tag").PerformClick();
                run_queued();
                // A successful read adds no box, so only the earlier write box remains.
                Assert.Single(boxes.texts);
                // With the server stopped, the second read fails and its box is the last text.
                link.server.stop();
                field<ToolStripMenuItem>(main, "btn_read_tag").PerformClick();
                run_queued();
                Assert.Equal("电子标签读取失败", boxes.texts.Last());
            }
        }

        [Fact]
        public void code_is_read_and_written_when_its_length_fits()
        {
            using (var link = new Link())
            using (var boxes = new MessageBoxes())
            using (var tool = new FrmTool())
            {
                FrmAdapt.update_architecture(false);
                tool.Show();
                // Tab 4 holds the code box.
                field<TabControl>(tool, "tabControl1").SelectedIndex = 4;
                TextBox code = field<TextBox>(tool, "txt_code");
                field<Button>(tool, "btn_read_code").PerformClick();
                run_queued();
                Assert.Equal("ABC123456789", code.Text);

                // Eight characters are refused before any request is queued; the twelve below are
                // accepted.
                code.Text = "XYZ98765";
                field<Button>(tool, "btn_write_code").PerformClick();
                Assert.Null(Globals.hmi_req);
                code.Text = "XYZ987654321";
                field<Button>(tool, "btn_write_code").PerformClick();
                // the poll thread runs the write; the reply reaches the box on the UI thread
                System.Threading.Tasks.Task.Run(() => Globals.hmi_req()).Wait();
                // Cleared so the pump waits for the device's reply text rather than seeing the
                // typed text.
                code.Text = "";
                Link.pump_until(() => code.Text != "");
                // Running the request consumes it.
                Assert.Null(Globals.hmi_req);
                Assert.Equal("XYZ987654321", code.Text);
                Assert.Equal("XYZ987654321", link.device.settings.code);
                // Boxes arrive in order: read, length refusal, write.
                Assert.Equal(new[] { "编码读取成功", "编码长度错误", "编码写入成功" }, boxes.texts);
            }
        }

        [Fact]
        public void modbus_poll_over_a_pty_is_decoded_by_the_protocol_file()
        {
            using (var link = new Link())
            using (new MessageBoxes())
            {
                // Port 0 lets the server pick a free port; start_modbus sets the real one, which
                // the socat line reads.
                link.device.settings.modbus_port = 0;
                link.server.start_modbus();
                File.Delete("/dev/ttyUSB7");      // a link left by an earlier run
                // socat links a raw pty at /dev/ttyUSB7, with echo off so bytes pass unchanged, to
                // the Modbus TCP server.
                var socat = Process.Start("socat", "pty,raw,echo=0,link=/dev/ttyUSB7 tcp:127.0.0.1:" + link.device.settings.modbus_port);
                try
                {
                    // The pty link appears only once socat is up.
                    Link.pump_until(() => File.Exists("/dev/ttyUSB7"));
                    var format = new BmsJson(JsonHelper.pre_handle(File.ReadAllText(Path.Combine(FileHelper.get_cur_path(), "preference", "modbus_format.json"))));
                    // Every reply buffer is decoded by the protocol file into unit 0.
                    var modbus = new Modbus(1, "/dev/ttyUSB7", 9600, buf => format.update_data_value(0, 0, buf));
                    Assert.True(modbus.is_open);
                    // Function 3 reads holding registers, here 10 from address 0.
                    modbus.modbus_request(3, 0, 10);
                    // Values were already decoded in the callback, so closing first is fine.
                    modbus.close();
                    Assert.Equal("3301", format.get_show_value(0, "单体电压1"));
                    Assert.Equal("25.1", format.get_show_value(0, "温度1"));
                    Assert.Equal("56.20", format.get_show_value(0, "SOC"));
                    Assert.Equal("运行", format.get_show_value(0, "运行状态"));

                    // the tool box's page: a start address typed past the last register stops
                    // there, and a quick reconnect leaves one poll loop
                    using (var tool = new FrmTool())
                    {
                        tool.Show();
                        field<ComboBox>(tool, "cbx_com_port").Text = "/dev/ttyUSB7";
                        var start = field<NumericUpDown>(tool, "num_start_addr");
                        // 70000 is beyond a ushort; committing the text must clamp start_addr to
                        // 65535.
                        start.Text = "70000";
                        Ui.call(start, "ValidateEditText");      // as when the box loses focus
                        Ui.call(tool, "btn_connect_Click", null, null);
                        Assert.Equal((ushort)65535, field<ushort>(tool, "start_addr"));
                        // Two more clicks disconnect and reconnect; the first poll task must then
                        // end within 2.5 s, and the last click disconnects.
                        var first = field<System.Threading.Tasks.Task>(tool, "modbus_task");
                        Ui.call(tool, "btn_connect_Click", null, null);
                        Ui.call(tool, "btn_connect_Click", null, null);
                        Assert.True(first.Wait(2500));
                        Ui.call(tool, "btn_connect_Click", null, null);
                    }
                }
                finally
                {
                    // Killing socat removes the process, but the link file may remain for the next
                    // run to delete.
                    socat.Kill();
                }
            }
        }
    }
}

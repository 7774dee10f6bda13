/*
 * Drives the login form against the saved preference/login.json, checking how it shows saved
 * settings, reports a device in boot mode and handles a missing file. Each test reads the file's
 * text first and writes it back in a finally block, because the form reads that same file and a
 * failed assert would otherwise leave it changed. The assembly-wide attribute turns off parallel
 * runs, since the tests share the file, the in-test link and Globals.hmi.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;
using MyHelper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BmsHmi.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Built from the program's current path, so the tests edit the very file the form loads at
        /// startup.
        /// </summary>
        static string login_file => Path.Combine(FileHelper.get_cur_path(), "preference", "login.json");

        [Fact]
        public void login_window_shows_saved_settings()
        {
            string saved = File.ReadAllText(login_file);
            try
            {
                // Replace only matches the exact "key": "value" spacing; if the file is formatted
                // differently nothing changes and the form shows the file's own values.
                File.WriteAllText(login_file, saved.Replace("\"langue\": \"Chinese\"", "\"langue\": \"English\"")
                    .Replace("\"last_comm_type\": \"ETHERNET\"", "\"last_comm_type\": \"USBCAN2\""));
                using (var login = new frm_login())
                {
                    login.Show();
                    // Lets queued window messages from Show run before the controls are read.
                    Application.DoEvents();
                    Assert.Equal("USBCAN2", Ui.field<Control>(login, "cbx_comm_type").Text);
                    // The baud rate is not rewritten above, so this value comes from the saved
                    // file or the form's own default.
                    Assert.Equal("250 kbps", Ui.field<Control>(login, "cbx_comm_baudrate").Text);
                    Assert.Equal("English", Ui.field<Control>(login, "cbx_lange").Text);
                    Assert.Equal("Connect", Ui.field<Control>(login, "btn_connect").Text);
                    Assert.False(Ui.field<Control>(login, "txt_ip").Visible);

                    // Index 1 is a type that shows the address box, which is then filled with
                    // 127.0.0.1.
                    Ui.field<ComboBox>(login, "cbx_comm_type").SelectedIndex = 1;
                    Assert.Equal("127.0.0.1", Ui.field<Control>(login, "txt_ip").Text);
                    Assert.True(Ui.field<Control>(login, "txt_ip").Visible);

                    // The config button widens the form to 600 and shows p_line.
                    Ui.field<Button>(login, "btn_cfg").PerformClick();
                    Assert.Equal(600, login.Width);
                    Assert.True(Ui.field<Control>(login, "p_line").Visible);
                }
            }
            finally
            {
                File.WriteAllText(login_file, saved);
            }
        }

        [Fact]
        public void boot_mode_device_is_reported_and_the_link_closed()
        {
            string saved = File.ReadAllText(login_file);
            try
            {
                // The link's device is put in boot mode through the settings callback; the three
                // objects are disposed in reverse order, login first.
                using (var link = new Link(s => s.boot_mode = true))
                using (var boxes = new MessageBoxes())
                using (var login = new frm_login())
                {
                    login.Show();
                    Ui.field<ComboBox>(login, "cbx_comm_type").SelectedIndex = 1;
                    // Points the form at the in-test server's port.
                    Ui.field<Control>(login, "txt_port_num").Text = link.server.port.ToString();
                    // The click handler is private, so it is invoked by reflection with a null
                    // sender and args.
                    Ui.call(login, "btn_connect_Click", null, null);
                    Assert.Equal(new[] { "设备处于Boot模式，请使用Reboot软件升级" }, boxes.texts);
                    // After the boot-mode reply the connection must not stay open.
                    Assert.False(Globals.hmi.is_open());
                }
            }
            finally
            {
                File.WriteAllText(login_file, saved);
            }
        }

        [Fact]
        public void missing_login_json_warns_and_ends_the_dialog()
        {
            string saved = File.ReadAllText(login_file);
            // Deleted before the form is built, so its startup finds no file.
            File.Delete(login_file);
            try
            {
                using (var login = new frm_login())
                using (var boxes = new MessageBoxes())
                {
                    // The box timer is already running when ShowDialog starts its modal loop, so
                    // it can answer the warning; the form then ends with DialogResult.No.
                    Assert.Equal(DialogResult.No, login.ShowDialog());
                    Assert.Equal(new[] { "初始化配置文件丢失" }, boxes.texts);
                }
            }
            finally
            {
                File.WriteAllText(login_file, saved);
            }
        }
    }
}

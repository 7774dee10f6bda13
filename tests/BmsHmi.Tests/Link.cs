/*
 * Starts a DeviceServer on loopback from device.json, optionally edited by the caller, and points
 * the program's globals at it: language texts, a cleared request slot and wait flag, and a TCP
 * HmiComm to the server's port. Tests create one per test in a using block. Its Dispose closes the
 * link before stopping the server and leaves the request flags cleared for the next test.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BmsDevice;
using Common;
using MyHelper;

namespace BmsHmi.Tests
{
    /// <summary>
    /// The device stand-in on a free loopback port, and the program's link to it as the login
    /// makes it.
    /// </summary>
    sealed class Link : IDisposable
    {
        public readonly DeviceServer server;
        public Device device => server.device;

        public Link(Action<DeviceSettings> change = null, int lang = 0)
        {
            var settings = Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceSettings>(
                File.ReadAllText(Path.Combine(FileHelper.get_cur_path(), "device.json")));
            change?.Invoke(settings);
            // Port 0 lets the server choose its own port, which is read back through server.port.
            server = new DeviceServer(new Device(settings), 0);
            server.start();
            Globals.lang = new LangItem(lang, JsonHelper.pre_handle(File.ReadAllText(Path.Combine(FileHelper.get_cur_path(), "preference", "language.json"))));
            Globals.hmi_req = null;
            Globals.is_waiting_form_close = false;
            Globals.hmi = new HmiComm("127.0.0.1", server.port.ToString());
        }

        /// <summary>
        /// Pumps Windows messages every 20 ms until done is true or ms milliseconds pass. It
        /// returns without saying which happened, so callers assert afterwards.
        /// </summary>
        public static void pump_until(Func<bool> done, int ms = 5000)
        {
            long end = TimeHelper.get_ms_tick() + ms;
            while (!done() && TimeHelper.get_ms_tick() < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Globals.is_req_info = false;
            Globals.hmi_req = null;
            // The link is closed before the server stops. Whichever HmiComm Globals.hmi holds at
            // that moment is the one closed.
            Globals.hmi.close();
            server.stop();
        }
    }
}

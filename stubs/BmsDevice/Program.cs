// Device stand-in program: loads its settings file and serves the HMI protocol on loopback TCP
// until it is stopped. UART reaches it through a pty that socat joins to the same port.
using System;
using System.Threading;

namespace BmsDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            string settings = args.Length > 0 ? args[0] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.json");
            var server = new DeviceServer(Device.load(settings));
            server.start();
            server.start_modbus();
            server.start_can();
            Console.WriteLine("BmsDevice: " + settings + ", TCP port " + server.port + ", Modbus port " + server.device.settings.modbus_port
                + ", CAN port " + server.device.settings.can_port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

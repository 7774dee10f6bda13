// Device stand-in: TCP server on loopback carrying whole HMI frames to and from Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MyHelper;

namespace BmsDevice
{
    public class DeviceServer
    {
        public readonly Device device;
        public int port;
        TcpListener listener, modbus_listener;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public DeviceServer(Device device, int port = -1)
        {
            this.device = device;
            this.port = port < 0 ? device.settings.port : port;
        }

        public void start()
        {
            listener = listen(port, serve);
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// The Modbus RTU slave of the tool box, reached through its own pty.
        /// </summary>
        public void start_modbus()
        {
            modbus_listener = listen(device.settings.modbus_port, serve_modbus);
            device.settings.modbus_port = ((IPEndPoint)modbus_listener.LocalEndpoint).Port;
        }

        TcpListener listen(int at, Action<TcpClient> client_loop)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, at);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        lock (clients) clients.Add(client);
                        new Thread(() => client_loop(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        public void stop()
        {
            listener.Stop();
            modbus_listener?.Stop();
            lock (clients) clients.ForEach(c => c.Close());
        }

        void serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                List<byte> buf = new List<byte>();
                byte[] chunk = new byte[4096];
                int n;
                while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    buf.AddRange(chunk.Take(n));
                    List<byte> frame;
                    while ((frame = take_frame(buf)) != null)
                    {
                        List<byte> reply = device.handle(frame);
                        if (reply != null)
                            stream.Write(reply.ToArray(), 0, reply.Count);
                    }
                }
            }
            catch (Exception) { }
            client.Close();
        }

        /// <summary>
        /// Answers "addr, 3|4, start (2 BE), count (2 BE), CRC" with the settings' registers.
        /// </summary>
        void serve_modbus(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                List<byte> buf = new List<byte>();
                byte[] chunk = new byte[256];
                int n;
                while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    buf.AddRange(chunk.Take(n));
                    while (buf.Count >= 8)
                    {
                        List<byte> req = buf.GetRange(0, 8);
                        if (DataHelper.crc16_calculate(req, false) != 0 || req[0] != device.settings.modbus_addr)
                        {
                            buf.RemoveAt(0);
                            continue;
                        }
                        buf.RemoveRange(0, 8);
                        int start = (int)DataHelper.read_array_by_bt(req, 2, 2), count = (int)DataHelper.read_array_by_bt(req, 4, 2);
                        List<ushort> regs = device.settings.registers;
                        List<byte> reply = new List<byte> { req[0], req[1], (byte)(count * 2) };
                        for (int i = start; i < start + count; i++)
                            DataHelper.write_array_by_bt(reply, reply.Count, i < regs.Count ? regs[i] : 0u, 2);
                        if (req[1] != 3 && req[1] != 4)
                            reply = new List<byte> { req[0], (byte)(req[1] | 0x80), 1 };
                        DataHelper.crc16_calculate(reply, true);
                        stream.Write(reply.ToArray(), 0, reply.Count);
                    }
                }
            }
            catch (Exception) { }
            client.Close();
        }

        /// <summary>
        /// Takes the first whole frame with a good CRC off buf; bytes that start none are dropped.
        /// </summary>
        public static List<byte> take_frame(List<byte> buf)
        {
            while (buf.Count >= 3)
            {
                int len = (int)DataHelper.read_array_by_lt(buf, 1, 2);
                if (buf[0] != 0xEE || len < 8)
                {
                    buf.RemoveAt(0);
                    continue;
                }
                if (buf.Count < len)
                    return null;
                List<byte> frame = buf.GetRange(0, len);
                if (DataHelper.crc16_calculate(frame, false) == 0)
                {
                    buf.RemoveRange(0, len);
                    return frame;
                }
                buf.RemoveAt(0);
            }
            return null;
        }
    }
}

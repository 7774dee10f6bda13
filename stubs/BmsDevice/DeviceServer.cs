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
        TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public DeviceServer(Device device, int port = -1)
        {
            this.device = device;
            this.port = port < 0 ? device.settings.port : port;
        }

        public void start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        lock (clients) clients.Add(client);
                        new Thread(() => serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void stop()
        {
            listener.Stop();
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

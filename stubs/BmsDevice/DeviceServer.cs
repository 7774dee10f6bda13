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
        TcpListener listener, modbus_listener, can_listener;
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

        /// <summary>
        /// The CAN bus as the ControlCAN stand-in carries it: 14-byte records of id (4 LE),
        /// flags (1: bit 0 extended, bit 1 remote), length (1) and data (8).
        /// </summary>
        public void start_can()
        {
            can_listener = listen(device.settings.can_port, serve_can);
            device.settings.can_port = ((IPEndPoint)can_listener.LocalEndpoint).Port;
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
            can_listener?.Stop();
            lock (clients) clients.ForEach(c => c.Close());
        }

        /// <summary>
        /// Reads the client until it closes, handing each new chunk with all that is still
        /// unused to take.
        /// </summary>
        static void read_all(TcpClient client, Action<NetworkStream, List<byte>> take)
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
                    take(stream, buf);
                }
            }
            catch (Exception) { }
            client.Close();
        }

        void serve(TcpClient client)
        {
            read_all(client, (stream, buf) =>
            {
                List<byte> frame;
                while ((frame = take_frame(buf)) != null)
                {
                    List<byte> reply = device.handle(frame);
                    if (reply != null)
                        stream.Write(reply.ToArray(), 0, reply.Count);
                }
            });
        }

        /// <summary>
        /// HMI requests arrive as extended data frames whose data joins into one frame; the reply
        /// goes back in 8-byte frames with id 0x1C00000E | the replying device's type. A raw test
        /// frame (id 0x18....A2) is answered by one frame carrying its two halves swapped.
        /// </summary>
        void serve_can(TcpClient client)
        {
            List<byte> hmi = new List<byte>();
            read_all(client, (stream, records) =>
            {
                for (; records.Count >= 14; records.RemoveRange(0, 14))
                {
                    uint id = (uint)DataHelper.read_array_by_lt(records, 0, 4);
                    List<byte> data = records.GetRange(6, Math.Min((int)records[5], 8));
                    bool ext = (records[4] & 1) != 0, remote = (records[4] & 2) != 0;
                    device.log.Add(string.Format("can {0:X8} {1}{2} [{3}]", id, ext ? "ext" : "std", remote ? " remote" : "", data.Count));
                    if (!ext || remote)
                        continue;
                    List<byte> reply;
                    uint reply_id;
                    if ((id & 0xFF0000FF) == 0x180000A2)
                    {
                        reply = data.Skip(4).Concat(data.Take(4)).ToList();
                        reply_id = id + 1;
                    }
                    else
                    {
                        hmi.AddRange(data);
                        List<byte> frame = take_frame(hmi);
                        if (frame == null || (reply = device.handle(frame)) == null)
                            continue;
                        reply_id = 0x1C00000Eu | (uint)(reply[3] & 0x0F);
                    }
                    for (int i = 0; i < reply.Count; i += 8)
                    {
                        List<byte> rec = new List<byte>();
                        DataHelper.write_array_by_lt(rec, 0, reply_id, 4);
                        rec.Add(1);
                        rec.Add((byte)Math.Min(8, reply.Count - i));
                        rec.AddRange(reply.Skip(i).Take(8));
                        rec.AddRange(new byte[14 - rec.Count]);
                        stream.Write(rec.ToArray(), 0, 14);
                    }
                }
            });
        }

        /// <summary>
        /// Answers "addr, 3|4, start (2 BE), count (2 BE), CRC" with the settings' registers.
        /// </summary>
        void serve_modbus(TcpClient client)
        {
            read_all(client, (stream, buf) =>
            {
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
            });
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

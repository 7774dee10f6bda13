// Device stand-in state: one top device (a BCU) over its BMUs, built from the settings file.
// Blocks are encoded from named values through the program's format files, so editing the
// settings changes what the program shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MyHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BmsDevice
{
    public class NodeSettings
    {
        public ushort product;
        public ushort cells;
        public ushort temps;
        public Dictionary<string, decimal> info = new Dictionary<string, decimal>();
        public Dictionary<string, decimal> cfg = new Dictionary<string, decimal>();
        public Dictionary<string, decimal> history = new Dictionary<string, decimal>();
    }

    public class DeviceSettings
    {
        public int port = 6600;
        public byte addr = 0;
        public bool boot_mode = false;
        public string code = "";
        public int modbus_port = 6601;
        public int can_port = 6602;
        public byte modbus_addr = 1;
        public List<ushort> registers = new List<ushort>();
        public NodeSettings top;
        public List<NodeSettings> bmus = new List<NodeSettings>();
    }

    /// <summary>
    /// One device's blocks. cfg_def is what a reset brings back.
    /// </summary>
    public class Node
    {
        public NodeSettings settings;
        public byte addr;
        public List<byte> info, cfg, cfg_def, history;
        public uint last_update;                // tick of the last good download
        public SortedDictionary<uint, List<byte>> flash = new SortedDictionary<uint, List<byte>>();   // packet address -> data

        public List<byte> image()
        {
            return flash.Values.SelectMany(d => d).ToList();
        }
    }

    public partial class Device
    {
        public DeviceSettings settings;
        public Node top;
        public List<Node> bmus = new List<Node>();
        public uint clock_tick;                 // last tick set by Info 4
        public List<byte> module_data = new List<byte>(), tag = new List<byte>();
        public bool rtt_on = true;
        public List<string> log = new List<string>();
        readonly object state_lock = new object();

        public static Device load(string path)
        {
            return new Device(JsonConvert.DeserializeObject<DeviceSettings>(File.ReadAllText(path)));
        }

        public Device(DeviceSettings settings)
        {
            this.settings = settings;
            top = build(settings.top, settings.addr, (byte)settings.bmus.Count);
            for (int i = 0; i < settings.bmus.Count; i++)
            {
                bmus.Add(build(settings.bmus[i], (byte)i, 0));
            }
        }

        static Node build(NodeSettings s, byte addr, byte slaves)
        {
            string folder = FileHelper.get_cur_path() + "/preference/" + DevNumber.get_dev_preference_folder(s.product).Replace('\\', '/') + "/";
            Func<string, string> format = leaf => JsonHelper.pre_handle(File.ReadAllText(folder + leaf + "_format_V1.0.json")
                .Replace("DEV_NUM", slaves.ToString()).Replace("CELL_NUM", s.cells.ToString()).Replace("TEMP_NUM", s.temps.ToString()));
            Node node = new Node { settings = s, addr = addr };
            node.info = encode(format("info"), s.info, false);
            node.cfg = encode(format("cfg"), s.cfg, true);
            node.cfg_def = encode(format("cfg"), new Dictionary<string, decimal>(), true);
            node.history = encode(format("history"), s.history, false);
            return node;
        }

        /// <summary>
        /// Packs named values as the format's comm_data lays them out. A missing value is the
        /// entry's default (when asked) or raw 0.
        /// </summary>
        static List<byte> encode(string json, Dictionary<string, decimal> values, bool use_def)
        {
            List<byte> buf = new List<byte>();
            int owner = 0, owner_len = 0;
            foreach (JObject e in JObject.Parse(json)["comm_data"])
            {
                int len = (int?)e["len"] ?? 0;
                decimal factor = (decimal?)e["factor"] ?? 1, offset = (decimal?)e["offset"] ?? 0;
                decimal value;
                if (!values.TryGetValue((string)e["name"][0], out value))
                    value = use_def ? (decimal?)e["def"] ?? offset : offset;
                ulong raw = (ulong)Math.Round((value - offset) / factor);
                if (len > 0)
                {
                    owner = buf.Count;
                    owner_len = len;
                }
                else
                {
                    int pos = (int)e["bit_pos"];
                    ulong mask = ((1UL << (int)e["bit_len"]) - 1) << pos;
                    raw = (DataHelper.read_array_by_lt(buf, owner, owner_len) & ~mask) | ((raw << pos) & mask);
                }
                DataHelper.write_array_by_lt(buf, owner, raw, owner_len);
            }
            return buf;
        }

        /// <summary>
        /// Answers one whole frame; null where the request reads no reply.
        /// </summary>
        public List<byte> handle(List<byte> frame)
        {
            lock (state_lock)
            {
                int type = frame[3] & 0x0F;
                byte addr = frame[4];
                byte cmd = frame[5];
                List<byte> payload = frame.Skip(6).Take(frame.Count - 8).ToList();
                bool broadcast = addr == 0xFF;
                Node node = type == 2 ? (addr < bmus.Count ? bmus[addr] : null) : top;
                log.Add(string.Format("{0:X2} {1:X2} {2:X2} [{3}]", type, addr, cmd, payload.Count));

                List<byte> reply;
                bool answered = answer((HmiMainCmd)(cmd >> 4), cmd & 0x0F, type, broadcast, node, payload, out reply);
                if (reply == null)
                    return null;
                Node from = node ?? top;
                List<byte> buf = new List<byte> { 0xEE, 0, 0, (byte)(0xE0 | (from == top ? 1 : 2)), from.addr, (byte)(answered ? cmd : cmd | 0x80) };
                buf.AddRange(reply);
                DataHelper.write_array_by_lt(buf, 1, (ulong)buf.Count + 2, 2);
                DataHelper.crc16_calculate(buf, true);
                return buf;
            }
        }

        List<byte> blocks(Func<Node, List<byte>> block, Node node)
        {
            List<byte> buf = new List<byte>(block(node));
            if (node == top)
            {
                bmus.ForEach(b => buf.AddRange(block(b)));
            }
            return buf;
        }

        /// <summary>
        /// Fills reply (null: none is read) and says whether the request was accepted.
        /// </summary>
        bool answer(HmiMainCmd main, int sub, int type, bool broadcast, Node node, List<byte> p, out List<byte> reply)
        {
            reply = new List<byte>();
            if (type != 1 && type != 2 && !broadcast)
                return false;       // no such device here: the top device refuses
            switch (main)
            {
                case HmiMainCmd.Sys when sub == 7:
                    reply.AddRange(Enumerable.Repeat((byte)0x20, 9));
                    return true;
                case HmiMainCmd.Test when sub == 6:
                    return scan(p.Count > 0 ? p[0] : -1, broadcast, ref reply);
                case HmiMainCmd.Test when sub == (int)HmiSubCmd.Test.ModuleData:
                    module_data = p;
                    return p.Count == 24;
                case HmiMainCmd.Test when sub == (int)HmiSubCmd.Test.Reset:
                    return p.Count == 24;
                case HmiMainCmd.Test when sub == (int)HmiSubCmd.Test.ElecTag:
                    if (p.Count == 0)
                        reply.AddRange(tag);
                    else if (DataHelper.crc16_calculate(p, false) == 0)
                        tag = p;
                    return p.Count == 0 || tag == p;
                case HmiMainCmd.Test when sub == (int)HmiSubCmd.Test.Code:
                    if (p.Count > 0)
                        settings.code = System.Text.Encoding.ASCII.GetString(p.ToArray());
                    reply.AddRange(System.Text.Encoding.ASCII.GetBytes(settings.code));
                    return true;
                case HmiMainCmd.Info when sub == 5 && node != null:
                    reply = blocks(n => n.info, node);
                    return true;
                case HmiMainCmd.Info when sub == 4 && p.Count >= 4:
                    clock_tick = (uint)DataHelper.read_array_by_lt(p, 0, 4);
                    Console.WriteLine("BmsDevice: clock set to " + HSFomat.tick_to_date(clock_tick, "yyyy-MM-dd HH:mm:ss"));
                    return true;
                case HmiMainCmd.Info when sub == (int)HmiInfoSubCmd.ControlRtt:
                    rtt_on = p.Count > 0 && p[0] == 0;
                    return true;
                case HmiMainCmd.Cfg when sub == (int)PropertyCfg.cReadAll && node != null:
                    reply = blocks(n => n.cfg, node);
                    return true;
                case HmiMainCmd.Cfg when sub == (int)PropertyCfg.cWrite && node != null:
                    int at = type == 2 ? 1 : 0;
                    int off = (int)DataHelper.read_array_by_lt(p, at, 2), len = p[at + 2];
                    for (int i = 0; i < len; i++)
                        node.cfg[off + i] = p[at + 3 + i];
                    reply = p;
                    return true;
                case HmiMainCmd.Cfg when sub == (int)PropertyCfg.cResetRecover && node != null:
                    node.cfg = new List<byte>(node.cfg_def);
                    return true;
                case HmiMainCmd.Log when sub == 1 && node != null:
                    reply = blocks(n => n.history, node);
                    return true;
                case HmiMainCmd.Boot:
                    return boot((BootSubCmd)sub, type, broadcast, node, p, ref reply);
            }
            if (broadcast)
                reply = null;
            return false;
        }

        /// <summary>
        /// Test 6: topology records (4 first scan, 3 refresh), the adapt broadcasts (0 address,
        /// 1 cross; no reply) and a BCU's BMU records (5).
        /// </summary>
        bool scan(int mode, bool broadcast, ref List<byte> reply)
        {
            if (mode == 3 || mode == 4)
            {
                ushort cells = (ushort)settings.bmus.Sum(b => b.cells), temps = (ushort)settings.bmus.Sum(b => b.temps);
                record(reply, (byte)bmus.Count, top.settings.product, cells, temps);
                foreach (Node b in bmus)
                    record(reply, 0, b.settings.product, b.settings.cells, b.settings.temps);
            }
            else if (mode == 5)
            {
                foreach (Node b in bmus)
                {
                    reply.AddRange(new[] { b.addr, (byte)b.settings.cells, (byte)b.settings.temps });
                    DataHelper.write_array_by_lt(reply, reply.Count, b.settings.product, 2);
                }
            }
            else
            {
                log.Add("adapt " + (mode == 0 ? "address" : "cross"));
                reply = null;
            }
            return true;
        }

        void record(List<byte> reply, byte slaves, ushort product, ushort cells, ushort temps)
        {
            reply.Add(slaves);
            DataHelper.write_array_by_lt(reply, reply.Count, product, 2);
            DataHelper.write_array_by_lt(reply, reply.Count, settings.boot_mode ? 0xFFFFu : cells, 2);
            DataHelper.write_array_by_lt(reply, reply.Count, settings.boot_mode ? 0xFFFFu : temps, 2);
        }
    }
}

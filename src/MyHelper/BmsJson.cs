/*
 * Parses a device's JSON format into CommFormat entries and gives each entry a byte address, a
 * decimal count and an owner entry. For each device it keeps a raw byte image, display items,
 * pending edits and a CSV line. update_data_value decodes a received block into show_item and
 * csv_content. Edits enter value_need_change through update_signal_value. get_changed_cfg writes
 * them onto a copy of raw_buf, builds write packets and records the names it sent.
 * remove_changed_cfg commits exactly those names into raw_buf, and clear_changed_cfg drops every
 * pending edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace MyHelper
{
    /// <summary>
    /// One device's format file (DataFormat) with the values decoded from its byte block. Entries
    /// of comm_data are laid out in order: each takes len bytes, little-endian, at the running
    /// offset; an entry with len 0 is bit_len bits at bit_pos of the last entry with a length.
    /// Value = raw * factor + offset. Keys are name[0].
    /// </summary>
    public class BmsJson
    {
        /// <summary>
        /// Every per-device array below has this length, so 0 is the only valid dev.
        /// </summary>
        const int dev_cnt = 1;
        /// <summary>
        /// Background colour that marks an item edited but not yet committed.
        /// </summary>
        static readonly Color changed_color = Color.FromArgb(0xff, 0xf7, 0xcd, 0xbb);

        public DataFormat format;
        public Dictionary<string, CommFormat> comm_map = new Dictionary<string, CommFormat>();
        public Dictionary<string, PropFormat> prop_map = new Dictionary<string, PropFormat>();
        public int langue;
        public ushort product_num;
        public int buffer_size;
        public List<ShowItem>[] show_item = new List<ShowItem>[dev_cnt];
        public Dictionary<string, decimal>[] value_need_change = new Dictionary<string, decimal>[dev_cnt];
        public StringBuilder csv_head = new StringBuilder();
        public StringBuilder[] csv_content = new StringBuilder[dev_cnt];

        /// <summary>
        /// Holds the bytes last decoded or committed, which get_changed_cfg uses as the base so
        /// untouched bits of a shared byte keep their values.
        /// </summary>
        private List<byte>[] raw_buf = new List<byte>[dev_cnt];
        /// <summary>
        /// Holds the names handed out by the last get_changed_cfg, which remove_changed_cfg
        /// commits.
        /// </summary>
        private List<string>[] sent_change = new List<string>[dev_cnt];
        /// <summary>
        /// Indexed by idx: a byte entry is its own owner, and a bit entry points to the nearest
        /// byte entry before it.
        /// </summary>
        private List<CommFormat> byte_owner = new List<CommFormat>();   //有长度的条目, 位条目的宿主

        public BmsJson(string json) : this(0, 0, json)
        {
        }

        public BmsJson(ushort product_num, int lang, string json)
        {
            this.product_num = product_num;
            langue = lang;
            format = JsonHelper.convert_to_class<DataFormat>(json);

            if (format.prop_data != null)
            {
                foreach (PropFormat prop in format.prop_data)
                {
                    prop_map[prop.name] = prop;
                }
            }

            // The first entry must have len > 0; otherwise owner is still null when a bit entry
            // reads owner.addr.
            CommFormat owner = null;
            List<string> head = new List<string>();
            for (int i = 0; i < format.comm_data.Count; i++)
            {
                CommFormat cf = format.comm_data[i];
                cf.idx = i;
                cf.init_color = Color.White;
                // A factor of 0 is read as 1, which also keeps the division by factor in
                // write_value defined.
                if (cf.factor == 0)
                {
                    cf.factor = 1;
                }
                // Adds one to dec per decimal place of factor: 0.01 becomes 0.1, then 1.00, which
                // equals its truncation, so dec grows by 2 and values show as F2.
                for (decimal f = cf.factor; f != Math.Truncate(f); f *= 10)
                {
                    cf.dec++;
                }
                // Byte entries are packed back to back: lengths 2, 1 and 4 sit at 0, 2 and 3, and
                // buffer_size ends as 7.
                if (cf.len > 0)
                {
                    owner = cf;
                    cf.addr = buffer_size;
                    buffer_size += cf.len;
                }
                else
                {
                    // A bit entry shares its owner's address and takes no space of its own.
                    cf.addr = owner.addr;
                }
                byte_owner.Add(owner);
                comm_map[cf.name[0]] = cf;
                // Entries named in exclude_data are still decoded but left out of the CSV header
                // and lines.
                if (format.exclude_data == null || !format.exclude_data.Contains(cf.name[0]))
                {
                    head.Add(cf.name[langue]);
                }
            }
            csv_head.Append(string.Join(",", head));

            for (int dev = 0; dev < dev_cnt; dev++)
            {
                show_item[dev] = format.comm_data.Select(cf => new ShowItem { fore_color = Color.Blue }).ToList();
                value_need_change[dev] = new Dictionary<string, decimal>();
                csv_content[dev] = new StringBuilder();
                raw_buf[dev] = Enumerable.Repeat((byte)0, buffer_size).ToList();
                sent_change[dev] = new List<string>();
                for (int i = 0; i < format.comm_data.Count; i++)
                {
                    // Before any data arrives, each item shows its offset, the value that a raw 0
                    // decodes to.
                    set_show_item(lang, dev, format.comm_data[i], format.comm_data[i].offset);
                }
            }
        }

        private ulong read_raw(List<byte> buf, CommFormat cf)
        {
            // A byte entry reads its own len bytes; a bit entry reads its owner's bytes and
            // extracts its field: owner 0xB4, bit_pos 4 and bit_len 3 give (0xB4 >> 4) & 7 = 3.
            CommFormat owner = byte_owner[cf.idx];
            ulong raw = DataHelper.read_array_by_lt(buf, owner.addr, owner.len);
            if (cf.len == 0)
            {
                raw = (raw >> cf.bit_pos) & ((1UL << cf.bit_len) - 1);
            }
            return raw;
        }

        private void set_show_item(int lang, int dev, CommFormat cf, decimal value)
        {
            // Items are reused, so fore_color is reset to blue before a colour from the property
            // list may replace it.
            ShowItem item = show_item[dev][cf.idx];
            item.raw_value = value;
            item.fore_color = Color.Blue;
            switch (cf.show_type)
            {
                case "下拉":
                    PropFormat prop = prop_map[cf.prop];
                    int sel = (int)value;
                    // A value outside the property's list for lang shows as the plain number, and
                    // a colour is applied only for an index inside prop.color.
                    item.show_value = sel >= 0 && sel < prop.data[lang].Count ? prop.data[lang][sel] : value.ToString();
                    if (prop.color != null && sel >= 0 && sel < prop.color.Count)
                    {
                        item.fore_color = Color.FromName(prop.color[sel]);
                    }
                    break;
                case "复选":
                    int bits = 0;
                    // Shows how many bits are set: 11 (binary 1011) shows 3.
                    for (ulong mask = (ulong)value; mask != 0; mask >>= 1)
                    {
                        bits += (int)(mask & 1);
                    }
                    item.show_value = bits.ToString();
                    break;
                default:
                    // Other types show dec decimals: 3.5 with dec 2 shows 3.50.
                    item.show_value = value.ToString("F" + cf.dec);
                    break;
            }
        }

        /// <summary>
        /// Decodes a device's byte block; entries past a short block keep their values. The CSV
        /// line of the block is built anew.
        /// </summary>
        public void update_data_value(int lang, int dev, List<byte> buf)
        {
            List<string> line = new List<string>();
            // Only the first buffer_size bytes are kept; a short buf updates just its prefix of
            // raw_buf.
            for (int i = 0; i < buf.Count && i < buffer_size; i++)
            {
                raw_buf[dev][i] = buf[i];
            }
            foreach (CommFormat cf in format.comm_data)
            {
                CommFormat owner = byte_owner[cf.idx];
                // An entry is decoded only when its owner lies wholly inside buf: with a 5-byte
                // buf, an owner at 3 with len 4 is skipped and keeps its old value.
                if (owner.addr + owner.len <= buf.Count)
                {
                    set_show_item(lang, dev, cf, read_raw(buf, cf) * cf.factor + cf.offset);
                }
                if (format.exclude_data == null || !format.exclude_data.Contains(cf.name[0]))
                {
                    line.Add(show_item[dev][cf.idx].show_value);
                }
            }
            // The CSV line is replaced, not appended to, so it holds one line per call.
            csv_content[dev] = new StringBuilder(string.Join(",", line));
        }

        /// <summary>
        /// Puts a value's raw form into buf, a bit field into its owner's bytes. Returns the owner.
        /// </summary>
        private CommFormat write_value(List<byte> buf, CommFormat cf, decimal value)
        {
            CommFormat owner = byte_owner[cf.idx];
            // Reverses the decoding: with factor 0.1 and offset -40, the value 25 gives (25 + 40)
            // / 0.1 = 650.
            ulong raw = (ulong)Math.Round((value - cf.offset) / cf.factor);
            if (cf.len == 0)
            {
                ulong mask = ((1UL << cf.bit_len) - 1) << cf.bit_pos;
                // Only the field's bits change: the owner's current bytes in buf are read, the
                // field's bits are cleared, and raw is shifted in; bits of raw wider than bit_len
                // are cut off by the mask.
                raw = (read_raw(buf, owner) & ~mask) | ((raw << cf.bit_pos) & mask);
            }
            DataHelper.write_array_by_lt(buf, owner.addr, raw, owner.len);
            return owner;
        }

        public string get_show_value(int dev, string name)
        {
            // An unknown name gives an empty string here and 0 in get_raw_value rather than
            // throwing.
            return comm_map.ContainsKey(name) ? show_item[dev][comm_map[name].idx].show_value : "";
        }

        public decimal get_raw_value(int dev, string name)
        {
            return comm_map.ContainsKey(name) ? show_item[dev][comm_map[name].idx].raw_value : 0;
        }

        /// <summary>
        /// Records an edit to be written. A name not in the format or a number outside min..max is
        /// refused with null.
        /// </summary>
        public ShowItem update_signal_value(int dev, string name, decimal value)
        {
            if (!comm_map.ContainsKey(name))
                return null;
            CommFormat cf = comm_map[name];
            // Only 数字 entries are range-checked, and only when min < max; equal bounds set no
            // limit.
            if (cf.show_type == "数字" && cf.min < cf.max && (value < cf.min || value > cf.max))
                return null;

            // A second edit of the same name replaces the first.
            value_need_change[dev][name] = value;
            set_show_item(langue, dev, cf, value);
            ShowItem item = show_item[dev][cf.idx];
            // set_show_item never touches back_color, so this mark stays through later decodes.
            item.back_color = changed_color;
            return item;
        }

        public bool has_changed_cfg(int dev)
        {
            return value_need_change[dev].Count > 0;
        }

        public void clear_changed_cfg(int dev)
        {
            value_need_change[dev].Clear();
            sent_change[dev].Clear();
        }

        /// <summary>
        /// One packet per changed byte entry: offset (2), length (1) and the entry's bytes with every
        /// pending change applied. Null when nothing is pending.
        /// </summary>
        public List<List<byte>> get_changed_cfg(int dev)
        {
            if (value_need_change[dev].Count == 0)
                return null;

            // Works on a copy, so raw_buf keeps the device's bytes until remove_changed_cfg, and
            // several bit edits on one owner build up in the copy.
            List<byte> buf = new List<byte>(raw_buf[dev]);
            List<CommFormat> owners = new List<CommFormat>();
            foreach (var change in value_need_change[dev])
            {
                CommFormat owner = write_value(buf, comm_map[change.Key], change.Value);
                // An owner is sent once even when several of its bit fields changed.
                if (!owners.Contains(owner))
                    owners.Add(owner);
            }

            // Names are recorded here, so edits made after this call stay pending when
            // remove_changed_cfg runs.
            sent_change[dev] = value_need_change[dev].Keys.ToList();
            List<List<byte>> packs = new List<List<byte>>();
            // Packets go in address order: an owner at 300 with len 2 holding 0x1234 gives 2C 01
            // 02 34 12.
            foreach (CommFormat owner in owners.OrderBy(o => o.addr))
            {
                List<byte> pack = new List<byte>();
                DataHelper.write_array_by_lt(pack, 0, (ulong)owner.addr, 2);
                pack.Add((byte)owner.len);
                pack.AddRange(buf.Skip(owner.addr).Take(owner.len));
                packs.Add(pack);
            }
            return packs;
        }

        /// <summary>
        /// Drops the changes the last get_changed_cfg handed out; the written bytes become the
        /// device's.
        /// </summary>
        public void remove_changed_cfg(int dev)
        {
            // Writes each sent edit into raw_buf and removes it from the pending edits; pending
            // edits of names not sent are kept.
            foreach (string name in sent_change[dev])
            {
                write_value(raw_buf[dev], comm_map[name], value_need_change[dev][name]);
                value_need_change[dev].Remove(name);
            }
            sent_change[dev].Clear();
        }

        /// <summary>
        /// Takes over the pending changes of another node of the same format.
        /// </summary>
        public void clone_changed_cfg(int dev, BmsJson src)
        {
            // Copies src's edits first, then passes each through update_signal_value, which skips
            // names missing from this format and numbers out of range.
            foreach (var change in src.value_need_change[dev].ToList())
            {
                update_signal_value(dev, change.Key, change.Value);
            }
        }
    }
}

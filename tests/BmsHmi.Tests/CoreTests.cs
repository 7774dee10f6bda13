/*
 * Checks the helpers below the link, with no device involved: Modbus CRC-16 framing, byte packing,
 * BmsJson decoding and pending-write packets, S19 parsing into CRC-checked packets, and the config
 * export check value. load builds a BmsJson from a format file under preference after
 * JsonHelper.pre_handle, and other test classes reuse it. The last test sets Globals.root_node
 * directly, replacing whatever tree an earlier scan left.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using MyHelper;
using Xunit;

namespace BmsHmi.Tests
{
    public class CoreTests
    {
        internal static BmsJson load(string rel, ushort product)
        {
            // The path is relative to the test's working directory, so the preference folder must
            // sit there.
            return new BmsJson(product, 0, JsonHelper.pre_handle(File.ReadAllText(Path.Combine("preference", rel))));
        }

        [Fact]
        public void crc_is_modbus_and_a_framed_list_checks_to_zero()
        {
            var buf = Encoding.ASCII.GetBytes("123456789").ToList();
            // With true, the CRC is appended low byte first (37 4B for 0x4B37). Checking the
            // framed list with false then gives 0, and one flipped bit gives a nonzero result.
            Assert.Equal(0x4B37, DataHelper.crc16_calculate(buf, true));
            Assert.Equal(new byte[] { 0x37, 0x4B }, buf.Skip(9).ToArray());
            Assert.Equal(0, DataHelper.crc16_calculate(buf, false));
            buf[3] ^= 1;
            Assert.NotEqual(0, DataHelper.crc16_calculate(buf, false));
        }

        [Fact]
        public void byte_packing_grows_the_list_and_reads_back()
        {
            var buf = new List<byte> { 0xEE };
            // Writing four bytes at index 3 of a one-byte list pads indices 1-2 with zeros and
            // stores 0x12345678 least significant byte first.
            DataHelper.write_array_by_lt(buf, 3, 0x12345678, 4);
            Assert.Equal(new byte[] { 0xEE, 0, 0, 0x78, 0x56, 0x34, 0x12 }, buf.ToArray());
            Assert.Equal(0x12345678UL, DataHelper.read_array_by_lt(buf, 3, 4));
            // Only the round trip of the bt pair is asserted; it overwrites bytes 1-2.
            DataHelper.write_array_by_bt(buf, 1, 0x0102, 2);
            Assert.Equal(0x0102UL, DataHelper.read_array_by_bt(buf, 1, 2));
            Assert.Equal(new byte[] { 0x13, 0xA0 }, DataHelper.str_to_hex_byte_list("13A0").ToArray());
        }

        [Fact]
        public void info_block_decodes_bit_fields_factor_offset_and_drop_down_text()
        {
            BmsJson info = load("BCU/BCE1B/info_format_V1.0.json", 257);
            var buf = Enumerable.Repeat((byte)0, info.buffer_size).ToList();
            DataHelper.write_array_by_lt(buf, info.comm_map["总电压"].addr, 5123, 2);
            DataHelper.write_array_by_lt(buf, info.comm_map["总电流"].addr, 9875, 2);
            DataHelper.write_array_by_lt(buf, info.comm_map["SOC"].addr, 5678, 2);
            DataHelper.write_array_by_lt(buf, info.comm_map["最高单体温度"].addr, 65, 1);
            // 单体过压 is bits 4-5 of the first fault word: grade 2
            DataHelper.write_array_by_lt(buf, info.comm_map["故障字1"].addr, 2 << 4, 4);

            info.update_data_value(0, 0, buf);

            // Raw 5123 shows as 512.3, raw 9875 as -12.5 and raw 65 as 25, so the format's factors
            // and offsets are applied on decode.
            Assert.Equal("512.3", info.get_show_value(0, "总电压"));
            Assert.Equal("-12.5", info.get_show_value(0, "总电流"));
            Assert.Equal("56.78", info.get_show_value(0, "SOC"));
            Assert.Equal("25", info.get_show_value(0, "最高单体温度"));
            Assert.Equal(2m, info.get_raw_value(0, "单体过压"));
            Assert.Equal("二级", info.get_show_value(0, "单体过压"));
            Assert.Equal(0m, info.get_raw_value(0, "总压过压"));
            // csv_content takes the show values in order, and the packed fault word gets no CSV
            // column of its own.
            Assert.StartsWith("512.3,-12.5,56.78,", info.csv_content[0].ToString());
            Assert.DoesNotContain("故障字1", info.csv_head.ToString());

            // Decoding the same bytes with 1 as the first argument turns the drop-down text into
            // "Level 2" instead of 二级.
            info.update_data_value(1, 0, buf);
            Assert.Equal("Level 2", info.get_show_value(0, "单体过压"));
        }

        [Fact]
        public void pending_changes_become_write_packets_then_clear()
        {
            BmsJson cfg = load("BCU/BCE1B/cfg_format_V1.0.json", 257);
            var buf = Enumerable.Repeat((byte)0, cfg.buffer_size).ToList();
            // Bit 0 of the control word turns the buzzer on. A plain decode leaves nothing
            // pending.
            buf[cfg.comm_map["控制字"].addr] = 0x01;       // buzzer on
            cfg.update_data_value(0, 0, buf);
            Assert.Null(cfg.get_changed_cfg(0));

            // 4100 is over the signal's maximum, so update_signal_value returns null and queues
            // nothing.
            Assert.Null(cfg.update_signal_value(0, "单体过压阈值", 4100));   // over max
            Assert.NotNull(cfg.update_signal_value(0, "总压过压阈值", 87.6m));
            Assert.NotNull(cfg.update_signal_value(0, "指示灯", 1));
            Assert.True(cfg.has_changed_cfg(0));
            Assert.Equal("87.6", cfg.get_show_value(0, "总压过压阈值"));

            var packs = cfg.get_changed_cfg(0);
            int volt = cfg.comm_map["总压过压阈值"].addr, ctl = cfg.comm_map["控制字"].addr;
            // A packet holds the field address, a 0, the byte count and the data low byte first,
            // so 87.6 goes out as 876 = 0x036C. The 指示灯 edit adds bit 1 to the buzzer's bit 0, so
            // the control word is sent as 0x03.
            Assert.Equal(new byte[] { (byte)volt, 0, 2, 0x6C, 0x03 }, packs[0].ToArray());
            Assert.Equal(new byte[] { (byte)ctl, 0, 1, 0x03 }, packs[1].ToArray());

            // remove_changed_cfg drops the pending packets, yet the next edit starts from 0x03:
            // clearing 蜂鸣器 sends 0x02 with bit 1 kept.
            cfg.remove_changed_cfg(0);
            Assert.False(cfg.has_changed_cfg(0));
            Assert.Null(cfg.get_changed_cfg(0));

            cfg.update_signal_value(0, "蜂鸣器", 0);
            Assert.Equal(new byte[] { (byte)ctl, 0, 1, 0x02 }, cfg.get_changed_cfg(0)[0].ToArray());
            cfg.clear_changed_cfg(0);
            Assert.Null(cfg.get_changed_cfg(0));
        }

        [Fact]
        public void s19_lines_become_crc_checked_packets()
        {
            string path = Path.Combine(Path.GetTempPath(), "bmshmi_test.s19");
            var lines = new List<string> { "S00600004844521B" };
            // Builds three 16-byte S1 records at 0x1000-0x102F, each data byte equal to its
            // offset, then a 4-byte record at 0x2000 that is not contiguous with them.
            for (int a = 0; a < 48; a += 16)
                lines.Add(srec(0x1000 + a, Enumerable.Range(a, 16).Select(i => (byte)i).ToArray()));
            lines.Add(srec(0x2000, new byte[] { 0xAA, 0xBB, 0xCC, 0xDD }));
            File.WriteAllLines(path, lines);

            // Packets hold at most 40 bytes: 4 address, 2 length, up to 32 data and 2 CRC. So the
            // 48 contiguous bytes split at 0x1020, and the gap starts a third packet at 0x2000.
            // firmware_len 54 counts the 52 data bytes plus the 2-byte image CRC.
            var s19 = new S19Helper(path, 40);
            Assert.Equal(48 + 4 + 2, s19.firmware_len);
            Assert.Equal(0x1000u, s19.get_start_addr());
            Assert.Equal(new[] { 0x1000UL, 0x1020UL, 0x2000UL }, s19.packs.Select(p => DataHelper.read_array_by_lt(p, 0, 4)).ToArray());
            foreach (var p in s19.packs)
            {
                // Bytes 4-5 hold the packet's own total length.
                Assert.Equal((ulong)p.Count, DataHelper.read_array_by_lt(p, 4, 2));
                Assert.Equal(0, DataHelper.crc16_calculate(p, false));
            }
            Assert.Equal(0x1Fu, s19.get_firmware_data(0x101F, 1));
            // the image CRC follows the data of the last packet
            Assert.Equal((ulong)s19.firmware_crc, DataHelper.read_array_by_lt(s19.packs[2], 10, 2));
            // a full last packet leaves the image CRC a packet of its own, counted too
            File.WriteAllLines(path, lines.Take(3));
            // Two records give 32 data bytes, which fill one 40-byte packet. The image CRC
            // therefore gets a 10-byte packet of its own, and the total length is 50.
            s19 = new S19Helper(path, 40);
            Assert.Equal(new[] { 40, 10 }, s19.packs.Select(p => p.Count).ToArray());
            Assert.Equal(50, s19.pack_total_length);

            // The last two hex digits are the record checksum; replacing them with 00 makes the
            // constructor throw.
            lines[2] = lines[2].Substring(0, lines[2].Length - 2) + "00";
            File.WriteAllLines(path, lines);
            Assert.Throws<System.Exception>(() => new S19Helper(path, 40));
        }

        static string srec(int addr, byte[] data)
        {
            // The count byte covers the two address bytes, the data and the checksum. The checksum
            // is the one's complement of the low byte of the sum of all preceding bytes.
            var b = new List<byte> { (byte)(data.Length + 3), (byte)(addr >> 8), (byte)addr };
            b.AddRange(data);
            b.Add((byte)~b.Aggregate(0, (s, x) => s + x));
            return "S1" + string.Concat(b.Select(x => x.ToString("X2")));
        }

        [Fact]
        public void config_export_check_value_and_import_check()
        {
            Globals.root_node = new DevNode(0x100, 0, 0, 1);
            var bcu = new DevNode(257, 0, 0, 1) { cfg = load("BCU/BCE1B/cfg_format_V1.0.json", 257) };
            var bmu = new DevNode(258, 16, 8, 0) { cfg = load("BMU/BME16B/cfg_format_V1.0.json", 258) };
            bcu.items.Add(bmu);
            Globals.root_node.items.Add(bcu);
            bcu.cfg.update_signal_value(0, "单体过压阈值", 3650);
            // Clearing the pending edit leaves 3650 as the current value, so the export sees it.
            bcu.cfg.clear_changed_cfg(0);

            var js = new JsonHelper();
            LgcConfig.lgc_export_all_cfg_handler(js);
            decimal sum = bcu.cfg.format.save_data.Sum(n => bcu.cfg.get_raw_value(0, n))
                + bmu.cfg.format.save_data.Sum(n => bmu.cfg.get_raw_value(0, n));
            decimal check = 0;
            Assert.True(js.get_value("check", ref check));
            // The check is the sum of every saved raw value of both nodes, times 123, minus
            // 654321.
            Assert.Equal(sum * 123 - 654321, check);
            Assert.True(LgcConfig.lgc_check_cfg_handle(js));

            // Changing one exported value without updating check makes both lgc_check_cfg_handle
            // and lgc_load_cfg refuse the file, and nothing is queued.
            js.set_value("BCE1B", "单体过压阈值", 3700);
            Assert.False(LgcConfig.lgc_check_cfg_handle(js));
            Assert.False(LgcConfig.lgc_load_cfg(js, bcu.cfg));
            Assert.False(bcu.cfg.has_changed_cfg(0));
        }
    }
}

/*
 * Reads a Motorola S-record (.s19) file and splits its data into download packets for the boot
 * protocol. Each packet holds a 4-byte little-endian start address, a 2-byte size, payload bytes
 * and a 2-byte CRC added by crc16_calculate. Contiguous records are merged until the limit set by
 * pack_len is reached. A CRC over all payload follows the last data, and firmware_len counts the
 * payload bytes plus those two. The constructor parses at once and throws on a missing or non-.s19
 * file or a bad record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace MyHelper
{    
    class S19Helper
    {
        public int firmware_len;
        public int firmware_crc;
        private uint start_addr;
        public int pack_max_len;
        public int pack_total_length;
        public List<List<byte>> packs;
        private List<byte> firmware_content = new List<byte>();
        public S19Helper(string path, int pack_len)
        {
            // pack_len must leave room for the 8 bytes of header and CRC plus a payload of whole
            // 4-byte words: 264 passes (256 data bytes), while 14 and 8 fail.
            if(pack_len<12 || (pack_len-8)%4!=0)
            {
                throw new Exception("pack长度错误，必须是4字节");
            }

            this.pack_max_len = pack_len;

            if (!s19_data_handle(path))
                throw new Exception("s19文件处理失败");
        }

        public uint get_firmware_data(uint addr, int len)
        {
            foreach (var pack in packs)
            {
                uint addr_base = (uint)DataHelper.read_array_by_lt(pack, 0, 4);
                if (addr >= addr_base)
                {
                    // The payload starts after the 6-byte header and ends before the 2-byte CRC,
                    // so for base 0x1000 the address 0x1004 is read from index 10.
                    for (int i = 6; i < pack.Count() - 2; i++)
                        if (addr_base + i - 6 == addr)
                        {
                            return (uint)DataHelper.read_array_by_lt(pack, i, len);
                        }
                }
            }
            return UInt32.MaxValue;
        }
        
        public uint get_start_addr()
        {
            return start_addr;
        }

        private byte s19_sum_check(List<byte> data)
        {
            // Byte addition wraps, so the result is the sum modulo 256. The count, address, data
            // and checksum bytes of a valid record sum to 0xFF.
            byte sum = 0x00;

            if (data != null && data.Count != 0)
            {
                foreach (byte each in data)
                    sum += each;
            }

            return sum;
        }

        private bool s19_data_handle(string path)
        {
            if (!FileHelper.is_file_exist(path) || !path.EndsWith(".s19"))
                return false;

            firmware_len = 0;
            packs = new List<List<byte>>();

            string str_each_line;
            int each_len = 0;
            uint last_addr = 0;
            uint prev_addr = UInt32.MaxValue;
            List<byte> pd = null;

            // Read whole first, so a line that makes the parsing below throw leaves no file open.
            StreamReader file_hd = new StreamReader(new MemoryStream(File.ReadAllBytes(path)));

            while ((str_each_line = file_hd.ReadLine()) != null)
            {
                int adr_len = 0;
                if (str_each_line.StartsWith("S1"))
                    adr_len = 2;
                else if (str_each_line.StartsWith("S2"))
                    adr_len = 3;
                else if (str_each_line.StartsWith("S3"))
                    adr_len = 4;
                else
                    continue;

                List<byte> line_content = DataHelper.str_to_hex_byte_list(str_each_line.Substring(2, str_each_line.Length - 2));
                if (s19_sum_check(line_content) != 0xff || line_content[0] + 1 != line_content.Count)
                {
                    file_hd.Close();
                    return false;
                }

                last_addr = (uint)DataHelper.read_array_by_bt(line_content, 1, adr_len);
                // The payload is what follows the count and the address, without the trailing
                // checksum: an S1 line with count 0x13 has 20 bytes and gives 16 data bytes.
                var pl = line_content.Skip(1 + adr_len).Take(line_content.Count - 2 - adr_len).ToList();

                //-----pack head------------------
                //-------- addr=pd[0-3] size=pd[4-5]

                if (firmware_len == 0)
                {
                    start_addr = last_addr;
                    pd = new List<byte>();
                    DataHelper.write_array_by_lt(pd, 0, last_addr, 4);
                    DataHelper.write_array_by_lt(pd, 4, 0x0000, 2);
                }
                //-----新建pack的几种特殊情况
                //---1、addr不连续
                //---2、此修改片已经接近或超过pack最大长度了
                else if ((prev_addr + each_len) != last_addr || pd.Count + pl.Count > (this.pack_max_len - 2))
                {
                    // pd.Count includes the 6-byte header, and the size field also counts the CRC
                    // about to be added; pack_total_length sums these finished sizes.
                    DataHelper.write_array_by_lt(pd, 4, (uint)(pd.Count + 2), 2);                    
                    DataHelper.crc16_calculate(pd, true);
                    pack_total_length += pd.Count;
                    packs.Add(pd);
                    pd = new List<byte>();
                    DataHelper.write_array_by_lt(pd, 0, last_addr, 4);
                    DataHelper.write_array_by_lt(pd, 4, 0x0000, 2);
                }
                pd.AddRange(pl);
                firmware_content.AddRange(pl);
                prev_addr = last_addr;
                each_len = pl.Count;
                firmware_len = firmware_len + each_len;
            }

            // A file without data records gives no packet at all.
            if (pd == null)
            {
                file_hd.Close();
                return false;
            }
            firmware_crc = DataHelper.crc16_calculate(firmware_content, true);
            firmware_len = firmware_len + 2;                                            //最后需要加入crc
            // If the firmware CRC and the packet CRC still fit, they end this packet. Otherwise
            // the packet is closed and a 10-byte packet follows. Its address comes right after the
            // last data byte: base + pd.Count - 8, because pd.Count now also holds the header and
            // the CRC.
            if (pd.Count < (this.pack_max_len - 4))
            {
                DataHelper.write_array_by_lt(pd, pd.Count, (uint)firmware_crc, 2);
                DataHelper.write_array_by_lt(pd, 4, (uint)(pd.Count + 2), 2);
                DataHelper.crc16_calculate(pd, true);
                pack_total_length += pd.Count;
                packs.Add(pd);
            }
            else
            {
                DataHelper.write_array_by_lt(pd, 4, (uint)(pd.Count + 2), 2);
                DataHelper.crc16_calculate(pd, true);
                pack_total_length += pd.Count;
                packs.Add(pd);
                last_addr = (uint)((int)DataHelper.read_array_by_lt(pd, 0, 4) + pd.Count - 8);
                pd = new List<byte>();
                DataHelper.write_array_by_lt(pd, 0, last_addr, 4);
                DataHelper.write_array_by_lt(pd, 4, 0x000a, 2);
                DataHelper.write_array_by_lt(pd, 6, (uint)firmware_crc, 2);
                DataHelper.crc16_calculate(pd, true);
                pack_total_length += pd.Count;
                packs.Add(pd);
            }
            file_hd.Close();
            return true;
        }
    }
}

using System.Collections.Generic;

namespace MyHelper
{
    //字节数组辅助类
    internal static class DataHelper
    {
        /// <summary>
        /// Writes len bytes of value at pos, lowest byte first. The list grows with zeros when pos
        /// lies past its end.
        /// </summary>
        public static void write_array_by_lt(List<byte> buf, int pos, ulong value, int len)
        {
            for (int i = 0; i < len; i++)
            {
                set_byte(buf, pos + i, (byte)(value >> (8 * i)));
            }
        }

        //大端写入
        public static void write_array_by_bt(List<byte> buf, int pos, ulong value, int len)
        {
            for (int i = 0; i < len; i++)
            {
                set_byte(buf, pos + i, (byte)(value >> (8 * (len - 1 - i))));
            }
        }

        private static void set_byte(List<byte> buf, int pos, byte value)
        {
            while (buf.Count <= pos)
            {
                buf.Add(0);
            }
            buf[pos] = value;
        }

        public static ulong read_array_by_lt(List<byte> buf, int pos, int len)
        {
            ulong value = 0;
            for (int i = len - 1; i >= 0; i--)
            {
                value = (value << 8) | buf[pos + i];
            }
            return value;
        }

        //大端读取
        public static ulong read_array_by_bt(List<byte> buf, int pos, int len)
        {
            ulong value = 0;
            for (int i = 0; i < len; i++)
            {
                value = (value << 8) | buf[pos + i];
            }
            return value;
        }

        /// <summary>
        /// CRC-16/MODBUS (reflected 0xA001, init 0xFFFF). With append the CRC is added low byte
        /// first, so a list that ends in its own CRC gives 0.
        /// </summary>
        public static ushort crc16_calculate(List<byte> buf, bool append)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in buf)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            if (append)
            {
                buf.Add((byte)crc);
                buf.Add((byte)(crc >> 8));
            }
            return crc;
        }

        public static bool is_equal(List<byte> a, List<byte> b)
        {
            if (a == null || b == null || a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }

        public static bool is_bit_set(int value, int bit)
        {
            return ((value >> bit) & 1) != 0;
        }

        /// <summary>
        /// A ulong has bits 0-63: a higher bit reads as clear and is never set, where a shift
        /// would wrap onto a low bit.
        /// </summary>
        public static bool get_bit(ulong value, int bit)
        {
            return bit < 64 && ((value >> bit) & 1) != 0;
        }

        public static void set_bit(ref ulong value, int bit)
        {
            if (bit < 64)
                value |= 1UL << bit;
        }

        /// <summary>
        /// "13A0" gives 0x13, 0xA0; an odd last digit is dropped.
        /// </summary>
        public static List<byte> str_to_hex_byte_list(string str)
        {
            List<byte> buf = new List<byte>();
            for (int i = 0; i + 1 < str.Length; i += 2)
            {
                buf.Add(System.Convert.ToByte(str.Substring(i, 2), 16));
            }
            return buf;
        }
    }
}

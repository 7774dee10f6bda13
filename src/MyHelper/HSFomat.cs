/*
 * Formats packed firmware version numbers as dotted strings, and converts between dates and counts
 * of seconds from the fixed epoch built into both tick methods.
 */
using System;

namespace MyHelper
{
    public static class HSFomat
    {
        public static string convert_soft_version(ushort raw_ver)
        {
            // Uses the top 5 bits, the next 5 and the low 6. For 0x0841: 0x0841>>11 = 1,
            // (0x0841>>6)&31 = 1 and 0x0841&63 = 1, giving "V1.1.1".
            return "V" + (raw_ver >> 11).ToString() + "." + ((raw_ver >> 6) & 0x1f).ToString() + "." + (raw_ver & 0x3f).ToString();
        }

        public static string convert_hard_version(ushort raw_ver)
        {
            return convert_soft_version(raw_ver);
        }

        public static string convert_boot_version(ushort raw_ver)
        {
            return convert_soft_version(raw_ver);
        }

        public static string convert_order_version(uint raw_ver)
        {
            // Reads fields from bit 19 up, 9 bits from bit 10, 4 bits from bit 6, and the low 6
            // bits.
            return "V" + (raw_ver >> 19).ToString() + "." + ((raw_ver >> 10) & 0x1ff).ToString() + "." + ((raw_ver >> 6) & 0xf).ToString() + "." + (raw_ver & 0x3f).ToString();
        }

        public static string tick_to_date(uint tick, string time_format)
        {
            DateTime t1 = new DateTime(2019, 1, 1, 0, 0, 0);
            return t1.AddSeconds(tick).ToString(time_format);
        }

        public static uint date_to_tick()
        {
            DateTime t1 = DateTime.Now;
            DateTime t2 = new DateTime(2019, 1, 1, 0, 0, 0);
            // DateTime ticks are 100 ns, so dividing by 10,000,000 gives whole seconds, truncated,
            // counted from local now.
            return (uint)((t1.Ticks - t2.Ticks) / 10000000);
        }
    }
}

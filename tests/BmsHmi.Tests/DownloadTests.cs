/*
 * Runs firmware download through LgcUpdate against a Link device server. image writes an S3 file
 * of 3000 patterned bytes at a chosen start address and plants a two-byte product number, low byte
 * first, where the product match check reads it. search_device finds the targets, is_download and
 * DevBootInfo.download_cnt pick what to send, and update_device returns 0 on success. The device's
 * stored image and last_update show that the data arrived and was stamped.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BmsHmi.Frm;
using Common;
using MyHelper;
using Xunit;

namespace BmsHmi.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// An S3 image at start with the product number at product_off, as the match check reads it.
        /// </summary>
        static string image(uint start, int product_off, ushort product)
        {
            byte[] data = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7 + 3)).ToArray();
            data[product_off] = (byte)product;
            data[product_off + 1] = (byte)(product >> 8);
            var lines = new List<string> { "S0030000FC" };
            for (int a = 0; a < data.Length; a += 16)
            {
                byte[] chunk = data.Skip(a).Take(16).ToArray();
                // The S3 count is the data length plus four address bytes and the checksum byte.
                var rec = new List<byte> { (byte)(chunk.Length + 5) };
                rec.AddRange(new[] { (byte)((start + a) >> 24), (byte)((start + a) >> 16), (byte)((start + a) >> 8), (byte)(start + a) });
                rec.AddRange(chunk);
                // The checksum is the one's complement of the low byte of the sum of the count,
                // address and data bytes.
                rec.Add((byte)~rec.Aggregate(0, (s, x) => s + x));
                lines.Add("S3" + string.Concat(rec.Select(x => x.ToString("X2"))));
            }
            string path = Path.Combine(Path.GetTempPath(), "bmshmi_" + product + ".s19");
            File.WriteAllLines(path, lines);
            return path;
        }

        static List<string> results = new List<string>();
        /// <summary>
        /// Progress callback for update_device; it keeps only the text.
        /// </summary>
        static void ui(int idx, string txt, Color color, int percent) { results.Add(txt); }

        [Fact]
        public void bcu_download_checks_and_stamps_the_image()
        {
            using (var link = new Link())
            {
                FrmAdapt.update_architecture(false);
                var devs = LgcUpdate.search_device(1).Result;
                var dev = devs.Single();
                Assert.Equal("BCE1B", dev.dev_name);
                Assert.Equal("V1.1.1", dev.boot_ver);

                var s19 = new S19Helper(image(0x08020000, 0x18A, 257), 1000);
                Assert.Equal(257u, s19.get_firmware_data(DevNumber.get_firmware_dev_type_addr(257), 2));
                Assert.Equal(DevNumber.get_firmware_start_addr(257), s19.get_start_addr());
                // 8449 is 0x2101, so its two bytes at that address read back as 0x2101, not 258.
                Assert.NotEqual(258u, new S19Helper(image(0x08020000, 0x18A, 8449), 1000).get_firmware_data(0x0802018A, 2));

                dev.is_download = true;
                DevBootInfo.download_cnt = 1;
                // A return of 0 means the download went through. The device then holds
                // firmware_len bytes and a last_update within 10 of date_to_tick's current value.
                Assert.Equal(0, LgcUpdate.update_device(devs, s19, ui));
                Assert.Equal(s19.firmware_len, link.device.top.image().Count);
                Assert.InRange((long)HSFomat.date_to_tick() - link.device.top.last_update, 0L, 10L);

                // an image that does not check: one data byte changed, its packet CRC made anew
                var pack = s19.packs[1];
                // Flipping byte 20 and appending a fresh CRC keeps the packet valid on its own, so
                // only the whole-image check can catch the change, and update_device returns 1.
                pack[20] ^= 0xFF;
                pack.RemoveRange(pack.Count - 2, 2);
                DataHelper.crc16_calculate(pack, true);
                Assert.Equal(1, LgcUpdate.update_device(devs, s19, ui));
            }
        }

        [Fact]
        public void bmu_download_is_judged_by_the_bcu_mask()
        {
            using (var link = new Link())
            {
                FrmAdapt.update_architecture(false);
                // A search by the BMU type lists both children by father-child address, and the
                // top node reports 2 BMUs in its boot info.
                var devs = LgcUpdate.search_device((byte)DevName.dev_bmu).Result;
                Assert.Equal(new[] { "1-1", "1-2" }, devs.Select(d => d.dev_addr_show).ToArray());
                Assert.Equal(2, DevBootInfo.bmu_boot_info.Single().bmu_cnt);

                devs.ForEach(d => d.is_download = true);
                DevBootInfo.download_cnt = 2;
                Assert.Equal(0, LgcUpdate.update_device(devs, new S19Helper(image(0x08003000, 0x152, 258), 1000), ui));
                Assert.All(link.device.bmus, b => Assert.InRange((long)HSFomat.date_to_tick() - b.last_update, 0L, 10L));
            }
        }
    }
}

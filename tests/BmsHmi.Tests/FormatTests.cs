/*
 * Checks that the shipped format JSON files parse and that copy blocks expand per cell. CELL_NUM
 * and TEMP_NUM are placeholders in the files, so they must be replaced with counts before
 * pre_handle and BmsJson see the text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MyHelper;
using Xunit;

namespace BmsHmi.Tests
{
    public class FormatTests
    {
        static string read(string rel) => File.ReadAllText(Path.Combine("preference", rel));

        static BmsJson bmu_info(int cells, int temps)
        {
            string str = read("BMU/BME16B/info_format_V1.0.json")
                .Replace("CELL_NUM", cells.ToString()).Replace("TEMP_NUM", temps.ToString());
            return new BmsJson(258, 0, JsonHelper.pre_handle(str));
        }

        [Fact]
        public void shipped_files_parse()
        {
            foreach (string f in Directory.GetFiles("preference", "*_format_*.json", SearchOption.AllDirectories))
            {
                var js = new BmsJson(0, 1, JsonHelper.pre_handle(File.ReadAllText(f).Replace("CELL_NUM", "4").Replace("TEMP_NUM", "2")));
                Assert.True(js.buffer_size > 0, f);
            }
        }

        [Fact]
        public void copy_blocks_expand_per_cell()
        {
            BmsJson js = bmu_info(16, 8);
            Assert.True(js.comm_map.ContainsKey("单体电压16"));
            Assert.False(js.comm_map.ContainsKey("单体电压17"));
            Assert.True(js.comm_map.ContainsKey("单体温度8"));
            // The second show_data group's first table has 16 column titles, and the last one is
            // "Cell 16".
            Assert.Equal(16, js.format.show_data[1].table[0].title[1].Count);
            Assert.Equal("Cell 16", js.format.show_data[1].table[0].title[1][15]);
            // 7 fixed bytes, plus 2 bytes for each of 16 cells and 1 byte for each of 8
            // temperatures, make 47.
            Assert.Equal(7 + 16 * 2 + 8, js.buffer_size);
        }
    }
}

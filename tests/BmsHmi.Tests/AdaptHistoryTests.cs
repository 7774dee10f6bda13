/*
 * Drives the address-adaptation window and the history read against a Link device server, after
 * update_architecture(false) has scanned the node tree that both tests depend on. The first test
 * runs adapt_addr on the form, flattens each ListView row into its sub-item texts and checks how
 * clicks on lv_dev's column reorder the rows. The second reads history for the first top node and
 * its two child nodes, then stops the server to see the read fail.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BmsHmi.Frm;
using Common;
using MyHelper;
using Xunit;

namespace BmsHmi.Tests
{
    public class AdaptHistoryTests
    {
        [Fact]
        public void adapt_address_lists_the_bmu_records_and_sorts_by_column()
        {
            using (var link = new Link())
            using (var boxes = new MessageBoxes())
            using (var frm = new FrmAdapt())
            {
                FrmAdapt.update_architecture(false);
                frm.Show();
                Ui.call(frm, "adapt_addr");          // what the poll thread runs after the confirmation

                var lv = Ui.field<ListView>(frm, "lv_dev");
                // Each row joins all its sub-items, so "1 BME16B 1-1 16 8" holds five columns in
                // display order.
                var rows = lv.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                Assert.Equal(new[] { "1 BME16B 1-1 16 8", "2 BME16B 1-2 16 8" }, rows);
                Assert.Contains("adapt address", link.device.log);
                Assert.Equal(new[] { "自适应地址结束" }, boxes.texts);

                // After two clicks on column 0, row 2 is on top; a third click brings row 1 back.
                // Repeated clicks on one column therefore flip the order.
                Ui.call(frm, "lv_dev_ColumnClick", lv, new ColumnClickEventArgs(0));
                Ui.call(frm, "lv_dev_ColumnClick", lv, new ColumnClickEventArgs(0));
                Assert.Equal("2", lv.Items[0].Text);
                Ui.call(frm, "lv_dev_ColumnClick", lv, new ColumnClickEventArgs(0));
                Assert.Equal("1", lv.Items[0].Text);
            }
        }

        [Fact]
        public void history_read_decodes_the_bcu_and_its_bmus()
        {
            using (var link = new Link())
            {
                FrmAdapt.update_architecture(false);
                DevNode bcu = Globals.root_node.items[0];
                Assert.True(FrmData_bxu.read_node_history(bcu));
                Assert.Equal("1234.5", bcu.history.get_show_value(0, "累计充电电量"));
                Assert.Equal("-8", bcu.history.get_show_value(0, "历史最低温度"));
                Assert.Equal("120", bcu.items[0].history.get_show_value(0, "循环次数"));
                Assert.Equal("3", bcu.items[1].history.get_show_value(0, "故障次数"));

                // With the server stopped, the same read gets no answer and read_node_history
                // reports false.
                link.server.stop();
                Assert.False(FrmData_bxu.read_node_history(bcu));
            }
        }
    }
}

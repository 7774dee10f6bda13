/*
 * A test window: the user picks a device number from 1 to 16, fills numeric fields and checkboxes,
 * and presses send. The click handler packs each number as 2 bytes, lowest first, followed by the
 * checked bits as one 4-byte word. It splits these bytes into msg_cnt frames of 8 bytes and hooks
 * send_test onto Globals.hmi_req. send_test sends each frame raw and keeps the leading bytes of a
 * reply as a bit mask. Then, on the form's thread, it turns one light green for each set bit and
 * red for each clear one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using MetroFramework.Forms;
using MyHelper;

namespace BmsHmi.Frm
{
    /// <summary>
    /// 软件测试 (CAN only): the 14 values (uint16, little-endian) and the 25 bits (one 4-byte
    /// word) fill the 32 data bytes of the device's 4 raw test frames; the reply's bits light the
    /// signal pictures.
    /// </summary>
    public class FrmTest : MetroForm
    {
        const int msg_cnt = 4;
        /// <summary>
        /// dev holds the input controls and the frame items; its data_item is replaced on every
        /// send.
        /// </summary>
        DevItem dev = new DevItem(1, msg_cnt);
        ToolStripComboBox cbx_dev = new ToolStripComboBox();

        public FrmTest()
        {
            Text = "软件测试";
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterScreen;

            ToolStripEx bar = new ToolStripEx();
            cbx_dev.Items.AddRange(Enumerable.Range(1, 16).Select(i => (object)i.ToString()).ToArray());
            cbx_dev.SelectedIndex = 0;
            cbx_dev.DropDownStyle = ComboBoxStyle.DropDownList;
            ToolStripButton btn_send = new ToolStripButton("发送");
            btn_send.Click += btn_send_Click;
            bar.Items.AddRange(new ToolStripItem[] { new ToolStripLabel("设备号"), cbx_dev, btn_send });

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            for (int i = 0; i < dev.num_list.Length; i++)
            {
                dev.num_list[i] = new NumericUpDown { Maximum = ushort.MaxValue, Width = 80 };
                panel.Controls.Add(new Label { Text = "数据" + (i + 1), Width = 50, TextAlign = ContentAlignment.MiddleRight });
                panel.Controls.Add(dev.num_list[i]);
            }
            // The flow break puts the checkboxes, and after them the lights, on rows of their own.
            panel.SetFlowBreak(panel.Controls[panel.Controls.Count - 1], true);
            for (int i = 0; i < dev.chk_list.Length; i++)
            {
                dev.chk_list[i] = new CheckBox { Text = "位" + i, Width = 60 };
                panel.Controls.Add(dev.chk_list[i]);
            }
            panel.SetFlowBreak(panel.Controls[panel.Controls.Count - 1], true);
            for (int i = 0; i < dev.pic_list.Length; i++)
            {
                dev.pic_list[i] = new PictureBox { Size = new Size(20, 20), Image = Properties.Resources.red_light_20_20 };
                panel.Controls.Add(new Label { Text = "信号" + (i + 1), Width = 45, TextAlign = ContentAlignment.MiddleRight });
                panel.Controls.Add(dev.pic_list[i]);
            }
            Controls.Add(panel);
            Controls.Add(bar);
            Load += (s, e) => Globals.lang.frm_lang_convert(this);
        }

        private void btn_send_Click(object sender, EventArgs e)
        {
            // The frame items, with their item.id values, come from a fresh DevItem for the chosen
            // device number, so changing the combo box retargets the next send.
            dev.data_item = new DevItem(cbx_dev.SelectedIndex + 1, msg_cnt).data_item;
            List<byte> data = new List<byte>();
            for (int i = 0; i < dev.num_list.Length; i++)
            {
                // Each field allows up to ushort.MaxValue and is written as 2 bytes, lowest first:
                // 4660 (0x1234) gives 0x34, 0x12.
                DataHelper.write_array_by_lt(data, data.Count, (ulong)dev.num_list[i].Value, 2);
            }
            ulong bits = 0;
            for (int i = 0; i < dev.chk_list.Length; i++)
            {
                if (dev.chk_list[i].Checked)
                    DataHelper.set_bit(ref bits, i);
            }
            // With 14 fields the word lands at bytes 28 to 31; checkbox bits above 31 are cut off
            // by the 4-byte write.
            DataHelper.write_array_by_lt(data, data.Count, bits, 4);
            for (int i = 0; i < msg_cnt; i++)
            {
                // Frame i takes bytes 8i to 8i+7; when data is shorter, the later frames get fewer
                // bytes or an empty list.
                dev.data_item[i].data = data.Skip(i * 8).Take(8).ToList();
            }
            // Nothing is sent here: send_test runs when Globals.hmi_req is raised.
            Globals.hmi_req += send_test;
        }

        /// <summary>
        /// Runs on the poll thread through Globals.hmi_req.
        /// </summary>
        void send_test()
        {
            // Unhooking first makes one click send once.
            Globals.hmi_req -= send_test;
            bool res = true;
            foreach (TestDataItem item in dev.data_item)
            {
                List<byte> reply;
                // Each successful reply overwrites signal, so the last reply that succeeds decides
                // the lights; a reply of 05 00 gives 5, which lights bits 0 and 2; an empty reply
                // gives 0.
                if (Globals.hmi.hmi_send_raw_data((uint)item.id, 0, item.data, out reply))
                    dev.signal = (int)DataHelper.read_array_by_lt(reply, 0, Math.Min(4, reply.Count));
                else
                    res = false;
            }
            // The lights are controls, so they are updated on the form's thread.
            BeginInvoke(new Action(() =>
            {
                for (int i = 0; i < dev.pic_list.Length; i++)
                {
                    dev.pic_list[i].Image = DataHelper.is_bit_set(dev.signal, i) ? Properties.Resources.green_light_20_20 : Properties.Resources.red_light_20_20;
                }
                if (!res)
                    Globals.message_show(false, "软件测试");
            }));
        }
    }
}

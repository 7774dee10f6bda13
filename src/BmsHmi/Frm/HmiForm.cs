/*
 * Per-device test data and control arrays: each DevItem holds one TestDataItem per message, each
 * with eight zeroed payload bytes and an ID built from device and message indices. ToolStripEx
 * takes focus on mouse activation.
 */
using MetroFramework.Forms;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace BmsHmi.Frm
{
    public class TestDataItem
    {
        public int id;
        public List<byte> data;

        public TestDataItem(int id)
        {
            data = new List<byte>()
            {
                0x00, 0x00, 0x00, 0x00,
                0x00, 0x00, 0x00, 0x00
            };
            this.id = id;
        }
    }

    public class DevItem
    {
        public TestDataItem[] data_item;

        public PictureBox[] pic_list = new PictureBox[10];

        public CheckBox[] chk_list = new CheckBox[25];

        public NumericUpDown[] num_list = new NumericUpDown[14];

        public int signal;

        public DevItem(int dev_idx, int msg_cnt)
        {
            data_item = new TestDataItem[msg_cnt];

            for (int i = 0; i < msg_cnt; i++)
            {
                // Shifts bind tighter than OR, so dev_idx 1 and i 2 give 0x180000A2 | 0x100 |
                // 0x20000 = 0x180201A2.
                data_item[i] = new TestDataItem(0x180000A2 | dev_idx << 8 | i << 16);
            }
        }
    }

    public class ToolStripEx : ToolStrip
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0021)   // 33: WM_MOUSEACTIVATE
            {
                // Focuses the strip before the base handler runs the activation.
                if (CanFocus && !Focused) Focus();

            }
            base.WndProc(ref m);
        }
    }
}

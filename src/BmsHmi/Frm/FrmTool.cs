/*
 * Drives a test form whose buttons queue one-shot requests to a device. Each click handler
 * prepares data and subscribes a worker method to Globals.hmi_req. When that event is raised, the
 * worker sends one synchronous request through Globals.hmi and unsubscribes itself; most workers
 * then post their result back through BeginInvoke. Simulated module values are packed into
 * test_data as twelve 16-bit fields, electronic tags are built through ele_tag, and device codes
 * are read or written as ASCII text. A timer counts tenths of a second since the last simulated
 * update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MyHelper;
using BmsHmi.Component;
using Common;

namespace BmsHmi.Frm
{
    public partial class FrmTool : HForm
    {
        /// <summary>
        /// Seconds since the last simulated-data update: each timer tick adds 0.1, and
        /// test_data_update sets it back to zero.
        /// </summary>
        private double test_tick = 0;
        /// <summary>
        /// Payload for the simulated module data, filled at byte offsets 0 to 22 by
        /// test_data_update; reset_device also sends it as its payload, and it holds nothing until
        /// test_data_update has run.
        /// </summary>
        private List<byte> test_data = new List<byte>();
        /// <summary>
        /// Target address for write_test_data, taken from the Tag of the clicked device button, so
        /// 0 to 4.
        /// </summary>
        private byte test_dev_addr = 0x00;
        /// <summary>
        /// Device type code for simulated writes, set from cbx_dev_type; write_test_data uses it,
        /// while the other requests use Globals.dev_type.
        /// </summary>
        private byte dev_type = 0;

        public FrmTool()
        {
            InitializeComponent();
        }

        private void FrmTool_Load(object sender, EventArgs e)
        {
            modbus_init();

            timer1.Start();

            // modbus_init has already added the port names, so the list is cleared first to avoid
            // listing each port twice, then the first port is selected if any exist.
            cbx_com_port.Items.Clear();
            if (SerialPort.GetPortNames().Length != 0)
            {
                cbx_com_port.Items.AddRange(SerialPort.GetPortNames());
                cbx_com_port.SelectedIndex = 0;
            }            
        }

        private void test_data_update()
        {            
            // Current is sent in tenths plus an offset of 30000 so negative values fit an unsigned
            // field: -12.5 gives -125 + 30000 = 29875, and the ±1000 range maps to 20000..40000.
            DataHelper.write_array_by_lt(test_data, 0, Convert.ToUInt16(num_cur.Value * 10 + 30000), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 2, Convert.ToUInt16(num_insu.Value), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 4, Convert.ToUInt16(num_cell_cnt.Value), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 6, Convert.ToUInt16(num_volt1.Value), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 8, Convert.ToUInt16(num_volt.Value), sizeof(UInt16));
            // The displayed total is (first cell + (count - 1) × other cells) / 1000: with 3200,
            // 16 cells and 3200 that is 51200 / 1000 = 51.2.
            var volt = (num_volt1.Value + (num_cell_cnt.Value - 1) * num_volt.Value)/100;
            lab_total_volt.Text = (volt/10).ToString();
            DataHelper.write_array_by_lt(test_data, 10, Convert.ToUInt16(num_temp_cnt.Value), sizeof(UInt16));
            // Temperatures are offset by 50 and then scaled by 10, so the -30..80 range becomes
            // 200..1300 and 20 becomes 700.
            DataHelper.write_array_by_lt(test_data, 12, Convert.ToUInt16((num_temp1.Value+50)*10), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 14, Convert.ToUInt16((num_temp.Value + 50) * 10), sizeof(UInt16));
            // HV values are sent in tenths, so 300.0 becomes 3000.
            DataHelper.write_array_by_lt(test_data, 16, Convert.ToUInt16(num_hv1.Value * 10), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 18, Convert.ToUInt16(num_hv2.Value * 10), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 20, Convert.ToUInt16(num_hv3.Value * 10), sizeof(UInt16));
            DataHelper.write_array_by_lt(test_data, 22, Convert.ToUInt16(num_hv4.Value * 10), sizeof(UInt16));

            // Restarting the counter makes lab_tick show the time elapsed since these values were
            // packed.
            test_tick = 0;
            lab_tick.Text = "0.0";
        }

        void write_test_data()
        {
            // Removing itself before sending limits the handler to one run per subscription.
            Globals.hmi_req -= write_test_data;

            var res = Globals.hmi.hmi_sync_request(dev_type, test_dev_addr, HmiMainCmd.Test, (byte)HmiSubCmd.Test.ModuleData, test_data, out var rcv_buf,500);

            // The failure message is posted to the form's thread through BeginInvoke rather than
            // shown from the calling thread.
            BeginInvoke(new Action(() =>
            {
                if (res == false)
                {
                    Globals.message_show(this, "写入失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }));

        }

        private void btn_update_Click(object sender, EventArgs e)
        {           
            (sender as Button).Enabled = false;

            test_data_update();
            // Tag holds the zero-based device index as text, so the third button sends to address
            // 2.
            test_dev_addr = Convert.ToByte((sender as Button).Tag);
            // The button can be re-enabled right away because this only queues write_test_data;
            // the send happens when Globals.hmi_req is raised.
            Globals.hmi_req += write_test_data;
            (sender as Button).Enabled = true;
        }

        void reset_device()
        {
            // Reset goes to address 0 with Globals.dev_type and reuses test_data as its payload.
            var res = Globals.hmi.hmi_sync_request(Globals.dev_type, 0x00, HmiMainCmd.Test, (byte)HmiSubCmd.Test.Reset, test_data, out var rcv_buf ,500);

            BeginInvoke(new Action(() =>
            {
                if (res == false)
                {
                    Globals.message_show(this, "复位失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }));

            // Unlike write_test_data, this handler unsubscribes only after the request returns.
            Globals.hmi_req -= reset_device;
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            Globals.hmi_req += reset_device;
            (sender as Button).Enabled = true;
        }

        /// <summary>
        /// timer1 has no Interval set, so it ticks at the WinForms default of 100 ms, and adding
        /// 0.1 per tick approximates seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            test_tick += 0.1;
            lab_tick.Text = test_tick.ToString("f1");
        }

        void write_etag()
        {
            // The tag write is given a timeout of 2000, where the other requests use 500.
            var res = Globals.hmi.hmi_sync_request(Globals.dev_type, 0x00, HmiMainCmd.Test, (byte)HmiSubCmd.Test.ElecTag, ele_tag.elect_tag, out var rcv_buf,2000);

            Globals.message_show(res, "写电子标签");

            Globals.hmi_req -= write_etag;
        }

        private void btn_write_etag_Click(object sender, EventArgs e)
        {
            // Each tag field is set in ele_tag before Creat_ele_tag runs last; write_etag then
            // sends ele_tag.elect_tag.
            ele_tag.Create_projet_ID(proID1.Text, proID2.Text, proID3.Text);
            ele_tag.Create_Only_Code();            
            ele_tag.Creat_device_name(device_name.Text);
            ele_tag.Creat_Company_name(Company_name.Text);
            ele_tag.Creat_Project_name(project_name.Text);
            ele_tag.Creat_Order_ID(orderID.Text);
            ele_tag.Creat_Test_result();
            // The three combo boxes pass their selected indexes, not their text.
            ele_tag.Creat_device_type(device_type.SelectedIndex, afe_num.SelectedIndex, model.SelectedIndex);
            ele_tag.Creat_ele_tag();       

            Globals.hmi_req += write_etag;
        }

        private void btn_quit_Click(object sender, EventArgs e)
        {
            // Quitting closes the serial link and the protocol view opened by btn_load_Click, if
            // either exists.
            if (modbus != null)
            {
                modbus.close();
            }

            if (modbus_frm != null)
            {
                modbus_frm.Close();
                modbus_frm.Dispose();
            }
        }
    
        void read_code()
        {
            List<byte> rcv_buf;
            List<byte> code_serial = new List<byte>();

            // num_code_dev_addr is 1-based (1 to 30) and one is subtracted, so 1 becomes address
            // 0; a read sends an empty payload.
            var res = Globals.hmi.hmi_sync_request(Globals.dev_type, Convert.ToByte(num_code_dev_addr.Value-1), HmiMainCmd.Test, (byte)HmiSubCmd.Test.Code, code_serial, out rcv_buf, 500);

            BeginInvoke(new Action(() =>
            {
                if (res == true)
                {
                    // On success the reply bytes are shown as ASCII text.
                    txt_code.Text = Encoding.ASCII.GetString(rcv_buf.ToArray());
                }

                Globals.message_show(res,"编码读取");
            }));

            Globals.hmi_req -= read_code;
        }

        void write_code()
        {
            List<byte> rcv_buf;
            List<byte> code_serial = new List<byte>();

            // The code text is sent as ASCII bytes, and on success the reply replaces the text box
            // contents.
            code_serial.AddRange(Encoding.ASCII.GetBytes(txt_code.Text));            

            //将回复的编码显示
            var res = Globals.hmi.hmi_sync_request(Globals.dev_type, Convert.ToByte(num_code_dev_addr.Value - 1), HmiMainCmd.Test, (byte)HmiSubCmd.Test.Code, code_serial, out rcv_buf, 500);

            BeginInvoke(new Action(() =>
            {
                if (res == true)
                {
                    txt_code.Text = Encoding.ASCII.GetString(rcv_buf.ToArray());
                }
                Globals.message_show(res, "编码写入");
            }));

            Globals.hmi_req -= write_code;
        }

        private void btn_read_code_Click(object sender, EventArgs e)
        {
            // Cleared first so that a failed read leaves the box empty instead of showing the old
            // code.
            txt_code.Text = "";
            Globals.hmi_req += read_code;
        }

        private void btn_write_code_Click(object sender, EventArgs e)
        {
            // Only a code whose length equals num_code_len is queued; the default is 12, the
            // length of the sample text.
            if(txt_code.Text.Length == num_code_len.Value)
            {
                Globals.hmi_req += write_code;
            }
            else
            {
                Globals.message_show(this, "编码长度错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbx_dev_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0..2 map directly and 3..4 skip to 6..7, so BIU (index 3) becomes type 6 and
            // PTU becomes 7.
            dev_type = (byte)(cbx_dev_type.SelectedIndex);
            if(dev_type >= 3)
            {
                dev_type += 3;
            }
        }
    }
}

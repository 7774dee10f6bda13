/*
 * Polls a Modbus serial device and shows the replies through a loaded JSON protocol.
 * btn_connect_Click opens the link with the chosen port, baud rate and address, copies the
 * function code, start address and register count into fields, and starts tool_task_poll. That
 * task sends the same request every second until the link changes. Replies reach
 * modbus_rcv_handler, which feeds them into modbus_format; btn_load_Click builds that format from
 * a file and opens a SimpleForm over it.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using MyHelper;
using BmsHmi.Component;
using System.Threading.Tasks;
using Common;

namespace BmsHmi.Frm
{
    partial class FrmTool
    {
        /// <summary>
        /// The current link, null while disconnected; tool_task_poll compares against it to know
        /// when to stop.
        /// </summary>
        private MyHelper.Modbus modbus = null;
        /// <summary>
        /// Request settings copied from the form at connect time and read by the poll task;
        /// grp_modbus stays disabled while connected, so they match the screen.
        /// </summary>
        private byte fun_code;
        private UInt16 start_addr;
        private UInt16 reg_num;
        private Task modbus_task;
        /// <summary>
        /// The parsed protocol, null until a file is loaded.
        /// </summary>
        private BmsJson modbus_format;
        /// <summary>
        /// The newest protocol view, which btn_quit_Click closes.
        /// </summary>
        private SimpleForm modbus_frm;

        /// <summary>
        /// Port names are added here and again in FrmTool_Load, which clears the list first.
        /// </summary>
        private void modbus_init()
        {
            //获取当前系统可用串口名
            cbx_com_port.Items.AddRange(SerialPort.GetPortNames());          
        }

        private void cbx_com_port_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt on each drop-down so that ports added after load appear.
            cbx_com_port.Items.Clear();            
            cbx_com_port.Items.AddRange(SerialPort.GetPortNames());
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            btn_connect.Enabled = false;

            if (modbus == null)
            {
                // With no ports listed, nothing is opened and the button only re-enables.
                if (cbx_com_port.Items.Count > 0)
                {
                    modbus = new MyHelper.Modbus(Convert.ToByte(num_dev_addr.Value), cbx_com_port.Text, Convert.ToInt32(num_baudrate.Value), modbus_rcv_handler);
                    if (modbus.is_open)
                    {
                        btn_connect.Text = "断开";
                        btn_load.Enabled = true;
                        grp_modbus.Enabled = false;
                        fun_code = Convert.ToByte(num_fun_code.Value);
                        reg_num = Convert.ToUInt16(num_reg_num.Value);
                        // num_start_addr stops at 65535, the last register address.
                        start_addr = Convert.ToUInt16(num_start_addr.Value);
                        modbus_task = new Task(tool_task_poll);
                        modbus_task.Start();
                    }
                    else
                    {
                        // A link that failed to open is dropped so the next click tries again.
                        modbus = null;
                    }
                }
            }
            else
            {
                // Setting modbus to null ends the poll loop after its current sleep.
                modbus.close();
                modbus = null;
                btn_load.Enabled = false;
                grp_modbus.Enabled = true;
                btn_connect.Text = "连接";
            }

            btn_connect.Enabled = true;
        }

        private void modbus_rcv_handler(List<byte> buf)
        {
            if(modbus_format != null)
            {
                // Replies are discarded until a protocol is loaded.
                modbus_format.update_data_value(0, 0, buf);
            }
        }

        private void tool_task_poll()
        {
            // One request per second until disconnect; modbus is checked again only after each
            // sleep. The loop keeps to the link it started on, so a reconnect starts a new loop
            // and this one ends.
            MyHelper.Modbus link = modbus;
            while (link != null && link == modbus)
            {
                link.modbus_request(fun_code, start_addr, reg_num);

                System.Threading.Thread.Sleep(1000);
            }

        }

        private void btn_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = false;
            open.Filter = "json文件|*.json";

            if (open.ShowDialog() == DialogResult.OK)
            {
                // The file name is shown even if reading the file then returns null.
                txt_protocal.Text = Path.GetFileName(open.FileName);
                //更新文件路径
                var format_file = MyHelper.TextHelper.read(open.FileName);

                //格式化json文件
                if(format_file != null)
                {
                    format_file = JsonHelper.pre_handle(format_file);

                    // Each load replaces modbus_format and opens a new SimpleForm, and modbus_frm
                    // keeps only the newest one.
                    modbus_format  = new BmsJson(format_file);

                    modbus_frm = new SimpleForm(modbus_format);

                    modbus_frm.Show();
                }                
            }
            open.Dispose();
        }
        
    }
}

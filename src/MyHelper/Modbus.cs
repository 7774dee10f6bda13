/*
 * Acts as a master in the Modbus RTU layout over a serial port. modbus_request sends one request
 * of address, function code, start register and count, collects the reply until the line goes
 * quiet, and passes the register bytes to the handler given at construction. tool_task_poll does
 * the same collecting in a loop without sending. Both share rcv_buf and hand over values with each
 * register's two bytes swapped.
 */
using System.Collections.Generic;
using System.IO.Ports;

namespace MyHelper
{
    class Modbus
    {
        CommPort port;
        public bool is_open;
        List<byte> rcv_buf;
        ModbusHandler modbus_handler;
        byte dev_addr = 0;
        public Modbus(byte dev_addr, string port, int baudrate, ModbusHandler handler)
        {
            this.dev_addr = dev_addr;
            this.modbus_handler = handler;
            this.port = new UartHelper(port, baudrate);
            // is_open is copied once from the port; close refreshes it, and tool_task_poll runs
            // only while it stays true.
            is_open = this.port.is_open;
            rcv_buf = new List<byte>();
        }

        public bool close()
        {
            port.close();
            is_open = port.is_open;
            return is_open;
        }

        void tool_task_poll()
        {
            int timeout = 0;
            while (is_open)
            {
                List<byte> buf = port.receive(null);
                if (buf != null && buf.Count > 0)
                {
                    timeout = 0;
                    rcv_buf.AddRange(buf);
                }
                // A frame counts as complete after more than ten 1 ms polls without new bytes,
                // once it has over three bytes and a CRC that checks to zero.
                if (timeout++ > 10 && rcv_buf.Count > 3 &&
                    DataHelper.crc16_calculate(rcv_buf, false) == 0)
                {
                    // Bit 7 of the function code marks an exception reply, which is dropped
                    // without calling the handler.
                    if ((rcv_buf[1] & 0x80) == 0)
                    {
                        List<byte> val_buf = new List<byte>();
                        // Data starts at index 3, after the address, function code and byte count,
                        // and stops before the two CRC bytes. Pairs are swapped, so 12 34 56 78
                        // reaches the handler as 34 12 78 56.
                        for (int i = 3; i < rcv_buf.Count - 2; i += 2)
                        {
                            val_buf.Add(rcv_buf[i + 1]);
                            val_buf.Add(rcv_buf[i]);
                        }
                        modbus_handler(val_buf);
                    }
                    // The frame is handled once; the next one starts from an empty buffer.
                    rcv_buf = new List<byte>();
                }
                System.Threading.Thread.Sleep(1);
            }
        }

        public bool modbus_request(byte fun_code,ushort start_addr,ushort reg_num)
        {
            bool result = false;
            if(port.is_open)
            {
                List<byte> buf = new List<byte>();
                buf.Add(dev_addr);
                buf.Add(fun_code);
                DataHelper.write_array_by_bt(buf, 2, start_addr, 2);
                DataHelper.write_array_by_bt(buf, 4, reg_num, 2);
                DataHelper.crc16_calculate(buf, true);
                rcv_buf = new List<byte>();
                port.sync_send(buf,null);
                int timeout = 0;
                // The counter restarts on every chunk, so the wait ends after 20 polls in a row
                // with nothing new.
                while(timeout++ < 20)
                {
                    List<byte> tmp_buf = port.receive(null);
                    if(tmp_buf != null && tmp_buf.Count > 0)
                    {
                        timeout = 0;
                        rcv_buf.AddRange(tmp_buf);
                    }
                    System.Threading.Thread.Sleep(1);
                }

                if(rcv_buf.Count > 3 && DataHelper.crc16_calculate(rcv_buf, false) == 0)
                {
                    if((rcv_buf[1] & 0x80) == 0)
                    {
                        List<byte> val_buf = new List<byte>();
                        for(int i = 3;i < rcv_buf.Count - 2;i+=2)
                        {
                            val_buf.Add(rcv_buf[i + 1]);
                            val_buf.Add(rcv_buf[i]);
                        }
                        modbus_handler(val_buf);
                    }
                }
            }
            return result;
        }
    }
}

/*
 * Carries the HMI request protocol over one CommPort chosen by the constructor: a TCP socket, a
 * serial port or a CAN adapter. hmi_fill_protocal frames a request with a start byte, length,
 * target, command and CRC. hmi_sync_request sends it and gathers chunks until a reply arrives with
 * the same command, a matching length and a good CRC, then returns the reply's payload. Both
 * hmi_sync_request overloads keep at least 15 ms between frames through last_frame_tick. Before a
 * CAN port is built, check_can_dll makes sure the ControlCAN.dll in the application folder matches
 * the chosen adapter.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using static Common.Globals;

namespace MyHelper
{
    internal class HmiComm
    {
        private CommPort port;
        public string port_prop;

        const int master_dev_type = 0x0e;
        /// <summary>
        /// Index of the two-byte length field, right after the 0xEE start byte; it is used both
        /// when writing a request and when checking a reply.
        /// </summary>
        const int protocal_len_addr = 1;
        int time_out = 500;
        /// <summary>
        /// Base CAN id; each send or receive ORs device type or command bits into its low bits.
        /// </summary>
        const uint HMI_CAN_ID = 0x1C00000EU;

        public int can_idx;                 //设备数
        public int baudrate = 250;          //波特率,由用户指定
        public CanHelper.CanType can_type;  //CAN设备类型

        public byte cur_dev_addr;           //当前通讯设备地址

        public CommType comm_type;          //Hmi通讯类型
        /// <summary>
        /// Longest reply wait seen so far by hmi_sync_request, counted in its 10 ms steps and only
        /// printed.
        /// </summary>
        int max_tick = 0;
        /// <summary>
        /// Set when a request ends. Because it starts at -10, the first request waits only while
        /// the tick count is below 5.
        /// </summary>
        long last_frame_tick = -10;

        /// <summary>
        /// Convert.ToInt32 throws on a non-numeric port_num, while a failed connect is swallowed by
        /// TcpHelper and shows only through is_open.
        /// </summary>
        public HmiComm(string ip, string port_num)
        {
            port = new TcpHelper(ip, Convert.ToInt32(port_num));
            port_prop = "TCP：" + ip + ":" + port_num;
            comm_type = CommType.kCommType_TCP;
        }

        /// <summary>
        /// Only this constructor stores the real rate in baudrate; the CAN constructor leaves the
        /// field at 250.
        /// </summary>
        public HmiComm(string port, int baud_rate, Parity parity = Parity.None)
        {
            this.port = new UartHelper(port, baud_rate, parity);
            port_prop = port + "：" + baud_rate.ToString() + "bps";
            comm_type = CommType.kCommType_Uart;
            baudrate = baud_rate;
        }

        /// <summary>
        /// Makes sure the ControlCAN.dll in app_path fits can_type, copying a vendor copy from a
        /// can subfolder over it when it does not. It returns true or throws: when the runtime
        /// check fails, when ControlCAN.dll is absent (GetVersionInfo throws then), or when the
        /// needed vendor file is missing.
        /// </summary>
        public bool check_can_dll(CanHelper.CanType can_type, string app_path)
        {
            if(!ExeHelper.is_app_exist("Microsoft Visual C++ 2005 Redistributable"))
            {
                throw new Exception("缺少VC++2005");
            }
            string tip = "";
            string dll_path = null;
           
            string cur_dll_path = app_path + "\\ControlCAN.dll";
            System.Diagnostics.FileVersionInfo ver_info = System.Diagnostics.FileVersionInfo.GetVersionInfo(cur_dll_path);

            if (can_type == CanHelper.CanType.kCanType_GCAN)
            {
                tip = "GCAN";
                // For GCAN, any company name in the current dll calls for a replacement; in the
                // two other branches, a name lacking that vendor's text does.
                if(ver_info.CompanyName != null)
                {
                    dll_path = app_path + "\\can\\gcan\\ControlCAN.dll";
                }
            }
            else if(can_type == CanHelper.CanType.kCanType_CXCAN)
            {
                tip = "CXCAN";
                if (ver_info.CompanyName == null || ver_info.CompanyName.Contains("创芯") == false)
                {
                    dll_path = app_path + "\\can\\cx\\ControlCAN.dll";
                }
            }
            else if (can_type == CanHelper.CanType.kCanType_USBCAN2 ||
                can_type == CanHelper.CanType.kCanType_USBCAN_2E_U)
            {
                tip = "USBCAN2";
                if (ver_info.CompanyName == null || ver_info.CompanyName.Contains("致远") == false)
                {
                    dll_path = app_path + "\\can\\zlg\\ControlCAN.dll";
                }
            }

            // dll_path stays null for other CAN types or when the current dll already fits, and
            // then nothing is copied.
            if (dll_path != null)
            {
                if (FileHelper.is_file_exist(dll_path) == false)
                {
                    throw new Exception("缺少" + tip + "的dll文件");
                }
                // When the shared hmi object already exists, the process restarts and kills itself
                // here, so the copy only runs while hmi is null.
                if (hmi != null)
                {
                    Application.Restart();
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                FileHelper.copy_file(dll_path, cur_dll_path);
            }
            return true;
        }

        public HmiComm(CanHelper.CanType can_type, int can_idx, int can_channel,string app_path,
            CanHelper.CanBaudrate baudrate = CanHelper.CanBaudrate.BD_250Kbps, uint rcv_id = 0, uint mask_id = 0xffffffff)
        {
            int unit_baudrate = 125;
            this.can_idx = can_idx;
            this.can_type = can_type;
            comm_type = CommType.kCommType_CAN;
            // A failed check therefore surfaces as an exception from this constructor, before any
            // port exists.
            if (check_can_dll(can_type, app_path))
            {
                // Each enum step doubles the 125 kbps unit, for the label only: a value of 1 gives
                // 2 * 125 = 250 kbps. CanHelper receives the enum itself.
                unit_baudrate = (1 << (int)baudrate) * unit_baudrate;
                port_prop = "CAN" + can_idx.ToString() + "：" + unit_baudrate.ToString() + "kbps";
                port = new CanHelper(can_type, can_idx, can_channel, baudrate, rcv_id, mask_id);
            }
        }

        /// <summary>
        /// Frame layout: 0xEE, two length bytes, 0xE0 with the target type's low nibble, the target
        /// address, a command byte with main_fun in the high nibble and sub_fun in the low one, the
        /// payload, then the CRC. sub_fun must fit in four bits or it spills into main_fun. With no
        /// payload the frame has 8 bytes and its length field says 8.
        /// </summary>
        List<byte> hmi_fill_protocal(byte rcv_dev_type, byte rcv_dev_addr, HmiMainCmd main_fun, byte sub_fun, List<byte> snd_buf)
        {
            List<byte> buf = new List<byte>
            {
                0xEE,
                0x00,
                0x00,
                (byte)(0xE0 | (rcv_dev_type & 0x0F)),
                rcv_dev_addr,
                (byte)(((byte)main_fun << 4) | sub_fun)
            };

            if (snd_buf != null && snd_buf.Count != 0)
            {
                buf.AddRange(snd_buf);
            }

            // The length counts the two CRC bytes appended next, which is why it is Count + 2.
            DataHelper.write_array_by_lt(buf, protocal_len_addr, (ulong)(buf.Count + 2), 2);
            DataHelper.crc16_calculate(buf, true);
            return buf;
        }

        public bool is_open()
        {
            return port.is_open;
        }

        public bool close()
        {
            return port.close();
        }

        /// <summary>
        /// Sends snd_buf as it is, without framing, to the id formed from HMI_CAN_ID and the low
        /// nibble of dev_tpye.
        /// </summary>
        public bool hmi_fast_send(List<byte> snd_buf, int dev_tpye)
        {
            return port.sync_send(snd_buf, HMI_CAN_ID | (dev_tpye & 0x0f));
        }

        /// <summary>
        /// Listens without sending. After about 5 ms without new bytes, the gathered bytes are
        /// accepted if their CRC checks to zero. Otherwise they are discarded and listening goes
        /// on. timeout counts from entry; the 5 ms count from the last byte.
        /// </summary>
        public bool hmi_monitor(byte rcv_dev_type, out List<byte> rcv_buf, uint timeout)
        {
            bool result = false;

            rcv_buf = new List<byte>();
            long diff_ms = 0, single_rcv_tick_ms = 0, last_rcv_tick_ms = 0, idle_ms = 0;

            last_rcv_tick_ms = TimeHelper.get_ms_tick();

            single_rcv_tick_ms = last_rcv_tick_ms;
            port.clean_rcv_buf();
            while (diff_ms < timeout)
            {
                // Measured from entry, since last_rcv_tick_ms never moves.
                diff_ms = TimeHelper.get_ms_tick() - last_rcv_tick_ms;
                List<byte> tmp_buf = port.receive(HMI_CAN_ID | rcv_dev_type);
                if (tmp_buf != null && tmp_buf.Count != 0)
                {
                    idle_ms = 0;
                    single_rcv_tick_ms = TimeHelper.get_ms_tick();
                    rcv_buf.AddRange(tmp_buf);
                }
                else
                {
                    idle_ms = TimeHelper.get_ms_tick() - single_rcv_tick_ms;

                    if (idle_ms >= 5)
                    {
                        if (DataHelper.crc16_calculate(rcv_buf, false) == 0)
                        {
                            result = true;
                            break;
                        }
                        else
                        {
                            // A failed check drops both the gathered bytes and whatever the port
                            // still holds.
                            rcv_buf = new List<byte>();
                            port.clean_rcv_buf();
                        }
                    }
                }
                System.Threading.Thread.Sleep(1);
            }
            return result;
        }

        /// <summary>
        /// Sends one framed request and waits for a matching reply. If the port is closed, it first
        /// tries to reopen it and returns false with rcv_buf null when that fails. On success
        /// rcv_buf holds only the payload (6 header and 2 CRC bytes removed) and cur_dev_addr is
        /// taken from the reply.
        /// </summary>
        public bool hmi_sync_request(byte rcv_dev_type, byte rcv_dev_addr, HmiMainCmd main_fun, byte sub_fun,
            List<byte> snd_buf, out List<byte> rcv_buf, int timeout = 500)
        {
            bool result = false;
            rcv_buf = null;

            if (port.is_open == false && port.reopen() == false)
            {
                return false;
            }

            long last_tick = TimeHelper.get_ms_tick();
            // Busy-waits until 15 ms have passed since the previous frame ended.
            while (last_tick - last_frame_tick < 15)
            {
                last_tick = TimeHelper.get_ms_tick();
            }

            List<byte> buf = hmi_fill_protocal(rcv_dev_type, rcv_dev_addr, main_fun, sub_fun, snd_buf);
            port.clean_rcv_buf();
            rcv_buf = new List<byte>();
            // Shifts bind tighter than |, so main_fun lands at bit 8 and sub_fun at bit 4:
            // main_fun 2 and sub_fun 3 give HMI_CAN_ID | 0x230.
            long id = HMI_CAN_ID | (int)main_fun << 8 | sub_fun << 4;

            if (port.sync_send(buf, id))
            {
                long rcv_tick_ms = 0;
                while (rcv_tick_ms < timeout)
                {
                    uint tmp_id = 100;
                    if (comm_type == CommType.kCommType_CAN)
                    {
                        tmp_id = HMI_CAN_ID | rcv_dev_type;
                    }
                    // For TCP, 100 is the longest wait in 1 ms steps; CAN gets the reply id. For
                    // UART the argument is ignored.
                    List<byte> tmp_buf = port.receive(tmp_id);
                    if (tmp_buf != null && tmp_buf.Count != 0)
                    {
                        // The timeout restarts with every chunk, so it limits the silence between
                        // chunks, not the whole reply.
                        rcv_tick_ms = 0;
                        rcv_buf.AddRange(tmp_buf);
                        int len = rcv_buf.Count();
                        string debug_str = "";
                        // A reply must be at least 8 bytes, echo the request's command byte (bit 7
                        // aside) and match its own length field. Until then, bytes keep accumulating.
                        if (len >= 8 && (rcv_buf[5] & 0x7F) == buf[5]
                            && len == (int)DataHelper.read_array_by_lt(rcv_buf, protocal_len_addr, 2))
                        {
                            // Bit 7 set in the echoed command byte marks an error reply. An error
                            // reply or a bad CRC ends the wait at once with false, and the raw
                            // bytes are logged to console_txt.
                            if ((rcv_buf[5] & 0x80) == 0 && DataHelper.crc16_calculate(rcv_buf, false) == 0)
                            {
                                result = true;
                                cur_dev_addr = rcv_buf[4];
                                rcv_buf = rcv_buf.Skip(6).Take(rcv_buf.Count - 6 - 2).ToList();
                            }
                            else
                            {
                                for (int i = 0; i < rcv_buf.Count; i++)
                                {
                                    debug_str += rcv_buf[i].ToString() + " ";
                                }
                                console_txt += debug_str + "\r\n";
                            }
                            break;
                        }
                    }

                    // timeout is counted in passes, not clock time: each pass adds 10 even when
                    // TCP's receive has already waited up to 100 ms.
                    System.Threading.Thread.Sleep(10);
                    rcv_tick_ms += 10;
                    if (rcv_tick_ms > max_tick)
                    {
                        max_tick = (int)rcv_tick_ms;
                        Console.WriteLine("max tick" + max_tick.ToString());
                    }
                }
            }

            if (result == false)
            {
                Console.WriteLine("comm err");
            }
            // Recorded on success and failure alike, so the next request keeps the 15 ms gap
            // either way. On failure rcv_buf holds whatever raw bytes arrived.
            last_frame_tick = TimeHelper.get_ms_tick();

            return result;
        }

        /// <summary>
        /// Sends a framed request without reading any reply; it only blocks until timeout ms have
        /// passed since the gap wait. When the port is closed it does nothing and does not try to
        /// reopen it.
        /// </summary>
        public bool hmi_sync_request(byte rcv_dev_type, byte rcv_dev_addr, HmiMainCmd main_fun, byte sub_fun,
           List<byte> snd_buf, int timeout = 500)
        {
            bool result = false;
            if (port.is_open)
            {
                long last_tick = TimeHelper.get_ms_tick();
                while (last_tick - last_frame_tick < 15)
                {
                    last_tick = TimeHelper.get_ms_tick();
                }

                List<byte> buf = hmi_fill_protocal(rcv_dev_type, rcv_dev_addr, main_fun, sub_fun, snd_buf);
                long id = HMI_CAN_ID | (int)main_fun << 8 | sub_fun << 4;

                if (port.sync_send(buf, id))
                {
                    long rcv_tick_ms = 0;
                    while (rcv_tick_ms < timeout)
                    {
                        rcv_tick_ms = TimeHelper.get_ms_tick() - last_tick;
                        System.Threading.Thread.Sleep(10);
                    }
                }
                last_frame_tick = TimeHelper.get_ms_tick();
            }

            return result;
        }

        //CAN对象更改ID与掩码
        public void hmi_set_filter(uint rcv_id, uint mask_id)
        {
            // Only a CAN port uses a filter; for TCP and UART the call is skipped.
            if (comm_type == CommType.kCommType_CAN)
            {
                port.set_filter(rcv_id, mask_id);
            }
        }

        public byte get_cur_dev_addr()
        {
            return cur_dev_addr;
        }

        internal void hmi_sync_send(int rcv_dev_type, int rcv_dev_addr, HmiMainCmd main_fun, int sub_fun, object snd_buf, out object rcv_buf, int timeout)
        {
            rcv_buf = null;
        }

        /// <summary>
        /// Sends snd_buf as raw frames, then returns true with the first non-empty chunk received
        /// within timeout ms. rcv_buf is null only when the port is closed.
        /// </summary>
        public bool hmi_send_raw_data(uint id, uint add_pos, List<byte> snd_buf, out List<byte> rcv_buf, int timeout = 500)
        {
            bool result = false;
            rcv_buf = null;
            if (port.is_open == false)
            {
                return result;
            }

            port.clean_rcv_buf();
            rcv_buf = new List<byte>();
            port.sync_raw_send(id, add_pos, snd_buf);

            long rcv_tick_ms = 0;
            long last_send_tick_ms = TimeHelper.get_ms_tick();
            // Unlike in hmi_sync_request, this timeout is clock time from the send.
            while (rcv_tick_ms < timeout)
            {
                rcv_tick_ms = TimeHelper.get_ms_tick() - last_send_tick_ms;
                // An id of 0 makes TcpHelper take only bytes already buffered; UartHelper ignores
                // it.
                List<byte> tmp_buf = port.receive(0);
                if (tmp_buf != null && tmp_buf.Count != 0)
                {
                    rcv_buf.AddRange(tmp_buf);
                    result = true;
                    break;
                }

                System.Threading.Thread.Sleep(10);

            }


            return result;
        }
    }
}

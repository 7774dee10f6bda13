/*
 * Finds bootloader devices in the node tree under Globals.root_node and downloads S19 firmware
 * packets to them over Globals.hmi. search_device walks up to three tree levels and calls
 * node_search_device on each node of the wanted type. node_search_device runs a blocking Reboot
 * request on a worker thread and turns the reply into DevBootInfo rows. Three download routines
 * then take that list: update_device broadcasts and waits for each packet's acknowledgement,
 * serial_update_device erases and writes one device at a time, and parallel_update_device
 * broadcasts packets without checking replies. For BMUs, search_device fills the shared
 * DevBootInfo.bmu_boot_info, and the broadcast routines later use it to split per-parent result
 * masks over dev_info, so both must see the devices in the same order.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MyHelper
{
    /// <summary>
    /// All five methods are static; state shared between calls lives in Globals and in the static
    /// DevBootInfo.bmu_boot_info and download_cnt.
    /// </summary>
    class LgcUpdate
    {
        /// <summary>
        /// Asks one node for the devices behind it with the Reboot subcommand. Returns null when the
        /// request fails, and an empty list when the reply is empty.
        /// </summary>
        public static async Task<List<DevBootInfo>> node_search_device(DevNode node, BootMode mode)
        {
            List<byte> rcv_buf;
            List<byte> snd_buf = new List<byte>();
            string bmu_addr_head = "";

            // For a BMU the parent address goes first in the payload and also prefixes the shown
            // address, both counted from one: father_addr 2 and dev_addr 0 show as "3-1".
            if (node.dev_type == ((byte)DevName.dev_bmu))
            {
                bmu_addr_head = (node.father_addr + 1).ToString() + "-";
                snd_buf.Add(node.father_addr);
            }

            // Appends the boot mode as a 2-byte little-endian value, with jump_mode ORed with
            // load_mode shifted left by two bits.
            DataHelper.write_array_by_lt(snd_buf, snd_buf.Count, (uint)mode.jump_mode | (uint)((byte)mode.load_mode << 2), 2);
            List<DevBootInfo> dev_info = null;
            // The sync request blocks, so it runs on a thread-pool thread. dev_info stays null
            // when the request fails, which lets callers tell a failure from an empty reply.
            return await Task.Run(() =>
            {
                if (Globals.hmi.hmi_sync_request(node.dev_type, node.self_addr, HmiMainCmd.Boot, (byte)BootSubCmd.Reboot, snd_buf, out rcv_buf, timeout: 2000))
                {
                    int i = 0;
                    dev_info = new List<DevBootInfo>();

                    // Each device takes 9 reply bytes: address at offset 0, boot version at 1-2,
                    // product number at 3-4 and a 4-byte update tick at 5-8, all little-endian, so
                    // a 27-byte reply gives three rows.
                    while (i < rcv_buf.Count)
                    {
                        // The row takes its type, product, mode and level from the queried node;
                        // product_num is then replaced with the value the device reports.
                        DevBootInfo each_dev = new DevBootInfo(node.dev_type, node.product_num, mode, node.dev_level);
                        each_dev.dev_addr = rcv_buf[i];
                        each_dev.father_addr = node.father_addr;
                        each_dev.product_num = (ushort)DataHelper.read_array_by_lt(rcv_buf, i + 3, 2);
                        each_dev.dev_addr_show = bmu_addr_head + (each_dev.dev_addr + 1).ToString();
                        each_dev.dev_name = DevNumber.get_dev_model((Int32)DataHelper.read_array_by_lt(rcv_buf, i + 3, 2));

                        ulong raw_boot_ver = DataHelper.read_array_by_lt(rcv_buf, i + 1, 2);
                        each_dev.boot_ver = HSFomat.convert_boot_version((ushort)raw_boot_ver);
                        ulong update_tick = DataHelper.read_array_by_lt(rcv_buf, i + 5, 4);
                        each_dev.last_update_time = HSFomat.tick_to_date((UInt32)update_tick, time_format: "yyyy/MM/dd HH:mm:ss");
                        // The status text is picked by Globals.lang.lang, index 0 or 1.
                        each_dev.status = new List<string> { "正常", "Normal" }[Globals.lang.lang];
                        each_dev.status_color = Color.Black;
                        i = i + 9;
                        each_dev.is_reboot = true;
                        dev_info.Add(each_dev);
                    }
                }
                return dev_info;
            });
        }

        public async static Task<List<DevBootInfo>> search_device(byte dev_type)
        {
            // Visits root nodes, their children and grandchildren. A node of the wanted type is
            // queried, and its children are still visited afterwards.
            List<DevBootInfo> dev_info = new List<DevBootInfo>();

            //-----BCU仅升级一个模组内的一组BMU
            if (dev_type == (byte)DevName.dev_bmu)
            {
                // The shared BMU table is reset here and gets one (parent address, BMU count)
                // entry per queried parent; update_device and parallel_update_device read it back
                // in the same order.
                DevBootInfo.bmu_boot_info = new List<BmuBootInfo>();
                // Broadcast BmuReboot to all BMUs before any node is queried; the result is not
                // checked.
                Globals.hmi.hmi_sync_request(dev_type, 0xFF, HmiMainCmd.Boot, (byte)BootSubCmd.BmuReboot, null, 2000);
            }

            foreach (var each_root_node in Globals.root_node.items)
            {
                //-----查看1级节点------------------------------------------------------
                if (each_root_node.dev_type == dev_type)
                {
                    // Root-level nodes are always queried in serial mode.
                    List<DevBootInfo> sl_dev_info = await node_search_device(each_root_node, new BootMode(BootLoadMode.Serial, BootJumpMode.Immediately));
                    if (sl_dev_info != null)
                    {
                        dev_info.AddRange(sl_dev_info);
                    }
                    // For BMUs a match on level one or two ends the whole search, so only that
                    // parent's BMUs are listed.
                    if (dev_type == (byte)DevName.dev_bmu)
                    {
                        if (sl_dev_info != null)
                        {
                            DevBootInfo.bmu_boot_info.Add(new BmuBootInfo(each_root_node.father_addr, (byte)sl_dev_info.Count));
                        }
                        return dev_info;                        // update bcu only...
                    }
                }
                //-----查看2级节点------------------------------------------------------
                foreach (var each_level1 in each_root_node.items)
                {
                    if (each_level1.dev_type == dev_type)
                    {
                        BootMode boot_mode;
                        // A second-level node is queried in serial mode when its root has exactly
                        // one slave, and in parallel mode otherwise.
                        if (each_root_node.slave_num == 1)
                            boot_mode = new BootMode(BootLoadMode.Serial, BootJumpMode.Immediately);
                        else
                            boot_mode = new BootMode(BootLoadMode.Parallel, BootJumpMode.Immediately);

                        List<DevBootInfo> sl_dev_info = await node_search_device(each_level1, boot_mode);
                        if (sl_dev_info != null)
                        {
                            dev_info.AddRange(sl_dev_info);
                        }
                        if (dev_type == (byte)DevName.dev_bmu)
                        {
                            if (sl_dev_info != null)
                            {
                                DevBootInfo.bmu_boot_info.Add(new BmuBootInfo(each_level1.father_addr, (byte)sl_dev_info.Count));
                            }
                            return dev_info;                        // update bcu only...
                        }
                    }

                    //-----查看3级节点------------------------------------------------------
                    foreach (var each_level2 in each_level1.items)
                    {
                        if (each_level2.dev_type == dev_type)
                        {
                            // Third-level nodes are always queried in parallel mode.
                            List<DevBootInfo> sl_dev_info = await node_search_device(each_level2, new BootMode(BootLoadMode.Parallel, BootJumpMode.Immediately));
                            if (sl_dev_info != null)
                            {
                                dev_info.AddRange(sl_dev_info);
                            }
                            // On level three a BMU match only leaves the loop over this
                            // first-level node's children, so each first-level node can still add
                            // one parent and one bmu_boot_info entry; a failed query adds none.
                            if (dev_type == (byte)DevName.dev_bmu)
                            {
                                if (sl_dev_info == null)
                                {
                                    break;
                                }
                                DevBootInfo.bmu_boot_info.Add(new BmuBootInfo(each_level2.father_addr, (byte)sl_dev_info.Count));
                                break;                        // update bcu only...
                            }
                        }
                    }
                }
            }
            return dev_info;
        }

        /// <summary>
        /// Sends the same short frame 5000 times, waits 100 ms, then runs a serial search at
        /// address 0 and returns the first device found, null when none answers.
        /// </summary>
        public async static Task<DevBootInfo> force_search_device(byte dev_type)
        {
            // The frame is dev_type, the main command and ForceBoot, followed by the CRC that
            // crc16_calculate adds. It is sent raw with hmi_fast_send rather than as a sync
            // request.
            var force_frame = new List<byte> { dev_type, (byte)HmiMainCmd.Boot, (byte)BootSubCmd.ForceBoot };
            DataHelper.crc16_calculate(force_frame, true);
            for (int k = 0; k < 5000; k++)
                Globals.hmi.hmi_fast_send(force_frame, dev_type);
            Thread.Sleep(100);
            // Builds a temporary node with the requested type and self_addr 0 so
            // node_search_device can query it.
            DevNode node = new DevNode(0x8106, 0, 0, 0);
            node.dev_type = dev_type;
            node.self_addr = 0;
            List<DevBootInfo> ret = await node_search_device(node, new BootMode(BootLoadMode.Serial, BootJumpMode.Immediately));
            return ret?.FirstOrDefault();
        }

        /// <summary>
        /// Broadcast download: one erase and one packet stream to address 0xFF, then a per-device
        /// result check. Returns the failure count. When the first marked device rejects the
        /// Token, it returns dev_info.Count.
        /// </summary>
        public static int update_device(List<DevBootInfo> dev_info, S19Helper firmware, Action<int, string, Color, int> update)
        {
            // err_cnt starts at the device count, so an erase failure reports every device as
            // failed; it is reset to 0 only after all packets are sent.
            int err_cnt = dev_info.Count;
            int pro_tmp = 0, pro_contrl = 0;

            List<byte> rcv_buf;
            List<byte> snd_buf = new List<byte>();
            int i = 0;
            // The loop leaves i at the first device with is_download set. That device's parent
            // address is the Token payload, and its type is used for every broadcast below.
            for (; i < dev_info.Count; i++)
            {
                if (dev_info[i].is_download)
                {
                    snd_buf.Add(dev_info[i].father_addr);
                    if (Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.Token, snd_buf, out rcv_buf, 1000))
                    {
                        break;
                    }
                    else
                    {
                        update.Invoke(255, "升级失败", Color.Red, 0);
                        return dev_info.Count;
                    }
                }
            }

            update.Invoke(255, "擦除flash中", Color.Black, pro_tmp);

            long t0 = TimeHelper.get_ms_tick();

            // The erase payload is firmware_len as 4 little-endian bytes, a length that includes
            // the two firmware CRC bytes.
            DataHelper.write_array_by_lt(snd_buf, 0, (uint)firmware.firmware_len, 4);
            if (Globals.hmi.hmi_sync_request(dev_info[i].dev_type, 0xFF, HmiMainCmd.Boot, (byte)BootSubCmd.Erase, snd_buf, out rcv_buf, timeout: 3000))
            {
                Thread.Sleep(300);
                Thread.Sleep(2500);
                Console.WriteLine("擦除时间" + TimeHelper.get_ms_diff(t0));
                int j = 0, try_cnt = 0;
                // The first two reply bytes give the packet index the devices want next, so the
                // device side decides whether to resend or advance, and the loop ends once that
                // index reaches packs.Count. For example, index 50 of 200 packets shows 25%.
                while (j < firmware.packs.Count)
                {
                    t0 = TimeHelper.get_ms_tick();
                    if (Globals.hmi.hmi_sync_request(dev_info[i].dev_type, 0xFF, HmiMainCmd.Boot, (byte)BootSubCmd.SndFrame, firmware.packs[j], out rcv_buf, 2000))
                    {
                        try_cnt = 0;
                        Console.WriteLine("发送一帧时间" + TimeHelper.get_ms_diff(t0));
                        j = (int)DataHelper.read_array_by_lt(rcv_buf, 0, 2);
                        pro_tmp = j * 100 / firmware.packs.Count;
                        update.Invoke(255, pro_tmp + "%", Color.Black, pro_tmp);
                        Console.WriteLine("数据包" + j);
                        // BMU downloads wait an extra 10 ms between packets.
                        if (dev_info[0].dev_type == (byte)DevName.dev_bmu)
                        {
                            Thread.Sleep(10);
                        }
                    }
                    else
                    {
                        // try_cnt counts consecutive failures and resets on any reply. Because of
                        // the post-increment, the 32nd failure in a row aborts and returns
                        // dev_info.Count.
                        if (try_cnt++ > 30)
                        {
                            update.Invoke(255, "升级失败", Color.Red, pro_tmp);
                            return dev_info.Count;
                        }
                    }
                }
                Thread.Sleep(500);
                if (j >= firmware.packs.Count)
                {
                    t0 = TimeHelper.get_ms_tick();

                    // The finish payload puts the current time, as a 4-byte tick, in the first
                    // four bytes.
                    DataHelper.write_array_by_lt(snd_buf, 0, HSFomat.date_to_tick(), 4);
                    err_cnt = 0;
                    if (dev_info[0].dev_type == (byte)DevName.dev_bmu)
                    {
                        var result_mask = 0;
                        var bmu_start = 0;
                        // BMU results are not asked per device. Each parent is asked with
                        // UpdateRes and returns a 4-byte mask, read per BMU by its dev_addr.
                        Globals.hmi.hmi_sync_request((byte)DevName.dev_bmu, 0xff, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateEnd, snd_buf, 1000);
                        for (int k1 = 0; k1 < DevBootInfo.bmu_boot_info.Count; k1++)
                        {
                            result_mask = 0;
                            var addr_buf = new List<byte>();
                            addr_buf.Add(DevBootInfo.bmu_boot_info[k1].bcu_addr);
                            snd_buf = addr_buf;
                            if (Globals.hmi.hmi_sync_request((byte)DevName.dev_bmu, 0xff, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateRes, snd_buf, out rcv_buf, 500))
                            {
                                // If the query fails, result_mask stays 0 and every BMU of that
                                // parent is reported failed.
                                result_mask = (int)DataHelper.read_array_by_lt(rcv_buf, 0, 4);
                            }
                            for (int k2 = 0; k2 < DevBootInfo.bmu_boot_info[k1].bmu_cnt; k2++)
                            {
                                // Bit number dev_addr of the 4-byte mask marks success: dev_addr 5
                                // needs bit 5 (0x20) set, so only addresses 0 to 31 can be
                                // reported.
                                if (DataHelper.is_bit_set(result_mask, dev_info[k2 + bmu_start].dev_addr))
                                {
                                    update.Invoke(dev_info[k2 + bmu_start].lv_row_idx, "升级成功", Color.Black, 100);
                                }
                                else
                                {
                                    update.Invoke(dev_info[k2 + bmu_start].lv_row_idx, "升级失败", Color.Red, 100);
                                    err_cnt++;
                                }
                            }
                            // bmu_start is the offset into dev_info; counts [3, 2] put the second
                            // parent's BMUs at dev_info[3] and dev_info[4].
                            bmu_start = bmu_start + DevBootInfo.bmu_boot_info[k1].bmu_cnt;
                        }
                    }
                    else
                    {
                        // Other device types are asked one by one with UpdateRes and the time
                        // payload; no reply within 4 s counts as a failure.
                        for (int k = 0; k < dev_info.Count; k++)
                        {
                            if (dev_info[k].is_download)
                            {
                                if (Globals.hmi.hmi_sync_request(dev_info[k].dev_type, dev_info[k].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateRes, snd_buf, out rcv_buf, timeout: 4000))
                                {
                                    Console.WriteLine("升级结束响应时间" + TimeHelper.get_ms_diff(t0));
                                    update.Invoke(dev_info[k].lv_row_idx, "升级成功", Color.Black, pro_tmp);
                                }
                                else
                                {
                                    update.Invoke(dev_info[k].lv_row_idx, "升级失败", Color.Red, 0);
                                    err_cnt++;
                                }
                            }
                        }
                    }
                    snd_buf = new List<byte>();
                    // Both branches end with an UpdateEnd broadcast that carries an empty payload.
                    Globals.hmi.hmi_sync_request(dev_info[i].dev_type, 0xFF, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateEnd, snd_buf, timeout: 500);
                }
            }
            else
            {
                // On erase failure the row argument is the list index i, and err_cnt still equals
                // dev_info.Count.
                update.Invoke(i, "Flash擦除失败", Color.Red, 0);
            }
            pro_contrl = 100 / DevBootInfo.download_cnt;
            // A final call with row -1 and progress 100 closes the run for the callback.
            update.Invoke(-1, "", Color.Black, 100);
            return err_cnt;
        }

        /// <summary>
        /// Erases, writes and finishes each marked device in turn with unicast requests, and
        /// reports overall progress as each device's share of the total. Returns no count.
        /// </summary>
        public static void serial_update_device(List<DevBootInfo> dev_info, S19Helper firmware, Action<int, string, Color, int> update)
        {
            int err_cnt = dev_info.Count;
            int pro_tmp = 0, pro_contrl = 0, pro_sum = 0, pro_sum_tmp = 0, pack_done = 0;
            pro_sum = firmware.packs.Count * DevBootInfo.download_cnt;

            List<byte> rcv_buf;
            List<byte> snd_buf = new List<byte>();
            for (int i = 0; i < dev_info.Count; i++)
            {
                if (dev_info[i].is_download)
                {
                    long t0 = TimeHelper.get_ms_tick();
                    DataHelper.write_array_by_lt(snd_buf, 0, (uint)firmware.firmware_len, 4);
                    if (Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.Erase, snd_buf, out rcv_buf, timeout: 3000))
                    {
                        Console.WriteLine("擦除时间" + TimeHelper.get_ms_diff(t0));
                        int j = 0, try_cnt = 0;
                        while (j < firmware.packs.Count)
                        {
                            t0 = TimeHelper.get_ms_tick();
                            if (Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.SndFrame, firmware.packs[j], out rcv_buf, 1000))
                            {
                                try_cnt = 0;
                                Console.WriteLine("发送一帧时间" + TimeHelper.get_ms_diff(t0));
                                // As in update_device, the device replies with the next packet
                                // index it wants.
                                j = (int)DataHelper.read_array_by_lt(rcv_buf, 0, 2);
                                pro_tmp = j * 100 / firmware.packs.Count;
                                // Overall progress adds this device's share to the shares of
                                // devices already handled: with download_cnt 4, the second device
                                // at 40% gives 25 + 40/4 = 35.
                                pro_sum_tmp = pro_contrl + (pro_tmp / DevBootInfo.download_cnt);
                                // Rows here are dev_info indexes, not lv_row_idx.
                                update.Invoke(i, pro_tmp.ToString() + "%", Color.Black, pro_sum_tmp);
                                Console.WriteLine("数据包" + j);
                            }
                            else
                            {
                                // After the 102nd consecutive failed packet the device is marked
                                // failed and left. j stays below packs.Count, so it gets no
                                // UpdateEnd.
                                if (try_cnt++ > 100)
                                {
                                    update.Invoke(i, "升级失败", Color.Red, pro_sum_tmp);
                                    break;
                                }
                            }
                        }
                        Thread.Sleep(500);
                        if (j >= firmware.packs.Count)
                        {
                            t0 = TimeHelper.get_ms_tick();

                            DataHelper.write_array_by_lt(snd_buf, 0, HSFomat.date_to_tick(), 4);
                            // UpdateEnd carries the current time as a 4-byte tick, and its reply
                            // decides success.
                            if (Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateEnd, snd_buf, out rcv_buf, timeout: 4000))
                            {
                                Console.WriteLine("升级结束响应时间" + TimeHelper.get_ms_diff(t0));
                                update.Invoke(i, "升级成功", Color.Black, pro_sum_tmp);
                            }
                            else
                            {
                                update.Invoke(i, "升级失败", Color.Red, pro_sum_tmp);
                            }
                        }
                        pack_done += firmware.packs.Count;
                    }
                    else
                    {
                        update.Invoke(i, "Flash擦除失败", Color.Red, pro_sum_tmp);
                    }
                    // Each marked device adds its share even when its erase or download fails,
                    // which keeps the progress of later devices in step.
                    pro_contrl += 100 / DevBootInfo.download_cnt;
                }
            }
            update.Invoke(-1, null, Color.Black, 100);
        }

        /// <summary>
        /// Broadcasts the erase and every packet once without checking any reply, then collects
        /// per-device results. Returns the number of failed devices only.
        /// </summary>
        public static int parallel_update_device(List<DevBootInfo> dev_info, S19Helper firmware, Action<int, string, Color, int> update)
        {
            int err_cnt = 0;
            int pro_tmp = 0;

            List<byte> rcv_buf;
            List<byte> snd_buf = new List<byte>();
            // The per-packet wait is 400 ms by default. On UART it scales with the baud rate:
            // 115200 gives 3200 / 12 = 266 ms. It is then multiplied by level + 1, so level 2
            // waits 798 ms.
            int rcv_to = 400;

            if (Globals.hmi.comm_type == CommType.kCommType_Uart)
            {
                rcv_to = (3200 / (Globals.hmi.baudrate / 9600));
            }
            rcv_to *= ((int)dev_info[0].level + 1);

            DataHelper.write_array_by_lt(snd_buf, 0, (uint)firmware.firmware_len, 4);
            // The erase reply is not checked, and no Token step comes first.
            Globals.hmi.hmi_sync_request(dev_info[0].dev_type, 0xFF, HmiMainCmd.Boot, (byte)BootSubCmd.Erase, snd_buf, 2000);
            for (int i = 0; i < firmware.packs.Count; i++)
            {
                // Whether or not a reply arrives, the loop moves to the next packet, so the
                // timeout only sets the pace of the stream.
                Globals.hmi.hmi_sync_request(dev_info[0].dev_type, 0xFF, HmiMainCmd.Boot, (byte)BootSubCmd.SndFrame, firmware.packs[i], rcv_to);
                // Progress uses the index of the packet being sent, so the loop shows at most
                // (count - 1) * 100 / count; rows get 100 below.
                pro_tmp = (i * 100) / firmware.packs.Count;
                update.Invoke(255, pro_tmp.ToString() + "%", Color.Black, pro_tmp);
                Console.WriteLine("数据包" + (i + 1));
            }
            Thread.Sleep(200);
            // The finish payload is the current time as a 4-byte tick, as in update_device.
            DataHelper.write_array_by_lt(snd_buf, 0, HSFomat.date_to_tick(), 4);
            if (dev_info[0].dev_type == (byte)DevName.dev_bmu)
            {
                var result_mask = 0;
                var bmu_start = 0;
                // BMU results use the same per-parent mask scheme as update_device, with the time
                // payload in the UpdateEnd broadcast.
                Globals.hmi.hmi_sync_request((byte)DevName.dev_bmu, 0xff, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateEnd, snd_buf, 1000);
                for (int k1 = 0; k1 < DevBootInfo.bmu_boot_info.Count; k1++)
                {
                    result_mask = 0;
                    var addr_buf = new List<byte>();
                    addr_buf.Add(DevBootInfo.bmu_boot_info[k1].bcu_addr);
                    snd_buf = addr_buf;
                    if (Globals.hmi.hmi_sync_request((byte)DevName.dev_bmu, 0xff, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateRes, snd_buf, out rcv_buf, 500))
                    {
                        result_mask = (int)DataHelper.read_array_by_lt(rcv_buf, 0, 4);
                    }
                    for (int k2 = 0; k2 < DevBootInfo.bmu_boot_info[k1].bmu_cnt; k2++)
                    {
                        if (DataHelper.is_bit_set(result_mask, dev_info[k2 + bmu_start].dev_addr))
                        {
                            update.Invoke(dev_info[k2 + bmu_start].lv_row_idx, "升级成功", Color.Black, 100);
                        }
                        else
                        {
                            update.Invoke(dev_info[k2 + bmu_start].lv_row_idx, "升级失败", Color.Red, 100);
                            err_cnt++;
                        }
                    }
                    bmu_start = bmu_start + DevBootInfo.bmu_boot_info[k1].bmu_cnt;
                }
            }
            else
            {
                for (int i = 0; i < dev_info.Count; i++)
                {
                    if (dev_info[i].is_download)
                    {
                        // Each device gets UpdateEnd with the time payload; the || sends a second
                        // try only when the first gets no reply within 500 ms.
                        if (Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateEnd, snd_buf, out rcv_buf, 500) || Globals.hmi.hmi_sync_request(dev_info[i].dev_type, dev_info[i].dev_addr, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateEnd, snd_buf, out rcv_buf, 500))
                        {
                            update.Invoke(dev_info[i].lv_row_idx, "升级成功", Color.Black, 100);
                        }
                        else
                        {
                            update.Invoke(dev_info[i].lv_row_idx, "升级失败", Color.Red, 100);
                            err_cnt++;
                        }
                    }
                }
                // Non-BMU runs end with an UpdateRes broadcast with no payload, after the
                // per-device UpdateEnd requests.
                Globals.hmi.hmi_sync_request(dev_info[0].dev_type, 0xFF, HmiMainCmd.Boot, (byte)BootSubCmd.UpdateRes, null, timeout: 500);
            }
            return err_cnt;
        }

    }
}

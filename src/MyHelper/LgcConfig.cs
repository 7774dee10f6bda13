/*
 * Keeps the device configuration in step across the three-level tree under
 * Common.Globals.root_node: BMS nodes, BCUs under them, BMUs under those. Reads, writes and
 * reset-to-recover commands go out as synchronous requests over Common.Globals.hmi. Change
 * tracking and loading from or exporting to a JsonHelper walk the same tree. Export and import
 * share check_sum: export stores a scrambled sum under "check", and loading refuses a document
 * whose recomputed sum does not match it.
 */
using System.Collections.Generic;
using System.Linq;

namespace MyHelper
{
    internal class LgcConfig
    {
        /// <summary>
        /// Reset by lgc_check_cfg_handle and lgc_export_all_cfg_handler, so its value is only
        /// meaningful right after one of those calls.
        /// </summary>
        public static decimal check_sum;

        /// <summary>
        /// Returns true at the first node at any level whose cfg reports a change at index 0. Nodes
        /// without a cfg are skipped.
        /// </summary>
        public static bool has_changed_cfg()
        {
            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                if (bms.cfg != null && bms.cfg.has_changed_cfg(0))
                    return true;

                foreach (DevNode bcu in bms.items)
                {
                    if (bcu.cfg != null && bcu.cfg.has_changed_cfg(0))
                        return true;

                    foreach (DevNode bmu in bcu.items)
                    {
                        if (bmu.cfg != null && bmu.cfg.has_changed_cfg(0))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the index-0 change flags on every node at all three levels that has a cfg.
        /// </summary>
        public static void clear_changed_cfg()
        {
            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                if (bms.cfg != null)
                    bms.cfg.clear_changed_cfg(0);

                foreach (DevNode bcu in bms.items)
                {
                    if (bcu.cfg != null)
                        bcu.cfg.clear_changed_cfg(0);

                    foreach (DevNode bmu in bcu.items)
                    {
                        if (bmu.cfg != null)
                            bmu.cfg.clear_changed_cfg(0);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a node's whole configuration with cReadAll and a 5000 ms timeout. A node with no
        /// cfg or a zero buffer_size counts as success without sending anything.
        /// </summary>
        private static bool lgc_read_cfg(DevNode node)
        {
            bool read_ok = true;
            if (node.cfg != null && node.cfg.buffer_size > 0)
            {
                List<byte> in_data;

                read_ok = Common.Globals.hmi.hmi_sync_request(node.dev_type, node.self_addr,
                    HmiMainCmd.Cfg, (byte)PropertyCfg.cReadAll,
                    null, out in_data, 5000);
                if (read_ok)
                {
                    BmsJson item = node.cfg;

                    // The whole reply is passed to the node's own cfg. For a BCU, this includes
                    // the trailing BMU bytes as well.
                    item.update_data_value(Common.Globals.lang.lang, 0, in_data);

                    // A BCU reply holds the BCU's own block followed by its BMUs' blocks in child
                    // order. For example, with a BCU buffer_size of 20 and two BMUs of 10 each,
                    // the first BMU gets bytes 20–29 and the second gets bytes 30–39. Children
                    // without a cfg take no bytes, and a short reply gives shorter or empty
                    // slices.
                    if (node.dev_level == DevLevel.kDevLevel_BCU)
                    {
                        int data_idx = item.buffer_size;
                        foreach (var p in node.items)
                        {
                            item = p.cfg;

                            if (item != null)
                            {
                                int bmu_size = item.buffer_size;

                                List<byte> buf = in_data.Skip(data_idx).Take(bmu_size).ToList();

                                item.update_data_value(Common.Globals.lang.lang, 0, buf);

                                data_idx += bmu_size;
                            }
                        }
                    }
                }
            }

            return read_ok;
        }

        /// <summary>
        /// Reads every BMS and the non-BMU nodes under it, stopping at the first failed read. BMUs
        /// under a BCU get their values from the BCU's reply in lgc_read_cfg.
        /// </summary>
        public static bool lgc_read_cfg_handler()
        {
            bool proc_ok = true;

            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                if (!lgc_read_cfg(bms))
                    return false;

                foreach (DevNode bcu in bms.items)
                {
                    // A BMU-level child directly under a BMS is skipped; the walk goes on with
                    // the remaining nodes.
                    if (bcu.dev_level == DevLevel.kDevLevel_BMU)
                        continue;

                    if (!lgc_read_cfg(bcu))
                        return false;
                }
            }

            return proc_ok;
        }

        /// <summary>
        /// get_changed_cfg returns one batch of packets, or null when nothing is pending. Each
        /// packet must be echoed back byte for byte. The batch is removed only after all its
        /// packets succeed, so a failure returns false with that batch still pending and the next
        /// call resends it.
        /// </summary>
        private static bool lgc_write_cfg(DevNode node)
        {
            if (node.cfg != null && node.cfg.buffer_size > 0)
            {
                List<byte> out_data;
                List<List<byte>> send_data;

                while ((send_data = node.cfg.get_changed_cfg(0)) != null)
                {
                    for (int i = 0; i < send_data.Count; i++)
                    {
                        if(node.dev_level == DevLevel.kDevLevel_BMU)
                        {
                            // A BMU packet is prefixed with its parent's address, and the echo
                            // must match that prefixed packet.
                            send_data[i].Insert(0, node.father_addr);
                        }

                        bool send_ok = Common.Globals.hmi.hmi_sync_request(node.dev_type, node.self_addr,
                            HmiMainCmd.Cfg, (byte)PropertyCfg.cWrite,
                            send_data[i], out out_data, 5000);
                        if (send_ok)
                        {
                            bool cmp_ok = DataHelper.is_equal(send_data[i], out_data);
                            if (!cmp_ok)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // Dropping the written batch lets the next get_changed_cfg call yield the
                    // following batch, which keeps the while loop moving.
                    node.cfg.remove_changed_cfg(0);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes in the order BMS, then its BCUs, then each BCU's BMUs, and stops at the first
        /// failure. Batches already written stay removed.
        /// </summary>
        public static bool lgc_write_cfg_handler()
        {
            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                if (!lgc_write_cfg(bms))
                    return false;

                foreach (DevNode bcu in bms.items)
                {
                    if (!lgc_write_cfg(bcu))
                        return false;

                    foreach (DevNode bmu in bcu.items)
                    {
                        if (!lgc_write_cfg(bmu))
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when the checksum does not match or item is null. Values are looked up
        /// under the cfg's format.dev_type, and an id missing from the document leaves the current
        /// value unchanged.
        /// </summary>
        public static bool lgc_load_cfg(JsonHelper js, BmsJson item)
        {
            // Recomputes check_sum over the tree on every call, including once per node when
            // called from lgc_load_all_cfg_handler.
            bool ret = lgc_check_cfg_handle(js);
            // A node without a cfg has nothing to load.
            if (ret && item != null)
            {
                string devType = item.format.dev_type;

                for (int i = 0; i < item.format.save_data.Count; i++)
                {
                    string cfgId = item.format.save_data[i];

                    decimal loadValue = 0;
                    bool isFound = js.get_str_value(devType, cfgId, ref loadValue);
                    if (isFound)
                    {
                        item.update_signal_value(0, cfgId, loadValue);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Verifies the checksum once, clears every change flag, then loads each node at all three
        /// levels. The per-node results are not used.
        /// </summary>
        public static bool lgc_load_all_cfg_handler(JsonHelper js)
        {
            bool isChecked = lgc_check_cfg_handle(js);
            if (isChecked)
            {
                clear_changed_cfg();

                foreach (DevNode bms in Common.Globals.root_node.items)
                {
                    lgc_load_cfg(js, bms.cfg);
                    foreach (DevNode bcu in bms.items)
                    {
                        lgc_load_cfg(js, bcu.cfg);
                        foreach (DevNode bmu in bcu.items)
                        {
                            lgc_load_cfg(js, bmu.cfg);
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds each value found for the cfg's save_data ids to check_sum. Ids that are not found
        /// add nothing, and a null item adds nothing.
        /// </summary>
        public static void lgc_check_cfg(JsonHelper js, BmsJson item)
        {
            if (item == null)
                return;
            string devType = item.format.dev_type;

            for (int i = 0; i < item.format.save_data.Count; i++)
            {
                string cfgId = item.format.save_data[i];

                decimal loadValue = 0;
                bool isFound = js.get_str_value(devType, cfgId, ref loadValue);
                if (isFound)
                {
                    check_sum += loadValue; 
                }
            }
        }

        /// <summary>
        /// Sums only the first BMS, its first BCU and that BCU's first BMU, the same nodes export
        /// covers. The check passes when "check" equals sum * 123 - 654321. For example, a sum of
        /// 10000 requires 575679.
        /// </summary>
        public static bool lgc_check_cfg_handle(JsonHelper js)
        {
            check_sum = 0;

            decimal check_flag = 0;

            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                lgc_check_cfg(js, bms.cfg);

                foreach (DevNode bcu in bms.items)
                {
                    lgc_check_cfg(js, bcu.cfg);

                    foreach (DevNode bmu in bcu.items)
                    {
                        lgc_check_cfg(js, bmu.cfg);
                        break;
                    }

                    break;
                }

                break;
            }

            // A document without "check" fails. The comparison is exact decimal equality.
            if (js.get_value("check", ref check_flag) &&
                (check_sum * 123 - 654321) == check_flag)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes raw values keyed by dev_model and adds each one to check_sum. A node without a
        /// cfg writes nothing, as the import check then sums nothing for it.
        /// </summary>
        private static void lgc_export_cfg(JsonHelper js, DevNode node)
        {
            if (node.cfg == null)
                return;
            string devModel = node.dev_model;

            for (int i = 0; i < node.cfg.format.save_data.Count; i++)
            {
                string cfgId = node.cfg.format.save_data[i];

                // The raw value is both summed and stored, so import sums the same numbers it
                // reads back.
                decimal saveValue = node.cfg.get_raw_value(0, cfgId);
                check_sum += saveValue;
                js.set_value(devModel, cfgId, saveValue);
            }
        }

        /// <summary>
        /// Exports only the first BMS, its first BCU and that BCU's first BMU, then stores the
        /// scrambled sum under "check". An empty tree stores 0 * 123 - 654321 = -654321.
        /// </summary>
        public static void lgc_export_all_cfg_handler(JsonHelper js)
        {
            check_sum = 0;

            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                lgc_export_cfg(js, bms);

                foreach (DevNode bcu in bms.items)
                {
                    lgc_export_cfg(js, bcu);

                    foreach (DevNode bmu in bcu.items)
                    {
                        lgc_export_cfg(js, bmu);
                        break;
                    }

                    break;
                }

                break;
            }

            // From here on, check_sum holds the stored check value, not the plain sum.
            check_sum = check_sum * 123 - 654321;
            js.set_value("check", check_sum);
        }

        /// <summary>
        /// Sends cResetRecover with a 2000 ms timeout to each node whose dev_model equals dev_type.
        /// A reset BMS or BCU has its children skipped, and a kEmu node ends the walk at its level.
        /// A failed request ends only the loop it occurs in, so later branches may still be sent.
        /// The result is false if any request failed.
        /// </summary>
        public static bool lgc_recover_cfg_handler(string dev_type)
        {
            bool send_ok = true;

            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                if (bms.dev_type == DevType.kEmu)
                {
                    break;
                }
                else if (dev_type == bms.dev_model)
                {
                    List<byte> out_data;
                    if (!Common.Globals.hmi.hmi_sync_request(bms.dev_type, bms.self_addr,
                        HmiMainCmd.Cfg, (byte)PropertyCfg.cResetRecover,
                        null, out out_data, 2000))
                    {
                        send_ok = false;
                        break;
                    }

                    continue;
                }

                foreach (DevNode bcu in bms.items)
                {
                    if (bcu.dev_type == DevType.kEmu)
                    {
                        break;
                    }
                    else if (dev_type == bcu.dev_model)
                    {
                        List<byte> out_data;
                        if (!Common.Globals.hmi.hmi_sync_request(bcu.dev_type, bcu.self_addr,
                            HmiMainCmd.Cfg, (byte)PropertyCfg.cResetRecover,
                            null, out out_data, 2000))
                        {
                            send_ok = false;
                            break;
                        }

                        continue;
                    }

                    foreach (DevNode bmu in bcu.items)
                    {
                        if (bmu.dev_type == DevType.kEmu)
                        {
                            break;
                        }
                        else if (dev_type == bmu.dev_model)
                        {
                            List<byte> out_data;
                            if (!Common.Globals.hmi.hmi_sync_request(bmu.dev_type, bmu.self_addr,
                                HmiMainCmd.Cfg, (byte)PropertyCfg.cResetRecover,
                                null, out out_data, 2000))
                            {
                                send_ok = false;
                                break;
                            }
                        }
                    }
                }
            }

            return send_ok;
        }

        /// <summary>
        /// Resets every node top-down, parents before children, and stops at each level at the
        /// first kEmu node. A failed BMS request ends the whole walk. A failed BCU request skips
        /// the remaining BCUs of that BMS, and a failed BMU request skips the rest of that BCU's
        /// BMUs.
        /// </summary>
        public static bool lgc_recover_all_cfg_handler()
        {
            bool send_ok = true;

            foreach (DevNode bms in Common.Globals.root_node.items)
            {
                if(bms.dev_type == DevType.kEmu)
                {
                    break;
                }

                List<byte> out_data;
                if (!Common.Globals.hmi.hmi_sync_request(bms.dev_type, bms.self_addr,
                    HmiMainCmd.Cfg, (byte)PropertyCfg.cResetRecover,
                    null, out out_data, 2000))
                {
                    send_ok = false;
                    break;
                }

                foreach (DevNode bcu in bms.items)
                {
                    if (bcu.dev_type == DevType.kEmu)
                    {
                        break;
                    }

                    if (!Common.Globals.hmi.hmi_sync_request(bcu.dev_type, bcu.self_addr,
                        HmiMainCmd.Cfg, (byte)PropertyCfg.cResetRecover,
                        null, out out_data, 2000))
                    {
                        send_ok = false;
                        break;
                    }

                    foreach (DevNode bmu in bcu.items)
                    {
                        if (bmu.dev_type == DevType.kEmu)
                        {
                            break;
                        }

                        if (!Common.Globals.hmi.hmi_sync_request(bmu.dev_type, bmu.self_addr,
                            HmiMainCmd.Cfg, (byte)PropertyCfg.cResetRecover,
                            null, out out_data, 2000))
                        {
                            send_ok = false;
                            break;
                        }
                    }
                }
            }

            return send_ok;
        }
    }
}

/*
 * Holds the per-device state for firmware download: addresses, type, level, boot mode, version and
 * status text. It also holds static totals shared by all devices, including per-BCU BMU counts.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MyHelper
{
    /// <summary>
    /// Pairs a BCU address with a count of BMUs.
    /// </summary>
    public class BmuBootInfo
    {
        public byte bcu_addr;
        public byte bmu_cnt;

        public BmuBootInfo(byte addr, byte cnt)
        {
            this.bmu_cnt = cnt;
            this.bcu_addr = addr;
        }
    }

    public class DevBootInfo
    {
        /// <summary>
        /// These statics are shared by all DevBootInfo instances. bmu_boot_info is not created
        /// here, so it stays null until some code assigns it.
        /// </summary>
        public static int download_cnt;
        public static List<BmuBootInfo> bmu_boot_info;

        public bool is_reboot;
        public bool is_download;
        public string dev_name;
        public string dev_addr_show;
        public byte dev_addr;
        public byte father_addr;
        public byte dev_type;
        public ushort product_num;
        public DevLevel level;
        public string boot_ver;
        public string last_update_time;
        public string status;
        public Color status_color;

        public BootMode boot_mode;

        public int lv_row_idx;

        /// <summary>
        /// Only the type, product number, boot mode and level are set here. The other fields keep
        /// their defaults: false, null, 0 and the default Color.
        /// </summary>
        public DevBootInfo(byte dev_type, ushort product_num, BootMode boot_mode, DevLevel level)
        {
            this.dev_type = dev_type;
            this.boot_mode = boot_mode;
            this.product_num = product_num;
            this.level = level;
        }
    }

    /// <summary>
    /// Pairs a load mode with a jump mode so that both travel together in DevBootInfo.boot_mode.
    /// </summary>
    public class BootMode
    {
        public BootLoadMode load_mode;
        public BootJumpMode jump_mode;

        public BootMode(BootLoadMode load_mode, BootJumpMode jump_mode)
        {
            this.load_mode = load_mode;
            this.jump_mode = jump_mode;
        }
    }
}

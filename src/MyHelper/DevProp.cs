/*
 * Holds the fixed properties of one device kind: its level, whether it is a physical device, its
 * model name and preference path, a firmware write address, and a CAN receive id and mask. The
 * constructor only stores its arguments.
 */
using static MyHelper.DevLevel;

namespace MyHelper
{
    class DevProp
    {
        public DevLevel level;                                  //设备级别
        public bool is_entity;                                  //实体设备
        public string dev_model;                                //设备型号
        public string preferece_path;                           //设备偏好路径
        public uint dev_type_firmware_addr;                     //设备固件烧录地址
        public uint rcv_id;                                     //CAN设备radID
        public uint mask_id;                                    //CAN设备mask

        public DevProp(DevLevel level, bool is_entity, string dev_model, string preferece_path, uint dev_type_firmware_addr, uint rcv_id, uint mask_id)
        {
            this.level = level;
            this.rcv_id = rcv_id;
            this.mask_id = mask_id;
            this.is_entity = is_entity;
            this.dev_model = dev_model;
            this.preferece_path = preferece_path;
            this.dev_type_firmware_addr = dev_type_firmware_addr;
        }
    }
}

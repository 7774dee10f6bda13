using System;
using System.Collections.Generic;

namespace MyHelper
{
    /// <summary>
    /// CommPort side of CanHelper: an HMI frame travels as 8-byte extended data frames.
    /// </summary>
    partial class CanHelper
    {
        /// <summary>
        /// Data bytes of every frame waiting in the adapter, in arrival order; null when none. The
        /// channel filter set at open picks the frames, so param is not needed here.
        /// </summary>
        public override List<byte> receive(object param)
        {
            List<byte> buf = null;
            if (is_open)
            {
                uint num = VCI_GetReceiveNum(can_param.dev_type, can_param.dev_idx, can_param.chl_idx);
                for (uint i = 0; i < num && num != 0xFFFFFFFF; i++)
                {
                    VCI_CAN_OBJ can_msg = new VCI_CAN_OBJ();
                    if (VCI_Receive(can_param.dev_type, can_param.dev_idx, can_param.chl_idx, ref can_msg, 1, 0) != RES_OK)
                        break;
                    if (buf == null)
                        buf = new List<byte>();
                    for (int j = 0; j < can_msg.DataLen && j < 8; j++)
                    {
                        unsafe { buf.Add(can_msg.Data[j]); }
                    }
                }
            }
            return buf;
        }

        /// <summary>
        /// param is the CAN id of every frame of buf.
        /// </summary>
        public override bool sync_send(List<byte> buf, object param)
        {
            return sync_raw_send(Convert.ToUInt32(param), 0, buf);
        }

        /// <summary>
        /// Sends buf in 8-byte extended data frames; frame i goes with id + i * add_pos.
        /// </summary>
        public override bool sync_raw_send(uint id, uint add_pos, List<byte> buf)
        {
            bool ret = true;
            for (int i = 0; i < buf.Count && ret; i += 8)
            {
                List<byte> frame = buf.GetRange(i, Math.Min(8, buf.Count - i));
                ret = sync_send(id + (uint)(i / 8) * add_pos, CanIde.kCanIde_Ext, CanRtr.kCanRtr_Data, frame, (uint)frame.Count);
            }
            return ret;
        }
    }
}

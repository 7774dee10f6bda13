using System.Collections.Generic;


namespace MyHelper
{
    /// <summary>
    /// comm_port class define virtual interface to communication port
    /// 通讯口的虚拟类
    /// </summary>
    internal abstract class CommPort
    {
        /// <summary>
        /// Set by the derived class once its channel works. CanHelper returns false from sending,
        /// buffer clearing and bus-off checks while it is false.
        /// </summary>
        public bool is_open = false;
        // 打开关闭
        public abstract bool reopen();
        public abstract bool close();
        // 清除接受数据
        public abstract bool clean_rcv_buf();
        // 同步接受和发送
        public abstract List<byte> receive(object param);
        public abstract bool sync_send(List<byte> buf, object param);
        // 直接原始数据同步发送
        public abstract bool sync_raw_send(uint id,uint add_pos, List<byte>buf);
        /// <summary>
        /// CanHelper rebuilds the whole channel with these values rather than changing the filter
        /// in place.
        /// </summary>
        public abstract void set_filter(uint rcv_id, uint mask_id);
    };
};

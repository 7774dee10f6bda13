using System.Collections.Generic;


/* hmi上位机定义 */
namespace MyHelper
{
    //----------------------------------------------------
    //--------------以下为hmi通信帧定义----------------------------
    //----------------------------------------------------
    internal enum HmiMainCmd
    {
        Test = 0x01,
        Info = 0X02,
        Cfg = 0x03,
        Boot = 0x04,
        Log = 0x05,
        Tool = 0x06,
        Sys = 0x07,
    }


    //配置子命令
    internal enum PropertyCfg
    {
        cReadAll = 1,       //读取全部配置
        cWrite = 2,         //写入配置
        cResetRecover = 3,  //恢复默认配置
    }


    //实时信息子命令(4 校时, 5 读取信息)
    internal enum HmiInfoSubCmd
    {
        ControlRtt = 6,     //开始/停止实时数据
    }


    //测试子命令
    internal enum HmiTestSubCmd
    {
        MFC_EDIT = 3,       //电子标签
    }


    internal static class HmiSubCmd
    {
        //测试子命令(6 扫描架构)
        internal enum Test
        {
            ModuleData = 1, //模拟数据
            Reset = 2,      //复位
            ElecTag = 3,    //电子标签
            Code = 4,       //编码
        }
    }


    //设备类型码
    internal enum DevName
    {
        dev_bsu = DevNumber.NUMBER_TYPE_BSU,
        dev_bcu = DevNumber.NUMBER_TYPE_BCU,
        dev_bmu = DevNumber.NUMBER_TYPE_BMU,
    }


    internal static class DevType
    {
        public const byte kEmu = DevNumber.NUMBER_TYPE_BATTERY;     //虚拟设备
    }


    //格式文件种类, json_ver的列
    internal enum JsonLeaf
    {
        Cfg = 0,
        Info,
        History,
    }


    internal enum HmiMain1SubFun
    {
        kHmiMain1SubFun_GetDevInfo = 1,      //read device type and id
        kHmiMain1SubFun_SetDevParam = 2,     //set device parameter
        kHmiMain1SubFun_GetDevLog = 3,       //get device log
        kHmiMain1SubFun_UpdateDev = 4        //update device application
    };


    /// <summary>
    /// Implicit numbering gives CAN 0, Uart 1, TCP 2 and Bluetooth 3. Inserting a member renumbers
    /// those after it.
    /// </summary>
    internal enum CommType
    {
        kCommType_CAN = 0,
        kCommType_Uart,
        kCommType_TCP,
        kCommType_Bluetooth,
    };


    //modbus protocol callback function define
    internal delegate void ModbusHandler(List<byte> buf);


    //bootload define
    public enum BootSubCmd
    {
        /// <summary>
        /// Codes start at 1, and 0 is not a sub-command.
        /// </summary>
        Reboot = 1,         /* 重启引导 */
        Erase = 2,          /* 擦除升级APP */
        SndFrame = 3,       /* 发送升级数据帧 */
        UpdateEnd = 4,      /* 通知升级结束 */
        Quit = 5,           /* 退出引导 */
        ForceBoot = 6,      /* 强制引导 */
        HeartBeat = 7,      /* 心跳数据 */
        UpdateRes = 8,      /* 升级结果 */
        BmuReboot = 9,
        Token = 10,

    }


    public enum BootJumpMode
    {
        Immediately = 0,
        ReBoot,             //重引导
    };


    public enum BootLoadMode
    {
        Serial = 0,
        Parallel = 1,       //双跑
    };
    


    public enum DevLevel
    {
        kDevLevel_BSU = 0,
        kDevLevel_BCU,
        kDevLevel_BMU,
        /// <summary>
        /// Equals 3, one past the last level. New levels go before it so it stays the count.
        /// </summary>
        kDevLevel_End,
        kDevLevel_MMU = kDevLevel_BSU,   //顶级设备
    };

    public enum CanIde
    {
        kCanIde_Std = 0,     //标准帧
        kCanIde_Ext,         //拓展帧
        /// <summary>
        /// Equals 2 and marks the end of the valid frame formats.
        /// </summary>
        kCanIde_End,
    };

    public enum CanRtr
    {
        kCanRtr_Data = 0,  //数据帧
        kCanRtr_Remote,    //远程帧
    };
}

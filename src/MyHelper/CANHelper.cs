using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MyHelper
{
    #region can msg
    /// <summary>
    /// Plain frame holder. data should hold no more than eight bytes to fit one classic CAN frame.
    /// </summary>
    public class CanMsg
    {
        public uint id = 0;
        public CanIde ide;           // CAN帧类型: CAN_STD_FRAME, CAN_EXT_FRAME
        public CanRtr rtr;           // CAN帧格式: CAN_FMT_DATA(数据帧), CAN_RMT_DATA(远程帧)
        public List<byte> data;    
    }
    #endregion
    #region can helper
    /// <summary>
    /// can helper
    /// </summary>
    partial class CanHelper : CommPort
    {
        /// <summary>
        /// The driver functions return 1 on success. VCI_Transmit returns a frame count, so
        /// comparing it with RES_OK means exactly one frame went out.
        /// </summary>
        public readonly uint RES_OK = 1;
        public readonly uint RES_ERR = 0;
        #region can config dll interface
        #region struct define

        /// <summary>
        /// dev_type holds the driver's numeric device type. init_dev_type keeps the CanType chosen
        /// by the caller so set_filter can call open again with the same choice.
        /// </summary>
        public class CanParam
        {
            public uint id;
            public uint dev_type;// 设备类型
            public uint dev_idx; // 设备索引（0~n）
            public uint chl_idx; // 通道索引（0~n）
            public CanType init_dev_type; // 初始化的设备类型
            public CanBaudrate baudrate;
        };
        // CHGDESIPANDPORT结构体用来设置目的IP和端口，使用VCI_ConnectDevice时传入用于连接设备网络通信，
        //只USBCANFD-200U且该设备必须使用固件版本路由功能固件时使用
        public struct CHGDESIPANDPORT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] szpwd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szdesip;
            public int desport;
            /// <summary>
            /// The arrays must be created at these lengths so they match the SizeConst values used
            /// when marshalling.
            /// </summary>
            public void Init()
            {
                szpwd = new byte[10];
                szdesip = new byte[20];
            }
        };
        // 定义一个CAN信息帧的数据类型。
        // ID: CAN报文的帧ID
        // TimeStamp: 接收到信息帧时的时间标识（us）
        // TimeFlag: 是否使用时间标识，为1时TimeStamp有效，TimeFlag[TransmitType:SelfSend=2,HandSend=1,Normal=0]
        // SendType: 发送标志[发送TX 传输类型:正常发送Normal=0，单次发送Once=1，自发自收SelfSend=2, 单次自发自收SelfSendOnce=3]
        // RemoteFlag: 是否是远程帧
        // ExternFlag: 是否是扩展帧
        // DataLen: 数据长度(<=8)，即Data的长度
        // Data: CAN报文的数据
        // Reserved: 系统保留
        public struct VCI_CAN_OBJ                  // 使用固定大小缓冲区，因此要引用unsafe
        {
            /// <summary>
            /// Field order and sizes mirror the native frame record, so nothing may be reordered or
            /// resized. Data holds eight bytes, which bounds DataLen.
            /// </summary>
            public uint ID;
            public uint TimeStamp;                        // 时间标识
            public byte TimeFlag;
            public byte SendType;
            public byte RemoteFlag;                       // 是否是远程帧
            public byte ExternFlag;                       // 是否是扩展帧
            public byte DataLen;
            public unsafe fixed byte Data[8];
            public unsafe fixed byte Reserved[3];                        // 系统保留
        };
        // AccCode: 验收码，SJA1000的帧过滤验收码，对经过屏蔽码过滤为“有关位”进行匹配，全部匹配或屏蔽后才能接收，否则ACK报文丢弃
        // AccMask: 屏蔽码，SJA1000的帧过滤屏蔽码，对接收的CAN帧ID进行过滤，位为“0”——相关位必须匹配，“1”——相关位不用匹配
        // Reserved: 保留
        // Filter: 滤波使能。0=不使能，1=使能。使能时，参考SJA1000验收滤波器工作方式.
        // Timing0: 波特率定时器0(详见动态库使用说明书“4、波特率参考表”)
        // Timing1: 波特率定时器1
        // Mode: 模式，0表示正常模式，1表示只听模式,2自测模式
        public struct VCI_INIT_CONFIG
        {
            /// <summary>
            /// Passed by reference to VCI_InitCAN, so field order and sizes must match the native
            /// record.
            /// </summary>
            public uint AccCode;
            public uint AccMask;
            public uint Reserved;
            public byte Filter;
            public byte Timing0;
            public byte Timing1;
            public byte Mode;
        }
        // 发送标志[发送TX 传输类型:正常发送Normal=0，单次发送Once=1，自发自收SelfSend=2, 单次自发自收SelfSendOnce=3]
        // 自测试模式分自发自收（只发送与设备同一通道的邮箱所接收的数据）和自发自收可配置（可以通过设备接收数据，同时可以控制数据发送至CAN总线上）
        // 选择正常发送和单词发送时，设备的CAN模式为正常模式；选择自发自收和单次自发自收时，设备的CAN模式为自测模式
        // 发送最高速度1000帧/S，时间最小精度为1ms。
        // 发送标志[发送TX 传输类型:正常发送ST_Normal=0，单次发送ST_Once=1，自发自收ST_NormalTest=2, 单次自发自收ST_OnceTest=3]
        public enum ZGLCanSendType
        {
            ST_Normal = 0,
            ST_Once = 1,
            ST_NormalTest = 2,
            ST_OnceTest = 3
        }
        // CAN错误信息。可通过VCI_ReadErrInfo函数获得
        // ErrCode: 错误码。对应《动态库使用说明书》中ERR_CAN
        // Passive_ErrData: 当产生的错误中有消极错误时表示为消极错误的错误标识数据。
        // ArLost_ErrData: 当产生的错误中有仲裁丢失错误时表示为仲裁丢失错误的错误标识数据。
        public struct VCI_ERR_INFO  //使用静态分配的固定值
        {
            public uint ErrCode;
            public byte Passive_ErrData1;
            public byte Passive_ErrData2;
            public byte Passive_ErrData3;
            public byte ArLost_ErrData;
        };
        public struct VCI_BOARD_INFO
        {
            public ushort hw_Version;
            public ushort fw_Version;
            public ushort dr_Version;
            public ushort in_Version;
            public ushort irq_Num;
            public byte can_Num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] str_Serial_Num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public byte[] str_hw_Type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Reserved;
        };

        public struct VCI_BOARD_INFO1
        {
            public ushort hw_Version;
            public ushort fw_Version;
            public ushort dr_Version;
            public ushort in_Version;
            public ushort irq_Num;
            public byte can_Num;
            public byte Reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] str_Serial_Num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] str_hw_Type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] str_Usb_Serial;
        };
        // CAN状态
        // ErrInterrupt: 中断记录，读操作会清除。
        // regMode: CAN控制器模式寄存器。
        // regStatus: CAN控制器状态寄存器。
        // regALCapture: CAN控制器仲裁丢失寄存器。
        // regECCapture: CAN控制器错误寄存器。
        // regEWLimit: CAN控制器错误警告限制寄存器。
        // regRECounter: CAN控制器接收错误寄存器。
        // regTECounter: CAN控制器发送错误寄存器。
        // Reserved: 系统保留。
        public struct VCI_CAN_STATUS
        {
            public byte ErrInterrupt;
            public byte regMode;
            public byte regStatus;
            public byte regALCapture;
            public byte regECCapture;
            public byte regEWLimit;
            public byte regRECounter;
            public byte regTECounter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Reserved;
        }
        #endregion

        #region constant define
        /// <summary>
        /// Each value is a row index into can_timing and usb_2e_baudrate. A new rate needs a row in
        /// both tables at the same position, and the numbering must stay contiguous from zero.
        /// </summary>
        public enum CanBaudrate
        {
            BD_125Kbps = 0,
            BD_250Kbps,
            BD_500Kbps,
            BD_1000Kbps,
        };
        /// <summary>
        /// Only kCanType_USBCAN_2E_U changes behaviour in open. Every other value is driven as a
        /// USBCAN2 device.
        /// </summary>
        public enum CanType
        {
            kCanType_GCAN = 0,
            kCanType_CXCAN,
            kCanType_USBCAN2,
            kCanType_USBCAN_2E_U,
            kCanType_PCAN,
        }
        // ZCAN_USBCAN1			'USBCAN-I或外部扩展盒USBCAN_E_U/USBCAN_2E_U
        // ZCAN_USBCAN2		'USBCAN-II或外部扩展盒USBCAN_E_U/USBCAN_2E_U
        public enum ZGLCanType : int
        {
            /// <summary>
            /// These are the DeviceType codes handed to every VCI_* call.
            /// </summary>
            ZGLCan_USBCAN1 = 3,
            ZGLCan_USBCAN2 = 4,
            ZGLCan_USBCAN_E_U = 20,
            ZGLCan_USBCAN_2E_U = 21,
        };
        #endregion

        #region "driver interface"
        // 本微软Windows平台动态链接库的说明，可参考在微软网站SAMPLES中关于动态库函数的使用介绍
        // 动态库函数的参数在C#和VB中的传递方式，类似“引用方式”传递指针或结构体
        //


        // 打开CAN设备。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // Reserved 保留参数
        // 函数调用成功，返回1
        // 打开USB端口，是使用CAN设备的第一步。一个USB端口可以连接最多四个设备，也就是说一个USBCAN-2E-U端
        // 口中预留四个系统自动分配的支持“热插拔”功能的设备索引，最小0号。即对于同一台PC机硬件，一个USB
        // 端口最多可连接4个设备，这些连接的设备索引由系统自动分配，非用户指定。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_OpenDevice(uint DeviceType, uint DeviceInd, uint Reserved);

        // 关闭设备
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // 函数调用成功，返回1
        // 设备向系统发出请求中断控制，对设备释放资源应调用此函数，释放资源和关闭CAN设备；若再使用CAN设备
        // 则需再次打开CAN设备。最后可以关闭USB端口。

        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_CloseDevice(uint DeviceType, uint DeviceInd);

        // 初始化指定的CAN设备。
        // DeviceType 设备类型。
        // DeviceInd 设备索引。
        // CANInd CAN通道索引。
        // pInitConfig 初始化参数结构指针。
        // 函数调用成功，返回1
        // 完成CAN卡过滤器的设置、波特率的设置。使用CAN卡之前必须调用此函数进行初始化。在调用此函数初始化
        // CAN卡时，要调用结构VCI_INIT_CONFIG，按相关要求赋值，尤其注意滤波模式和工作模式，不同的应用场
        // 合，这两个参数的作用不同。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_InitCAN(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_INIT_CONFIG pInitConfig);

        // 用于读取板卡信息
        // DeviceType 设备类型
        // DeviceInd 设备索引 
        // pInfo 读取的板卡信息 VCI_BOARD_INFO指针
        // 函数调用成功，返回1
        // 通过此方法，可以得到动态库的版本信息、CAN通道个数、设备的序列号等信息。VCI_BOARD_INFO结构请参考
        // 此文档最后得附录。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_ReadBoardInfo(uint DeviceType, uint DeviceInd, ref VCI_BOARD_INFO pInfo);

        // 用于获取设备错误信息。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // pErrInfo 返回的错误信息 VCI_ERR_INFO
        // 函数调用成功，返回1
        // 如某个CAN通道发生错误时，可以获得详细的错误信息。CAN_ERR_INFO结构请参考文档的附录。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_ReadErrInfo(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_ERR_INFO pErrInfo);

        // 用于获取设备状态信息
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // pCANStatus 返回的错误信息 VCI_CAN_STATUS指针
        // 函数调用成功，返回1
        // 如某个CAN通道发生错误时，可以获得详细的错误信息。CAN_STATUS结构请参考文档的附录。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_ReadCANStatus(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_CAN_STATUS pCANStatus);

        // 获取指定串口缓冲区中接收但尚未被读取的帧数量。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // 返回尚未被读取的帧数量，为0时表示当前无数据，为0xFFFFFFFF时表示数据异常。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_GetReceiveNum(uint DeviceType, uint DeviceInd, uint CANInd);

        // 清空指定CAN通道的缓冲区。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // 函数调用成功，返回1
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_ClearBuffer(uint DeviceType, uint DeviceInd, uint CANInd);

        // 启动CAN卡某一个通道的工作。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // 函数调用成功，返回1
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_StartCAN(uint DeviceType, uint DeviceInd, uint CANInd);

        // 复位CAN卡某一个通道的工作。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // 函数调用成功，返回1
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_ResetCAN(uint DeviceType, uint DeviceInd, uint CANInd);

        // 用于向指定的设备CAN通道发送数据。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // VCI_CAN_OBJ 结构体数组的指针
        // Len 要发送的帧数
        // 实际发送成功的帧数
        // 注意：1、发送帧类型。只支持标准帧和扩展帧，不能发送错误帧和远程帧。2、发送帧数。动态库函数可以设置发送
        // 的帧数，但实际发送成后返回的是真正被CAN控制器确认的帧数。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_Transmit(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_CAN_OBJ pSend, uint Len);

        // 用于从指定的设备CAN通道接收数据。该函数可以从指定的设备缓冲区中读取已经接收到的数据。本函数以数据
        // 的帧数量为单位进行数据处理。可以通过VCI_GetReceiveNum函数得到缓冲区中数据帧的数量。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // VCI_CAN_OBJ 结构体数组的指针
        // int Len 要从缓冲区读取的CAN帧数量
        // int WaitTime 等待超时时间，单位毫秒，0=一直等待
        // 实际读取到的帧数。
        // 注意：如果读取成功则返回实际读取到的帧数，如果返回0xFFFFFFFF则表示读取数据失败，表明可能连接有错误
        // VCI_OpenDevice函数已经失效，需要关闭设备后重新打开设备。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_Receive(uint DeviceType, uint DeviceInd, uint CANInd, ref VCI_CAN_OBJ pReceive, uint Len, Int32 WaitTime);

        // 该函数用于获取CAN卡相关信息，某些功能需要先获得相应数据域、数据，然后才能进行相应的功能处理。如果需要
        // 了解获取的参数意义，需要参考CAN控制器相应数据手册（如SJA1000等）。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // RefType 参数类型
        // pData 取消的数据
        // 函数调用成功，返回1，否则返回0。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_GetReference(uint DeviceType, uint DeviceInd, uint CANInd, uint RefType, ref byte pData);

        // 与VCI_GetReference()作用相对称，用于完成对CAN相应功能的配置。
        // DeviceType 设备类型
        // DeviceInd 设备索引
        // CANInd CAN通道索引
        // RefType 参数类型
        // pData 配置的数据
        // 函数调用成功，返回1，否则返回0。
        // 本函数属于扩展函数，正常情况下功能配置函数如VCI_InitCAN()系列函数已经包含了功能设置，不建议用户使用此函数
        // 改变功能设置，若需改变请在理解数据手册和动态库的情况下使用。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_SetReference(uint DeviceType, uint DeviceInd, uint CANInd, uint RefType, ref byte pData);
        // 打开USB设备。当系统安装多个CAN设备时要打开USB设备，需要提前配置设备的网络和USB连接IP及端口
        // DeviceType 设备类型
        // DevIndex 设备索引
        // 函数调用成功，返回1
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_ConnectDevice(uint DeviceType, uint DevIndex);

        // USB转CAN设备复位
        // DeviceType 设备类型
        // DevIndex 设备索引
        // Reserved 保留参数
        // 函数调用成功，返回1
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_UsbDeviceReset(uint DeviceType, uint DevIndex, uint Reserved);

        // USB查找CAN设备
        // pInfo设备信息
        // DeviceType设备类型
        // 找到的设备数
        // 仅适用于 USB-2E-U，查找系统中与其相连的USB-2E-U，并把相关信息存放于入口参数指定的结构体中，最多查找
        // 25台设备，并返回查到的数量。系统找到1台设备，则设备索引自动设置为0，系统找到多台设备，设备0的路由模式
        // 索引被分配为零，其后路由模式设备才被设定1、2等。
        // 专用于查找无线设备或者以太网或802.11n所连接的USB-2E-U设备，不支持 CANalyst-II，需在调用 VCI_OpenDevice()之
        // 前调用本函数将初始化系统的USB口，进行 USB 设备搜索，查找连接入系统的 USB-2E-U 设备，之后动态链接库将
        // 把找到的设备按序存放在内部队列中，之后主程序就可以调用 VCI_OpenDevice()函数，按照USB-2E-U 设备类型和索引
        // 打开相应设备了。
        // 查找完USB上连接的所有设备之后，设计人员需要连接其中一个设备完成工作，需要找到设备在系统中的
        // 序号，此序号称为设备索引。这种查找及相应的逻辑处理均是在VCI_UsbDeviceReset(4)函数成功后完成的，
        // 设计人员只要明确了USB上设备的索引号，按照索引号打开相应的设备即可。
        [DllImport("controlcan.dll")]
        unsafe static extern uint VCI_FindUsbDevice(ref VCI_BOARD_INFO1 pInfo);
        #endregion

        #endregion

        /// <summary>
        /// Shared by every CanHelper instance. Once one channel has opened the device, later
        /// instances skip VCI_OpenDevice and only initialise and start their channel.
        /// </summary>
        static bool is_one_channel_open = false;

        CanParam can_param = new CanParam();
        // bit timing table
        byte[,] can_timing = new byte[,] { {0x03, 0x1c }, {0x01, 0x1c }, {0x00, 0x1c },{0x00, 0x14 } };
        // 2E baudrate table
        ulong[] usb_2e_baudrate = new ulong[] { 0x1C0011, 0x1C0008, 0x060007, 0x060003 };
        /// <summary>
        /// initial value
        /// </summary>
        public CanHelper(CanType can_type, int device_idx, int channel_idx, CanBaudrate baudrate, uint rcv_id = 0x0, uint mask_id = 0xffffffff)
        {
            // open's result is not returned, so callers learn about success only from is_open.
            open(can_type,device_idx,channel_idx,baudrate,rcv_id,mask_id);
        }
        /// <summary>
        /// Splits num into len little-endian bytes, so 0x1C0011 with len 4 gives 11 00 1C 00. With
        /// len above 8 the shift count wraps, because C# masks ulong shift counts to six bits, and
        /// the bytes repeat from the lowest.
        /// </summary>
        private byte[] uint64_to_byte(ulong num, int len)
        {
            byte[] byte_num = new byte[len];
            for (int i = 0; i < len; i++)
            {
                byte_num[i] = (byte)((num >> (i * 8)) & 0xFF);
            }
            return byte_num;
        }

        /// <summary>
        /// open can device
        /// CanType candev_type: can device type, device_idx:device index,channel_idx
        /// channel index
        /// baud_rate:CAN baud rate, rcv_id:filter receive id, mask_id:filter mask id
        /// return bool @true -success, @false- failed 
        /// </summary>
        private bool open(CanType dev_type, int dev_idx, int channel_idx, CanBaudrate baud_rate, uint rcv_id,uint mask_id)
        {
            can_param.dev_idx = (uint)dev_idx;
            can_param.chl_idx = (uint)channel_idx;
            can_param.init_dev_type = dev_type;
            if (dev_type == CanType.kCanType_USBCAN_2E_U)
                can_param.dev_type = (uint)ZGLCanType.ZGLCan_USBCAN_2E_U;
            else
                can_param.dev_type = (uint)ZGLCanType.ZGLCan_USBCAN2;
            can_param.baudrate = baud_rate;

            VCI_INIT_CONFIG config = new VCI_INIT_CONFIG();
            config.AccCode = rcv_id;// 0x00000000; // 验收码 bypass filter : 0
            config.AccMask = mask_id;// 0xFFFFFFFF; // 屏蔽码 0-filter:0x000007FF 1-filter:0x000007FF+(1<<31)
            config.Filter = 1;//滤波模式 1：使用单滤波；0：使用双滤波
            config.Mode = 0x00; // 工作模式:0：正常模式  1：只听模式
            // A baud_rate outside the enum range throws IndexOutOfRangeException here, before any
            // driver call.
            config.Timing0 = can_timing[(int)baud_rate, 0];
            config.Timing1 = can_timing[(int)baud_rate, 1];
            // Order matters: the device is opened once, the 2E-U values are set before
            // VCI_InitCAN, and the channel is initialised before it is started.
            if (!is_one_channel_open)
            {
                if (VCI_OpenDevice(can_param.dev_type, can_param.dev_idx, 0) == RES_OK)
                {
                    if (dev_type == CanType.kCanType_USBCAN_2E_U)
                    {
                        // Both values go to the driver as four little-endian bytes, passed by
                        // reference to the first byte. For 100 that is 64 00 00 00.
                        byte[] s_br = uint64_to_byte(usb_2e_baudrate[(int)baud_rate], 4);
                        byte[] t_to = uint64_to_byte(100, 4);
                        if (VCI_SetReference(can_param.dev_type, can_param.dev_idx, can_param.chl_idx, 0, ref s_br[0]) != RES_OK ||
                            VCI_SetReference(can_param.dev_type, can_param.dev_idx, can_param.chl_idx, 4, ref t_to[0]) != RES_OK)
                        {
                            VCI_CloseDevice(can_param.dev_type, can_param.dev_idx);
                            return false;
                        }
                    }
                    if (VCI_InitCAN(can_param.dev_type, can_param.dev_idx, can_param.chl_idx, ref config) == RES_OK &&
                       VCI_StartCAN(can_param.dev_type, can_param.dev_idx, can_param.chl_idx) == RES_OK)
                    {
                        // The shared flag is set only after the channel has started, so a failed
                        // first open leaves later instances on the full path.
                        is_one_channel_open = is_open = true;
                        return true;
                    }
                    // The device was opened here, so it is closed here: close() skips a channel
                    // that never opened.
                    VCI_CloseDevice(can_param.dev_type, can_param.dev_idx);
                }
            }
            else
            {
                // This path relies on an earlier instance having opened the device and only
                // initialises and starts this channel.
                if (VCI_InitCAN(can_param.dev_type, can_param.dev_idx, can_param.chl_idx, ref config) == RES_OK &&
                        VCI_StartCAN(can_param.dev_type, can_param.dev_idx, can_param.chl_idx) == RES_OK)
                {
                    is_open = true;
                    return true;
                }
            }
            close();
            return false;
        }
        /// <summary>
        /// sync send can msg
        /// </summary>
        public bool sync_send(uint id, CanIde ide, CanRtr rtr, List<byte> buf, uint len)
        {
            bool ret = false;
            // Returns false without sending when the channel is not open or buf has more than
            // eight bytes. A null buf throws.
            if(is_open && (buf.Count <= 8))
            {
                VCI_CAN_OBJ can_msg = new VCI_CAN_OBJ();
                can_msg.ID = id;
                can_msg.SendType = 0;// 0-正常发送 1-单词发送
                can_msg.ExternFlag = (byte)ide;
                can_msg.RemoteFlag = (byte)rtr;
                can_msg.DataLen = (byte)(buf.Count);
                for (int i = 0; i < buf.Count; i++)
                {
                    // Unsafe because Data is a fixed buffer. The Count check above keeps i inside
                    // its eight bytes.
                    unsafe { can_msg.Data[i] = buf[i]; }
                }
                // One frame per call. RES_OK here means the controller confirmed that single
                // frame.
                if (VCI_Transmit(can_param.dev_type,
                    can_param.dev_idx,
                    can_param.chl_idx,
                    ref can_msg,
                    1) == RES_OK)
                    ret = true;
            }
            return ret;
        }
        /// <summary>
        /// reopen can device
        /// return bool @true -success, @false- failed 
        /// </summary>
        public override bool reopen()
        {
            return true;
        }
        /// <summary>
        /// close can device
        /// return bool @true -success, @false- failed 
        /// </summary>
        public override bool close()
        {
            bool ret = false;
            // Returns false without a driver call when the channel is not open.
            if (is_open)
            {
                // VCI_CloseDevice releases the whole device, so every channel on it stops.
                // Clearing the shared flag makes the next open call VCI_OpenDevice again.
                if (VCI_CloseDevice(can_param.dev_type, can_param.dev_idx) == RES_OK)
                {
                    is_one_channel_open = is_open = false;
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// clean receive buffer
        /// bool @true -success, @false- failed 
        /// </summary>
        public override bool clean_rcv_buf()
        {
            bool ret = false;
            // Returns false without a driver call when the channel is not open.
            if (is_open&&(VCI_ClearBuffer(can_param.dev_type,
                can_param.dev_idx,
                can_param.chl_idx) == RES_OK))
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// reset(stop and start) device
        /// </summary>
        public void dev_reset()
        {
            // Runs whether or not the channel was ever opened.
            VCI_ResetCAN(can_param.dev_type, can_param.dev_idx, can_param.chl_idx);
        }
        /// <summary>
        /// reset filter id
        /// </summary>
        public override void set_filter(uint rcv_id, uint mask_id)
        {
            // Clearing the flag and closing the device first forces open through VCI_OpenDevice,
            // so the new filter is applied with the stored type, index, channel and rate. Closing
            // the device also stops any other channel opened on it.
            is_one_channel_open = false;
            VCI_CloseDevice(can_param.dev_type, can_param.dev_idx);
            open(can_param.init_dev_type,
                (int)can_param.dev_idx,
                (int)(can_param.chl_idx),
                can_param.baudrate,
                rcv_id,
                mask_id);
        }
        /// <summary>
        /// Turns a frame ID and a mask whose set bits mean must-match into AccCode and AccMask,
        /// where a 0 mask bit means must-match. Example: id 0x123 with mask 0x7FF gives rcv_id
        /// 0x918 and mask_id 0xFFFFC003. The top three bits of id are shifted out, bits 0 and 1
        /// become don't-care, and bit 2 must match 0.
        /// </summary>
        public void can_get_filter_id(uint id, uint mask, ref uint rcv_id, ref uint mask_id)
        {
            rcv_id = id << 3;
            mask_id = (~mask << 3) | 0x03;
        }
        /// <summary>
        /// is can bus off
        /// return bool @ture-bus off, @false-bus on
        /// </summary> 
        public bool is_can_bus_off()
        {
            // Returns false when the channel is not open or the status read fails, so false does
            // not prove the bus is on.
            bool ret = false;
            if(is_open)
            {
                VCI_CAN_STATUS can_status = new VCI_CAN_STATUS();
                if(VCI_ReadCANStatus(can_param.dev_type,
                    can_param.dev_idx,
                    can_param.chl_idx,
                    ref can_status) == RES_OK)
                {
                    // 0xff is the largest value a one-byte error counter can show, so either
                    // counter at that value counts as bus-off here.
                    if (can_status.regRECounter == 0xff || can_status.regTECounter == 0xff)
                    {
                        ret = true;
                    }
                }   
            }
            return ret;
        }
    };
    #endregion
}

using MyHelper;
using Newtonsoft.Json;
namespace Common
{
    /// <summary>
    /// Each value is set explicitly, so adding or moving a member does not renumber the others.
    /// </summary>
    public enum RequestType
    {
        /// <summary>
        /// 实时数据
        /// </summary>
        kRealTimeInfo = 0,
        /// <summary>
        /// 读配置参数
        /// </summary>
        kReadCfgParam = 1,
        /// <summary>
        /// 写配置参数
        /// </summary>
        kWriteCfgParam = 2,
        /// <summary>
        /// 程序升级
        /// </summary>
        kUpdateSoft = 3,
        /// <summary>
        /// 历史记录
        /// </summary>
        kHistoryLog = 4,

        
        /// <summary>
        /// 读取实验采集数据
        /// </summary>
        kReadTestData = 5,
        kWriteTestData = 6,

        kResetDevice = 7,

        /// <summary>
        /// 同步时间
        /// </summary>
        kAdjustTmie = 8,
        /// <summary>
        /// 写电芯编码
        /// </summary>
        kWriteEtag = 9,

        /// <summary>
        /// 读取电芯编码
        /// </summary>
        kReadEtag = 10,

    }
}

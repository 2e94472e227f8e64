/*
 * Log levels, each a distinct single-bit value (powers of 16 from 1 to 1048576), with OFF as 0.
 */
namespace GxIAPINET
{
    public enum GX_LOG_TYPE_LIST
    {
        GX_LOG_TYPE_OFF   = 0, ///< 不输出任何log
        GX_LOG_TYPE_FATAL = 1, ///< 输出导致软件中止的错误信息。
        GX_LOG_TYPE_ERROR = 16, ///< 输出当前功能无法正常运行的错误信息。
        GX_LOG_TYPE_WARN  = 256, ///< 输出客户可纠正的错误相关信息。
        GX_LOG_TYPE_INFO  = 4096, ///< 输出普通信息，如编程接口进入/退出。
        GX_LOG_TYPE_DEBUG = 65536, ///< 输出客户自身调试使用的信息。
        GX_LOG_TYPE_TRACE = 1048576, ///< 输出比debug更详细的信息。
    }
}

/*
 * Lists the two device reset modes; numbering starts at 1, not 0.
 */
namespace GxIAPINET
{
    public enum GX_RESET_DEVICE_MODE
    {
        //软复位, 设备意外重启，需要重新枚举
        GX_MANUFACTURER_SPECIFIC_RECONNECT = 1,
        //该模式不通知自己系统，直接在设备内部做处理(目前只支持U3V)
        GX_MANUFACTURER_SPECIFIC_RESET = 2
    }
}

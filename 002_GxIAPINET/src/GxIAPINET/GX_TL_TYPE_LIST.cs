/*
 * Each known transport layer type has its own bit: 1, 2, 4 and 8, while unknown is 0.
 */
namespace GxIAPINET
{
    public enum GX_TL_TYPE_LIST
    {
        GX_TL_TYPE_UNKNOWN	= 0x00,	///< 未知
        GX_TL_TYPE_USB		= 0x01,	///< USB
        GX_TL_TYPE_GEV		= 0x02,	///< GEV
        GX_TL_TYPE_U3V      = 0x04, ///< U3V
        GX_TL_TYPE_CXP      = 0x08  ///< CXP
    }
}

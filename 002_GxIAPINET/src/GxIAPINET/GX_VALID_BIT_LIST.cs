/*
 * Names which eight-bit window to keep, so value n selects bits n through n+7.
 */
namespace GxIAPINET
{
    public enum GX_VALID_BIT_LIST
	{
		GX_BIT_0_7	    = 0,
		GX_BIT_1_8	    = 1,
		GX_BIT_2_9	    = 2,
		GX_BIT_3_10	    = 3,
		GX_BIT_4_11	    = 4,
		GX_BIT_5_12	    = 5,
		GX_BIT_6_13	    = 6,
		GX_BIT_7_14	    = 7,
		GX_BIT_8_15	    = 8
	}
}

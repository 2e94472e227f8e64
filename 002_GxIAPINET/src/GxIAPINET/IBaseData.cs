/*
 * Common contract for a captured image: status, payload size, size, pixel format, frame ID,
 * timestamp and raw buffer, plus conversions that return unmanaged pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
	public interface IBaseData
	{
	    GX_FRAME_STATUS_LIST GetStatus();
        UInt64 GetPayloadSize();
        UInt64 GetWidth();
        UInt64 GetHeight();
        GX_PIXEL_FORMAT_ENTRY GetPixelFormat();
        UInt64 GetFrameID();
        UInt64 GetTimeStamp();
        IntPtr GetBuffer();
        IntPtr ConvertToRaw8(GX_VALID_BIT_LIST emValidBits);
        /// <summary>
        /// bFlip is marshaled as a single byte.
        /// </summary>
        IntPtr ConvertToRGB24(GX_VALID_BIT_LIST emValidBits, GX_BAYER_CONVERT_TYPE_LIST emConvertType, [MarshalAs(UnmanagedType.U1)]bool bFlip);
        IntPtr ImageProcess(IImageProcessConfig objCfg);
	}
}

/*
 * Extends IBaseData with the same redeclared members plus Destroy, which makes it the only member
 * that image data has over frame data.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    public interface IImageData : IBaseData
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
        IntPtr ConvertToRGB24(GX_VALID_BIT_LIST emValidBits, GX_BAYER_CONVERT_TYPE_LIST emConvertType, [MarshalAs(UnmanagedType.U1)]bool bFlip);
        IntPtr ImageProcess(IImageProcessConfig objCfg);
        /// <summary>
        /// Declared only here, not on IBaseData or IFrameData.
        /// </summary>
        void Destroy();
    }
}

/*
 * Carries image size, offsets, maximum width, Bayer layout and actual bit depth together as one
 * value for static defect correction.
 */
using System;

namespace GxIAPINET
{
    public struct GX_STATIC_DEFECT_CORRECTION
    {
        public UInt32 nImgWidth; public UInt32 nImgHeight; public UInt32 nImgOffsetX; public UInt32 nImgOffsetY; public UInt32 nImgWidthMax;
        public GX_PIXEL_COLOR_FILTER nBayerType; public GX_ACTUAL_BITS emActualBits;
    }
}

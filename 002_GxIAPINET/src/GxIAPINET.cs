/*
 * Internal wrappers from the GxIAPINET layer, covering frame data, image-processing settings,
 * camera feature handles and an acquisition stream. CImageData stores the metadata of one frame
 * and keeps a private copy of the last CImageProcessConfig it saw. Its __Is…Same helpers compare
 * that copy with a new configuration, so callers can tell whether lookup tables, colour-correction
 * values or the full processing setup must be rebuilt. CImageProcessConfig owns native lookup
 * tables and colour-correction arrays, builds them in its constructor and frees them under its own
 * lock. Each disposable type routes Dispose(true) to ReleaseManaged and the false path to
 * ReleaseUnManaged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Security;
using System.Collections.Generic;
using System.Resources;
using GxIAPINET;
using GenApi_3_0;

namespace std
{
    /// <summary>
    /// Each of the five std structs has a single static Assign that hands both native pointers to a
    /// Module1 routine; both pointers must address valid instances of that struct.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct NativeRangeHandle
    {
        public static unsafe void Assign(NativeRangeHandle* pDestination, NativeRangeHandle* pSource)
        {
            Module1.AssignDeviceAllocator(pDestination, pSource);
        }
    }
}
namespace std
{
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct NativeBufferRef
    {
        public static unsafe void Assign(NativeBufferRef* pDestination, NativeBufferRef* pSource)
        {
            Module1.AssignBufferAllocator(pDestination, pSource);
        }
    }
}
namespace std
{
    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct NativeListIterator
    {
        public static unsafe void Assign(NativeListIterator* pDestination, NativeListIterator* pSource)
        {
            Module1.AssignDeviceInfoAllocator(pDestination, pSource);
        }
    }
}
namespace std
{
    [DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
    internal struct NativeStringView
    {
        public static unsafe void Assign(NativeStringView* pDestination, NativeStringView* pSource)
        {
            Module1.AssignFeatureInfoAllocator(pDestination, pSource);
        }
    }
}
namespace std
{
    [DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
    internal struct NativeValueHolder
    {
        public static unsafe void Assign(NativeValueHolder* pDestination, NativeValueHolder* pSource)
        {
            Module1.AssignPointerAllocator(pDestination, pSource);
        }
    }
}
internal class CCLIString
{
}
internal partial class CImageData : IImageData, IDisposable
{
    /// <summary>
    /// Frame metadata is set through the Set… methods and read back unchanged through the matching
    /// Get… methods; nothing here validates it.
    /// </summary>
    private GX_FRAME_STATUS_LIST m_emFrameStatus;
    private ulong m_ui64PayloadSize;
    private ulong m_ui64Width;
    /// <summary>
    /// Frame height in rows; GetHeight, SetHeight and __FlipImagebuffer all use this field.
    /// </summary>
    private ulong m_ui64Hight;
    private ulong m_ui64FrameID;
    private ulong m_ui64TimeStamp;
    private GX_PIXEL_FORMAT_ENTRY m_emPixelFormatEntry;
    /// <summary>
    /// Raw frame buffer; GetBuffer wraps this pointer in an IntPtr, so a null pointer comes back as
    /// IntPtr.Zero.
    /// </summary>
    private unsafe void* m_ptrBuffer;
    private unsafe void* m_ptrBufferbit8;
    private unsafe void* m_ptrConvertRGB24;
    private unsafe void* m_ptrTempBufferbit8;
    private unsafe void* m_ptrProcessbit8;
    /// <summary>
    /// RGB24 working buffer that __FlipImagebuffer rewrites in place; it must hold at least width ×
    /// height × 3 bytes.
    /// </summary>
    private unsafe void* m_ptrProcessRGB24;
    private GX_VALID_BIT_LIST m_emValidBits8;
    private GX_VALID_BIT_LIST m_emValidBits24;
    private GX_BAYER_CONVERT_TYPE_LIST m_emConvertType24;
    private bool m_bFlip24;
    /// <summary>
    /// Cached configuration that the __Is…Same helpers compare against; __IsCfgParamSame creates it
    /// on first use when it is still null.
    /// </summary>
    private IImageProcessConfig m_objCfg;
    private unsafe short* m_parrCC;
    private unsafe byte* m_pProLut;
    /// <summary>
    /// Colour-correction value that __IsCalcCCParamSame compares with the incoming configuration's
    /// GetColorCorrectionParam result.
    /// </summary>
    private long m_nColorCorrectionParam;
    private ushort m_nLutLength;
    private object m_objLock;
    private unsafe DX_IMAGE_FORMAT_CONVERT_HANDLE_* m_hImgFormatConvert;
    private void ReleaseUnManaged()
    {
    }
    public virtual GX_FRAME_STATUS_LIST GetStatus()
    {
        GX_FRAME_STATUS_LIST result = this.m_emFrameStatus;
        return result;
    }
    public virtual ulong GetPayloadSize()
    {
        ulong result = this.m_ui64PayloadSize;
        return result;
    }
    public virtual ulong GetWidth()
    {
        ulong result = this.m_ui64Width;
        return result;
    }
    public virtual ulong GetHeight()
    {
        ulong result = this.m_ui64Hight;
        return result;
    }
    public virtual GX_PIXEL_FORMAT_ENTRY GetPixelFormat()
    {
        GX_PIXEL_FORMAT_ENTRY result = this.m_emPixelFormatEntry;
        return result;
    }
    public virtual ulong GetFrameID()
    {
        ulong result = this.m_ui64FrameID;
        return result;
    }
    public virtual ulong GetTimeStamp()
    {
        ulong result = this.m_ui64TimeStamp;
        return result;
    }
    public unsafe virtual IntPtr GetBuffer()
    {
        IntPtr intPtr = new IntPtr(this.m_ptrBuffer);
        return intPtr;
    }
    /// <summary>
    /// Destroy and Dispose lead to the same cleanup, because Destroy only forwards to the
    /// IDisposable implementation.
    /// </summary>
    public virtual void Destroy()
    {
        ((IDisposable)this).Dispose();
    }
    public void SetStatus(GX_FRAME_STATUS_LIST emFrameStatus)
    {
        this.m_emFrameStatus = emFrameStatus;
    }
    public void SetPayloadSize(ulong ui64PayloadSize)
    {
        this.m_ui64PayloadSize = ui64PayloadSize;
    }
    public void SetWidth(ulong ui64Width)
    {
        this.m_ui64Width = ui64Width;
    }
    public void SetHeight(ulong ui64Hight)
    {
        this.m_ui64Hight = ui64Hight;
    }
    public void SetPixelFormat(GX_PIXEL_FORMAT_ENTRY emPixelFormatEntry)
    {
        this.m_emPixelFormatEntry = emPixelFormatEntry;
    }
    public void SetFrameID(ulong ui64FrameID)
    {
        this.m_ui64FrameID = ui64FrameID;
    }
    public void SetTimeStamp(ulong ui64TimeStamp)
    {
        this.m_ui64TimeStamp = ui64TimeStamp;
    }
    /// <summary>
    /// Each Bayer layout maps to one filter value whatever its bit depth, so BAYER_GB8 and
    /// BAYER_GB16 both give GBRG; any non-Bayer format gives DX_PIXEL_COLOR_FILTER_NONE.
    /// </summary>
    private tagDX_PIXEL_COLOR_FILTER __GetPixelColorFilter()
    {
        tagDX_PIXEL_COLOR_FILTER emColorFilter;
        switch (this.m_emPixelFormatEntry)
        {
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG16:
                emColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_RGGB;
                break;
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB16:
                emColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_GBRG;
                break;
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR16:
                emColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_GRBG;
                break;
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG16:
                emColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_BGGR;
                break;
            default:
                emColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_NONE;
                break;
        }
        return emColorFilter;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    private bool __IsPixelFormat8()
    {
        bool flag = false;
        uint num = (uint)this.m_emPixelFormatEntry;
        unchecked
        {
            // The check is true only when bits 16–23 of the format value equal 8: the value is
            // masked with 0x00FF0000 and compared with 0x00080000.
            if ((num & 16711680u) == 524288u)
            {
                flag = true;
            }
            bool result = flag;
            return result;
        }
    }
    /// <summary>
    /// Returns true only when a cached configuration already exists and every compared setting
    /// matches. On the first call m_objCfg is null, so the method stores a new CImageProcessConfig
    /// built from the argument's colour-correction value and returns false. The argument must
    /// therefore be a CImageProcessConfig on that path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool __IsCfgParamSame(IImageProcessConfig objCfg)
    {
        CImageProcessConfig cImageProcessConfig = null;
        cImageProcessConfig = (objCfg as CImageProcessConfig);
        bool flag = false;
        if (this.m_objCfg != null)
        {
            long nPixelFormat = (long)this.m_emPixelFormatEntry;
            long nPixelId = nPixelFormat & 0xFFFFL;
            // bIsMono needs three things: the top byte of the format is 0x01, the low 16 bits lie
            // outside 8–19, and they lie outside 46–49 and 265–268. For example, a format whose
            // top byte is 0x02 is never treated as mono and takes the full comparison.
            bool bIsMono = (nPixelFormat & 0xFF000000L) == 0x01000000L
                && (nPixelId < 8L || nPixelId > 19L)
                && !(265L <= nPixelId && nPixelId <= 268L)
                && !(46L <= nPixelId && nPixelId <= 49L)
                && (nPixelFormat & 0xFF000000L) != 0x02000000L;
            if (!bIsMono)
            {
                // For non-mono formats twelve settings must match, including convert type,
                // saturation, flip, denoise and colour correction.
                flag = this.m_objCfg.GetContrastParam() == objCfg.GetContrastParam()
                    && this.m_objCfg.GetConvertType() == objCfg.GetConvertType()
                    && this.m_objCfg.GetGammaParam() == objCfg.GetGammaParam()
                    && this.m_objCfg.GetLightnessParam() == objCfg.GetLightnessParam()
                    && this.m_objCfg.GetSaturationParam() == objCfg.GetSaturationParam()
                    && this.m_objCfg.GetSharpenParam() == objCfg.GetSharpenParam()
                    && this.m_objCfg.GetValidBit() == objCfg.GetValidBit()
                    && this.m_objCfg.IsConvertFlip() == objCfg.IsConvertFlip()
                    && this.m_objCfg.IsDefectivePixelCorrect() == objCfg.IsDefectivePixelCorrect()
                    && this.m_objCfg.IsDenoise() == objCfg.IsDenoise()
                    && this.m_objCfg.IsSharpen() == objCfg.IsSharpen()
                    && this.m_objCfg.IsColorCorrection() == objCfg.IsColorCorrection();
            }
            else
            {
                // For mono formats convert type, saturation, flip, denoise and colour correction
                // are not compared, so changing only those still counts as the same configuration.
                flag = this.m_objCfg.GetContrastParam() == objCfg.GetContrastParam()
                    && this.m_objCfg.GetGammaParam() == objCfg.GetGammaParam()
                    && this.m_objCfg.GetLightnessParam() == objCfg.GetLightnessParam()
                    && this.m_objCfg.GetSharpenParam() == objCfg.GetSharpenParam()
                    && this.m_objCfg.GetValidBit() == objCfg.GetValidBit()
                    && this.m_objCfg.IsDefectivePixelCorrect() == objCfg.IsDefectivePixelCorrect()
                    && this.m_objCfg.IsSharpen() == objCfg.IsSharpen();
            }
        }
        else
        {
            this.m_objCfg = new CImageProcessConfig(cImageProcessConfig.GetColorCorrectionParam());
        }
        bool result = flag;
        return result;
    }
    /// <summary>
    /// Reports whether the lookup table can be kept. It returns true only when a cached
    /// configuration exists and contrast, gamma and lightness all match; gamma is compared as an
    /// exact double. With no cached configuration it returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool __IsGetLutSame(IImageProcessConfig objCfg)
    {
        bool result = false;
        if (this.m_objCfg != null)
        {
            if (this.m_objCfg.GetContrastParam() != objCfg.GetContrastParam())
            {
                result = false;
                return result;
            }
            if (this.m_objCfg.GetGammaParam() != objCfg.GetGammaParam())
            {
                result = false;
                return result;
            }
            if (this.m_objCfg.GetLightnessParam() != objCfg.GetLightnessParam())
            {
                result = false;
                return result;
            }
            result = true;
        }
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    private bool __IsCalcCCParamSame(IImageProcessConfig objCfg)
    {
        checked
        {
            CImageProcessConfig cImageProcessConfig = null;
            cImageProcessConfig = (objCfg as CImageProcessConfig);
            bool flag = false;
            bool result;
            if (this.m_objCfg != null)
            {
                // GetColorCorrectionParam returns 0 when colour correction is off on the incoming
                // configuration, so switching correction off counts as a change unless the cached
                // value is already 0.
                if (this.m_nColorCorrectionParam != cImageProcessConfig.GetColorCorrectionParam())
                {
                    result = false;
                    return result;
                }
                if (this.m_objCfg.GetSaturationParam() != objCfg.GetSaturationParam())
                {
                    result = false;
                    return result;
                }
                flag = true;
            }
            result = flag;
            return result;
        }
    }
    /// <summary>
    /// Reverses the row order of the RGB24 buffer through a temporary copy, then copies the result
    /// back. With a height of 3, output row 0 gets source row 2, row 1 stays row 1, and row 2 gets
    /// source row 0.
    /// </summary>
    private unsafe void __FlipImagebuffer()
    {
        // Each row is width × 3 bytes, so a 4 × 2 image needs 24 bytes; the size is worked out in
        // 32-bit unsigned arithmetic.
        uint nBufferSize = (uint)this.m_ui64Width * (uint)this.m_ui64Hight * 3u;
        byte* pTempBuffer = (byte*)Module1.AllocateMemory(nBufferSize);
        byte* pSource = (byte*)this.m_ptrProcessRGB24;
        for (uint nRow = 0u; nRow < (uint)this.m_ui64Hight; nRow += 1u)
        {
            // Destination row nRow receives source row (height − 1 − nRow); both offsets are row
            // index × width × 3.
            Module1.memcpy((void*)(pTempBuffer + (int)(nRow * (uint)this.m_ui64Width * 3u)), (void*)(pSource + (int)((this.m_ui64Hight - nRow - 1uL) * this.m_ui64Width * 3uL)), (uint)this.m_ui64Width * 3u);
        }
        // The flipped image is written back over the original buffer, and the temporary block is
        // freed on every call.
        Module1.memcpy(this.m_ptrProcessRGB24, (void*)pTempBuffer, nBufferSize);
        if (pTempBuffer != null)
        {
            Module1.FreeMemory((void*)pTempBuffer);
            pTempBuffer = null;
        }
    }
    /// <summary>
    /// The disposing path calls ReleaseManaged and returns at once, so ReleaseUnManaged runs here
    /// only when disposing is false.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
            return;
        }
        this.ReleaseUnManaged();
    }
    /// <summary>
    /// GC.SuppressFinalize runs after the cleanup, so an object disposed explicitly is not
    /// finalised again.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Holds a native command-node pointer alongside the owning feature control; the finalizer and both
/// Dispose paths all end in ReleaseUnManaged.
/// </summary>
internal class CCommandFeature : ICommandFeature, IDisposable
{
    private unsafe ICommand* m_pCommandFeature;
    private CGXFeatureControl m_objCGXFeatureControl;
    ~CCommandFeature()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseManaged()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseUnManaged()
    {
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
            return;
        }
        this.ReleaseUnManaged();
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Same release pattern as CCommandFeature, holding an enumeration node pointer.
/// </summary>
internal class CEnumFeature : IEnumFeature, IDisposable
{
    private unsafe IEnumeration* m_pEnumFeature;
    private CGXFeatureControl m_objCGXFeatureControl;
    ~CEnumFeature()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseManaged()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseUnManaged()
    {
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
            return;
        }
        this.ReleaseUnManaged();
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Same release pattern as CCommandFeature, holding a float node pointer.
/// </summary>
internal class CFloatFeature : IFloatFeature, IDisposable
{
    private unsafe IFloat* m_pFloatFeature;
    private CGXFeatureControl m_objCGXFeatureControl;
    ~CFloatFeature()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseManaged()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseUnManaged()
    {
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
            return;
        }
        this.ReleaseUnManaged();
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
internal partial class CImageProcessConfig : IImageProcessConfig, IDisposable
{
    private GX_VALID_BIT_LIST m_emValidBits;
    private bool m_bDefectivePixelCorrect;
    private bool m_bDenoise;
    private bool m_bSharpness;
    private bool m_bFlip;
    private bool m_bColorFilter;
    private bool m_bIsColorCorrection;
    private bool m_bIsAccelerate;
    private bool m_bIsUserSetMode;
    private double m_dSharpFactor;
    private GX_BAYER_CONVERT_TYPE_LIST m_emConvertType;
    private int m_nContrastFactor;
    private double m_dGammaFactor;
    private int m_nLightnessFactor;
    private int m_nSaturationFactor;
    private long m_nColorCorrectionParam;
    /// <summary>
    /// 3×3 colour transform factor that SetUserCCParam replaces; the constructor starts it as the
    /// identity matrix, with 1 on the diagonal and 0 elsewhere.
    /// </summary>
    private COLOR_TRANSFORM_FACTOR m_stColorTransformFactor;
    /// <summary>
    /// The four native tables below are allocated by the __Set…, __CalcCCParam and __GetLut helpers
    /// and freed only in ReleaseManaged.
    /// </summary>
    private unsafe void* m_pGammaLut;
    private unsafe void* m_pContrasrLut;
    private unsafe short* m_parrCC;
    private unsafe byte* m_pProLut;
    private ushort m_nLutLength;
    private object m_objLock;
    /// <summary>
    /// Starts with default settings, builds the gamma and contrast tables, the colour-correction
    /// values and the combined lookup table, in that order. Defaults are valid bits 0–7, neighbour
    /// Bayer conversion, gamma 1.0, contrast and lightness 0, saturation 64, sharpen factor 0.1,
    /// and colour correction on.
    /// </summary>
    public unsafe CImageProcessConfig(long nColorCorrectionParam)
    {
        this.m_emValidBits = GX_VALID_BIT_LIST.GX_BIT_0_7;
        this.m_bDefectivePixelCorrect = false;
        this.m_bDenoise = false;
        this.m_bSharpness = false;
        this.m_bFlip = false;
        this.m_bIsColorCorrection = true;
        this.m_bIsAccelerate = false;
        this.m_bIsUserSetMode = false;
        this.m_dSharpFactor = 0.1;
        this.m_emConvertType = GX_BAYER_CONVERT_TYPE_LIST.GX_RAW2RGB_NEIGHBOUR;
        this.m_nContrastFactor = 0;
        this.m_dGammaFactor = 1.0;
        this.m_nLightnessFactor = 0;
        this.m_nSaturationFactor = 64;
        this.m_nColorCorrectionParam = nColorCorrectionParam;
        this.m_pGammaLut = null;
        this.m_pContrasrLut = null;
        this.m_parrCC = null;
        this.m_pProLut = null;
        this.m_nLutLength = 0;
        this.m_objLock = new object();
        this.m_stColorTransformFactor.fGain00 = 1f;
        this.m_stColorTransformFactor.fGain01 = 0f;
        this.m_stColorTransformFactor.fGain02 = 0f;
        this.m_stColorTransformFactor.fGain10 = 0f;
        this.m_stColorTransformFactor.fGain11 = 1f;
        this.m_stColorTransformFactor.fGain12 = 0f;
        this.m_stColorTransformFactor.fGain20 = 0f;
        this.m_stColorTransformFactor.fGain21 = 0f;
        this.m_stColorTransformFactor.fGain22 = 1f;
        this.__SetGammatLut();
        this.__SetContrastLut();
        this.__CalcCCParam();
        this.__GetLut();
    }
    /// <summary>
    /// The native tables are freed by ReleaseManaged, so the finalizer takes that path too.
    /// </summary>
    ~CImageProcessConfig()
    {
        this.ReleaseManaged();
    }
    private unsafe void ReleaseManaged()
    {
        // The lock is the same object that GetMutex hands out, so a caller holding it keeps the
        // tables from being freed while it reads them.
        lock (this.m_objLock)
        {
            // Each pointer is set to null after it is freed, so a second release, such as Dispose
            // followed by the finalizer, skips that table.
            if (null != this.m_parrCC)
            {
                Module1.FreeMemory((void*)this.m_parrCC);
                this.m_parrCC = null;
            }
            if (null != this.m_pProLut)
            {
                Module1.FreeMemory((void*)this.m_pProLut);
                this.m_pProLut = null;
            }
            if (null != this.m_pContrasrLut)
            {
                Module1.FreeMemory(this.m_pContrasrLut);
                this.m_pContrasrLut = null;
            }
            if (null != this.m_pGammaLut)
            {
                Module1.FreeMemory(this.m_pGammaLut);
                this.m_pGammaLut = null;
            }
            this.ReleaseUnManaged();
        }
    }
    private void ReleaseUnManaged()
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsColorCorrection()
    {
        bool result = this.m_bIsColorCorrection;
        return result;
    }
    public virtual GX_VALID_BIT_LIST GetValidBit()
    {
        GX_VALID_BIT_LIST result = this.m_emValidBits;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsDefectivePixelCorrect()
    {
        bool result = this.m_bDefectivePixelCorrect;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsSharpen()
    {
        bool result = this.m_bSharpness;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsAccelerate()
    {
        bool result = this.m_bIsAccelerate;
        return result;
    }
    public virtual double GetSharpenParam()
    {
        double result = this.m_dSharpFactor;
        return result;
    }
    public virtual int GetContrastParam()
    {
        int result = this.m_nContrastFactor;
        return result;
    }
    public virtual double GetGammaParam()
    {
        double result = this.m_dGammaFactor;
        return result;
    }
    public virtual int GetLightnessParam()
    {
        int result = this.m_nLightnessFactor;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsDenoise()
    {
        bool result = this.m_bDenoise;
        return result;
    }
    public virtual int GetSaturationParam()
    {
        int result = this.m_nSaturationFactor;
        return result;
    }
    public virtual GX_BAYER_CONVERT_TYPE_LIST GetConvertType()
    {
        GX_BAYER_CONVERT_TYPE_LIST result = this.m_emConvertType;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsConvertFlip()
    {
        bool result = this.m_bFlip;
        return result;
    }
    public virtual void Destory()
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsColorFilter()
    {
        bool result = this.m_bColorFilter;
        return result;
    }
    /// <summary>
    /// Yields 0 whenever colour correction is turned off, whatever value was passed to the
    /// constructor. A config built with 5 gives 5 while correction is on and 0 once it is off.
    /// </summary>
    public long GetColorCorrectionParam()
    {
        long result;
        if (this.m_bIsColorCorrection)
        {
            result = this.m_nColorCorrectionParam;
        }
        else
        {
            result = 0L;
        }
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsUserSetCCParam()
    {
        bool result = this.m_bIsUserSetMode;
        return result;
    }
    /// <summary>
    /// Stores the new matrix and recomputes the colour-correction values at once; m_bIsUserSetMode
    /// is left as it was.
    /// </summary>
    public virtual void SetUserCCParam(COLOR_TRANSFORM_FACTOR stColorTransformFactor)
    {
        this.m_stColorTransformFactor = stColorTransformFactor;
        this.__CalcCCParam();
    }
    public virtual COLOR_TRANSFORM_FACTOR GetUserCCParam()
    {
        COLOR_TRANSFORM_FACTOR result = this.m_stColorTransformFactor;
        return result;
    }
    /// <summary>
    /// Returns the native table pointer without copying it; after ReleaseManaged the field is null,
    /// so the result is IntPtr.Zero.
    /// </summary>
    public unsafe virtual IntPtr GetGammatLut()
    {
        IntPtr intPtr = new IntPtr(this.m_pGammaLut);
        return intPtr;
    }
    public unsafe virtual IntPtr GetContrastLut()
    {
        IntPtr intPtr = new IntPtr(this.m_pContrasrLut);
        return intPtr;
    }
    /// <summary>
    /// Callers lock on the returned object to keep reading the tables while nothing frees them.
    /// </summary>
    public virtual object GetMutex()
    {
        object result = this.m_objLock;
        return result;
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
            return;
        }
        this.ReleaseUnManaged();
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Same release pattern as CCommandFeature, holding a string node pointer.
/// </summary>
internal class CStringFeature : IStringFeature, IDisposable
{
    private unsafe IString* m_pStringFeature;
    private CGXFeatureControl m_objCGXFeatureControl;
    ~CStringFeature()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseManaged()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseUnManaged()
    {
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
            return;
        }
        this.ReleaseUnManaged();
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
internal partial class CGXStream : IGXStream, IDisposable
{
    private unsafe boost.DataStreamHandle* m_pobjCDataStreamPointer;
    private unsafe CFeatureControl* m_pobjCFeatureControl;
    private unsafe CFeatureControl* m_objLocalCCFeatureControl;
    /// <summary>
    /// Single event object through which the capture callback and the ImageGrab handler are
    /// registered, and which supplies the ACK thread ID.
    /// </summary>
    private CCLRNewBufferEvent m_objCCLRNewBufferEvent;
    private int m_emDeviceAccessMode;
    private GX_DEVICE_CLASS_LIST m_emDeviceType;
    private long m_nPayloadSize;
    private bool m_bIsStartGrab;
    /// <summary>
    /// Each flag records a registration, so registering again first undoes the old one and only one
    /// capture callback and one ImageGrab handler are active at a time.
    /// </summary>
    private bool m_bIsRegisterCaptureCallback;
    private bool m_bIsRegisterImageGrabEvent;
    private CGXFeatureControl m_objCGXFeatureControl;
    /// <summary>
    /// Event objects whose threads the stream waits for; __WaitAllThreadStop and __DeleteThreadStop
    /// empty it.
    /// </summary>
    private List<CCLRNewBufferEvent> m_listNewBufferEvent;
    private unsafe TLClass.CLock* m_pLock;
    /// <summary>
    /// Adding a handler replaces any handler already registered. Removing ignores the handler
    /// passed in, unregisters the current one, and throws CGalaxyException with code −1 while
    /// capture is running.
    /// </summary>
    public virtual event EventHandler<IGrabEventArgs> ImageGrab
    {
        add
        {
            this.__RegisterImageGrabEvent(value);
        }
        remove
        {
            if (this.m_bIsStartGrab)
            {
                throw new CGalaxyException(-1, "{Can't unregister ImageGrab event after start capture}");
            }
            this.__UnregisterImageGrabEvent();
        }
    }
    ~CGXStream()
    {
        this.ReleaseUnManaged();
    }
    private void ReleaseManaged()
    {
        this.ReleaseUnManaged();
    }
    public int GetACKThreadID()
    {
        int result = this.m_objCCLRNewBufferEvent.GetNewBufferEventThreadID();
        return result;
    }
    /// <summary>
    /// A second registration unregisters the earlier callback before storing the new callback and
    /// its user parameter.
    /// </summary>
    private void __RegisterCaptureCallback(object objUserParam, CaptureDelegate delCaptureFun)
    {
        if (this.m_bIsRegisterCaptureCallback)
        {
            this.__UnregisterCaptureCallback();
        }
        this.m_objCCLRNewBufferEvent.RegisterCaptureCallback(objUserParam, delCaptureFun);
        this.m_bIsRegisterCaptureCallback = true;
    }
    /// <summary>
    /// The null check lets this run while the event object is absent; the flag is cleared either
    /// way.
    /// </summary>
    private void __UnregisterCaptureCallback()
    {
        if (this.m_objCCLRNewBufferEvent != null)
        {
            this.m_objCCLRNewBufferEvent.UnregisterCaptureCallback();
        }
        this.m_bIsRegisterCaptureCallback = false;
    }
    private void __RegisterImageGrabEvent(EventHandler<IGrabEventArgs> handler)
    {
        if (this.m_bIsRegisterImageGrabEvent)
        {
            this.__UnregisterImageGrabEvent();
        }
        this.m_objCCLRNewBufferEvent.RegisterImageGrabEvent(handler);
        this.m_bIsRegisterImageGrabEvent = true;
    }
    private void __UnregisterImageGrabEvent()
    {
        this.m_objCCLRNewBufferEvent.UnregisterImageGrabEvent();
        this.m_bIsRegisterImageGrabEvent = false;
    }
    /// <summary>
    /// Blocks until every listed thread has ended, since Join has no timeout here, then empties the
    /// list.
    /// </summary>
    private void __WaitAllThreadStop()
    {
        for (uint num = 0u; num < this.m_listNewBufferEvent.Count; num += 1u)
        {
            this.m_listNewBufferEvent[(int)num].GetNewBufferEventThreadHandle().Join();
            this.m_listNewBufferEvent[(int)num] = null;
        }
        this.m_listNewBufferEvent.Clear();
    }
    /// <summary>
    /// Checks each thread with a 10 ms Join and drops only those that have finished; threads still
    /// running stay listed for a later call.
    /// </summary>
    private void __DeleteThreadStop()
    {
        checked
        {
            // Walking from the end keeps the indices still to be visited unchanged when an entry
            // is removed.
            for (int i = this.m_listNewBufferEvent.Count - 1; i >= 0; i--)
            {
                bool flag = this.m_listNewBufferEvent[i].GetNewBufferEventThreadHandle().Join(10);
                if (flag)
                {
                    this.m_listNewBufferEvent[i] = null;
                    this.m_listNewBufferEvent.Remove(this.m_listNewBufferEvent[i]);
                }
            }
        }
    }
    /// <summary>
    /// ReleaseManaged itself calls ReleaseUnManaged, so both branches end in ReleaseUnManaged.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
        }
        else
        {
            this.ReleaseUnManaged();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}

/*
 * Holds one captured frame's metadata and its raw buffer pointer. Setters fill these values and
 * the IFrameData getters return them unchanged. It also caches the image-processing settings last
 * applied in m_objCfg. __MonoProcess and __ColorProcess rerun processing only when
 * __IsCfgParamSame finds a difference or m_bIsUpdateImgProcess forces it. __GetMonoImgProcess and
 * __GetColorImgProcess fill native parameter structs with flags and with pointers to the LUT and
 * the colour-correction table. Under the same rule, __GetLut and __CalcCCParam rebuild those
 * tables first. __FlipImagebuffer reverses the row order of the processed RGB24 buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GxIAPINET;



internal partial class CFrameData : GxIAPINET.IFrameData, IDisposable
{
    // FrameData status
    GX_FRAME_STATUS_LIST m_emFrameStatus;
    UInt64				 m_ui64PayloadSize;
    UInt64				 m_ui64Width;
    UInt64				 m_ui64Hight;
    UInt64				 m_ui64FrameID;
    UInt64				 m_ui64TimeStamp;
    GX_PIXEL_FORMAT_ENTRY m_emPixelFormatEntry;


    /// <summary>
    /// Start of the frame's pixel data. GetBuffer hands out this address, not a copy.
    /// </summary>
    unsafe void* m_ptrBuffer;
    unsafe void* m_ptrBufferbit8;
    unsafe void* m_ptrConvertRGB24;

    unsafe void* m_ptrTempBufferbit8;
    unsafe void* m_ptrProcessbit8;
    unsafe void* m_ptrProcessRGB24;

    GX_VALID_BIT_LIST                    m_emValidBits8;
    GX_VALID_BIT_LIST                    m_emValidBits24;
    GX_BAYER_CONVERT_TYPE_LIST           m_emConvertType24;
    Boolean                              m_bFlip24;

   

    private IImageProcessConfig  m_objCfg;
    /// <summary>
    /// The colour-correction table and the LUT are owned here. The process structs receive these
    /// pointers, so the memory must outlive any use of those structs.
    /// </summary>
    private unsafe Int16* m_parrCC;
    private unsafe byte* m_pProLut;

    /// <summary>
    /// __IsCalcCCParamSame compares the incoming colour-correction value against this field, not
    /// against m_objCfg.
    /// </summary>
    private Int64 m_nColorCorrectionParam;
    private UInt16 m_nLutLength;
    private Object m_objLock;
    private Boolean m_bIsUpdateToRaw8;
    private Boolean m_bIsUpdateToRGB24;
    /// <summary>
    /// Forces a full recompute once. __MonoProcess and __ColorProcess clear it only after
    /// processing has run.
    /// </summary>
    private Boolean m_bIsUpdateImgProcess;

    private unsafe DX_IMAGE_FORMAT_CONVERT_HANDLE_* m_hImgFormatConvert;

    /// <summary>
    /// Does nothing, so Dispose(false) releases nothing.
    /// </summary>
    private void __finalize_()
    {
    }


    public GX_FRAME_STATUS_LIST GetStatus()
    {

        GX_FRAME_STATUS_LIST m_emStautsList = m_emFrameStatus;
        return m_emStautsList;
    }

    public UInt64 GetPayloadSize()
    {

        UInt64 ui64PayloadSize = m_ui64PayloadSize;
        return ui64PayloadSize;
    }

    public UInt64 GetWidth()
    {
        UInt64 ui64Width = m_ui64Width;
        return ui64Width;
    }

    public UInt64 GetHeight()
    {
        UInt64 ui64Hight = m_ui64Hight;
        return ui64Hight;
    }

    public GX_PIXEL_FORMAT_ENTRY GetPixelFormat()
    {
        GX_PIXEL_FORMAT_ENTRY emPixelFormatEntry = m_emPixelFormatEntry;
        return emPixelFormatEntry;
    }

    public UInt64 GetFrameID()
    {

        UInt64 ui64FrameID = m_ui64FrameID;
        return ui64FrameID;
    }

    public UInt64 GetTimeStamp()
    {

        UInt64 ui64TimeStamp = m_ui64TimeStamp;
        return ui64TimeStamp;
    }

    public unsafe IntPtr GetBuffer()
    {
        IntPtr ptrBuffer;
        // Wraps the stored address in an IntPtr without copying; a null pointer gives IntPtr.Zero.
        ptrBuffer = new IntPtr(m_ptrBuffer);
        return ptrBuffer;
    }
    
    //内部函数
    public void SetStatus(GX_FRAME_STATUS_LIST emFrameStatus)
    {
        // Setters store values without any check, and each getter returns exactly what was stored.
        m_emFrameStatus = emFrameStatus;
        
        
    }

    public void SetPayloadSize(UInt64 ui64PayloadSize)
    {
        m_ui64PayloadSize = ui64PayloadSize;

    }

    public void SetWidth(UInt64 ui64Width)
    {
        m_ui64Width = ui64Width;

    }

    public void SetHeight(UInt64 ui64Hight)
    {
        m_ui64Hight = ui64Hight;

    }

    public void SetPixelFormat(GX_PIXEL_FORMAT_ENTRY emPixelFormatEntry)
    {
        m_emPixelFormatEntry = emPixelFormatEntry;

    }

    public void SetFrameID(UInt64 ui64FrameID)
    {
        m_ui64FrameID = ui64FrameID;

    }

    public void SetTimeStamp(UInt64 ui64TimeStamp)
    {
        m_ui64TimeStamp = ui64TimeStamp;

    }

   //获得彩色图像的像素格式  (把不是彩色图像的设为none)
    private unsafe tagDX_PIXEL_COLOR_FILTER __GetPixelColorFilter()
    {


        tagDX_PIXEL_COLOR_FILTER emPixelColorFilter;
        // The Bayer order alone picks the filter, whatever the bit depth, so BAYER_GB8 and
        // BAYER_GB12 both give GBRG. Every other format gives NONE.
        switch (m_emPixelFormatEntry)
        {

            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG16:

                emPixelColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_RGGB;
                break;

            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB16:

                emPixelColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_GBRG;
                break;

            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR16:

                emPixelColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_GRBG;
                break;

            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG8:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG10:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG12:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG14:
            case GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG16:

                emPixelColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_BGGR;
                break;

            default:
                emPixelColorFilter = tagDX_PIXEL_COLOR_FILTER.DX_PIXEL_COLOR_FILTER_NONE;
                break;
        }

        return emPixelColorFilter;
    }


    //判断是否是8位图像
    unsafe private bool __IsPixelFormat8()
    {

        bool bIsPixelFormat8 = false;

        //获取图像的位数
        UInt32 nPixelBits = (UInt32)m_emPixelFormatEntry & 0x00FF0000;

        //如果结果是8位图像
        if (0x00080000 == nPixelBits)
        {
            bIsPixelFormat8 = true;

        }

        return bIsPixelFormat8;
    }

    //判断图像处理参数是否相同
    private bool __IsCfgParamSame(GxIAPINET.IImageProcessConfig objCfg)
    {
        // The argument must be a CImageProcessConfig, because the first-call branch dereferences
        // the cast result.
        CImageProcessConfig objCImageProcessConfig = null;
        objCImageProcessConfig = objCfg as CImageProcessConfig;
        bool bIsSame = false;

        // On the first call no config is stored yet. The result is false, so processing runs, and
        // a new stored config is built from the colour-correction parameter alone.
        if (null != m_objCfg)
        {
            UInt32 nPixelFormat = (UInt32)m_emPixelFormatEntry;
            // The low 16 bits form the format id. For 0x01080001 the top byte is 0x01 and the id
            // is 1, so that value counts as mono.
            UInt32 nPixelId = nPixelFormat & 0xFFFF;
            bool bIsMono = false;

            //判断是否是黑白图像
            if ((nPixelFormat & 0xFF000000) == 0x01000000)
            {
                // A format counts as mono only when the top byte is 0x01 and the id lies outside
                // the Bayer ids 8 to 19, 46 to 49 and 265 to 268. The inner check against 0x02 can
                // never fail once the top byte equals 0x01.
                if ((nPixelId < 8 || nPixelId > 19)
                    && !(nPixelId >= 265 && nPixelId <= 268)
                    && !(nPixelId >= 46 && nPixelId <= 49))
                {
                    if ((nPixelFormat & 0xFF000000) != 0x02000000)
                    {
                        bIsMono = true;
                    }
                }
            }

            // Colour frames compare all twelve settings, while mono frames compare only seven. So
            // changing saturation, denoise, flip, convert type or colour correction on a mono
            // frame does not trigger reprocessing.
            if (!bIsMono)
            {
                bIsSame = m_objCfg.GetContrastParam() == objCfg.GetContrastParam()
                    && m_objCfg.GetConvertType() == objCfg.GetConvertType()
                    && m_objCfg.GetGammaParam() == objCfg.GetGammaParam()
                    && m_objCfg.GetLightnessParam() == objCfg.GetLightnessParam()
                    && m_objCfg.GetSaturationParam() == objCfg.GetSaturationParam()
                    && m_objCfg.GetSharpenParam() == objCfg.GetSharpenParam()
                    && m_objCfg.GetValidBit() == objCfg.GetValidBit()
                    && m_objCfg.IsConvertFlip() == objCfg.IsConvertFlip()
                    && m_objCfg.IsDefectivePixelCorrect() == objCfg.IsDefectivePixelCorrect()
                    && m_objCfg.IsDenoise() == objCfg.IsDenoise()
                    && m_objCfg.IsSharpen() == objCfg.IsSharpen()
                    && m_objCfg.IsColorCorrection() == objCfg.IsColorCorrection();
            }
            else
            {
                bIsSame = m_objCfg.GetContrastParam() == objCfg.GetContrastParam()
                    && m_objCfg.GetGammaParam() == objCfg.GetGammaParam()
                    && m_objCfg.GetLightnessParam() == objCfg.GetLightnessParam()
                    && m_objCfg.GetSharpenParam() == objCfg.GetSharpenParam()
                    && m_objCfg.GetValidBit() == objCfg.GetValidBit()
                    && m_objCfg.IsDefectivePixelCorrect() == objCfg.IsDefectivePixelCorrect()
                    && m_objCfg.IsSharpen() == objCfg.IsSharpen();
            }
        }
        else
        {
            m_objCfg = new CImageProcessConfig(objCImageProcessConfig.GetColorCorrectionParam());
        }

        return bIsSame;
    }

    //判断lut参数是否相同
    private bool __IsGetLutSame(GxIAPINET.IImageProcessConfig objCfg)
    {
        bool bIsSame = false;
        if (null != m_objCfg)
        {
            // The LUT depends only on contrast, gamma and lightness. The result is false while no
            // config is stored.
            bIsSame = m_objCfg.GetContrastParam() == objCfg.GetContrastParam()
                && m_objCfg.GetGammaParam() == objCfg.GetGammaParam()
                && m_objCfg.GetLightnessParam() == objCfg.GetLightnessParam();
        }
        return bIsSame;
    }

    //判断颜色校正参数是否相同
    private bool __IsCalcCCParamSame(GxIAPINET.IImageProcessConfig objCfg)
    {
        CImageProcessConfig objCImageProcessConfig = null;
        objCImageProcessConfig = objCfg as CImageProcessConfig;
        bool bIsSame = false;
        if (null != m_objCfg)
        {
            // Only the colour-correction value and saturation decide whether the table is rebuilt.
            // Here too the argument must be a CImageProcessConfig.
            bIsSame = m_nColorCorrectionParam == objCImageProcessConfig.GetColorCorrectionParam()
                && m_objCfg.GetSaturationParam() == objCfg.GetSaturationParam();
        }
        return bIsSame;
    }

    //获取lut
    private void __GetLut(GxIAPINET.IImageProcessConfig objCfg)
    {
        // While the update flag is set, the LUT is rebuilt without comparing settings. Otherwise
        // it is rebuilt only when contrast, gamma or lightness has changed, and m_pProLut is kept
        // as is.
        if (m_bIsUpdateImgProcess)
        {
            __GetLutProcess(objCfg);
        }
        else if (!__IsGetLutSame(objCfg))
        {
            __GetLutProcess(objCfg);
        }
    }

    //计算颜色校正参数
    private void __CalcCCParam(GxIAPINET.IImageProcessConfig objCfg)
    {
        // The colour-correction table follows the same rule as the LUT.
        if (m_bIsUpdateImgProcess)
        {
            __CalcCCParamProcess(objCfg);
        }
        else if (!__IsCalcCCParamSame(objCfg))
        {
            __CalcCCParamProcess(objCfg);
        }
    }

    //黑白图像色彩处理
    unsafe private void __GetMonoImgProcess(GxIAPINET.IImageProcessConfig objCfg, MONO_IMG_PROCESS* stMonoImgProcess)
    {


        CImageProcessConfig objCImageProcessConfig = null;
        objCImageProcessConfig = objCfg as CImageProcessConfig;
        // The LUT must be current before its length and pointer are copied into the struct below.
        __GetLut(objCfg);

        //加速模式下
        stMonoImgProcess->bIsAccelerate = objCImageProcessConfig.IsAccelerate();
        stMonoImgProcess->bIsDefectivePixelCorrect = objCfg.IsDefectivePixelCorrect();
        stMonoImgProcess->bIsSharpen = objCfg.IsSharpen();
        stMonoImgProcess->dSharpenParam = (float)objCfg.GetSharpenParam();


        stMonoImgProcess->nLutLength = m_nLutLength;
        stMonoImgProcess->pLut = m_pProLut;

    }

    //彩色图像色彩处理
    unsafe private void __GetColorImgProcess(GxIAPINET.IImageProcessConfig objCfg, COLOR_IMG_PROCESS* stColorImgProcess)
    {

        CImageProcessConfig objCImageProcessConfig = null;
        objCImageProcessConfig = objCfg as CImageProcessConfig;
        tagDX_PIXEL_COLOR_FILTER emPixelFormat;
        // The convert type is carried over by its numeric value from the config's enum into the DX
        // enum.
        tagDX_BAYER_CONVERT_TYPE emBayerType = (tagDX_BAYER_CONVERT_TYPE)(objCfg.GetConvertType());
        emPixelFormat = __GetPixelColorFilter();

        // Both tables are refreshed before the struct takes m_nLutLength, m_parrCC and m_pProLut.
        __GetLut(objCfg);
        __CalcCCParam(objCfg);

        //加速模式下
        stColorImgProcess->bIsAccelerate = objCImageProcessConfig.IsAccelerate();
        stColorImgProcess->bIsDefectivePixelCorrect = objCfg.IsDefectivePixelCorrect();
        stColorImgProcess->bIsDenoise = objCfg.IsDenoise();
        stColorImgProcess->bIsFlip = objCfg.IsConvertFlip();
        stColorImgProcess->bIsSharpen = objCfg.IsSharpen();

        stColorImgProcess->emBayerType = emBayerType;
        stColorImgProcess->emPixelFormat = emPixelFormat;

        stColorImgProcess->dSharpenParam = (float)objCfg.GetSharpenParam();

        //局部去噪
        stColorImgProcess->ui8Type = 18;

        stColorImgProcess->nLutLength = m_nLutLength;

        // The struct only refers to tables this object owns; nothing is copied.
        stColorImgProcess->pCCLut = m_parrCC;
        stColorImgProcess->pGLut = m_pProLut;

    }

    //处理图像
    unsafe private void __MonoProcess(GxIAPINET.IImageProcessConfig objCfg)
    {


        bool bIsCfgParamSame = false;
        // This runs first because on the first call it creates m_objCfg, which the later LUT
        // comparisons read.
        bIsCfgParamSame = __IsCfgParamSame(objCfg);

        //判断是否需要重新计算lut
        if (m_bIsUpdateImgProcess)
        {
            __MonoImgProcess(objCfg);
            m_bIsUpdateImgProcess = false;
        }
        else if (!bIsCfgParamSame)
        {
            __MonoImgProcess(objCfg);
        }


        return;
    }

    //彩色图像处理
    unsafe void __ColorProcess(GxIAPINET.IImageProcessConfig objCfg)
    {


        bool bIsCfgParamSame = false;
        // The same order applies to colour frames: compare first, which may create m_objCfg, then
        // process and clear the flag.
        bIsCfgParamSame = __IsCfgParamSame(objCfg);

        //判断是否需要重新计算lut
        if (m_bIsUpdateImgProcess)
        {
            __ColorImgProcess(objCfg);
            m_bIsUpdateImgProcess = false;
        }
        else if (!bIsCfgParamSame)
        {
            __ColorImgProcess(objCfg);
        }
        return;
    }



    unsafe private void __FlipImagebuffer()
    {

        UInt32 i;
        //临时buffer  nSizeChannel为临时buffer大小 
        UInt32 nSizeChannel;
        byte* pBufferTemp;
        // The temporary buffer holds the whole RGB24 image at 3 bytes per pixel; for example, 640
        // × 480 gives 921600 bytes.
        nSizeChannel = (UInt32)m_ui64Width * (UInt32)m_ui64Hight * 3;

        pBufferTemp = (byte*)(Marshal.AllocHGlobal((int)nSizeChannel));


        //首地址
        byte* pBuffer = (byte*)m_ptrProcessRGB24;
        //翻转buffer
        for (i = 0; i < (UInt32)m_ui64Hight; i++)
        {
            __CopyMemory(pBufferTemp + i * (UInt32)m_ui64Width * 3
                                , pBuffer + (m_ui64Hight - i - 1) * m_ui64Width * 3, (UInt32)m_ui64Width * 3);

        }
        // Copying the whole image back turns the flip into an in-place change of
        // m_ptrProcessRGB24; the temporary buffer is then freed.
        __CopyMemory(pBuffer, pBufferTemp, nSizeChannel);
        if (IntPtr.Zero != (IntPtr)pBufferTemp)
        {
            Marshal.FreeHGlobal((IntPtr)pBufferTemp);
            pBufferTemp = null;
        }

        return;
    }

    //内存拷贝
    unsafe private static void __CopyMemory(byte* pDst, byte* pSrc, UInt32 nSize)
    {
        // Copies forward byte by byte; a size of 0 copies nothing. The flip always passes two
        // separate regions.
        for (UInt32 j = 0; j < nSize; j++)
        {
            pDst[j] = pSrc[j];
        }
    }




    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        // Dispose(true) runs __dispose_, Dispose(false) runs __finalize_, and the public Dispose
        // then suppresses finalization.
        if (bDisposing)
        {
            __dispose_();
        }
        else
        {
            __finalize_();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

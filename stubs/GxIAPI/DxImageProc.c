/* Stand-in for the camera vendor's pixel-format converter DxImageProc (a native library not to be
 * had here): mono 8 to 16 bits to MONO8, Bayer 8 to 16 bits to BGR8 by demosaicing each 2x2 cell,
 * and RGB8 to BGR8. Only the functions that GxMyDevice calls are here. */
#include <stdlib.h>

#include "gxstub_formats.h"

enum
{
    DX_OK = 0,
    DX_PARAMETER_INVALID = -101,
    DX_PARAMETER_OUT_OF_BOUND = -102,
    DX_NOT_ENOUGH_SYSTEM_MEMORY = -103,
    DX_STATUS_NOT_SUPPORTED = -105,
};

typedef struct
{
    int32_t output_format;
    int32_t valid_bits;
} Converter;

int32_t DxImageFormatConvertCreate(Converter **phandle)
{
    if (!phandle)
        return DX_PARAMETER_INVALID;
    *phandle = calloc(1, sizeof(Converter));
    if (!*phandle)
        return DX_NOT_ENOUGH_SYSTEM_MEMORY;
    (*phandle)->output_format = GX_PIXEL_FORMAT_BGR8;
    return DX_OK;
}

int32_t DxImageFormatConvertDestroy(Converter *handle)
{
    if (!handle)
        return DX_PARAMETER_INVALID;
    free(handle);
    return DX_OK;
}

int32_t DxImageFormatConvertSetOutputPixelFormat(Converter *handle, int32_t emPixelFormat)
{
    if (!handle)
        return DX_PARAMETER_INVALID;
    if (emPixelFormat != GX_PIXEL_FORMAT_MONO8 && emPixelFormat != GX_PIXEL_FORMAT_BGR8)
        return DX_STATUS_NOT_SUPPORTED;
    handle->output_format = emPixelFormat;
    return DX_OK;
}

int32_t DxImageFormatConvertSetValidBits(Converter *handle, int32_t emValidBits)
{
    if (!handle)
        return DX_PARAMETER_INVALID;
    if (emValidBits < 0 || emValidBits > 8)
        return DX_PARAMETER_OUT_OF_BOUND;
    handle->valid_bits = emValidBits;
    return DX_OK;
}

int32_t DxImageFormatConvertGetBufferSizeForConversion(Converter *handle, int32_t emPixelFormat, uint32_t nImgWidth, uint32_t nImgHeight, int32_t *pBufferSize)
{
    if (!handle || !pBufferSize)
        return DX_PARAMETER_INVALID;
    if (emPixelFormat != GX_PIXEL_FORMAT_MONO8 && emPixelFormat != GX_PIXEL_FORMAT_BGR8)
        return DX_STATUS_NOT_SUPPORTED;
    *pBufferSize = (int32_t)(nImgWidth * nImgHeight * (emPixelFormat == GX_PIXEL_FORMAT_BGR8 ? 3 : 1));
    return DX_OK;
}

/* One sample as 8 bits: the valid-bit window of a deeper sample, saturated. */
static unsigned char sample8(const unsigned char *in, const PixelFormatInfo *f, size_t index, int valid_bits)
{
    if (f->depth == 8)
        return in[index];
    unsigned value = (in[2 * index] | in[2 * index + 1] << 8) >> valid_bits;
    return value > 255 ? 255 : (unsigned char)value;
}

int32_t DxImageFormatConvert(Converter *handle, const unsigned char *pInputBuffer, int32_t nInBufferSize,
                             unsigned char *pOutputBuffer, int32_t nOutBufferSize, int32_t emInPixelFormat,
                             uint32_t nImgWidth, uint32_t nImgHeight, int32_t bFlip)
{
    if (!handle || !pInputBuffer || !pOutputBuffer || nImgWidth < 2 || nImgHeight < 2)
        return DX_PARAMETER_INVALID;
    const PixelFormatInfo *f = pixel_format_by_value(emInPixelFormat);
    int to_mono = handle->output_format == GX_PIXEL_FORMAT_MONO8;
    if (!f || !(to_mono ? f->kind == KIND_MONO : f->kind == KIND_BAYER || (f->kind == KIND_RGB && f->depth == 8)))
        return DX_STATUS_NOT_SUPPORTED;
    size_t w = nImgWidth, h = nImgHeight;
    if ((size_t)nInBufferSize < w * h * pixel_bytes(f) || (size_t)nOutBufferSize < w * h * (to_mono ? 1 : 3))
        return DX_PARAMETER_INVALID;
    for (size_t y = 0; y < h; y++)
    {
        unsigned char *row = pOutputBuffer + (bFlip ? h - 1 - y : y) * w * (to_mono ? 1 : 3);
        for (size_t x = 0; x < w; x++)
        {
            if (to_mono)
            {
                row[x] = sample8(pInputBuffer, f, y * w + x, handle->valid_bits);
                continue;
            }
            unsigned char *bgr = row + 3 * x;
            if (f->kind == KIND_RGB)
            {
                bgr[0] = pInputBuffer[3 * (y * w + x) + 2];
                bgr[1] = pInputBuffer[3 * (y * w + x) + 1];
                bgr[2] = pInputBuffer[3 * (y * w + x)];
                continue;
            }
            /* The 2x2 cell holding the pixel, moved inside the image at an odd edge. */
            size_t x0 = (x & ~(size_t)1) + 1 < w ? x & ~(size_t)1 : w - 2;
            size_t y0 = (y & ~(size_t)1) + 1 < h ? y & ~(size_t)1 : h - 2;
            unsigned red = 0, green = 0, blue = 0;
            for (int i = 0; i < 4; i++)
            {
                size_t cx = x0 + (i & 1), cy = y0 + (i >> 1);
                unsigned value = sample8(pInputBuffer, f, cy * w + cx, handle->valid_bits);
                char colour = f->bayer[(cy & 1) * 2 + (cx & 1)];
                if (colour == 'R')
                    red = value;
                else if (colour == 'B')
                    blue = value;
                else
                    green += value;
            }
            bgr[0] = (unsigned char)blue;
            bgr[1] = (unsigned char)((green + 1) / 2);
            bgr[2] = (unsigned char)red;
        }
    }
    return DX_OK;
}

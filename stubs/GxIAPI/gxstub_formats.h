/* Stand-in for the camera vendor's libraries: the pixel formats that the camera stand-in renders
 * and the converter stand-in reads, with the values of GX_PIXEL_FORMAT_ENTRY in GxMyDevice.cs. */
#ifndef GXSTUB_FORMATS_H
#define GXSTUB_FORMATS_H

#include <stdint.h>
#include <string.h>

#define GX_PIXEL_FORMAT_MONO8 0x01080001
#define GX_PIXEL_FORMAT_BGR8 0x02180015

enum { KIND_MONO, KIND_BAYER, KIND_RGB, KIND_BGR };

typedef struct
{
    const char *name;   /* GX_PIXEL_FORMAT_ENTRY name without its prefix */
    int32_t value;
    int kind;
    int depth;          /* valid bits of a sample; deeper than 8 is one 16-bit word */
    const char *bayer;  /* colour at (0,0), (1,0), (0,1), (1,1) of each 2x2 cell */
} PixelFormatInfo;

static const PixelFormatInfo PIXEL_FORMATS[] = {
    {"MONO8", 0x01080001, KIND_MONO, 8, 0},
    {"MONO10", 0x01100003, KIND_MONO, 10, 0},
    {"MONO12", 0x01100005, KIND_MONO, 12, 0},
    {"MONO14", 0x01100025, KIND_MONO, 14, 0},
    {"MONO16", 0x01100007, KIND_MONO, 16, 0},
    {"BAYER_GR8", 0x01080008, KIND_BAYER, 8, "GRBG"},
    {"BAYER_RG8", 0x01080009, KIND_BAYER, 8, "RGGB"},
    {"BAYER_GB8", 0x0108000A, KIND_BAYER, 8, "GBRG"},
    {"BAYER_BG8", 0x0108000B, KIND_BAYER, 8, "BGGR"},
    {"BAYER_GR10", 0x0110000C, KIND_BAYER, 10, "GRBG"},
    {"BAYER_RG10", 0x0110000D, KIND_BAYER, 10, "RGGB"},
    {"BAYER_GB10", 0x0110000E, KIND_BAYER, 10, "GBRG"},
    {"BAYER_BG10", 0x0110000F, KIND_BAYER, 10, "BGGR"},
    {"BAYER_GR12", 0x01100010, KIND_BAYER, 12, "GRBG"},
    {"BAYER_RG12", 0x01100011, KIND_BAYER, 12, "RGGB"},
    {"BAYER_GB12", 0x01100012, KIND_BAYER, 12, "GBRG"},
    {"BAYER_BG12", 0x01100013, KIND_BAYER, 12, "BGGR"},
    {"BAYER_GR16", 0x0110002E, KIND_BAYER, 16, "GRBG"},
    {"BAYER_RG16", 0x0110002F, KIND_BAYER, 16, "RGGB"},
    {"BAYER_GB16", 0x01100030, KIND_BAYER, 16, "GBRG"},
    {"BAYER_BG16", 0x01100031, KIND_BAYER, 16, "BGGR"},
    {"RGB8", 0x02180014, KIND_RGB, 8, 0},
    {"BGR8", 0x02180015, KIND_BGR, 8, 0},
    {"RGB12", 0x0230001A, KIND_RGB, 12, 0},
    {"BGR12", 0x0230001B, KIND_BGR, 12, 0},
};

static inline const PixelFormatInfo *pixel_format_by_value(int32_t value)
{
    for (size_t i = 0; i < sizeof PIXEL_FORMATS / sizeof PIXEL_FORMATS[0]; i++)
        if (PIXEL_FORMATS[i].value == value)
            return &PIXEL_FORMATS[i];
    return 0;
}

static inline const PixelFormatInfo *pixel_format_by_name(const char *name)
{
    for (size_t i = 0; i < sizeof PIXEL_FORMATS / sizeof PIXEL_FORMATS[0]; i++)
        if (strcmp(PIXEL_FORMATS[i].name, name) == 0)
            return &PIXEL_FORMATS[i];
    return 0;
}

/* Bytes of one pixel: one or three samples of one or two bytes. */
static inline size_t pixel_bytes(const PixelFormatInfo *f)
{
    return (f->kind == KIND_RGB || f->kind == KIND_BGR ? 3 : 1) * (f->depth > 8 ? 2 : 1);
}

#endif

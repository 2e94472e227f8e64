/* Stand-in for the camera library GxIAPI (a device and its vendor's native library, not to be had
 * here). Its cameras are read at each enumeration from the text file named by GXSTUB_CAMERAS, one
 * camera a line: serial, model, user ID, class (GEV, U3V or USB2), pixel format, scene image
 * (binary PGM or PPM, 8 bits, path relative to the file); '#' starts a comment. Frames are that
 * scene in the camera's pixel format. Only the functions that GxMyDevice calls are here. */
#include <errno.h>
#include <pthread.h>
#include <stdarg.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#include "gxstub_formats.h"

enum
{
    GX_STATUS_SUCCESS = 0,
    GX_STATUS_ERROR = -1,
    GX_STATUS_NOT_FOUND_DEVICE = -3,
    GX_STATUS_OFFLINE = -4,
    GX_STATUS_INVALID_PARAMETER = -5,
    GX_STATUS_INVALID_HANDLE = -6,
    GX_STATUS_INVALID_CALL = -7,
    GX_STATUS_INVALID_ACCESS = -8,
    GX_STATUS_NEED_MORE_BUFFER = -9,
    GX_STATUS_ERROR_TYPE = -10,
    GX_STATUS_OUT_OF_RANGE = -11,
    GX_STATUS_NOT_IMPLEMENTED = -12,
    GX_STATUS_NOT_INIT_API = -13,
    GX_STATUS_TIMEOUT = -14,
};

enum { GX_DEVICE_CLASS_USB2 = 1, GX_DEVICE_CLASS_GEV = 2, GX_DEVICE_CLASS_U3V = 3 };
enum { GX_OPEN_SN = 0, GX_OPEN_INDEX = 3, GX_OPEN_USERID = 4 };
enum { ACCESS_NI = 0, ACCESS_WO = 2, ACCESS_RO = 3, ACCESS_RW = 4 };
enum { MODE_CONTINUOUS = 0, MODE_SINGLE_FRAME = 1 };
enum { SOURCE_SOFTWARE = 0 };
enum { HANDLING_OLDEST_FIRST = 0, HANDLING_NEWEST_ONLY = 1 };

#define MAX_CAMERAS 64
#define MAX_BUFFERS 64
#define FRAME_PERIOD_NS 40000000LL
#define USER_ID_LENGTH 64

typedef struct
{
    char szVendorName[32], szModelName[32], szSN[32], szDisplayName[132], szDeviceID[68], szUserID[68];
    int32_t accessStatus, deviceClass;
    int8_t reserved[300];
} GX_DEVICE_BASE_INFO;

typedef struct
{
    const char *pszContent;
    int32_t openMode, accessMode;
} GX_OPEN_PARAM;

typedef struct
{
    int32_t nStatus;
    void *pImgBuf;
    int32_t nWidth, nHeight, nPixelFormat, nImgSize;
    uint64_t nFrameID, nTimestamp;
    int32_t reserved[3];
} GX_FRAME_DATA;

typedef struct
{
    void *pUserParam;
    int32_t status;
    const void *pImgBuf;
    int32_t nImgSize, nWidth, nHeight, nPixelFormat;
    uint64_t nFrameID, nTimestamp;
    int32_t reserved[1];
} GX_FRAME_CALLBACK_PARAM;

typedef void (*GXCaptureCallBack)(GX_FRAME_CALLBACK_PARAM *pFrameData);

typedef struct
{
    uint64_t nCurValue, nMin, nMax, nInc;
    uint32_t reserved[16];
} GX_INT_VALUE;

typedef struct
{
    uint64_t nCurValue;
    char strCurSymbolic[128];
    int32_t reserved[4];
} GX_ENUM_VALUE_DES;

typedef struct
{
    GX_ENUM_VALUE_DES stCurValue;
    uint32_t nSupportedNum;
    GX_ENUM_VALUE_DES nArrySupportedValue[128];
    int32_t reserved[16];
} GX_ENUM_VALUE;

typedef struct
{
    double dCurValue, dMin, dMax, dInc;
    int32_t bIncIsValid;
    char szUnit[8];
    uint32_t reserved[16];
} GX_FLOAT_VALUE;

typedef struct
{
    uint64_t id, timestamp;
} QueuedFrame;

typedef struct
{
    /* from the cameras file */
    char sn[32], model[32], userid[68], scene[1024];
    int device_class;
    const PixelFormatInfo *format;
    int present, userid_written;
    /* while open */
    uintptr_t handle, stream;
    int width, height;
    unsigned char *frame;
    size_t payload;
    /* nodes, kept while the library is loaded, as a camera keeps them until powered off */
    int32_t acquisition_mode, trigger_mode, trigger_source, trigger_activation, buffer_handling;
    double exposure_time, gain;
    uint64_t packet_size, delivered;
    /* acquisition */
    int acquiring, trigger_pending, thread_started;
    pthread_t thread;
    uint64_t next_frame_id;
    uint64_t buffer_number;
    QueuedFrame queue[MAX_BUFFERS];
    size_t queued;
    GXCaptureCallBack callback;
    void *user_param;
} Camera;

enum { T_ENUM, T_FLOAT, T_INT, T_STRING, T_COMMAND };

typedef struct
{
    const char *name;
    int type, on_stream, read_only;
    size_t offset;
    const char *entries[4];
    double min, max, inc;
    const char *unit;
} NodeDef;

static const NodeDef NODES[] = {
    {"AcquisitionMode", T_ENUM, 0, 0, offsetof(Camera, acquisition_mode), {"Continuous", "SingleFrame"}},
    {"TriggerMode", T_ENUM, 0, 0, offsetof(Camera, trigger_mode), {"Off", "On"}},
    {"TriggerSource", T_ENUM, 0, 0, offsetof(Camera, trigger_source), {"Software", "Line0", "Line1"}},
    {"TriggerActivation", T_ENUM, 0, 0, offsetof(Camera, trigger_activation), {"RisingEdge", "FallingEdge"}},
    {"ExposureTime", T_FLOAT, 0, 0, offsetof(Camera, exposure_time), {0}, 20, 1000000, 1, "us"},
    {"Gain", T_FLOAT, 0, 0, offsetof(Camera, gain), {0}, 0, 24, 0.1, "dB"},
    {"DeviceUserID", T_STRING, 0, 0, offsetof(Camera, userid)},
    {"GevSCPSPacketSize", T_INT, 0, 0, offsetof(Camera, packet_size), {0}, 576, 9000, 4},
    {"AcquisitionStart", T_COMMAND},
    {"AcquisitionStop", T_COMMAND},
    {"TriggerSoftware", T_COMMAND},
    {"StreamBufferHandlingMode", T_ENUM, 1, 0, offsetof(Camera, buffer_handling), {"OldestFirst", "NewestOnly"}},
    {"StreamDeliveredFrameCount", T_INT, 1, 1, offsetof(Camera, delivered), {0}, 0, 1e18, 1},
};

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_changed = PTHREAD_COND_INITIALIZER;
static int g_initialized;
static Camera g_cameras[MAX_CAMERAS];
static int g_camera_count;
static Camera *g_device_list[MAX_CAMERAS];
static uint32_t g_device_count;
static uintptr_t g_next_handle = 0x1000;
static int32_t g_last_error;
static char g_last_error_text[256];

/* Records a failure for GXGetLastError and returns its status. */
static int32_t fail(int32_t status, const char *format, ...)
{
    va_list args;
    va_start(args, format);
    g_last_error = status;
    vsnprintf(g_last_error_text, sizeof g_last_error_text, format, args);
    va_end(args);
    return status;
}

static int32_t unlock_with(int32_t status)
{
    pthread_mutex_unlock(&g_lock);
    return status;
}

static uint64_t now_ns(void)
{
    struct timespec t;
    clock_gettime(CLOCK_REALTIME, &t);
    return (uint64_t)t.tv_sec * 1000000000ULL + (uint64_t)t.tv_nsec;
}

static struct timespec timespec_of(uint64_t ns)
{
    struct timespec t = {(time_t)(ns / 1000000000ULL), (long)(ns % 1000000000ULL)};
    return t;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t')
        s++;
    char *end = s + strlen(s);
    while (end > s && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r' || end[-1] == '\n'))
        *--end = 0;
    return s;
}

static void copy_text(char *dest, size_t size, const char *src)
{
    snprintf(dest, size, "%s", src);
}

/* Reads one header number of a PGM or PPM file, passing over white space and comments. */
static int read_header_number(FILE *f)
{
    int c, value = 0;
    while ((c = fgetc(f)) != EOF)
    {
        if (c == '#')
            while ((c = fgetc(f)) != EOF && c != '\n')
                ;
        else if (c >= '0' && c <= '9')
            break;
    }
    if (c == EOF)
        return -1;
    while (c >= '0' && c <= '9')
    {
        value = value * 10 + (c - '0');
        c = fgetc(f);
    }
    return value;
}

/* Loads the scene and renders it in the camera's pixel format into cam->frame. */
static int render_scene(Camera *cam)
{
    FILE *f = fopen(cam->scene, "rb");
    if (!f)
        return 0;
    int channels = 0, ok = 0;
    if (fgetc(f) == 'P')
    {
        int kind = fgetc(f);
        channels = kind == '5' ? 1 : kind == '6' ? 3 : 0;
    }
    int width = read_header_number(f), height = read_header_number(f), maxval = read_header_number(f);
    unsigned char *scene = 0;
    if (channels && width > 0 && height > 0 && maxval == 255)
    {
        scene = malloc((size_t)width * height * channels);
        ok = scene && fread(scene, 1, (size_t)width * height * channels, f) == (size_t)width * height * channels;
    }
    fclose(f);
    if (!ok)
    {
        free(scene);
        return 0;
    }
    const PixelFormatInfo *fmt = cam->format;
    cam->width = width;
    cam->height = height;
    cam->payload = (size_t)width * height * pixel_bytes(fmt);
    cam->frame = malloc(cam->payload);
    size_t samples = fmt->kind == KIND_RGB || fmt->kind == KIND_BGR ? 3 : 1;
    for (int y = 0; y < height; y++)
        for (int x = 0; x < width; x++)
        {
            const unsigned char *p = scene + ((size_t)y * width + x) * channels;
            int r = p[0], g = p[channels == 3 ? 1 : 0], b = p[channels == 3 ? 2 : 0];
            int values[3];
            if (fmt->kind == KIND_MONO)
                values[0] = (299 * r + 587 * g + 114 * b + 500) / 1000;
            else if (fmt->kind == KIND_BAYER)
            {
                char colour = fmt->bayer[(y & 1) * 2 + (x & 1)];
                values[0] = colour == 'R' ? r : colour == 'G' ? g : b;
            }
            else
            {
                values[0] = fmt->kind == KIND_RGB ? r : b;
                values[1] = g;
                values[2] = fmt->kind == KIND_RGB ? b : r;
            }
            for (size_t s = 0; s < samples; s++)
            {
                size_t index = ((size_t)y * width + x) * samples + s;
                if (fmt->depth == 8)
                    cam->frame[index] = (unsigned char)values[s];
                else
                {
                    unsigned word = (unsigned)values[s] << (fmt->depth - 8);
                    cam->frame[2 * index] = word & 0xFF;
                    cam->frame[2 * index + 1] = word >> 8;
                }
            }
        }
    free(scene);
    return 1;
}

/* The camera that a device or data stream handle belongs to, or 0. */
static Camera *camera_of(void *handle, int *is_stream)
{
    uintptr_t h = (uintptr_t)handle;
    for (int i = 0; h && i < g_camera_count; i++)
        if (g_cameras[i].handle == h || g_cameras[i].stream == h)
        {
            if (is_stream)
                *is_stream = g_cameras[i].stream == h;
            return &g_cameras[i];
        }
    return 0;
}

/* Takes the lock and looks up an open, present camera by its device handle (or either handle when
 * any_port); on failure the lock is given back. */
static int32_t lock_camera(void *handle, int any_port, Camera **cam)
{
    int is_stream = 0;
    pthread_mutex_lock(&g_lock);
    if (!g_initialized)
        return unlock_with(fail(GX_STATUS_NOT_INIT_API, "The library is not initialized"));
    *cam = camera_of(handle, &is_stream);
    if (!*cam || (is_stream && !any_port))
        return unlock_with(fail(GX_STATUS_INVALID_HANDLE, "Invalid handle"));
    if (!(*cam)->present)
        return unlock_with(fail(GX_STATUS_OFFLINE, "Camera %s is offline", (*cam)->sn));
    return GX_STATUS_SUCCESS;
}

static void push_frame(Camera *cam, uint64_t id, uint64_t timestamp)
{
    if (cam->queued == cam->buffer_number)
    {
        if (cam->buffer_handling == HANDLING_OLDEST_FIRST)
            return;
        memmove(cam->queue, cam->queue + 1, (cam->queued - 1) * sizeof cam->queue[0]);
        cam->queued--;
    }
    cam->queue[cam->queued].id = id;
    cam->queue[cam->queued].timestamp = timestamp;
    cam->queued++;
}

/* The camera's side of an acquisition: frames at a steady rate, or one a trigger. */
static void *acquisition_thread(void *arg)
{
    Camera *cam = arg;
    pthread_mutex_lock(&g_lock);
    uint64_t due = now_ns();
    while (cam->acquiring)
    {
        if (cam->trigger_mode)
        {
            if (!cam->trigger_pending)
            {
                pthread_cond_wait(&g_changed, &g_lock);
                continue;
            }
            cam->trigger_pending = 0;
        }
        else if (now_ns() < due)
        {
            struct timespec until = timespec_of(due);
            pthread_cond_timedwait(&g_changed, &g_lock, &until);
            continue;
        }
        due += FRAME_PERIOD_NS;
        uint64_t id = cam->next_frame_id++, timestamp = now_ns();
        if (cam->acquisition_mode == MODE_SINGLE_FRAME)
            cam->acquiring = 0;
        if (cam->callback)
        {
            GX_FRAME_CALLBACK_PARAM param = {cam->user_param, 0, cam->frame, (int32_t)cam->payload, cam->width, cam->height,
                                             cam->format->value, id, timestamp, {0}};
            GXCaptureCallBack callback = cam->callback;
            cam->delivered++;
            pthread_mutex_unlock(&g_lock);
            callback(&param);
            pthread_mutex_lock(&g_lock);
        }
        else
            push_frame(cam, id, timestamp);
        pthread_cond_broadcast(&g_changed);
    }
    pthread_mutex_unlock(&g_lock);
    return 0;
}

/* Waits for the acquisition thread to end; called with the lock held. */
static void join_acquisition(Camera *cam)
{
    if (!cam->thread_started)
        return;
    cam->thread_started = 0;
    if (pthread_equal(pthread_self(), cam->thread))
    {
        pthread_detach(cam->thread);
        return;
    }
    pthread_mutex_unlock(&g_lock);
    pthread_join(cam->thread, 0);
    pthread_mutex_lock(&g_lock);
}

static void stop_acquisition(Camera *cam)
{
    cam->acquiring = 0;
    pthread_cond_broadcast(&g_changed);
    join_acquisition(cam);
    cam->queued = 0;
}

static int32_t start_acquisition(Camera *cam)
{
    if (cam->acquiring)
        return GX_STATUS_SUCCESS;
    join_acquisition(cam);
    cam->acquiring = 1;
    cam->trigger_pending = 0;
    if (pthread_create(&cam->thread, 0, acquisition_thread, cam) != 0)
    {
        cam->acquiring = 0;
        return fail(GX_STATUS_ERROR, "Cannot start the acquisition of camera %s", cam->sn);
    }
    cam->thread_started = 1;
    return GX_STATUS_SUCCESS;
}

static int access_mode(const Camera *cam, const NodeDef *node)
{
    if (node->offset == offsetof(Camera, packet_size) && node->type == T_INT && cam->device_class != GX_DEVICE_CLASS_GEV)
        return ACCESS_NI;
    if (node->type == T_COMMAND)
        return ACCESS_WO;
    if (node->read_only || (node->offset == offsetof(Camera, acquisition_mode) && cam->acquiring))
        return ACCESS_RO;
    return ACCESS_RW;
}

/* The node of that name on the port's side: the device or its data stream. */
static const NodeDef *find_node(const Camera *cam, void *port, const char *name)
{
    int on_stream = cam->stream == (uintptr_t)port;
    for (size_t i = 0; name && i < sizeof NODES / sizeof NODES[0]; i++)
        if (strcmp(NODES[i].name, name) == 0 && NODES[i].on_stream == on_stream)
            return &NODES[i];
    return 0;
}

/* Takes the lock and resolves a node of an open camera for a call of the given type. */
static int32_t lock_node(void *port, const char *name, int type, int write, Camera **cam, const NodeDef **node)
{
    int32_t status = lock_camera(port, 1, cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    *node = find_node(*cam, port, name);
    if (!*node || access_mode(*cam, *node) == ACCESS_NI)
        return unlock_with(fail(GX_STATUS_NOT_IMPLEMENTED, "Node %s is not implemented", name ? name : ""));
    if ((*node)->type != type)
        return unlock_with(fail(GX_STATUS_ERROR_TYPE, "Node %s is of another type", name));
    int mode = access_mode(*cam, *node);
    if (write ? mode == ACCESS_RO : mode == ACCESS_WO)
        return unlock_with(fail(GX_STATUS_INVALID_ACCESS, "Node %s is not %s now", name, write ? "writable" : "readable"));
    return GX_STATUS_SUCCESS;
}

#define FIELD(cam, node, type) ((type *)((char *)(cam) + (node)->offset))

/* Each GXInitLib is matched by one GXCloseLib; the library stays initialized until the last. */
int32_t GXInitLib(void)
{
    pthread_mutex_lock(&g_lock);
    g_initialized++;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXCloseLib(void)
{
    pthread_mutex_lock(&g_lock);
    if (!g_initialized)
        return unlock_with(fail(GX_STATUS_NOT_INIT_API, "The library is not initialized"));
    g_initialized--;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetLastError(int32_t *pErrorCode, char *pszErrText, uint32_t *pSize)
{
    pthread_mutex_lock(&g_lock);
    if (pErrorCode)
        *pErrorCode = g_last_error;
    if (pSize)
    {
        uint32_t need = (uint32_t)strlen(g_last_error_text) + 1;
        if (!pszErrText || *pSize < need)
        {
            *pSize = need;
            return unlock_with(GX_STATUS_NEED_MORE_BUFFER);
        }
        memcpy(pszErrText, g_last_error_text, need);
        *pSize = need;
    }
    return unlock_with(GX_STATUS_SUCCESS);
}

/* Reads the cameras file; the cameras it no longer names go offline. */
int32_t GXUpdateAllDeviceList(uint32_t *punNumDevices, uint32_t nTimeOut)
{
    pthread_mutex_lock(&g_lock);
    if (!g_initialized)
        return unlock_with(fail(GX_STATUS_NOT_INIT_API, "The library is not initialized"));
    if (!punNumDevices)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No count given"));
    for (int i = 0; i < g_camera_count; i++)
        g_cameras[i].present = 0;
    g_device_count = 0;
    const char *path = getenv("GXSTUB_CAMERAS");
    FILE *f = path ? fopen(path, "r") : 0;
    char line[2048];
    while (f && fgets(line, sizeof line, f) && g_device_count < MAX_CAMERAS)
    {
        char *fields[6], *rest = line;
        int count = 0;
        if (strchr(line, '#'))
            *strchr(line, '#') = 0;
        for (char *field; count < 6 && (field = strsep(&rest, ",")); count++)
            fields[count] = trim(field);
        const PixelFormatInfo *format = count == 6 ? pixel_format_by_name(fields[4]) : 0;
        int device_class = count < 6 ? 0 : !strcmp(fields[3], "GEV") ? GX_DEVICE_CLASS_GEV : !strcmp(fields[3], "U3V") ? GX_DEVICE_CLASS_U3V : !strcmp(fields[3], "USB2") ? GX_DEVICE_CLASS_USB2 : 0;
        if (!format || !device_class || !fields[0][0])
            continue;
        Camera *cam = 0;
        for (int i = 0; i < g_camera_count && !cam; i++)
            if (strcmp(g_cameras[i].sn, fields[0]) == 0)
                cam = &g_cameras[i];
        if (!cam)
        {
            if (g_camera_count == MAX_CAMERAS)
                break;
            cam = &g_cameras[g_camera_count++];
            memset(cam, 0, sizeof *cam);
            copy_text(cam->sn, sizeof cam->sn, fields[0]);
            cam->acquisition_mode = MODE_CONTINUOUS;
            cam->exposure_time = 10000;
            cam->packet_size = 1500;
            cam->buffer_number = 5;
        }
        copy_text(cam->model, sizeof cam->model, fields[1]);
        if (!cam->userid_written)
            copy_text(cam->userid, USER_ID_LENGTH, fields[2]);
        cam->device_class = device_class;
        if (!cam->handle)
            cam->format = format;
        const char *slash = strrchr(path, '/');
        if (fields[5][0] == '/' || !slash)
            copy_text(cam->scene, sizeof cam->scene, fields[5]);
        else
            snprintf(cam->scene, sizeof cam->scene, "%.*s/%s", (int)(slash - path), path, fields[5]);
        cam->present = 1;
        g_device_list[g_device_count++] = cam;
    }
    if (f)
        fclose(f);
    for (int i = 0; i < g_camera_count; i++)
        if (!g_cameras[i].present && (g_cameras[i].acquiring || g_cameras[i].thread_started))
            stop_acquisition(&g_cameras[i]);
    *punNumDevices = g_device_count;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetAllDeviceBaseInfo(GX_DEVICE_BASE_INFO *pDeviceInfo, uint32_t *pBufferSize)
{
    pthread_mutex_lock(&g_lock);
    if (!g_initialized)
        return unlock_with(fail(GX_STATUS_NOT_INIT_API, "The library is not initialized"));
    if (!pBufferSize)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No buffer size given"));
    uint32_t need = g_device_count * (uint32_t)sizeof(GX_DEVICE_BASE_INFO);
    if (!pDeviceInfo || *pBufferSize < need)
    {
        *pBufferSize = need;
        return unlock_with(fail(GX_STATUS_NEED_MORE_BUFFER, "The buffer needs %u bytes", need));
    }
    for (uint32_t i = 0; i < g_device_count; i++)
    {
        const Camera *cam = g_device_list[i];
        GX_DEVICE_BASE_INFO *info = &pDeviceInfo[i];
        memset(info, 0, sizeof *info);
        copy_text(info->szVendorName, sizeof info->szVendorName, "GxStub");
        copy_text(info->szModelName, sizeof info->szModelName, cam->model);
        copy_text(info->szSN, sizeof info->szSN, cam->sn);
        snprintf(info->szDisplayName, sizeof info->szDisplayName, "%s(%s)", cam->model, cam->sn);
        snprintf(info->szDeviceID, sizeof info->szDeviceID, "%u", i + 1);
        copy_text(info->szUserID, sizeof info->szUserID, cam->userid);
        info->accessStatus = 1;
        info->deviceClass = cam->device_class;
    }
    *pBufferSize = need;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXOpenDevice(GX_OPEN_PARAM *pOpenParam, void **phDevice)
{
    pthread_mutex_lock(&g_lock);
    if (!g_initialized)
        return unlock_with(fail(GX_STATUS_NOT_INIT_API, "The library is not initialized"));
    if (!pOpenParam || !pOpenParam->pszContent || !phDevice)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No camera named"));
    Camera *cam = 0;
    for (uint32_t i = 0; i < g_device_count && !cam; i++)
    {
        const char *key = pOpenParam->openMode == GX_OPEN_SN ? g_device_list[i]->sn : pOpenParam->openMode == GX_OPEN_USERID ? g_device_list[i]->userid : 0;
        if ((key && strcmp(key, pOpenParam->pszContent) == 0) ||
            (pOpenParam->openMode == GX_OPEN_INDEX && atoi(pOpenParam->pszContent) == (int)i + 1))
            cam = g_device_list[i];
    }
    if (!cam)
        return unlock_with(fail(GX_STATUS_NOT_FOUND_DEVICE, "Camera %s not found", pOpenParam->pszContent));
    if (cam->handle)
        return unlock_with(fail(GX_STATUS_INVALID_ACCESS, "Camera %s is already open", cam->sn));
    if (!render_scene(cam))
        return unlock_with(fail(GX_STATUS_ERROR, "Cannot read the scene %s", cam->scene));
    cam->handle = g_next_handle;
    cam->stream = g_next_handle + 1;
    g_next_handle += 2;
    cam->delivered = 0;
    cam->next_frame_id = 0;
    cam->queued = 0;
    *phDevice = (void *)cam->handle;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXCloseDevice(void *hDevice)
{
    pthread_mutex_lock(&g_lock);
    int is_stream = 0;
    Camera *cam = g_initialized ? camera_of(hDevice, &is_stream) : 0;
    if (!cam || is_stream)
        return unlock_with(fail(GX_STATUS_INVALID_HANDLE, "Invalid handle"));
    stop_acquisition(cam);
    cam->callback = 0;
    cam->handle = cam->stream = 0;
    free(cam->frame);
    cam->frame = 0;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetDataStreamNumFromDev(void *hDevice, uint32_t *pnDSNum)
{
    Camera *cam;
    int32_t status = lock_camera(hDevice, 0, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (pnDSNum)
        *pnDSNum = 1;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetDataStreamHandleFromDev(void *hDevice, uint32_t nDSIndex, void **phDS)
{
    Camera *cam;
    int32_t status = lock_camera(hDevice, 0, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (nDSIndex != 1 || !phDS)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No data stream %u", nDSIndex));
    *phDS = (void *)cam->stream;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetNodeAccessMode(void *hPort, const char *strName, int32_t *pemAccessMode)
{
    Camera *cam;
    int32_t status = lock_camera(hPort, 1, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!strName || !pemAccessMode)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No node named"));
    const NodeDef *node = find_node(cam, hPort, strName);
    *pemAccessMode = node ? access_mode(cam, node) : ACCESS_NI;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetIntValue(void *hPort, const char *strName, GX_INT_VALUE *pstIntValue)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_INT, 0, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!pstIntValue)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No value given"));
    pstIntValue->nCurValue = *FIELD(cam, node, uint64_t);
    pstIntValue->nMin = (uint64_t)node->min;
    pstIntValue->nMax = (uint64_t)node->max;
    pstIntValue->nInc = (uint64_t)node->inc;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXSetIntValue(void *hPort, const char *strName, uint64_t i64Value)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_INT, 1, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    uint64_t min = (uint64_t)node->min, inc = (uint64_t)node->inc;
    if (i64Value < min || i64Value > (uint64_t)node->max || (i64Value - min) % inc)
        return unlock_with(fail(GX_STATUS_OUT_OF_RANGE, "%llu is out of the range of %s", (unsigned long long)i64Value, strName));
    *FIELD(cam, node, uint64_t) = i64Value;
    return unlock_with(GX_STATUS_SUCCESS);
}

static void describe_entry(GX_ENUM_VALUE_DES *des, const NodeDef *node, int index)
{
    memset(des, 0, sizeof *des);
    des->nCurValue = (uint64_t)index;
    copy_text(des->strCurSymbolic, sizeof des->strCurSymbolic, node->entries[index]);
}

int32_t GXGetEnumValue(void *hPort, const char *strName, GX_ENUM_VALUE *pstEnumValue)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_ENUM, 0, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!pstEnumValue)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No value given"));
    describe_entry(&pstEnumValue->stCurValue, node, *FIELD(cam, node, int32_t));
    pstEnumValue->nSupportedNum = 0;
    for (int i = 0; i < 4 && node->entries[i]; i++)
        describe_entry(&pstEnumValue->nArrySupportedValue[pstEnumValue->nSupportedNum++], node, i);
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXSetEnumValueByString(void *hPort, const char *strName, const char *strValue)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_ENUM, 1, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    for (int i = 0; i < 4 && node->entries[i] && strValue; i++)
        if (strcmp(node->entries[i], strValue) == 0)
        {
            *FIELD(cam, node, int32_t) = i;
            pthread_cond_broadcast(&g_changed);
            return unlock_with(GX_STATUS_SUCCESS);
        }
    return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "%s is not an entry of %s", strValue ? strValue : "", strName));
}

int32_t GXGetFloatValue(void *hPort, const char *strName, GX_FLOAT_VALUE *pstFloatValue)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_FLOAT, 0, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!pstFloatValue)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No value given"));
    memset(pstFloatValue, 0, sizeof *pstFloatValue);
    pstFloatValue->dCurValue = *FIELD(cam, node, double);
    pstFloatValue->dMin = node->min;
    pstFloatValue->dMax = node->max;
    pstFloatValue->dInc = node->inc;
    pstFloatValue->bIncIsValid = 1;
    copy_text(pstFloatValue->szUnit, sizeof pstFloatValue->szUnit, node->unit);
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXSetFloatValue(void *hPort, const char *strName, double dValue)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_FLOAT, 1, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!(dValue >= node->min && dValue <= node->max))
        return unlock_with(fail(GX_STATUS_OUT_OF_RANGE, "%g is out of the range of %s", dValue, strName));
    *FIELD(cam, node, double) = dValue;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXSetStringValue(void *hPort, const char *strName, const char *strValue)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_STRING, 1, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!strValue || strlen(strValue) >= USER_ID_LENGTH)
        return unlock_with(fail(GX_STATUS_OUT_OF_RANGE, "%s takes up to %d characters", strName, USER_ID_LENGTH - 1));
    copy_text(FIELD(cam, node, char), USER_ID_LENGTH, strValue);
    cam->userid_written = 1;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXSetCommandValue(void *hPort, const char *strName)
{
    Camera *cam;
    const NodeDef *node;
    int32_t status = lock_node(hPort, strName, T_COMMAND, 1, &cam, &node);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (strcmp(strName, "AcquisitionStart") == 0)
        status = start_acquisition(cam);
    else if (strcmp(strName, "AcquisitionStop") == 0)
        stop_acquisition(cam);
    else if (cam->acquiring && cam->trigger_mode && cam->trigger_source == SOURCE_SOFTWARE)
    {
        cam->trigger_pending = 1;
        pthread_cond_broadcast(&g_changed);
    }
    return unlock_with(status);
}

int32_t GXRegisterCaptureCallback(void *hDevice, void *pUserParam, GXCaptureCallBack callBackFun)
{
    Camera *cam;
    int32_t status = lock_camera(hDevice, 0, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!callBackFun)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No callback given"));
    if (cam->acquiring)
        return unlock_with(fail(GX_STATUS_INVALID_CALL, "Camera %s is acquiring", cam->sn));
    cam->callback = callBackFun;
    cam->user_param = pUserParam;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXUnregisterCaptureCallback(void *hDevice)
{
    Camera *cam;
    int32_t status = lock_camera(hDevice, 0, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (cam->acquiring)
        return unlock_with(fail(GX_STATUS_INVALID_CALL, "Camera %s is acquiring", cam->sn));
    cam->callback = 0;
    cam->user_param = 0;
    return unlock_with(GX_STATUS_SUCCESS);
}

/* Waits up to nTimeout ms for a queued frame and copies it into the caller's buffer. */
int32_t GXGetImage(void *hDevice, GX_FRAME_DATA *pFrameData, uint32_t nTimeout)
{
    Camera *cam;
    int32_t status = lock_camera(hDevice, 0, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (!pFrameData || !pFrameData->pImgBuf)
        return unlock_with(fail(GX_STATUS_INVALID_PARAMETER, "No image buffer given"));
    if (cam->callback)
        return unlock_with(fail(GX_STATUS_INVALID_CALL, "A capture callback is registered"));
    struct timespec until = timespec_of(now_ns() + (uint64_t)nTimeout * 1000000ULL);
    while (cam->queued == 0)
    {
        if (cam->handle != (uintptr_t)hDevice)
            return unlock_with(fail(GX_STATUS_INVALID_HANDLE, "Invalid handle"));
        if (!cam->acquiring)
            return unlock_with(fail(GX_STATUS_INVALID_CALL, "Camera %s is not acquiring", cam->sn));
        if (pthread_cond_timedwait(&g_changed, &g_lock, &until) == ETIMEDOUT && cam->queued == 0)
            return unlock_with(fail(GX_STATUS_TIMEOUT, "No frame from camera %s in %u ms", cam->sn, nTimeout));
    }
    QueuedFrame frame = cam->queue[cam->buffer_handling == HANDLING_NEWEST_ONLY ? cam->queued - 1 : 0];
    if (cam->buffer_handling == HANDLING_NEWEST_ONLY)
        cam->queued = 0;
    else
        memmove(cam->queue, cam->queue + 1, --cam->queued * sizeof cam->queue[0]);
    memcpy(pFrameData->pImgBuf, cam->frame, cam->payload);
    pFrameData->nStatus = 0;
    pFrameData->nWidth = cam->width;
    pFrameData->nHeight = cam->height;
    pFrameData->nPixelFormat = cam->format->value;
    pFrameData->nImgSize = (int32_t)cam->payload;
    pFrameData->nFrameID = frame.id;
    pFrameData->nTimestamp = frame.timestamp;
    cam->delivered++;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetOptimalPacketSize(void *hDevice, uint32_t *punPacketSize)
{
    Camera *cam;
    int32_t status = lock_camera(hDevice, 0, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (cam->device_class != GX_DEVICE_CLASS_GEV)
        return unlock_with(fail(GX_STATUS_NOT_IMPLEMENTED, "Camera %s is not a GEV camera", cam->sn));
    if (punPacketSize)
        *punPacketSize = 9000;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXSetAcqusitionBufferNumber(void *hDevice, uint64_t nBufferNum)
{
    Camera *cam;
    int32_t status = lock_camera(hDevice, 0, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (cam->acquiring)
        return unlock_with(fail(GX_STATUS_INVALID_CALL, "Camera %s is acquiring", cam->sn));
    if (nBufferNum < 1 || nBufferNum > MAX_BUFFERS)
        return unlock_with(fail(GX_STATUS_OUT_OF_RANGE, "The buffer number is 1 to %d", MAX_BUFFERS));
    cam->buffer_number = nBufferNum;
    return unlock_with(GX_STATUS_SUCCESS);
}

int32_t GXGetPayLoadSize(void *hStream, uint32_t *punPayloadSize)
{
    Camera *cam;
    int32_t status = lock_camera(hStream, 1, &cam);
    if (status != GX_STATUS_SUCCESS)
        return status;
    if (punPayloadSize)
        *punPayloadSize = (uint32_t)cam->payload;
    return unlock_with(GX_STATUS_SUCCESS);
}

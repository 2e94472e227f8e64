/*
 * Wraps two native libraries behind one instance that holds the handles they return: GxIAPI.dll
 * for camera access and DxImageProc.dll for pixel format conversion. The constructor initializes
 * the camera library, and the finalizer closes any open device and then the library.
 * GXOpenDevice_NET fills three shared handles in turn. The device handle serves the acquisition
 * and property methods, the data-stream handle serves the _DS_ methods, and the converter handle
 * serves the DxImageFormat* methods; GXCloseDevice_NET clears all three. Most methods forward
 * their arguments with the matching handle and return the native status unchanged, and static
 * helpers classify pixel-format values by masking their packed bit fields.
 */
using System;
using System.Runtime.InteropServices;

namespace GxDeviceControl.NET
{
    /// <summary>
    /// Each instance owns at most one open device together with its stream and converter handles.
    /// The nested enums and structs are laid out to be marshalled by value or by ref through the
    /// P/Invoke declarations below, so their field order and fixed sizes must not change.
    /// </summary>
    public class GxMyDevice
    {
        /// <summary>
        /// GX_STATUS_LIST
        /// </summary>
        public enum GX_STATUS_LIST
        {
            /// <summary>
            /// Zero is success and every failure is negative. The wrappers return these codes as
            /// plain int and never throw for a failing native call, so callers compare the result
            /// against (int) casts or the two constants below.
            /// </summary>
            GX_STATUS_SUCCESS = 0,                                   ///< 成功
            GX_STATUS_ERROR = -1,                                    ///< 出现错误
            GX_STATUS_NOT_FOUND_TL = -2,                             ///< 没有发现采集卡库
            GX_STATUS_NOT_FOUND_DEVICE = -3,                         ///< 没有发现设备，请检查连线及设备电源
            GX_STATUS_OFFLINE = -4,                                  ///< 设备掉线，请检查连接及设备电源
            GX_STATUS_INVALID_PARAMETER = -5,                        ///< 参数非法
            GX_STATUS_INVALID_HANDLE = -6,                           ///< 句柄非法
            GX_STATUS_INVALID_CALL = -7,                             ///< 在当前状态下调用函数非法
            GX_STATUS_INVALID_ACCESS = -8,                           ///< 不可访问
            GX_STATUS_NEED_MORE_BUFFER = -9,                         ///< 用户提供的Buffer不够
            GX_STATUS_ERROR_TYPE = -10,                              ///< 参数类型非法
            GX_STATUS_OUT_OF_RANGE = -11,                            ///< 参数越界
            GX_STATUS_NOT_IMPLEMENTED = -12,                         ///< 属性不存在
            GX_STATUS_NOT_INIT_API = -13,                            ///< 没有初始化库
            GX_STATUS_TIMEOUT = -14,                                 ///< 访问超时
        }

        /// <summary>
        /// Int copies of two status values, so callers can compare wrapper results without a cast.
        /// Only these two are provided; any other code needs (int)GX_STATUS_LIST.X.
        /// </summary>
        public const int GX_STATUS_SUCCESS = (int)GX_STATUS_LIST.GX_STATUS_SUCCESS;
        public const int GX_STATUS_INVALID_PARAMETER = (int)GX_STATUS_LIST.GX_STATUS_INVALID_PARAMETER;

        /// <summary>
        /// GX_ACCESS_MODE
        /// </summary>
        public enum GX_ACCESS_MODE
        {
            /// <summary>
            /// Passed in GX_OPEN_PARAM.accessMode to choose how the device is opened. The values
            /// start at 2, so a zero-initialized GX_OPEN_PARAM holds no named access mode until
            /// this field is set.
            /// </summary>
            GX_ACCESS_READONLY    = 2,        ///< 读取
            GX_ACCESS_CONTROL     = 3,        ///< 控制
            GX_ACCESS_EXCLUSIVE   = 4,        ///< 独占
        }

        /// <summary>
        /// GX_ACCESS_STATUS
        /// </summary>
        public enum GX_ACCESS_STATUS
        {
            /// <summary>
            /// Reported per device in GX_DEVICE_BASE_INFO.accessStatus after the device list is
            /// read. A caller can use it to check a device's state before passing it to
            /// GXOpenDevice_NET.
            /// </summary>
            GX_ACCESS_STATUS_UNKNOWN   = 0,    ///< 未知
            GX_ACCESS_STATUS_READWRITE = 1,    ///< 可读可写
            GX_ACCESS_STATUS_READONLY  = 2,    ///< 可读不可写
            GX_ACCESS_STATUS_NOACCESS  = 3,    ///< 不可读不可写
        }

        /// <summary>
        /// GX_DEVICE_CLASS
        /// </summary>
        public enum GX_DEVICE_CLASS
        {
            /// <summary>
            /// Reported per device in GX_DEVICE_BASE_INFO.deviceClass. It is stored there as a
            /// 4-byte enum.
            /// </summary>
            GX_DEVICE_CLASS_UNKNOWN = 0,       ///< GxIAPI未知设备类型
            GX_DEVICE_CLASS_USB2    = 1,       ///< GxIAPI设别类型为USB2.0设备
            GX_DEVICE_CLASS_GEV     = 2,       ///< GxIAPI设别类型为GEV设备
            GX_DEVICE_CLASS_U3V     = 3,       ///< GxIAPI设别类型为U3V设备
            GX_DEVICE_CLASS_SMART   = 4,       ///< GxIAPI设别类型为Smart相机
            GX_DEVICE_CLASS_CXP     = 5,       ///< GxIAPI设别类型为CXP采集卡
        }

        /// <summary>
        /// GX_PIXEL_FORMAT_ENTRY
        /// </summary>
        public enum GX_PIXEL_FORMAT_ENTRY
        {
            /// <summary>
            /// Every named value other than UNDEFINED is three fields ORed together. The top byte
            /// is the color class (GX_PIXEL_MONO or GX_PIXEL_COLOR), the next byte is the bit size
            /// (GX_PIXEL_xBIT, read back with PIXEL_FORMATE_BIT), and the low 16 bits are an ID.
            /// The (int) cast is a checked constant conversion, so a field that set bit 31, such as
            /// GVSP_PIX_CUSTOM, would fail to compile.
            /// </summary>
            GX_PIXEL_FORMAT_UNDEFINED = 0,            ///< 未定义像素格式

            //Mono类型像素格式（黑白图像）
            GX_PIXEL_FORMAT_MONO8             = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x0001),    ///< 每像素8bit的黑白图像
            /// <summary>
            /// Worked value: 0x01000000 | 0x00080000 | 0x0002 = 0x01080002. Then (value &amp;
            /// PIXEL_FORMATE_BIT) &gt;&gt; 16 gives 8, and (value &amp; GVSP_PIX_ID_MASK) gives ID
            /// 2.
            /// </summary>
            GX_PIXEL_FORMAT_MONO8_SIGNED      = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x0002),    ///< 每像素用8bit表示的有符号黑白图像
            /// <summary>
            /// Unpadded 10-, 12- and 14-bit formats store each sample in two bytes, so their size
            /// field is GX_PIXEL_16BIT rather than the sample depth. For example, MONO10 =
            /// 0x01100003 yields 16 from the size field, not 10.
            /// </summary>
            GX_PIXEL_FORMAT_MONO10            = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0003),    ///< 每像素包含10bit的黑白图像，每像素占用两字节，高6位填充0
            /// <summary>
            /// The _P formats carry the sample depth in the size field instead. MONO10_P =
            /// 0x010A0046 yields 10, and three 10-bit pixels fill 30 of the 32 bits in four bytes.
            /// </summary>
            GX_PIXEL_FORMAT_MONO10_P          = (int)(GX_PIXEL_MONO        | GX_PIXEL_10BIT | 0x0046),    ///< 每像素包含10bit的黑白图像，每3像素占用4字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_MONO12            = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0005),    ///< 每像素包含12bit的黑白图像，每像素占用两字节，高4位填充0
            GX_PIXEL_FORMAT_MONO12_P          = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0047),    ///< 每像素包含12bit的黑白图像，每2像素占用3字节的连续空间，每字节的最高4位为填充值0
            GX_PIXEL_FORMAT_MONO14            = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0025),    ///< 每像素包含14bit的黑白图像，每像素占用两字节，高2位填充0
            /// <summary>
            /// MONO14_P = 0x010E0104 yields 14. Four 14-bit pixels make 56 bits, which is exactly
            /// the seven bytes its note gives.
            /// </summary>
            GX_PIXEL_FORMAT_MONO14_P          = (int)(GX_PIXEL_MONO        | GX_PIXEL_14BIT | 0x0104),    ///< 每像素包含14bit的黑白图像，每4像素占用7字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_MONO16            = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0007),    ///< 每像素包含16bit的黑白图像

            //Bayer格式(16位图像数据，高8位有效)
            GX_PIXEL_FORMAT_BAYER_GR8         = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x0008),    ///< 每像素包含8bit的bayerGR图像
            /// <summary>
            /// Bayer formats use the GX_PIXEL_MONO class, so GetISMono returns true for them and
            /// only GetIsBayer's ID test tells them apart. For example, BAYER_RG8 = 0x01080009,
            /// whose ID 0x0009 falls in GetIsBayer's first range of 0x0008 to 0x0013.
            /// </summary>
            GX_PIXEL_FORMAT_BAYER_RG8         = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x0009),    ///< 每像素包含8bit的bayerRG图像
            GX_PIXEL_FORMAT_BAYER_GB8         = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x000A),    ///< 每像素包含8bit的bayerGB图像
            GX_PIXEL_FORMAT_BAYER_BG8         = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x000B),    ///< 每像素包含8bit的bayerBG图像
            GX_PIXEL_FORMAT_BAYER_GR10        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x000C),    ///< 每像素包含10bit的bayerGR图像，每像素占用两字节，高6位填充0
            GX_PIXEL_FORMAT_BAYER_GR10_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_10BIT | 0x0056),    ///< 每像素包含10bit的bayerGR图像，每3像素占用4字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_RG10        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x000D),    ///< 每像素包含10bit的bayerRG图像，每像素占用两字节，高6位填充0
            GX_PIXEL_FORMAT_BAYER_RG10_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_10BIT | 0x0058),    ///< 每像素包含10bit的bayerRG图像，每3像素占用4字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_GB10        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x000E),    ///< 每像素包含10bit的bayerGB图像，每像素占用两字节，高6位填充0
            GX_PIXEL_FORMAT_BAYER_GB10_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_10BIT | 0x0054),    ///< 每像素包含10bit的bayerGB图像，每3像素占用4字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_BG10        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x000F),    ///< 每像素包含10bit的bayerBG图像，每像素占用两字节，高6位填充0
            GX_PIXEL_FORMAT_BAYER_BG10_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_10BIT | 0x0052),    ///< 每像素包含10bit的bayerBG图像，每3像素占用4字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_GR12        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0010),    ///< 每像素包含12bit的bayerGR图像，每像素占用两字节，高4位填充0
            GX_PIXEL_FORMAT_BAYER_GR12_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0057),    ///< 每像素包含12bit的bayerGR图像，每2像素占用3字节的连续空间，每字节的最高4位为填充值0
            GX_PIXEL_FORMAT_BAYER_RG12        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0011),    ///< 每像素包含12bit的bayerRG图像，每像素占用两字节，高4位填充0
            GX_PIXEL_FORMAT_BAYER_RG12_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0059),    ///< 每像素包含12bit的bayerRG图像，每2像素占用3字节的连续空间，每字节的最高4位为填充值0
            GX_PIXEL_FORMAT_BAYER_GB12        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0012),    ///< 每像素包含12bit的bayerGB图像，每像素占用两字节，高4位填充0
            GX_PIXEL_FORMAT_BAYER_GB12_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0055),    ///< 每像素包含12bit的bayerGB图像，每2像素占用3字节的连续空间，每字节的最高4位为填充值0
            GX_PIXEL_FORMAT_BAYER_BG12        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0013),    ///< 每像素包含12bit的bayerBG图像，每像素占用两字节，高4位填充0
            GX_PIXEL_FORMAT_BAYER_BG12_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0053),    ///< 每像素包含12bit的bayerBG图像，每2像素占用3字节的连续空间，每字节的最高4位为填充值0
            /// <summary>
            /// The unpadded 14-bit Bayer IDs 0x0109 to 0x010C form GetIsBayer's second range, and
            /// the 16-bit IDs 0x002E to 0x0031 below form its third.
            /// </summary>
            GX_PIXEL_FORMAT_BAYER_GR14        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0109),    ///< 每像素包含14bit的bayerGR图像，每像素占用两字节，高2位填充0
            /// <summary>
            /// The _P Bayer IDs lie outside all three ranges that GetIsBayer tests: 0x0052 to
            /// 0x0059 and 0x0105 to 0x0108. GetIsBayer therefore returns false for them, as it does
            /// for the _PACKED Bayer IDs 0x0026 to 0x002D further down.
            /// </summary>
            GX_PIXEL_FORMAT_BAYER_GR14_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_14BIT | 0x0105),    ///< 每像素包含14bit的bayerGR图像，每4像素占用7字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_RG14        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x010A),    ///< 每像素包含14bit的bayerRG图像，每像素占用两字节，高2位填充0
            GX_PIXEL_FORMAT_BAYER_RG14_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_14BIT | 0x0106),    ///< 每像素包含14bit的bayerRG图像，每4像素占用7字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_GB14        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x010B),    ///< 每像素包含14bit的bayerGB图像，每像素占用两字节，高2位填充0
            GX_PIXEL_FORMAT_BAYER_GB14_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_14BIT | 0x0107),    ///< 每像素包含14bit的bayerGB图像，每4像素占用7字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_BG14        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x010C),    ///< 每像素包含14bit的bayerBG图像，每像素占用两字节，高2位填充0
            GX_PIXEL_FORMAT_BAYER_BG14_P      = (int)(GX_PIXEL_MONO        | GX_PIXEL_14BIT | 0x0108),    ///< 每像素包含14bit的bayerBG图像，每4像素占用7字节的连续空间，每字节的最高2位为填充值0
            GX_PIXEL_FORMAT_BAYER_GR16        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x002E),    ///< 每像素包含16bit的bayerGR图像
            GX_PIXEL_FORMAT_BAYER_RG16        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x002F),    ///< 每像素包含16bit的bayerRG图像
            GX_PIXEL_FORMAT_BAYER_GB16        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0030),    ///< 每像素包含16bit的bayerGB图像
            GX_PIXEL_FORMAT_BAYER_BG16        = (int)(GX_PIXEL_MONO        | GX_PIXEL_16BIT | 0x0031),    ///< 每像素包含16bit的bayerBG图像

            //RGB/BGR/RGBA/BGRA格式(注:RGB图像数据，采用字节高位在前格式)
            GX_PIXEL_FORMAT_RGB8_PLANAR       = (int)(GX_PIXEL_COLOR       | GX_PIXEL_24BIT | 0x0021),    ///< 每像素包含按通道顺序排列的8bit的RGB类型图像
            /// <summary>
            /// Planar entries have the same class and size fields as the interleaved ones and
            /// differ only in ID. For example, RGB8_PLANAR = 0x02180021 and RGB8 = 0x02180014.
            /// </summary>
            GX_PIXEL_FORMAT_RGB10_PLANAR      = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x0022),    ///< 每像素包含按通道顺序排列的10bit的RGB类型图像，每个通道数据采用uint16存储，高6位填充0
            GX_PIXEL_FORMAT_RGB12_PLANAR      = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x0023),    ///< 每像素包含按通道顺序排列的12bit的RGB类型图像，每个通道数据采用uint16存储，高6位均填充0
            GX_PIXEL_FORMAT_RGB16_PLANAR      = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x0024),    ///< 每像素包含按通道顺序排列的16bit的RGB类型图像
            GX_PIXEL_FORMAT_RGB8              = (int)(GX_PIXEL_COLOR       | GX_PIXEL_24BIT | 0x0014),    ///< 每像素包含8bit的RGB类型图像
            /// <summary>
            /// RGB10's ID 0x0018 is also ARGB8's ID, and BGR10 shares 0x0019 with ABGR8. The full
            /// values still differ through the size field, 0x02300018 against 0x02200018, so code
            /// that compares only the low 16 bits cannot tell such pairs apart.
            /// </summary>
            GX_PIXEL_FORMAT_RGB10             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x0018),    ///< 每像素包含30bit的RGB类型图像，每个通道数据采用uint16存储，高6位填充0
            GX_PIXEL_FORMAT_RGB12             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x001A),    ///< 每像素包含36bit的RGB类型图像，每个通道数据采用uint16存储，高4位填充0
            GX_PIXEL_FORMAT_RGB14             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x005E),    ///< 每像素包含36bit的RGB类型图像，每像素3个通道，每通道14bit有效数据，共占用42bit，实际以48bit进行存储，每2像素占用18个字节
            GX_PIXEL_FORMAT_RGB16             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x0033),    ///< 每像素包含48bit的RGB类型图像
            GX_PIXEL_FORMAT_BGR8              = (int)(GX_PIXEL_COLOR       | GX_PIXEL_24BIT | 0x0015),    ///< 每像素包含8bit的BGR类型图像
            GX_PIXEL_FORMAT_BGR10             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x0019),    ///< 每像素包含30bit的BGR类型图像，每个通道数据采用uint16存储，高6位填充0
            GX_PIXEL_FORMAT_BGR12             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x001B),    ///< 每像素包含36bit的BGR类型图像，每个通道数据采用uint16存储，高4位填充0
            GX_PIXEL_FORMAT_BGR14             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x004A),    ///< 每像素包含42bit的BGR类型图像，每像素3个通道，每通道14bit有效数据，共占用42bit，实际以48bit进行存储，每2像素占用18个字        
            GX_PIXEL_FORMAT_BGR16             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_48BIT | 0x004B),    ///< 每像素包含48bit的BGR类型图像
            GX_PIXEL_FORMAT_RGBA8             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_32BIT | 0x0016),    ///< 每像素包含32bit的RGBA类型图像，A通道数据为填充值(值为255)
            GX_PIXEL_FORMAT_BGRA8             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_32BIT | 0x0017),    ///< 每像素包含32bit的BGRA类型图像，A通道数据为填充值(值为255)
            GX_PIXEL_FORMAT_ARGB8             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_32BIT | 0x0018),    ///< 每像素包含32bit的ARGB类型图像，A通道数据为填充值(值为255)
            GX_PIXEL_FORMAT_ABGR8             = (int)(GX_PIXEL_COLOR       | GX_PIXEL_32BIT | 0x0019),    ///< 每像素包含32bit的ABGR类型图像，A通道数据为填充值(值为255)

            //RAW格式图像像素(注：Raw格式图像数据，采用字节高位在前格式)
            GX_PIXEL_FORMAT_R8                = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x00C9),    ///< 每像素包含8bit的R图像
            /// <summary>
            /// Single-channel R, G and B formats use the mono class with an 8-bit size field. Their
            /// IDs are outside every Bayer range, so GetIsGray returns true for them: G8 =
            /// 0x010800CD.
            /// </summary>
            GX_PIXEL_FORMAT_G8                = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x00CD),    ///< 每像素包含8bit的G图像
            GX_PIXEL_FORMAT_B8                = (int)(GX_PIXEL_MONO        | GX_PIXEL_8BIT  | 0x00D1),    ///< 每像素包含8bit的B图像

            //YUV格式像素
            GX_PIXEL_FORMAT_YUV444_8          = (int)(GX_PIXEL_COLOR       | GX_PIXEL_24BIT | 0x0020),    ///< 每像素包含24bit的YUV444图像，每3字节包括4Y4U4V
            /// <summary>
            /// YUV 4:2:2 averages 16 bits per pixel, so its size field is GX_PIXEL_16BIT while its
            /// class is GX_PIXEL_COLOR. GetIsRGB tests only the class byte, so it returns true for
            /// every YUV and YCbCr entry, this one included (0x02100032).
            /// </summary>
            GX_PIXEL_FORMAT_YUV422_8          = (int)(GX_PIXEL_COLOR       | GX_PIXEL_16BIT | 0x0032),    ///< 每像素包含16bit的YUV422图像，每2字节包括1V1U1Y，须与2YUYV、UYVY一起配合使，实现每2像素包含4Y2U2V
            GX_PIXEL_FORMAT_YUV411_8          = (int)(GX_PIXEL_COLOR       | GX_PIXEL_12BIT | 0x001E),    ///< 每像素包含12bit的YUV411图像，每6字节包括4Y2U4Y2V
            /// <summary>
            /// YUV420_8_PLANAR (0x020C0040) shares ID 0x0040 with YCBCR709_444_8 (0x02180040); only
            /// the size field separates them.
            /// </summary>
            GX_PIXEL_FORMAT_YUV420_8_PLANAR   = (int)(GX_PIXEL_COLOR       | GX_PIXEL_12BIT | 0x0040),    ///< 每像素包含12bit的YUV420P图像，先将所有Y通道数据以1段size1进行存储，再将所有U通道数据以1段size2进行存储，最后将所有V通道数据以1段size3进行存储
            GX_PIXEL_FORMAT_YCBCR444_8        = (int)(GX_PIXEL_COLOR       | GX_PIXEL_24BIT | 0x005B),    ///< 每像素包含24bit的YCBCR444图像，每3字节包括4Y4U4V
            GX_PIXEL_FORMAT_YCBCR422_8        = (int)(GX_PIXEL_COLOR       | GX_PIXEL_16BIT | 0x003B),    ///< 每像素包含16bit的YCBCR422图像，每2字节包括1V1U1Y，须与2YUYV、UYVY一起配合使用，实现每2像素包含4Y2U2V
            GX_PIXEL_FORMAT_YCBCR411_8        = (int)(GX_PIXEL_COLOR       | GX_PIXEL_12BIT | 0x005A),    ///< 每像素包含12bit的YCBCR411图像，每6字节包括4Y2U4Y2V
            // 以下YUV为BT601的彩色空间
            GX_PIXEL_FORMAT_YCBCR601_444_8    = (int)(GX_PIXEL_COLOR       | GX_PIXEL_24BIT | 0x003D),    ///< 每像素包含24bit的YCBCR601_444图像，每3字节包括4Y4U4V
            GX_PIXEL_FORMAT_YCBCR601_422_8    = (int)(GX_PIXEL_COLOR       | GX_PIXEL_16BIT | 0x003E),    ///< 每像素包含16bit的YCBCR601_422图像，每2字节包括1V1U1Y，须与2YUYV、UYVY一起配合使用，实现每2像素包含4Y2U2V
            GX_PIXEL_FORMAT_YCBCR601_411_8    = (int)(GX_PIXEL_COLOR       | GX_PIXEL_12BIT | 0x003F),    ///< 每像素包含12bit的YCBCR601_411图像，每6字节包括4Y2U4Y2V
            // 以下YUV为IEC标准的彩色空间(IEC 61966-2-1:1999),具体到转换公式为ITU-R BT.709
            GX_PIXEL_FORMAT_YCBCR709_444_8    = (int)(GX_PIXEL_COLOR       | GX_PIXEL_24BIT | 0x0040),    ///< 每像素包含24bit的YCBCR709_444图像，每3字节包括4Y4U4V
            GX_PIXEL_FORMAT_YCBCR709_422_8    = (int)(GX_PIXEL_COLOR       | GX_PIXEL_16BIT | 0x0041),    ///< 每像素包含16bit的YCBCR709_422图像，每2字节包括1V1U1Y，须与2YUYV、UYVY一起配合使用，实现每2像素包含4Y2U2V
            GX_PIXEL_FORMAT_YCBCR709_411_8    = (int)(GX_PIXEL_COLOR       | GX_PIXEL_12BIT | 0x0042),    ///< 每像素包含12bit的YCBCR709_411图像，每6字节包括4Y2U4Y2V

            //紧凑型格式图像
            GX_PIXEL_FORMAT_MONO10_PACKED     = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0004),    ///< 每像素包含10bit的黑白图像，每2像素占用3个字节进行紧凑排列，以LSB格式排序，4像素占用5个字节的连续空间，多余的bit设为0
            /// <summary>
            /// Packed formats use GX_PIXEL_12BIT even for 10-bit samples. MONO10_PACKED =
            /// 0x010C0004 therefore reports 12 through PIXEL_FORMATE_BIT, while MONO10_P reports
            /// 10.
            /// </summary>
            GX_PIXEL_FORMAT_MONO12_PACKED     = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0006),    ///< 每像素包含12bit的黑白图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用6个字节的连续空间
            GX_PIXEL_FORMAT_BAYER_BG10_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0029),    ///< 每像素包含10bit的bayerBG图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用5个字节的连续空间，多余的bit设为0
            GX_PIXEL_FORMAT_BAYER_BG12_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x002D),    ///< 每像素包含12bit的bayerBG图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用6个字节的连续空间
            GX_PIXEL_FORMAT_BAYER_GB10_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0028),    ///< 每像素包含10bit的bayerGB图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用5个字节的连续空间，多余的bit设为0
            GX_PIXEL_FORMAT_BAYER_GB12_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x002C),    ///< 每像素包含12bit的bayerGB图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用6个字节的连续空间
            GX_PIXEL_FORMAT_BAYER_GR10_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0026),    ///< 每像素包含10bit的bayerGR图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用5个字节的连续空间，多余的bit设为0
            GX_PIXEL_FORMAT_BAYER_GR12_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x002A),    ///< 每像素包含12bit的bayerGR图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用6个字节的连续空间
            GX_PIXEL_FORMAT_BAYER_RG10_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x0027),    ///< 每像素包含10bit的bayerRG图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用5个字节的连续空间，多余的bit设为0
            GX_PIXEL_FORMAT_BAYER_RG12_PACKED = (int)(GX_PIXEL_MONO        | GX_PIXEL_12BIT | 0x002B),    ///< 每像素包含12bit的bayerRG图像，每2像素占用3个字节进行紧凑排列，以MSB格式排序，4像素占用6个字节的连续空间
        }

        /// <summary>
        /// GX_PIXEL_SIZE_ENTRY
        /// </summary>
        public enum GX_PIXEL_SIZE_ENTRY
        {
            /// <summary>
            /// Each value equals its bit count, which is the same number the size field of a
            /// GX_PIXEL_FORMAT_ENTRY yields after (value &amp; PIXEL_FORMATE_BIT) &gt;&gt; 16. For
            /// example, 0x010C0047 gives 12, which matches GX_PIXEL_SIZE_BPP12. This enum has no
            /// 14-bit entry.
            /// </summary>
            GX_PIXEL_SIZE_BPP8  = 8,     ///< 8bit
            GX_PIXEL_SIZE_BPP10 = 10,    ///< 10bit
            GX_PIXEL_SIZE_BPP12 = 12,    ///< 12bit
            GX_PIXEL_SIZE_BPP16 = 16,    ///< 16bit
            GX_PIXEL_SIZE_BPP24 = 24,    ///< 24bit
            GX_PIXEL_SIZE_BPP30 = 30,    ///< 30bit
            GX_PIXEL_SIZE_BPP32 = 32,    ///< 32bit
            GX_PIXEL_SIZE_BPP36 = 36,    ///< 36bit
            GX_PIXEL_SIZE_BPP48 = 48,    ///< 48bit
            GX_PIXEL_SIZE_BPP64 = 64,    ///< 64bit
        }

        /// <summary>
        /// GX_PIXEL_COLOR_FILTER_ENTRY
        /// </summary>
        public enum GX_PIXEL_COLOR_FILTER_ENTRY
        {
            /// <summary>
            /// Names the Bayer mosaic order of a sensor. NONE (0) is the value for data that has no
            /// Bayer pattern.
            /// </summary>
            GX_COLOR_FILTER_NONE        = 0,    ///< NONE
            GX_COLOR_FILTER_BAYER_RG    = 1,    ///< RG
            GX_COLOR_FILTER_BAYER_GB    = 2,    ///< GB
            GX_COLOR_FILTER_BAYER_GR    = 3,    ///< GR
            GX_COLOR_FILTER_BAYER_BG    = 4,    ///< BG
        }

        /// <summary>
        /// Passed to DxImageFormatConvertSetValidBits_NET to choose which eight bits of a wider
        /// sample survive conversion to 8-bit output. For example, for a 12-bit sample 0xABC,
        /// DX_BIT_4_11 keeps bits 4 to 11, which is 0xAB (the top eight bits), while DX_BIT_0_7
        /// keeps 0xBC.
        /// </summary>
        public enum GX_VALID_BIT_LIST
        {
            DX_BIT_0_7 = 0,     ///< Bit0:Bit7
            DX_BIT_1_8 = 1,     ///< Bit1:Bit8
            DX_BIT_2_9 = 2,     ///< Bit2:Bit9
            DX_BIT_3_10 = 3,    ///< Bit3:Bit10
            DX_BIT_4_11 = 4,    ///< Bit4:Bit11
            DX_BIT_5_12 = 5,    ///< Bit5:Bit12
            DX_BIT_6_13 = 6,    ///< Bit6:Bit13
            DX_BIT_7_14 = 7,    ///< Bit7:Bit14
            DX_BIT_8_15 = 8,    ///< Bit8:Bit15
        }

        /// <summary>
        /// GX_DEVICE_BASE_INFO
        /// </summary>
        public struct GX_DEVICE_BASE_INFO
        {
            /// <summary>
            /// ByValTStr reserves a fixed inline character array rather than a pointer, and the
            /// default ANSI character set makes each character one byte. The struct therefore
            /// marshals to 32*3 + 132 + 68*2 + 4 + 4 + 300 = 672 bytes, which is the size
            /// Marshal.SizeOf reports for it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szVendorName;     ///< 厂商
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szModelName;      ///< 型号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szSN;             ///< 序列号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public string szDisplayName;    ///< 显示名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 68)]
            public string szDeviceID;       ///< 设备内部索引号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 68)]
            public string szUserID;         ///< 用户自定义ID号
            public GX_ACCESS_STATUS accessStatus;   ///< 访问状态
            public GX_DEVICE_CLASS deviceClass;     ///< 设备类型
            /// <summary>
            /// Kept so that the marshalled size includes the trailing reserved block. The wrapper
            /// reads no data from it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
            public SByte[] reserved;
        }

        /// <summary>
        /// GX_OPEN_PARAM
        /// </summary>
        public struct GX_OPEN_PARAM
        {
            /// <summary>
            /// pszContent is marshalled as a pointer to a null-terminated string, and openMode
            /// decides how it is read (serial number, IP, MAC, index or user ID). An index is
            /// therefore passed as text. GXOpenDevice_NET passes the struct by ref without changing
            /// it.
            /// </summary>
            public string     pszContent;       ///< 输入的内容
            public GX_OPEN_MODE openMode;        ///< 表示open的方式
            public GX_ACCESS_MODE accessMode;    ///< 打开的相机的访问权限
        }

        /// <summary>
        /// GX_FRAME_CALLBACK_PARAM
        /// </summary>
        public struct GX_FRAME_CALLBACK_PARAM
        {
            /// <summary>
            /// Filled by the native side for each frame handed to a registered GXCaptureCallBack.
            /// pImgBuf points at native memory of nImgSize bytes. nPixelFormat is an int holding a
            /// GX_PIXEL_FORMAT_ENTRY value, which the static helpers take after a cast to UInt32.
            /// </summary>
            public IntPtr pUserParam;           ///< 用户私有参数
            public GX_FRAME_STATUS status;      ///< 帧状态
            public IntPtr pImgBuf;              ///< 图像缓冲区
            public int nImgSize;                ///< 图像大小
            public int nWidth;                  ///< 图像宽
            public int nHeight;                 ///< 图像高
            public int nPixelFormat;            ///< 像素格式
            public UInt64 nFrameID;             ///< 帧计数
            public UInt64 nTimestamp;           ///< 时间戳
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public int[] reserved;              ///< 保留参数
        }

        /// <summary>
        /// GX_OPEN_MODE
        /// </summary>
        public enum GX_OPEN_MODE
        {
            /// <summary>
            /// Selects how GX_OPEN_PARAM.pszContent is interpreted by GXOpenDevice.
            /// </summary>
            GX_OPEN_SN                =         0,      ///< 序列号
            GX_OPEN_IP                =         1,      ///< IP地址
            GX_OPEN_MAC               =         2,      ///< MAC地址
            GX_OPEN_INDEX             =         3,      ///< 索引号
            GX_OPEN_USERID            =         4,      ///< 用户自定义ID号
        }

        /// <summary>
        /// GX_FRAME_STATUS
        /// </summary>
        public enum GX_FRAME_STATUS
        {
            GX_FRAME_STATUS_SUCCESS = 0,            ///< 正常的图像数据
            GX_FRAME_STATUS_INCOMPLETE = -1,        ///< 不完整的图像数据
        }

        /// <summary>
        /// Passed [In][Out] by ref to GXGetImage through GetImage_NET. The fields the caller sets,
        /// pImgBuf among them, are sent to the library, and the fields the library writes are
        /// copied back into the same struct. Its field order differs from GX_FRAME_CALLBACK_PARAM,
        /// so one layout cannot be reinterpreted as the other.
        /// </summary>
        public struct GX_FRAME_DATA
        {
            public GX_FRAME_STATUS nStatus;     ///< 帧状态
            public IntPtr pImgBuf;              ///< 图像缓冲区
            public int nWidth;                  ///< 图像宽
            public int nHeight;                 ///< 图像高
            public int nPixelFormat;            ///< 像素格式
            public int nImgSize;                ///< 图像大小
            public UInt64 nFrameID;             ///< 帧计数
            public UInt64 nTimestamp;           ///< 时间戳
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public int[] reserved;              ///< 保留参数
        } ;


        /// <summary>
        /// All four values are UInt64, matching the UInt64 taken by GXSetIntValue_NET. The 16
        /// reserved UInt32 add 64 bytes to the marshalled size.
        /// </summary>
        public struct GX_INT_VALUE
        {
            public UInt64 nCurValue;                ///< 当前值
            public UInt64 nMin;                     ///< 最小值
            public UInt64 nMax;                     ///< 最大值
            public UInt64 nInc;                     ///< 最小增量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt32[] reserved;                    ///< 保留字节
        } ;

        /// <summary>
        /// GX_NODE_ACCESS_MODE
        /// </summary>
        public enum GX_NODE_ACCESS_MODE
        {
            /// <summary>
            /// Values run from not implemented (0) to read-write (4), with UNDEF (5) after them. A
            /// numeric test such as "&gt;= RO" therefore also accepts UNDEF, so compare against the
            /// exact members instead.
            /// </summary>
            GX_NODE_ACCESS_MODE_NI = 0,           ///< 不可实现
            GX_NODE_ACCESS_MODE_NA = 1,           ///< 不可操作
            GX_NODE_ACCESS_MODE_WO = 2,           ///< 只写
            GX_NODE_ACCESS_MODE_RO = 3,           ///< 只读
            GX_NODE_ACCESS_MODE_RW = 4,           ///< 读写
            GX_NODE_ACCESS_MODE_UNDEF = 5,        ///< 未定义类型
        }

        /// <summary>
        /// One enum entry: its numeric value, plus its symbol in a fixed 128-byte ANSI field.
        /// GX_ENUM_VALUE embeds 128 of these by value.
        /// </summary>
        public struct GX_ENUM_VALUE_DES
        {
            public UInt64 nCurValue;             ///< 当前符号项对应的数值
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string strCurSymbolic;           ///< 当前数值对应的符号项
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] reserved;                    ///< 保留字节
        } ;

        /// <summary>
        /// Returned by GXGetEnumValue_NET. Only the first nSupportedNum of the 128
        /// nArrySupportedValue slots describe supported entries, so an nSupportedNum of 3 means
        /// indices 0 to 2 are meaningful.
        /// </summary>
        public struct GX_ENUM_VALUE
        {
            public GX_ENUM_VALUE_DES stCurValue;             ///< 当前值
            public UInt32 nSupportedNum;                      ///< 可支持数量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public GX_ENUM_VALUE_DES[] nArrySupportedValue;     ///< 数值列表
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[] reserved;                    ///< 保留字节
        } ;

        public struct GX_FLOAT_VALUE
        {
            public double dCurValue;                        ///< 当前值
            public double dMin;                             ///< 最小值
            public double dMax;                             ///< 最大值
            public double dInc;                             ///< 最小增量
            /// <summary>
            /// A Boolean in a marshalled struct defaults to a 4-byte Win32 BOOL, so bIncIsValid
            /// takes four bytes in the layout.
            /// </summary>
            public Boolean bIncIsValid;                             ///< 增量是否有效
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string szUnit;                               ///< 单位
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt32[] reserved;                   ///< 保留参数
        };

        public struct GX_STRING_VALUE
        {
            /// <summary>
            /// strCurValue is a fixed 256-byte ANSI field. nMaxLength counts the terminator, so a
            /// value of 16 leaves room for 15 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strCurValue;          ///< 当前值
            public Int64 nMaxLength;                ///< 字符长度, 保留节点字符长度(包含结束符)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] reserved;            ///< 保留字节
        } ;

        /// <summary>
        /// Uses the default Winapi calling convention when handed to native code. The wrapper does
        /// not store the delegate it registers, so the caller must keep its own reference until
        /// GXUnregisterCaptureCallback_NET. If only native code holds the delegate, the garbage
        /// collector can reclaim it while callbacks are still due.
        /// </summary>
        public delegate void GXCaptureCallBack(ref GX_FRAME_CALLBACK_PARAM pFrameData);

        // address of the dll.
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXInitLib();
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXCloseLib();
        /// <summary>
        /// ref byte gives native code the address of a single managed byte. To receive text, a
        /// caller passes ref to the first element of a byte array, and pSize carries a size in both
        /// directions.
        /// </summary>
        [DllImport("GxIAPI.dll")]
        public static extern Int32 GXGetLastError(ref GX_STATUS_LIST pErrorCode,   ref byte pszErrText, ref UInt32 pSize);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXUpdateAllDeviceListEx(UInt64 nTLType, ref UInt32 punNumDevices, UInt32 nTimeOut);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXUpdateAllDeviceList(ref UInt32 punNumDevices,   UInt32 nTimeOut);
        /// <summary>
        /// Takes a raw pointer, so the caller allocates unmanaged memory, for example with
        /// Marshal.AllocHGlobal. The entries are read back with Marshal.PtrToStructure at steps of
        /// Marshal.SizeOf(GX_DEVICE_BASE_INFO).
        /// </summary>
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetAllDeviceBaseInfo(IntPtr pDeviceInfo, ref UInt32 pBufferSize);
        /// <summary>
        /// GXOpenDevice_NET passes m_pDevHandleRemote itself as the ref target, so the field is
        /// written directly by the native call.
        /// </summary>
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXOpenDevice(ref GX_OPEN_PARAM pOpenParam, ref IntPtr phDevice);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXCloseDevice(IntPtr hDevice);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetLocalDeviceHandleFromDev(IntPtr hDevice, ref IntPtr phLocalDev);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetDataStreamNumFromDev(IntPtr hDevice, ref UInt32 pnDSNum);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetDataStreamHandleFromDev(IntPtr hDevice, UInt32 nDSIndex, ref IntPtr phDS);
        /// <summary>
        /// The node functions take their name and value strings with default ANSI marshalling, so
        /// the text is converted to the system ANSI code page before the call.
        /// </summary>
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetNodeAccessMode(IntPtr hPort, string strName, ref GX_NODE_ACCESS_MODE pemAccessMode);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetIntValue(IntPtr hPort, string strName, ref GX_INT_VALUE pstIntValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetIntValue(IntPtr hPort, string strName, UInt64 i64Value);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetEnumValue(IntPtr hPort, string strName, ref GX_ENUM_VALUE pstEnumValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetEnumValue(IntPtr hPort, string strName, Int64 i64Value);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetEnumValueByString(IntPtr hPort, string strName, string strValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetFloatValue(IntPtr hPort, string strName, ref GX_FLOAT_VALUE pstFloatValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetFloatValue(IntPtr hPort, string strName, double dValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetBoolValue(IntPtr hPort, string strName, ref Boolean pbValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetBoolValue(IntPtr hPort, string strName, Boolean bValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetStringValue(IntPtr hPort, string strName, ref GX_STRING_VALUE pstStringValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetStringValue(IntPtr hPort, string strName, string strValue);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetCommandValue(IntPtr hPort, string strName);

        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXRegisterCaptureCallback(IntPtr hDevice, IntPtr pUserParam, GxMyDevice.GXCaptureCallBack callBackFun);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXUnregisterCaptureCallback(IntPtr hDevice);

        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetImage(IntPtr hDevice, [In][Out]ref GX_FRAME_DATA pFrameData, UInt32 nTimeout);

        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXFlushQueue(IntPtr hDevice);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetOptimalPacketSize(IntPtr hDevice, ref UInt32 punPacketSize);
        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXSetAcqusitionBufferNumber(IntPtr hDevice, UInt64 nBufferNum);

        [DllImport("GxIAPI.dll")]
        private static extern Int32 GXGetPayLoadSize(IntPtr hStream, ref UInt32 punPayloadSize);

        /// <summary>
        /// Every DxImageProc call works on a converter handle from DxImageFormatConvertCreate.
        /// GXOpenDevice_NET stores that handle in m_objImageFormatConvert.
        /// </summary>
        [DllImport("DxImageProc.dll")]
        private static extern Int32 DxImageFormatConvertCreate(ref IntPtr phandle);
        [DllImport("DxImageProc.dll")]
        private static extern Int32 DxImageFormatConvertDestroy(IntPtr handle);
        /// <summary>
        /// Buffer sizes are Int32, so a buffer larger than int.MaxValue bytes cannot be described.
        /// bFlip is marshalled as a 4-byte BOOL.
        /// </summary>
        [DllImport("DxImageProc.dll")]
        private static extern Int32 DxImageFormatConvert(IntPtr handle,
            IntPtr pInputBuffer,
            Int32 nInBufferSize,
            IntPtr pOutputBuffer,
            Int32 nOutBufferSize,
            GxMyDevice.GX_PIXEL_FORMAT_ENTRY emInPixelFormat,
            UInt32 nImgWidth,
            UInt32 nImgHeight,
            Boolean bFlip);
        [DllImport("DxImageProc.dll")]
        private static extern Int32 DxImageFormatConvertSetOutputPixelFormat(IntPtr handle, GxMyDevice.GX_PIXEL_FORMAT_ENTRY emPixelFormat);
        [DllImport("DxImageProc.dll")]
        private static extern Int32 DxImageFormatConvertSetValidBits(IntPtr handle, GxMyDevice.GX_VALID_BIT_LIST emValidBits);
        [DllImport("DxImageProc.dll")]
        private static extern Int32 DxImageFormatConvertGetBufferSizeForConversion(IntPtr handle,
            GxMyDevice.GX_PIXEL_FORMAT_ENTRY emPixelFormat,
            UInt32 nImgWidth,
            UInt32 nImgHeight,
            ref int pBufferSize);
        [DllImport("DxImageProc.dll")]
        private static extern Int32 DxImageFormatConvertGetOutputPixelFormat(IntPtr handle, ref GxMyDevice.GX_PIXEL_FORMAT_ENTRY pemPixelFormat);




        /// <summary>
        /// Records that this instance's GXInitLib succeeded. It starts false, so the first
        /// GXInitLib_NET calls into the library, and GXCloseLib_NET calls GXCloseLib only after a
        /// successful init.
        /// </summary>
        bool m_bIsInitLib;
        /// <summary>
        /// The init status is discarded here. A caller that needs it can call GXInitLib_NET again,
        /// which retries because the flag is still false after a failure.
        /// </summary>
        public GxMyDevice()
        {
            GXInitLib_NET();
        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread and closes any open device and
        /// converter, then the library. Resources are released only when the collector finalizes
        /// the instance or when the caller invokes GXCloseLib_NET itself.
        /// </summary>
        ~GxMyDevice()
        {
            GXCloseLib_NET();
        }

        /// <summary>
        /// Uses the device handle, not the stream handle, and passes nTimeout through unchanged.
        /// pFrameData round-trips as described on GX_FRAME_DATA.
        /// </summary>
        public int GetImage_NET(ref GX_FRAME_DATA pFrameData, UInt32 nTimeout)
        {
            return GXGetImage(m_pDevHandleRemote, ref pFrameData, nTimeout);
        }

        //获取设备名柄
        public IntPtr GetDeviceHandle()
        {
            // Returns IntPtr.Zero when no device is open. The handle stays owned by this instance,
            // which closes it in GXCloseDevice_NET.
            return m_pDevHandleRemote;
        }

        /// <summary>
        /// 初始化库，申请资源
        /// </summary>
        /// <returns></returns>
        public int GXInitLib_NET()
        {
            // Starts as 0 (GX_STATUS_SUCCESS), which is returned unchanged when the library is
            // already initialized, so repeated calls make no native call.
            int status = 0;
            if (false == m_bIsInitLib)
            {
                status = GXInitLib();
                if (GX_STATUS_LIST.GX_STATUS_SUCCESS != (GX_STATUS_LIST)status)
                {
                    return status;
                }
                // Set only after success, so a failed init leaves the flag false and the next call
                // tries GXInitLib again.
                m_bIsInitLib = true;
            }
            return status;
        }

        /// <summary>
        /// 反初始化库，释放资源
        /// </summary>
        /// <returns></returns>
        public int GXCloseLib_NET()
        {
            int status = 0;

            // The device is closed before the library because its handle came from that library's
            // GXOpenDevice.
            if(m_pDevHandleRemote != IntPtr.Zero)
            {
                GXCloseDevice_NET();
                m_pDevHandleRemote = IntPtr.Zero;
                m_pDevHandleDS = IntPtr.Zero;
            }

            // The library is de-initialized once for this instance's GXInitLib, and the flag is
            // cleared so that GXInitLib_NET initializes it again. The status is the library's
            // close status, whatever the device close reported.
            if (m_bIsInitLib)
            {
                status = GXCloseLib();
                m_bIsInitLib = false;
            }
            return status;
        }

        /// <summary>
        /// 获取发生错误的具体描述
        /// </summary>
        /// <param name="pErrorCode"></param>
        /// <param name="pszErrText"></param>
        /// <param name="pSize"></param>
        /// <returns></returns>
        public int GXGetLastError_NET(ref GX_STATUS_LIST pErrorCode, ref byte pszErrText, ref UInt32 pSize)
        {
            // Passes the caller's references straight through, so the error code, text bytes and
            // size are written into the caller's own variables.
            int status = GXGetLastError(ref pErrorCode, ref pszErrText, ref pSize);

            return status;
        }

        /// <summary>
        /// 获取当前连接的所有设备列表
        /// </summary>
        /// <param name="punNumDevices"></param>
        /// <param name="nTimeOut"></param>
        /// <returns></returns>
        public int GXUpdateAllDeviceList_NET(ref UInt32 punNumDevices, UInt32 nTimeOut)
        {
            // The device count comes back in punNumDevices, and nTimeOut is passed through
            // unchanged.
            int status = GXUpdateAllDeviceList(ref punNumDevices, nTimeOut);

            return status;
        }
        
        /// <summary>
        /// 获取每个设备的基本信息
        /// </summary>
        /// <param name="pDeviceInfo"></param>
        /// <param name="pBufferSize"></param>
        /// <returns></returns>
        public int GXGetAllDeviceBaseInfo_NET(IntPtr pDeviceInfo, ref UInt32 pBufferSize)
        {
            // Forwards the caller's pointer and size unchanged; pBufferSize is passed by ref, so
            // the library can write a value back into it.
            int status = GXGetAllDeviceBaseInfo(pDeviceInfo, ref pBufferSize);

            return status;
        }
        
        /// <summary>
        /// 通过设备信息来打开设备
        /// </summary>
        /// <param name="pOpenParam"></param>
        /// <returns></returns>
        public int GXOpenDevice_NET(ref GX_OPEN_PARAM pOpenParam)
        {
            // Closing first ensures that one instance holds at most one device. That close also
            // destroys the converter, so a new converter is created below.
            if(m_pDevHandleRemote != IntPtr.Zero)
            {
                GXCloseDevice_NET();
            }

            // The device handle from this call is what every device-side wrapper uses. Further
            // setup runs only when the call succeeds and the handle is non-zero.
            int status = GXOpenDevice(ref pOpenParam, ref m_pDevHandleRemote);
            if ((status == (int)GX_STATUS_LIST.GX_STATUS_SUCCESS) && (m_pDevHandleRemote != IntPtr.Zero))
            {
                UInt32 nDSNum = 0;
                // If the count query fails or reports no streams, the method returns the
                // device-open status here with the device open, m_pDevHandleDS still zero and no
                // converter. For example, status 0 with nDSNum 0 returns 0, so a zero result alone
                // does not show that stream or converter handles exist.
                status = GXGetDataStreamNumFromDev(m_pDevHandleRemote, ref nDSNum);
                if ((status == (int)GX_STATUS_LIST.GX_STATUS_SUCCESS) && (nDSNum > 0))
                {
                    // Always requests stream index 1, whatever nDSNum is, as long as nDSNum is
                    // above zero.
                    status = GXGetDataStreamHandleFromDev(m_pDevHandleRemote, 1, ref m_pDevHandleDS);
                }
                else
                    return status;

                //句柄转换，用于彩色图像
                if (m_objImageFormatConvert == IntPtr.Zero)
                {
                    // Skipped when a converter already exists. When the converter is created here,
                    // the method returns the creation status, which replaces the stream-handle
                    // status from just above.
                    status = DxImageFormatConvertCreate(ref m_objImageFormatConvert);
                    return status;
                }
            }

            // Reached when the open failed, the handle was zero, or a converter already existed;
            // the result is then the last native status.
            return status;
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        /// <returns></returns>
        public int GXCloseDevice_NET()
        {
            int status = 0;

            if (m_pDevHandleRemote != IntPtr.Zero)
            {
                // Zeroing both handles lets later calls see the device as closed. A second close
                // call makes no device call and returns 0 if no converter is left.
                status = GXCloseDevice(m_pDevHandleRemote);
                m_pDevHandleRemote = IntPtr.Zero;
                m_pDevHandleDS = IntPtr.Zero;
            }

            // The converter is destroyed even when no device was open. Its destroy status replaces
            // the device close status whenever a converter existed.
            if (m_objImageFormatConvert != IntPtr.Zero)
            {
                status = DxImageFormatConvertDestroy(m_objImageFormatConvert);
                m_objImageFormatConvert = IntPtr.Zero;
            }

            return status;
        }

        /// <summary>
        /// 注册采集回调函数
        /// </summary>
        /// <param name="pUserParam"></param>
        /// <param name="callBackFun"></param>
        /// <returns></returns>
        public int GXRegisterCaptureCallback_NET(IntPtr pUserParam, GXCaptureCallBack callBackFun)
        {
            // Registers on the device handle, so a device must be open first. See
            // GXCaptureCallBack for keeping the delegate alive while it is registered.
            int status = GXRegisterCaptureCallback(m_pDevHandleRemote, pUserParam, callBackFun);

            return status;
        }
        

        /// <summary>
        /// 反注册采集回调函数
        /// </summary>
        /// <returns></returns>
        public int GXUnregisterCaptureCallback_NET()
        {
            // Uses the same device handle as registration. Call it while the device is still open,
            // because GXCloseDevice_NET zeroes that handle.
            int status = GXUnregisterCaptureCallback(m_pDevHandleRemote);

            return status;
        }
        

        /// <summary>
        /// 获取最优包长
        /// </summary>
        /// <param name="punPacketSize"></param>
        /// <returns></returns>
        public int GXGetOptimalPacketSize_NET(ref UInt32 punPacketSize)
        {
            // Writes the packet size into the caller's variable through the device handle.
            int status = GXGetOptimalPacketSize(m_pDevHandleRemote, ref punPacketSize);

            return status;
        }

        /// <summary>
        /// 设置采集buffer个数，库内申请资源使用
        /// </summary>
        /// <param name="nBufferNum"></param>
        /// <returns></returns>
        public int GXSetAcqusitionBufferNumber_NET(UInt64 nBufferNum)
        {
            // Passes the 64-bit buffer count unchanged on the device handle.
            int status = GXSetAcqusitionBufferNumber(m_pDevHandleRemote, nBufferNum);

            return status;
        }

        /// <summary>
        /// 获取节点访问权限
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="pemAccessMode"></param>
        /// <returns></returns>
        public int GXGetNodeAccessMode_NET(string strName, ref GxMyDevice.GX_NODE_ACCESS_MODE pemAccessMode)
        {
            // Queries node names on the device handle. The _DS_ methods below are the counterparts
            // that use the stream handle.
            int status = GXGetNodeAccessMode(m_pDevHandleRemote, strName, ref pemAccessMode);

            return status;
        }

        /// <summary>
        /// 设置Int值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="i64Value"></param>
        /// <returns></returns>
        public int GXSetIntValue_NET(string strName, UInt64 i64Value)
        {
            // Writes through the device handle. A value the library rejects comes back as a
            // non-zero status, not an exception, as with every wrapper here.
            int status = GXSetIntValue(m_pDevHandleRemote, strName, i64Value);

            return status;
        }

        /// <summary>
        /// 获取枚举值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="pstEnumValue"></param>
        /// <returns></returns>
        public int GXGetEnumValue_NET(string strName, ref GxMyDevice.GX_ENUM_VALUE pstEnumValue)
        {
            // The caller's struct is overwritten through ref. See GX_ENUM_VALUE for how many of
            // its entries are meaningful.
            int status = GXGetEnumValue(m_pDevHandleRemote, strName, ref pstEnumValue);

            return status;
        }

        /// <summary>
        /// 通过枚举项对应的文本信息设置枚举值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public int GXSetEnumValueByString_NET(string strName, string strValue)
        {
            // strValue is matched against the feature's symbols, such as a strCurSymbolic read
            // back by GXGetEnumValue_NET.
            int status = GXSetEnumValueByString(m_pDevHandleRemote, strName, strValue);

            return status;
        }

        /// <summary>
        /// 获取浮点值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="pstFloatValue"></param>
        /// <returns></returns>
        public int GXGetFloatValue_NET(string strName, ref GxMyDevice.GX_FLOAT_VALUE pstFloatValue)
        {
            // Reads the value, limits, increment and unit into the caller's struct through the
            // device handle.
            int status = GXGetFloatValue(m_pDevHandleRemote, strName, ref pstFloatValue);

            return status;
        }

        /// <summary>
        /// 设置浮点值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public int GXSetFloatValue_NET(string strName, double dValue)
        {
            // Writes through the device handle; a rejected value is reported only through the
            // returned status.
            int status = GXSetFloatValue(m_pDevHandleRemote, strName, dValue);

            return status;
        }

        /// <summary>
        /// 设置字符串值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public int GXSetStringValue_NET(string strName, string strValue)
        {
            // The string is marshalled as ANSI on the device handle; GX_STRING_VALUE.nMaxLength is
            // the corresponding length limit, which counts the terminator.
            int status = GXSetStringValue(m_pDevHandleRemote, strName, strValue);

            return status;
        }

        /// <summary>
        /// 输出设置命令
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public int GXSetCommandValue_NET(string strName)
        {
            // Executes a command node by name. Only the status comes back.
            int status = GXSetCommandValue(m_pDevHandleRemote, strName);
            return status;
        }

        /// <summary>
        /// 获取流的Int值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="pstIntValue"></param>
        /// <returns></returns>
        public int GXGetIntValue_DS_NET(string strName, ref GX_INT_VALUE pstIntValue)
        {
            // Uses the stream handle, which stays IntPtr.Zero unless GXOpenDevice_NET found at
            // least one stream.
            int status = GXGetIntValue(m_pDevHandleDS, strName, ref pstIntValue);

            return status;
        }

        /// <summary>
        /// 获取PlayloadSize，用于申请图像buffer
        /// </summary>
        /// <param name="pstPayloadSize"></param>
        /// <returns></returns>
        public int GXGetPayLoadSize_DS_NET(ref UInt32 pstPayloadSize)
        {
            // Reads through the stream handle. Per its summary, the value sizes the image buffer a
            // caller supplies in GX_FRAME_DATA.pImgBuf.
            int status = GXGetPayLoadSize(m_pDevHandleDS, ref pstPayloadSize);

            return status;
        }

        /// <summary>
        /// 设置枚举值,setmode
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public int GXSetEnumValueByString_DS_NET(string strName, string strValue)
        {
            // Same call as GXSetEnumValueByString_NET but on the stream handle, so stream features
            // are reached by name here.
            int status = GXSetEnumValueByString(m_pDevHandleDS, strName, strValue);

            return status;
        }

        // Image format Helper.
        public const UInt32 GVSP_PIX_MONO  = (0x01000000);
        /// <summary>
        /// GVSP_PIX_MONO and GVSP_PIX_RGB equal GX_PIXEL_MONO and GX_PIXEL_COLOR. That makes the
        /// helpers' class-byte tests line up with the class field of GX_PIXEL_FORMAT_ENTRY values.
        /// </summary>
        public const UInt32 GVSP_PIX_RGB   = (0x02000000);
        public const UInt32 GVSP_PIX_CUSTOM  = (0x80000000);
        public const UInt32 GVSP_PIX_COLOR_MASK  = (0xFF000000);
        /// <summary>
        /// Keeps the low 16 bits, which are the ID field of a format value.
        /// </summary>
        public const UInt32 GVSP_PIX_ID_MASK  = (0x0000FFFF);
        public const UInt32 GX_PIXEL_MONO = (0x01000000);
        public const UInt32 GX_PIXEL_COLOR = (0x02000000);
        /// <summary>
        /// Each size field is its bit count shifted left by 16: 0x000C0000 &gt;&gt; 16 = 12 and
        /// 0x00300000 &gt;&gt; 16 = 48.
        /// </summary>
        public const UInt32 GX_PIXEL_8BIT = (0x00080000);
        public const UInt32 GX_PIXEL_10BIT = (0x000A0000);
        public const UInt32 GX_PIXEL_12BIT = (0x000C0000);
        public const UInt32 GX_PIXEL_14BIT = (0x000E0000);
        public const UInt32 GX_PIXEL_16BIT = (0x00100000);
        public const UInt32 GX_PIXEL_24BIT = (0x00180000);
        public const UInt32 GX_PIXEL_30BIT = (0x001E0000);
        public const UInt32 GX_PIXEL_32BIT = (0x00200000);
        public const UInt32 GX_PIXEL_36BIT = (0x00240000);
        public const UInt32 GX_PIXEL_48BIT = (0x00300000);
        public const UInt32 GX_PIXEL_64BIT = (0x00400000);

        //外部参数
        public const UInt32 PIXEL_FORMATE_BIT = (0x00FF0000);

        //判断是是否为黑白图像
        public static Boolean GetISMono(UInt32 nPixelFormat)
        {
            // Compares only the top byte. BAYER_RG8 gives 0x01080009 & 0xFF000000 = 0x01000000, so
            // Bayer and R8/G8/B8 formats count as mono here, while UNDEFINED (0) gives false.
            return (GVSP_PIX_COLOR_MASK & nPixelFormat) == GVSP_PIX_MONO;
        }

        //判断是否为BAYER格式
        public static Boolean GetIsBayer(UInt32 nPixelFormat)
        {
            // Tests only the ID in the low 16 bits and ignores class and size. MONO8 (ID 0x0001)
            // returns false, while BAYER_GR16 (ID 0x002E) and BAYER_BG14 (ID 0x010C) return true.
            if (((GVSP_PIX_ID_MASK & nPixelFormat) >= 0x0008 && (GVSP_PIX_ID_MASK & nPixelFormat) <= 0x0013) ||
                ((GVSP_PIX_ID_MASK & nPixelFormat) >= 0x0109 && (GVSP_PIX_ID_MASK & nPixelFormat) <= 0x010C) ||
                ((GVSP_PIX_ID_MASK & nPixelFormat) >= 0x002E && (GVSP_PIX_ID_MASK & nPixelFormat) <= 0x0031))
            {
                return true;
            }

            return false;
        }

        //判断是否为RGB格式
        public static Boolean GetIsRGB(UInt32 nPixelFormat)
        {
            // Compares only the top byte, so every GX_PIXEL_COLOR entry counts, YUV and YCbCr
            // included. For example, YUV422_8 = 0x02100032 returns true.
            return (GVSP_PIX_COLOR_MASK & nPixelFormat) == GVSP_PIX_RGB;
        }

        //判断是否是黑白图像
        public static Boolean GetIsGray(UInt32 nPixelFormat)
        {
            // The class byte cannot be both 0x01 and 0x02, so GetIsRGB is false whenever GetISMono
            // is true, and the result is simply mono and not Bayer. MONO12 (0x01100005) gives
            // true, and BAYER_GR8 (0x01080008) gives false.
            return GetISMono(nPixelFormat) && !GetIsBayer(nPixelFormat) && !GetIsRGB(nPixelFormat);
        }

        //图像格式转换,一般是bayer转换为rgb
        public int DxImageFormatConvert_NET(IntPtr pInputBuffer, int nInBufferSize, IntPtr pOutputBuffer, int nOutBufferSize, GxMyDevice.GX_PIXEL_FORMAT_ENTRY emInPixelFormat, UInt32 nImgWidth, UInt32 nImgHeight, Boolean bFlip)
        {
            // Uses the converter from GXOpenDevice_NET; if no device has been opened since the
            // last close, IntPtr.Zero is passed instead. The input format is given on each call,
            // while the output format is set separately through
            // DxImageFormatConvertSetOutputPixelFormat_NET.
            int status = DxImageFormatConvert(m_objImageFormatConvert, pInputBuffer, nInBufferSize, pOutputBuffer, nOutBufferSize, emInPixelFormat, nImgWidth, nImgHeight, bFlip);

            return status;
        }

        public int DxImageFormatConvertSetOutputPixelFormat_NET(GxMyDevice.GX_PIXEL_FORMAT_ENTRY emPixelFormat)
        {
            // The setting is stored on the converter handle. GXCloseDevice_NET destroys that
            // handle and the next open creates a new one, so the setting must be applied again
            // after each open.
            int status = DxImageFormatConvertSetOutputPixelFormat(m_objImageFormatConvert, emPixelFormat);

            return status;
        }

        public int DxImageFormatConvertSetValidBits_NET(GxMyDevice.GX_VALID_BIT_LIST emValidBits)
        {
            // Like the output format, this setting belongs to the current converter and must be
            // reapplied after each reopen. See GX_VALID_BIT_LIST for which bits each value keeps.
            int status = DxImageFormatConvertSetValidBits(m_objImageFormatConvert, emValidBits);

            return status;
        }

        public int DxImageFormatConvertGetBufferSizeForConversion_NET(GxMyDevice.GX_PIXEL_FORMAT_ENTRY emPixelFormat, UInt32 nImgWidth, UInt32 nImgHeight, ref int pBufferSize)
        {
            // pBufferSize receives an int size for the given format and dimensions, which a caller
            // can use to allocate pOutputBuffer before DxImageFormatConvert_NET.
            int status = DxImageFormatConvertGetBufferSizeForConversion(m_objImageFormatConvert, emPixelFormat, nImgWidth, nImgHeight, ref pBufferSize);

            return status;
        }

        /// <summary>
        /// Shared device handle: written by GXOpenDevice_NET, zeroed by GXCloseDevice_NET, and read
        /// by every device-side wrapper and by GXCloseLib_NET to decide whether a close is needed.
        /// </summary>
        IntPtr m_pDevHandleRemote = IntPtr.Zero;
        /// <summary>
        /// Stream handle, set only when the open finds at least one stream and zeroed together with
        /// the device handle; the _DS_ methods pass it as is.
        /// </summary>
        IntPtr m_pDevHandleDS = IntPtr.Zero;
        /// <summary>
        /// Converter handle, created at the end of a successful open and destroyed in
        /// GXCloseDevice_NET; all four DxImageFormat* wrappers use it.
        /// </summary>
        IntPtr m_objImageFormatConvert = IntPtr.Zero;
    }
    
}

namespace GxIAPINET
{
    /// <summary>
    /// Selects how pszContent in GX_OPEN_PARAM is read when opening a device; the numbers are
    /// passed to native code and must not change.
    /// </summary>
    internal enum GX_OPEN_MODE
    {
        GX_OPEN_SN         = 0,    ///<（默认值）通过SN打开
        GX_OPEN_IP         = 1,    ///<通过IP打开
        GX_OPEN_MAC        = 2,    ///<通过MAC打开
        GX_OPEN_INDEX      = 3,    ///<通过Index打开
        GX_OPEN_USERID     = 4,    ///<通过UserID打开
    }

    //节点访问模式
    internal enum GX_NODE_ACCESS_MODE
    {
        /// <summary>
        /// Node access modes as numbered by the native layer; only RO and RW allow reading, only WO
        /// and RW allow writing.
        /// </summary>
        GX_NODE_ACCESS_MODE_NI    = 0,    ///<未实现
        GX_NODE_ACCESS_MODE_NA    = 1,    ///<不可用
        GX_NODE_ACCESS_MODE_WO    = 2,    ///<只写
        GX_NODE_ACCESS_MODE_RO    = 3,    ///<只读
        GX_NODE_ACCESS_MODE_RW    = 4,    ///<读写
        GX_NODE_ACCESS_MODE_UNDEF = 5,    ///<未定义
    }

    //设备打开时的参数
    internal struct GX_OPEN_PARAM
    {
        //需要打开的设备字符串信息
        public string pszContent;
        //使用的打开方式
        public GX_OPEN_MODE openMode;
        //权限 GxIAPINET和 GXIAPI 能识别的权限不同，请按照实际情况赋值 
        public GX_ACCESS_MODE accessMode;
    };

    /// <summary>
    /// Shared buffer lengths; fixed-size string and array fields elsewhere in this SDK use sizes of
    /// this kind.
    /// </summary>
    internal struct GX_INFO_LENGTH
    {
        public const int BYTE_16 = 16; //字节数16
        public const int BYTE_64 = 64; //字节数64
        public const int BYTE_128 = 128; //字节数128
        public const int BYTE_256 = 256; //字节数256
    };
}

/*
 * Holds one GigE Vision device's type, access status, identity text and network settings, together
 * with the host network adapter it is bound to. The fields are plain managed strings and integers
 * with no marshaling attributes, so the struct is filled and read in managed code rather than laid
 * over native memory.
 */
namespace GxIAPINET
{
    internal struct GEV_DEVICE_INFO_INTERNAL     
    {
        //设备类型
        public GX_DEVICE_CLASS_LIST emDevType;
        //设备当前的状态
        public GX_ACCESS_STATUS accessStatus;
        //设备制造商的信息
        public string chVendorName;
        //设备的型号
        public string chModelName;
        //设备的序列号
        public string chSerialNumber;
        //设备的自定义的名称
        public string chDisplayName;
        //设备的内部编码
        public string chDeviceID;
        //用户自定义名称
        public string chUserDefinedName;
        //当前IP
        public ulong nCurrentIp;
        //当前子网掩码
        public ulong nCurrentSubNetMask;
        //默认网关
        public ulong nDefaultGateWay;
        //网卡物理地址
        public ulong nMacAddress;

        //设备绑定的网卡描述信息
        public string chInterfaceDesc;
        //绑定的网卡IP
        public uint nInterfaceIP;
        //绑定网卡的子网掩码
        public uint nInterfaceSubMask;
        //绑定网卡的网关
        public uint nInterfaceGateWay;
        //绑定网卡的MAC地址
        public ulong nInterfaceMac;
    }
}

/*
 * Per-device result of a GigE action command: a 16-byte inline address buffer and the status the
 * device returned.
 */
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    public struct GX_GIGE_ACTION_COMMAND_RESULT
    {
        /*设备和主机IP*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] DeviceAddress;
        //设备返回的状态
        public int Status;
    }
}

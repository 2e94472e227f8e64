using System;

namespace GxIAPINET
{
    //回调函数 用于采图完成后回调图像数据
    //pFrameData 回调数据，详见 GX_FRAME_CALLBACK_PARAM
    internal delegate void GXCaptureCallBack(ref GX_FRAME_CALLBACK_PARAM pFrameData);

    //回调函数 用于断开连接或设备掉线回调处理
    //pUserParam 用户参数，用户在注册函数中传入的信息，无参数时为null
    internal delegate void GXDeviceOfflineCallBack(IntPtr pUserParam);

    //回调函数 用于重连事件回调处理 
    //pUserParam 用户参数，用户在注册函数中传入的信息，无参数时为null 
    internal delegate void GXDeviceReconnectCallBack(IntPtr pUserParam);

    //回调函数 用于断开连接回调处理 
    //pUserParam 用户参数，用户在注册函数中传入的信息，无参数时为null 
    internal delegate void GXDeviceDisconnectCallBack(IntPtr pUserParam);

    //回调函数 用于设备事件回调，包括掉线回调及重连事件回调
    //strFeatureName 为发生的事件名称
    //pUserParam 用户参数，用户在注册函数中传入的信息，无参数时为null
    internal delegate void GXFeatureCallBackByString(String strFeatureName, IntPtr pUserParam);

}

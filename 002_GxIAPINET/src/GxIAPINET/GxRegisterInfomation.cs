/*
 * Public delegates for disconnect and reconnect notifications, each receiving the caller's object
 * parameter.
 */
namespace GxIAPINET
{
    public delegate void DeviceDisconnectDelegate(object objUserParam);

    public delegate void DeviceReconnectDelegate(object objUserParam);
}

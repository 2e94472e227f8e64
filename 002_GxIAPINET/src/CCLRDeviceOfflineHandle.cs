/*
 * Pairs a caller's object with a DeviceOfflineDelegate, so the offline event can notify that
 * caller by passing the stored object back. Disposal frees nothing.
 */
using System;
using std;
using GxIAPINET;

class CCLRDeviceOfflineHandle : GX_DEVICE_OFFLINE_CALLBACK_HANDLE, IDisposable
{
    object m_obj;

    DeviceOfflineDelegate m_delDeviceNotify;

    public CCLRDeviceOfflineHandle(Object obj, DeviceOfflineDelegate delDeviceNotify)
    {
        this.m_obj = obj;
        this.m_delDeviceNotify = delDeviceNotify;
    }

    ~CCLRDeviceOfflineHandle()
    {
        Dispose(false);
    }

    private void DisposeManaged()
    {
        ReleaseUnmanaged();
    }

    private void ReleaseUnmanaged()
    {
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            DisposeManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public Object GetObject()
    {
        Object objReturn = this.m_obj;

        return objReturn;
    }

    public void OnDeviceOfflineCallback()
    {
        // Runs on the offline event thread while that class holds its callback lock.
        m_delDeviceNotify(m_obj);

        return;
    }
}

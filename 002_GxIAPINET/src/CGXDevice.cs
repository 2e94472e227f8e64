/*
 * Wraps a native device handle, with slots for its offline event, data stream table and feature
 * controls. Disposal frees the native handle, whether it comes from Dispose or from the finalizer.
 */
using System;
using System.Collections;
using std;
using boost;
using GxIAPINET;

class CGXDevice : IGXDevice, IDisposable
{
    private unsafe DeviceHandle* m_pobjDevicePointer;
    private CCLRDeviceOfflineEvent m_objCLRDeviceOfflineEvent;

    private Hashtable m_HashtableDataStreamList;
    private Object m_objDataStreamLock = new Object();

    private IGXFeatureControl m_objCGXFeatureControl;
    private IGXFeatureControl m_objRemoteCGXFeatureControl;
    private CGXDevicePoint m_ObjDevicePoint = null;

    ~CGXDevice()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            this.DisposeDevice();
        }
        else
        {
            this.ReleaseDevice();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void DisposeDevice()
    {
        this.ReleaseDevice();
    }

    unsafe private void ReleaseDevice()
    {
        if(null != this.m_pobjDevicePointer)
        {
            // The pointer is nulled after deallocation, so a repeated release skips the native
            // call.
            Module1.DeallocateDeviceHandle(m_pobjDevicePointer, 1u);
            m_pobjDevicePointer = null;
        }

        return;
    }
}

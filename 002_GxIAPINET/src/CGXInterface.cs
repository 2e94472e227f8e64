/*
 * Wraps a native interface handle together with its feature control, its info object and a list of
 * device infos collected for it. Disposal frees only the native handle, once, and nulls it.
 */
using System;
using System.Collections.Generic;
using std;
using boost;
using GxIAPINET;

class CGXInterface : IGXInterface, IDisposable
{
    unsafe private InterfaceHandle* m_objInterfacePointer;
    CGXInterfaceFeatureControl m_objInterfaceFeatureControl;
    IGXInterfaceInfo m_objInterfaceInfo;
    List<IGXDeviceInfo>  m_listUpdateDeviceInfo;

    ~CGXInterface()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            this.DisposeInterface();
        }
        else
        {
            this.ReleaseInterface();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void DisposeInterface()
    {
        this.ReleaseInterface();
    }

    unsafe private void ReleaseInterface()
    {
        if(null != this.m_objInterfacePointer)
        {
            Module1.DeallocateInterfaceHandle(m_objInterfacePointer, 1u);
            this.m_objInterfacePointer = null;
        }

        return;
    }

    /// <summary>
    /// Appends without checking for duplicates or null, so the same info can appear twice in the
    /// list.
    /// </summary>
    public void AddUpdateDeviceInfo(IGXDeviceInfo objDeviceInfo)
    {
        this.m_listUpdateDeviceInfo.Add(objDeviceInfo);
        return;
    }
}

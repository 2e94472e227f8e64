/*
 * Holds a native device handle and the interface it belongs to, and exposes both through getters.
 * Disposal frees the handle once and nulls it.
 */
using System;
using std;
using boost;
using GxIAPINET;

class CGXDevicePoint : IDisposable
{
    unsafe private DeviceHandle* m_pobjDevicePointer;

    IGXInterface m_ObjInterface;

    ~CGXDevicePoint()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            this.ReleaseSource();
        }
        else
        {
            this.ReleaseSourceCore();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void ReleaseSource()
    {
        ReleaseSourceCore();
        return;
    }

    private unsafe void ReleaseSourceCore()
    {
        if(null != this.m_pobjDevicePointer)
        {
            // Nulling after deallocation means a second release does nothing.
            Module1.DeallocateDeviceHandle(m_pobjDevicePointer, 1u);
            m_pobjDevicePointer = null;
        }

        return;
    }

    /// <summary>
    /// Returns the raw pointer and keeps ownership. It becomes null after disposal, when the native
    /// handle has been freed.
    /// </summary>
    public unsafe DeviceHandle* GetCDevicePointer()
    {
        DeviceHandle* pReturn = this.m_pobjDevicePointer;
        return pReturn;
    }

    public IGXInterface GetInterface()
    {
        IGXInterface objReturn = this.m_ObjInterface;
        return objReturn;
    }
}

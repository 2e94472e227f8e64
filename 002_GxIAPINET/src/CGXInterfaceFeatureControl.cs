/*
 * Extends CGXFeatureControl with a native interface handle. Dispose frees this handle first and
 * then, in finally, calls the base Dispose so the device and data stream handles are freed even if
 * this release throws.
 */
using System;
using std;
using boost;
using GxIAPINET;

class CGXInterfaceFeatureControl : CGXFeatureControl,IDisposable
{
    unsafe private InterfaceHandle* m_objInterfacePointer;

    protected override void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            try
            {
                this.DisposeInterfacePointer();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {    
                this.__ReleaseInterfacePointer();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    private void DisposeInterfacePointer()
    {
        this.__ReleaseInterfacePointer();
    }

    unsafe private void __ReleaseInterfacePointer()
    {
        // The null check plus nulling keeps a repeated release from freeing the handle twice.
        if(m_objInterfacePointer != null)
        {
            Module1.DeallocateInterfaceHandle(m_objInterfacePointer, 1u);
            m_objInterfacePointer = null;
        }

        return;
    }
}

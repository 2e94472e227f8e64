/*
 * Base feature control holding a node map reference, a feature callback list with its lock, and
 * native device and data stream handles. Both disposal paths free each native handle only if it is
 * non-null and then null it, so repeated calls are harmless. Subclasses override Dispose and chain
 * to this one.
 */
using System;
using System.Collections.Generic;
using std;
using boost;
using GenApi_3_0;
using GenTL.Client;
using GxIAPINET;

class CGXFeatureControl : IGXFeatureControl, IDisposable
{
    unsafe protected CNodeMapRef * m_pCNodeMapRef;
    protected UInt32 m_nEventThreadID;
    protected Object m_objCallbackLock = new Object();
    protected List<GX_FEATURE_CALLBACK_HANDLE> m_listFeatureHandle;
    private UInt32 m_nFeatureLevel;

    private unsafe DeviceHandle* m_pobjDevicePointer;
    private unsafe DataStreamHandle * m_pobjDS;
    private string m_strModelName;

    ~CGXFeatureControl()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            this.DisposeFeatureControl();
        }
        else
        {
            this.ReleaseFeatureControl();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void DisposeFeatureControl()
    {
        this.ReleaseFeatureControl();
    }
    
    unsafe private void ReleaseFeatureControl()
    {
        if(m_pobjDevicePointer != null)
        {
            Module1.DeallocateDeviceHandle(m_pobjDevicePointer, 1u);
            m_pobjDevicePointer = null;

        }

        if(m_pobjDS != null)
        {
            Module1.DeallocateDataStreamHandle(m_pobjDS, 1u);
            m_pobjDS = null;

        }

        return;
    }

    /// <summary>
    /// Checks both the outer pointer and the entry pointer it refers to. If both are set, it frees
    /// the native entries and nulls the caller's pointer, so a second call does nothing.
    /// </summary>
    protected virtual unsafe void __ReleaseStructurePointer(S_PORT_REGISTER_STACK_ENTRY** pstPortEntries)
    {
        if( (null != pstPortEntries) && (null != *pstPortEntries))
        {
            Module1.GXReleaseStructPointer((void *)(*pstPortEntries));
            *pstPortEntries = null;
        }
    }
}

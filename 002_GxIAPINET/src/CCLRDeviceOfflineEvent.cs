/*
 * Watches one remote device for an offline event on a dedicated thread and passes that event to
 * every registered callback handle. Start creates a thread that runs __Run. __Run asks the native
 * layer for the offline event of m_hRemoteDevice and blocks waiting on it. A wait result of 0
 * marks the device offline and then invokes each handle while the callback lock is held. Stop
 * clears the started flag, detaches the native event object and waits briefly for the thread to
 * end. The offline flag has its own lock, so IsDeviceOffineLine and Clear can be called from any
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using std;
using GxIAPINET;

class CCLRDeviceOfflineEvent : IDisposable
{
    /// <summary>
    /// Thread running __Run. It is null before Start and after Stop, and GetDeviceOfflineThreadID
    /// reports -1 in that case.
    /// </summary>
    private Thread m_objDeviceOfflineEventThread;
    /// <summary>
    /// Set before the thread is created and cleared before the native detach, so repeated Start or
    /// Stop calls return at once.
    /// </summary>
    private bool m_bDeviceOfflineThreadStarted;

    private unsafe CNativeDeviceOfflineEvent* m_pobjCNativeDeviceOfflineEvent;

    private Object m_objCallbackLock = new Object();
    /// <summary>
    /// Serializes the handle list between the dispatch loop in __Run and ReleaseCallbackHandles.
    /// </summary>
    private readonly msclr.@lock m_objCallbackLockPointer;

    List<GX_DEVICE_OFFLINE_CALLBACK_HANDLE> m_listDeviceOfflineHandle;

    unsafe private void* m_hRemoteDevice;

    /// <summary>
    /// Read and written only under m_objDeviceOfflinePointer. __Run sets it when the event fires
    /// and Clear resets it.
    /// </summary>
    private bool m_bDeviceOffline;
    private Object m_objDeviceOfflinePointer = new Object();

    ~CCLRDeviceOfflineEvent()
    {
        Dispose(false);
    }

    private void ReleaseCallbackHandles()
    {
        CCLRDeviceOfflineHandle objCLRDeviceOfflineHandle;
        GX_DEVICE_OFFLINE_CALLBACK_HANDLE objGX_DEVICE_OFFLINE_CALLBACK_HANDLE = null;
        objCLRDeviceOfflineHandle = null;
        // Holding the callback lock keeps disposal from interleaving with a callback loop that is
        // running.
        m_objCallbackLockPointer.acquire();
        foreach (GX_DEVICE_OFFLINE_CALLBACK_HANDLE listHandle in m_listDeviceOfflineHandle)
        {
            objGX_DEVICE_OFFLINE_CALLBACK_HANDLE = listHandle;
            objCLRDeviceOfflineHandle = objGX_DEVICE_OFFLINE_CALLBACK_HANDLE as CCLRDeviceOfflineHandle;
            objCLRDeviceOfflineHandle.Dispose();
        }

        m_listDeviceOfflineHandle.Clear();
        ReleaseUnmanaged();
        m_objCallbackLockPointer.release();
    }

    private void ReleaseUnmanaged()
    {
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            try
            {
                ReleaseCallbackHandles();
            }
            finally
            {
                ((IDisposable)m_objCallbackLockPointer).Dispose();
            }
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

    public void Start()
    {
        if (this.m_bDeviceOfflineThreadStarted)
        {
            return;
        }

        this.m_bDeviceOfflineThreadStarted = true;
        
        this.m_objDeviceOfflineEventThread = new Thread(this.__Run);
        this.m_objDeviceOfflineEventThread.Start();

        return;
    }

    unsafe public bool Stop()
    {
        bool bReturn = true;

        if(!this.m_bDeviceOfflineThreadStarted)
        {        
            return bReturn;
        }

        // Cleared first so that a later Start creates a fresh thread.
        this.m_bDeviceOfflineThreadStarted = false;
        Module1.DetachFromThread(m_pobjCNativeDeviceOfflineEvent);
        // Waits at most 10 ms and returns false if the thread is still running. The field is
        // cleared either way.
        bReturn = this.m_objDeviceOfflineEventThread.Join(10);
        this.m_objDeviceOfflineEventThread = null;

        return bReturn;
    }

    public Int32 GetDeviceOfflineThreadID()
    {
        Int32 iReturn = -1;            
        if(null != this.m_objDeviceOfflineEventThread)
        {
            iReturn = this.m_objDeviceOfflineEventThread.ManagedThreadId;                
        }

        return iReturn;
    }

    public bool IsDeviceOffineLine()
    {
        bool bReturn = this.__GetDeviceOfflineStatus();

        return bReturn;
    }

    public void Clear()
    {
        this.__SetDeviceOfflineStatus(false);
    }

    unsafe private void __Run()
    {
        CCLRDeviceOfflineHandle objCLRDeviceOfflineHandle;
        GX_DEVICE_OFFLINE_CALLBACK_HANDLE objGX_DEVICE_OFFLINE_CALLBACK_HANDLE = null;
        objCLRDeviceOfflineHandle = null;
        Module1.GetDeviceOfflineEvent(m_pobjCNativeDeviceOfflineEvent, m_hRemoteDevice);
        Int32 iEvent = Module1.WaitDeviceOfflineEvent(m_pobjCNativeDeviceOfflineEvent);
        // Only a result of 0 counts as offline. Any other value ends the thread without changing
        // the flag or calling handles. The thread runs this once per Start.
        if (0 == iEvent)
        {
            // The flag is set before the callbacks run, so a callback that queries
            // IsDeviceOffineLine already sees true.
            __SetDeviceOfflineStatus(true);
            m_objCallbackLockPointer.acquire();
            foreach (GX_DEVICE_OFFLINE_CALLBACK_HANDLE listHandle in m_listDeviceOfflineHandle)
            {
                objGX_DEVICE_OFFLINE_CALLBACK_HANDLE = listHandle;
                objCLRDeviceOfflineHandle = objGX_DEVICE_OFFLINE_CALLBACK_HANDLE as CCLRDeviceOfflineHandle;
                objCLRDeviceOfflineHandle.OnDeviceOfflineCallback();
            }
            m_objCallbackLockPointer.release();
        }
        
        return;
    }

    private void __SetDeviceOfflineStatus(bool bDeviceOffline)
    {
        // The using block releases the status lock when the assignment finishes.
        using (msclr.@lock lockStatus = new msclr.@lock(m_objDeviceOfflinePointer))
        {
            m_bDeviceOffline = bDeviceOffline;
        }
    }
    private bool __GetDeviceOfflineStatus()
    {
        bool bReturn;
        using (msclr.@lock lockStatus = new msclr.@lock(m_objDeviceOfflinePointer))
        {
            bReturn = m_bDeviceOffline;
        }

        return bReturn;
    }
}

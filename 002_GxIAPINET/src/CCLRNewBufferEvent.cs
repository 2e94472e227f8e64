/*
 * Delivers new buffers on a managed worker thread. Start creates a thread that runs __Run and sets
 * m_bNewBufferEventThreadStarted. Stop clears that flag, sets m_bIsResetBufferInfo and tells the
 * native event object to stop, then makes a short join. The capture callback, its user object and
 * the ImageGrab handler are each set and cleared by their own calls. UpdateBufferSize keeps one
 * CFrameData and one GrabEventArgs and rebuilds them when the size changes; Dispose releases that
 * pair.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

using GxIAPINET;


internal partial class CCLRNewBufferEvent : IDisposable
{
    public CaptureDelegate m_delCaptureFun;
    public object m_obj;
    public EventHandler<IGrabEventArgs> m_ImageGrab;
    private Thread m_objNewBufferEventThread;
    private bool m_bNewBufferEventThreadStarted;
    private unsafe CNativeNewBufferEvent* m_pobjCNativeNewBufferEvent;
    private CFrameData m_objCFrameData;
    private GrabEventArgs m_objGrabEventArgs;
    private UInt32 m_nBufferSize;
    private bool m_bIsResetBufferInfo;

    private void __dispose_() {
        __finalize_();
    }

    private void __finalize_() {

        // Each reference is set to null after release, so a second Dispose or a later
        // UpdateBufferSize never releases the same object twice.
        if (null != m_objCFrameData)
        {
            m_objCFrameData.Dispose();
            m_objCFrameData = null;
        }

        if (null != m_objGrabEventArgs)
        {
            // The args object is disposed only when it implements IDisposable; the reference is
            // dropped either way.
            IDisposable dispose = m_objGrabEventArgs as IDisposable;
            if (dispose != null)
            {
                dispose.Dispose();
            }
            m_objGrabEventArgs = null;
        }
    }

    /// <summary>
    /// Start does nothing while the flag is set, so a second call creates no second thread; each
    /// start after Stop creates a new Thread object.
    /// </summary>
    public void Start()
    {
        if (m_bNewBufferEventThreadStarted)
        {
            return;
        }
        m_bNewBufferEventThreadStarted = true;
        m_objNewBufferEventThread = new Thread(this.__Run);
        m_objNewBufferEventThread.Start();
    }

    /// <summary>
    /// Returns true at once when no thread was started. Otherwise it clears the flag and signals
    /// the native event before joining, then waits at most 10 ms; the result is false if the thread
    /// is still running after that.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool Stop()
    {
        bool bRetVal = true;
        if (!m_bNewBufferEventThreadStarted)
        {
            return bRetVal;
        }
        m_bIsResetBufferInfo = true;
        m_bNewBufferEventThreadStarted = false;
        NativeMethods.StopNewBufferEvent(m_pobjCNativeNewBufferEvent);
        bRetVal = m_objNewBufferEventThread.Join(10);
        return bRetVal;
    }

    public int GetNewBufferEventThreadID()
    {
        // -1 means no thread has been created yet; after Stop the old thread is kept, so its ID is
        // still returned.
        int nThreadId = -1;
        if (null != m_objNewBufferEventThread)
        {
            nThreadId = m_objNewBufferEventThread.ManagedThreadId;
        }
        return nThreadId;
    }

    /// <summary>
    /// Only one callback is held: a new registration replaces both the previous delegate and the
    /// previous user object.
    /// </summary>
    public void RegisterCaptureCallback(object objUserParam, CaptureDelegate delCaptureFun)
    {
        m_obj = objUserParam;
        m_delCaptureFun = delCaptureFun;
    }

    public void UnregisterCaptureCallback()
    {
        if (null != m_obj)
        {
            m_obj = null;
        }

        if (null != (MulticastDelegate)m_delCaptureFun)
        {
            m_delCaptureFun = null;
        }
    }

    public void RegisterImageGrabEvent(EventHandler<IGrabEventArgs> handler)
    {
        // This is plain assignment, not +=, so only the most recent handler is kept.
        m_ImageGrab = handler;
    }

    public void UnregisterImageGrabEvent()
    {
        if (null != (MulticastDelegate)m_ImageGrab)
        {
            m_ImageGrab = null;
        }
    }

    public void UpdateBufferSize(UInt32 nBufferSize)
    {
        // Objects are rebuilt only when the size differs. A call with 1000 after 500 disposes and
        // recreates both objects; a repeated call with 1000 keeps them.
        if (m_nBufferSize != nBufferSize)
        {
            if (null != m_objCFrameData)
            {
                m_objCFrameData.Dispose();
                m_objCFrameData = null;
            }

            m_objCFrameData = new CFrameData();

            if (null != m_objGrabEventArgs)
            {
                IDisposable dispose = m_objGrabEventArgs as IDisposable;
                if (dispose != null)
                {
                    dispose.Dispose();
                }
                m_objGrabEventArgs = null;
            }

            m_objGrabEventArgs = new GrabEventArgs();
            m_nBufferSize = nBufferSize;
        }
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public bool IsDataStreamAcquisiton()
    {
        bool bDataStreamAcquisiton = m_bNewBufferEventThreadStarted;
        return bDataStreamAcquisiton;
    }

    public Thread GetNewBufferEventThreadHandle()
    {
        Thread NewBufferEventThread = m_objNewBufferEventThread;
        return NewBufferEventThread;
    }

    public void SetDataStreamAcquisiton([MarshalAs(UnmanagedType.I1)] bool bFlag)
    {
        // Writes the flag without starting or stopping any thread. Setting it to true makes Start
        // return early and makes IsDataStreamAcquisiton report true.
        m_bNewBufferEventThreadStarted = bFlag;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool bDisposing)
    {
        // Both branches release the same objects, because __dispose_ only forwards to __finalize_.
        if (bDisposing)
        {
            __dispose_();
        }
        else
        {
            __finalize_();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

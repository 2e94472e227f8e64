/*
 * Carries one frame to grab-event handlers: SetFrameData stores an IFrameData reference, and
 * GrabResult returns it, or null until one is set.
 */
using GxIAPINET;



internal class GrabEventArgs : GxIAPINET.IGrabEventArgs
{
    private GxIAPINET.IFrameData m_objCFrameData;

    public GrabEventArgs()
    {

        m_objCFrameData = null;
    }

    public override IFrameData GrabResult()
    {
        IFrameData objCFrameData = m_objCFrameData;
        return objCFrameData;
    }
    /* 内部函数 */

    public void SetFrameData(GxIAPINET.IFrameData objCFrameData)
    {
        m_objCFrameData = (GxIAPINET.IFrameData)objCFrameData;
    }



}

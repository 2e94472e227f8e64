/*
 * Implements IGXImageSpecialFunction and holds no resources of its own. Its Dispose override
 * always chains to the base Dispose with the same flag, inside finally, so the base cleanup runs
 * even if the local release throws.
 */
using GxIAPINET;
using System;

class CGXImageSpecialFunction : IGXImageSpecialFunction, IDisposable
{
    public CGXImageSpecialFunction()
    {
        return;
    }

    private void DisposeManaged()
    {
        ReleaseUnmanaged();
    }

    private void ReleaseUnmanaged()
    {
    }

    protected override void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            try
            {
                DisposeManaged();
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
                ReleaseUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}

/*
 * Holds one device's identity and network details as plain fields. Setters store values as given
 * and the overriding getters return them unchanged. Two setters translate raw input:
 * SetDeviceAccessStatus maps integer codes to GX_ACCESS_STATUS, and SetDeviceClass maps transport
 * layer names to GX_DEVICE_CLASS_LIST. Dispose has nothing to free, so both disposal paths end in
 * an empty method.
 */
using System;
using std;
using GxIAPINET;

class CGXDeviceInfo : IGXDeviceInfo, IDisposable
{
    /// <summary>
    /// Each string stays null until its setter runs, and the matching getter returns null until
    /// then.
    /// </summary>
    private string m_strVendorName;
    private string m_strModelName;
    private string m_strSN;
    private string m_strDisplayName;
    private string m_strDeviceID;
    private string m_strUserID;
    /// <summary>
    /// These four fields hold the device's own MAC, IP, subnet mask and gateway.
    /// </summary>
    private string m_strMAC;
    private string m_strIP;
    private string m_strSubnetMask;
    private string m_strGateway;
    /// <summary>
    /// The NIC fields are kept separately from the device's own address fields above, and each has
    /// its own setter and getter.
    /// </summary>
    private string m_strNICMAC;
    private string m_strNICIP;
    private string m_strNICSubnetMask;
    private string m_strNICGateway;
    private string m_strNICDescription;
    /// <summary>
    /// Assigned only by SetDeviceClass. Before that call it holds the enum's default value.
    /// </summary>
    private GX_DEVICE_CLASS_LIST m_emDeviceClass;
    /// <summary>
    /// Assigned only by SetDeviceAccessStatus. Before that call it holds the enum's default value.
    /// </summary>
    private GX_ACCESS_STATUS m_emAccessStatus;

    public CGXDeviceInfo() {}

    ~CGXDeviceInfo()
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

    public void SetVendorName(string strVendorName)
    {
        m_strVendorName = strVendorName;
    }
    public void SetModelName(string strModelName)
    {
        m_strModelName = strModelName;
    }
    public void SetSN(string strSN)
    {
        m_strSN = strSN;
    }
    public void SetDisplayName(string strDisplayName)
    {
        m_strDisplayName = strDisplayName;
    }
    public void SetDeviceID(string strDeviceID)
    {
        m_strDeviceID = strDeviceID;
    }
    public void SetUserID(string strUserID)
    {
        m_strUserID = strUserID;
    }

    /// <summary>
    /// Maps codes 0 to 3: 1 is read-write, 2 is read-only and 3 is no access. Code 0 and any other
    /// value, such as -1 or 7, become unknown.
    /// </summary>
    public void SetDeviceAccessStatus(int emDeviceAccessStatus)
    {
        if(emDeviceAccessStatus == 0)
        {
            this.m_emAccessStatus = GX_ACCESS_STATUS.GX_ACCESS_STATUS_UNKNOWN;
        }
        else if(emDeviceAccessStatus == 1)
        {
            this.m_emAccessStatus = GX_ACCESS_STATUS.GX_ACCESS_STATUS_READWRITE;
        }
        else if(emDeviceAccessStatus == 2)
        {
            this.m_emAccessStatus = GX_ACCESS_STATUS.GX_ACCESS_STATUS_READONLY;
        }
        else if (emDeviceAccessStatus == 3)
        {
            this.m_emAccessStatus = GX_ACCESS_STATUS.GX_ACCESS_STATUS_NOACCESS;
        }
        else
        {
            this.m_emAccessStatus = GX_ACCESS_STATUS.GX_ACCESS_STATUS_UNKNOWN;
        }
    }
    /// <summary>
    /// Exact, case-sensitive comparison. "GEV", "U3V" and "CXP" map to the matching classes and
    /// "Custom" maps to USB2. Anything else, such as "gev" or null, becomes unknown.
    /// </summary>
    public void SetDeviceClass(string strTLType)
    {
        if(strTLType == "GEV")
        {
            this.m_emDeviceClass = GX_DEVICE_CLASS_LIST.GX_DEVICE_CLASS_GEV;
        }
        else if(strTLType == "Custom")
        {
            // A "Custom" transport layer name is reported as GX_DEVICE_CLASS_USB2.
            this.m_emDeviceClass = GX_DEVICE_CLASS_LIST.GX_DEVICE_CLASS_USB2;    
        }
        else if (strTLType == "U3V")
        {
            this.m_emDeviceClass = GX_DEVICE_CLASS_LIST.GX_DEVICE_CLASS_U3V;
        }
        else if (strTLType == "CXP")
        {
            this.m_emDeviceClass = GX_DEVICE_CLASS_LIST.GX_DEVICE_CLASS_CXP;
        }
        else
        {
            this.m_emDeviceClass = GX_DEVICE_CLASS_LIST.GX_DEVICE_CLASS_UNKNOWN;
        }
    }

    /// <summary>
    /// The getters override the IGXDeviceInfo members and return the stored values without checks
    /// or conversion.
    /// </summary>
    public override string GetVendorName()
    {
        string strReturn = this.m_strVendorName;
        return strReturn;
    }
    public override string GetModelName()
    {
        string strReturn = this.m_strModelName;
        return strReturn;
    }
    public override string GetSN()
    {
        string strReturn = this.m_strSN;
        return strReturn;
    }
    public override string GetDisplayName()
    {
        string strReturn = this.m_strDisplayName;
        return strReturn;
    }
    public override string GetDeviceID()
    {
        string strReturn = this.m_strDeviceID;
        return strReturn;
    }
    public override string GetUserID()
    {
        string strReturn = this.m_strUserID;
        return strReturn;
    }
    public override GX_ACCESS_STATUS GetAccessStatus()
    {
        GX_ACCESS_STATUS emReturn = this.m_emAccessStatus;
        return emReturn;
    }
    public override GX_DEVICE_CLASS_LIST GetDeviceClass()
    {
        GX_DEVICE_CLASS_LIST emReturn = this.m_emDeviceClass;
        return emReturn;
    }
    /// <summary>
    /// Network setters overwrite the stored value on every call. Null is accepted and stored as
    /// null.
    /// </summary>
    public void SetMAC(string strMAC)
    {
        m_strMAC = strMAC;
    }
    public void SetIP(string strIP)
    {
        m_strIP = strIP;
    }
    public void SetSubnetMask(string strSubnetMask)
    {
        m_strSubnetMask = strSubnetMask;
    }
    public void SetGateway(string strGateway)
    {
        m_strGateway = strGateway;
    }

    /// <summary>
    /// NIC setters behave the same way, with the last call winning.
    /// </summary>
    public void SetNICMAC(string strNICMAC)
    {
        m_strNICMAC = strNICMAC;
    }
    public void SetNICIP(string strNICIP)
    {
        m_strNICIP = strNICIP;
    }
    public void SetNICSubnetMask(string strNICSubnetMask)
    {
        m_strNICSubnetMask = strNICSubnetMask;
    }
    public void SetNICGateway(string strNICGateway)
    {
        m_strNICGateway = strNICGateway;
    }
    public void SetNICDescription(string strNICDescription)
    {
        m_strNICDescription = strNICDescription;
    }

    /// <summary>
    /// Address getters return whatever the matching setter last stored.
    /// </summary>
    public override string GetMAC()
    {
        string strReturn = this.m_strMAC;
        return strReturn;
    }
    public override string GetIP()
    {
        string strReturn = this.m_strIP;
        return strReturn;
    }
    public override string GetSubnetMask()
    {
        string strReturn = this.m_strSubnetMask;
        return strReturn;
    }
    public override string GetGateway()
    {
        string strReturn = this.m_strGateway;
        return strReturn;
    }

    public override string GetNICMAC()
    {
        string strReturn = this.m_strNICMAC;
        return strReturn;
    }
    public override string GetNICIP()
    {
        string strReturn = this.m_strNICIP;
        return strReturn;
    }
    public override string GetNICSubnetMask()
    {
        string strReturn = this.m_strNICSubnetMask;
        return strReturn;
    }
    public override string GetNICGateway()
    {
        string strReturn = this.m_strNICGateway;
        return strReturn;
    }
    public override string GetNICDescription()
    {
        string strReturn = this.m_strNICDescription;
        return strReturn;
    }
}

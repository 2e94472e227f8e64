/*
 * Stores descriptive data for one interface. Most setters take native string pointers, convert
 * them through Module1.ReadNativeString and keep the managed result, so the getters need no native
 * access. The getters marked override come from IGXInterfaceInfo. The IP, subnet mask, gateway,
 * MAC and description getters are extra public methods. Dispose frees nothing.
 */
using System;
using std;
using GxIAPINET;

class CGXInterfaceInfo : IGXInterfaceInfo, IDisposable
{
    /// <summary>
    /// No setter in this class assigns it, so GetType returns the enum's default value.
    /// </summary>
    private GX_TL_TYPE_LIST m_emInterFaceType;
    private UInt32 m_ui32InitFlag;
    private UInt32 m_ui32PcieInfo;
    private string m_strGateway;
    private string m_strSubnetIPAddress;
    private string m_strSubnetMask;
    private string m_strMACAddress;
    /// <summary>
    /// String fields stay null until their setter runs.
    /// </summary>
    private string m_strDisplayName;
    private string m_strSerialNumber;
    private string m_strInterFaceID;
    private string m_strDescription;
    private string m_strVendorName;
    private string m_strModelName;

    public CGXInterfaceInfo()
    {
        return;
    }

    ~CGXInterfaceInfo()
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

    public override GX_TL_TYPE_LIST GetType()
    {
        GX_TL_TYPE_LIST emReturn = this.m_emInterFaceType;
        return emReturn;
    }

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
    public override string GetSerialNumber()
    {
        string strReturn = this.m_strSerialNumber;
        return strReturn;
    }
    public override string GetDisplayName()
    {
        string strReturn = this.m_strDisplayName;
        return strReturn;
    }
    public override string GetInterfaceID()
    {
        string strReturn = this.m_strInterFaceID;
        return strReturn;
    }
    public override UInt32 GetInitFlag()
    {
        UInt32 uiReturn = this.m_ui32InitFlag;
        return uiReturn;
    }
    /// <summary>
    /// Each NativeString setter replaces the stored string with the converted value. The pointer
    /// must be valid when the setter is called.
    /// </summary>
    unsafe public void SetVendorName(NativeString* strVendorName)
    {
        this.m_strVendorName = Module1.ReadNativeString(strVendorName);
    }
    unsafe public void SetModelName(NativeString* strModelName)
    {
        this.m_strModelName = Module1.ReadNativeString(strModelName);
    }
    unsafe public void SetSerialNumber(NativeString* strSerialNumber)
    {
        this.m_strSerialNumber = Module1.ReadNativeString(strSerialNumber);
    }
    unsafe public void SetDisplayName(NativeString* strDisplayName)
    {
        this.m_strDisplayName = Module1.ReadNativeString(strDisplayName);
    }
    unsafe public void SetInterfaceID(NativeString* strInterFaceID)
    {
        this.m_strInterFaceID = Module1.ReadNativeString(strInterFaceID);
    }
    /// <summary>
    /// Dereferences the pointer once and stores the value. Later changes at that address do not
    /// reach this object, and the pointer must not be null.
    /// </summary>
    unsafe public void SetInitFlag(UInt32 *ui32InitFlag)
    {
        this.m_ui32InitFlag = (UInt32)(*ui32InitFlag);
    }
    /// <summary>
    /// Returns the value stored by SetIP in m_strSubnetIPAddress, or null if SetIP was never
    /// called.
    /// </summary>
    public string GetIP()
    {
        string strReturn = this.m_strSubnetIPAddress;

        return strReturn;
    }
    unsafe public void SetIP(NativeString* strIP)
    {
        this.m_strSubnetIPAddress = Module1.ReadNativeString(strIP);
    }
    public string GetSubnetMask()
    {
        string strReturn = this.m_strSubnetMask;

        return strReturn;
    }
    /// <summary>
    /// The value is stored in m_strSubnetMask and read back by GetSubnetMask.
    /// </summary>
    unsafe public void SetSubnetMask(NativeString* strNICSubnetMask)
    {
        this.m_strSubnetMask = Module1.ReadNativeString(strNICSubnetMask);
    }
    public string GetGateway()
    {
        string strReturn = this.m_strGateway;

        return strReturn;
    }
    unsafe public void SetGateway(NativeString* strGateway)
    {
        this.m_strGateway = Module1.ReadNativeString(strGateway);
    }
    /// <summary>
    /// Returns the text stored by SetMacAddress, or null until it runs.
    /// </summary>
    public string GetMacAddress()
    {
        string strReturn = this.m_strMACAddress;

        return strReturn;
    }
    unsafe public void SetMacAddress(NativeString* strMACAddress)
    {
        this.m_strMACAddress = Module1.ReadNativeString(strMACAddress);
    }
    /// <summary>
    /// Returns the text stored by SetDescription, or null until it runs.
    /// </summary>
    public string GetDescription()
    {
        string strReturn = this.m_strDescription;

        return strReturn;
    }
    unsafe public void SetDescription(NativeString* strDescription)
    {
        this.m_strDescription = Module1.ReadNativeString(strDescription);
    }
}

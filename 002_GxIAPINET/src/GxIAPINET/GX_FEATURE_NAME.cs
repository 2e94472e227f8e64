/*
 * Fixed 128-character inline buffer holding one feature name.
 */
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    internal struct GX_FEATURE_NAME
    {
        // 字符
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string strFeatureName;
    };
}

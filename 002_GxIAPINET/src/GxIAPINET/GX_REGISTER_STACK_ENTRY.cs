/*
 * Pairs a 64-bit register address with an unmanaged buffer pointer and its size.
 */
using System;

namespace GxIAPINET
{
     public struct GX_REGISTER_STACK_ENTRY
    {
        public UInt64 Address;
        public IntPtr pBuffer;
        public UInt32 Size;
    }
}

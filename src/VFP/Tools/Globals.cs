/*
 * Interop types: a sequential SIZEL of two ints and a Flags enum of REO_GETOBJ options.
 */
using System;
using System.Runtime.InteropServices;

namespace VFP.Tools
{
    [StructLayout(LayoutKind.Sequential,
        CharSet = CharSet.Auto)]
    public struct SIZEL
    {
        public int x, y;
    }

    [Flags]
    public enum GetObjectOptions
    {
        REO_GETOBJ_NO_INTERFACES = 0x00000000,
        REO_GETOBJ_POLEOBJ = 0x00000001,
        REO_GETOBJ_PSTG = 0x00000002,
        REO_GETOBJ_POLESITE = 0x00000004,
        /// <summary>
        /// 7 is 1 | 2 | 4, every single flag combined.
        /// </summary>
        REO_GETOBJ_ALL_INTERFACES = 0x00000007
    }
}

/*
 * Two paragraph pagination flags, each a distinct single-bit value.
 */
using System;
using System.Runtime.InteropServices;

namespace TERPT33
{
    [Guid("764774A5-E0B7-4768-AFB8-7F98F50FA30A")]
    public enum ParaPaginationStyles
    {
        PP_KEEP=16384,
        PP_KEEPNEXT=32768,
    }
}

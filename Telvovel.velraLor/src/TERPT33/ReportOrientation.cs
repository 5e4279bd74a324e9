/*
 * Report page orientation choices, numbered from one rather than zero.
 */
using System;
using System.Runtime.InteropServices;

namespace TERPT33
{
    [Guid("376007FC-1562-4C94-8964-9AA52C4C5A60")]
    public enum ReportOrientation
    {
        RO_PORTRAIT = 1,
        RO_LANDSCAPE = 2,
    }
}

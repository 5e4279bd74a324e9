using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace stdole;

/// <summary>
/// Only the Handle member is declared; calls go through IDispatch, so the dispatch id alone selects
/// the member.
/// </summary>
[ComImport]
[DefaultMember("Handle")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
[TypeIdentifier]
public interface IPictureDisp
{
    /// <summary>
    /// Dispatch id 0 makes Handle the default member, matching DefaultMember.
    /// </summary>
    [DispId(0)]
    int Handle
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        get;
    }
}

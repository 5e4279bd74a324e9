/*
 * Declares COM interop types for a report writer's document, cell and picture objects; each
 * ComImport interface is bound by its GUID, and its calls go to the COM object rather than to
 * managed code. RWPictureInfo names RWPictureInfoClass as its coclass, so new RWPictureInfo()
 * creates that COM class and returns it through the interface. Strings cross as BSTR.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TERPT33
{
    /// <summary>
    /// The report writer's document: _RWDocument under the coclass name.
    /// </summary>
    [ComImport]
    [Guid("05A8CE34-A49B-4198-B9CC-3837008DCD2D")]
    public interface RWDocument : _RWDocument
    {
    }

    /// <summary>
    /// The properties of a document.
    /// </summary>
    [ComImport]
    [Guid("B6E7A2C1-3F4D-4E8A-9B0C-1D2E3F4A5B61")]
    public interface RWDocumentInfo
    {
        string Title
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// The size of a picture to insert; created from its class ID or with new.
    /// </summary>
    [ComImport]
    [Guid("C7F8B3D2-4A5E-4F9B-8C1D-2E3F4A5B6C72")]
    [CoClass(typeof(RWPictureInfoClass))]
    public interface RWPictureInfo
    {
        int width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        int Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None gives the class no interface of its own, so callers reach it only
    /// through RWPictureInfo; its GUID is the class ID that creation uses.
    /// </summary>
    [ComImport]
    [Guid("7F91F816-0E74-45B2-89BB-A12EAC298B47")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RWPictureInfoClass : RWPictureInfo
    {
        /// <summary>
        /// Extern runtime members have no managed body; each call is forwarded to the matching
        /// member of the underlying COM object.
        /// </summary>
        public virtual extern int width
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        public virtual extern int Height
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
    }

    /// <summary>
    /// A table cell that is not yet part of a table.
    /// </summary>
    [ComImport]
    [Guid("D8A9C4E3-5B6F-4A0C-9D2E-3F4A5B6C7D83")]
    public interface RWOrphanCell
    {
        /// <summary>
        /// Slots follow declaration order in a ComImport interface, so adding, removing or
        /// reordering these members makes calls land on the wrong COM method.
        /// </summary>
        float Height { get; set; }
        int FontSize { get; set; }
        string FontName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        TextAlignStyles VAlign { get; set; }
        TextAlignStyles align { get; set; }
        float width { get; set; }
        /// <summary>
        /// Read-only; the borders come back as a COM interface pointer wrapped for managed use.
        /// </summary>
        RWCellBorders Borders { [return: MarshalAs(UnmanagedType.Interface)] get; }
        int shading { get; set; }
        uint BackColor { get; set; }
    }

    /// <summary>
    /// The borders of a cell.
    /// </summary>
    [ComImport]
    [Guid("E9B0D5F4-6C7A-4B1D-8E3F-4A5B6C7D8E94")]
    public interface RWCellBorders
    {
        bool Visible { get; set; }
    }
}

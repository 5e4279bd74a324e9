using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TERPT33;

/// <summary>
/// Interface for the RWDocument automation object
/// </summary>
[ComImport]
[Guid("05A8CE34-A49B-4198-B9CC-3837008DCD2D")]
public interface _RWDocument
{
    /// <summary>
    /// Gets a RWDocumentInfo object representing the properties of the document
    /// </summary>
    [DispId(1745027098)]
    RWDocumentInfo Properties
    {
        // The dispatch id on the accessor must match the one on the property; the component
        // resolves calls by this number, not by name.
        [DispId(1745027098)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Gets or sets the orientation (landscape or portrait) of the active document.
    /// </summary>
    [DispId(1745027096)]
    ReportOrientation Orientation
    {
        [DispId(1745027096)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        // Setting changes the orientation of the active document, so PageWidth and PageHeight read
        // afterwards may differ from values read before.
        [DispId(1745027096)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    /// <summary>
    /// Inserts text into a report
    /// </summary>
    /// <param name="text">Text to be inserted</param>
    /// <param name="FontTypeface">The name of the font (typeface) to insert the string with (ex Arial)</param>
    /// <param name="TextSize">The font size</param>
    /// <param name="TextColor">The font color</param>
    /// <param name="TextFmtStyle">The Font format styles</param>
    /// <param name="TextAlign">Specifies the position of the text within the textbox area</param>
    /// <param name="TextBorder">Specifies which border to draw (IE Left, top, Right, Bottom, or all [Box])</param>
    [DispId(1610809382)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void TypeText(
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object text,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object FontTypeface,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TextSize,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TextColor,
        [In]
        [Optional]
        [DefaultParameterValue(TextStyles.TS_USEDEFAULT)]
        TextStyles TextFmtStyle,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TextIndent,
        [In]
        TextAlignStyles TextAlign = TextAlignStyles.TA_NONE,
        [In]
        TextBorderStyles TextBorder = TextBorderStyles.TB_NONE,
        [In]
        bool NewLine = true);

    /// <summary>
    /// Types text, value pairs at the current cursor position
    /// </summary>
    [DispId(1610809383)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void TypeTextEx(
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object text,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object value,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object Tag,
        [In]
        [Optional]
        [DefaultParameterValue(true)]
        bool UseTab,
        [In]
        [Optional]
        [DefaultParameterValue(TabAlignConstants.TT_RIGHT)]
        TabAlignConstants TabAlign,
        [In]
        [Optional]
        [DefaultParameterValue(TabLeadConstants.TL_DOT)]
        TabLeadConstants TabLead,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TabDefPos,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TextFontName,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TextFontSize,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TextFontColor,
        [In]
        [Optional]
        [DefaultParameterValue(TextStyles.TS_USEDEFAULT)]
        TextStyles TextFmtStyle,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object ValueFontName,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object ValueFontSize,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object ValueFontColor,
        [In]
        [Optional]
        [DefaultParameterValue(TextStyles.TS_USEDEFAULT)]
        TextStyles ValueFmtStyle,
        [In]
        [Optional]
        [MarshalAs(UnmanagedType.Struct)]
        object TextIndent,
        [In]
        TextBorderStyles TextBorder = TextBorderStyles.TB_NONE,
        [In]
        bool NewLine = true);

    /// <summary>
    /// Types a number of hard end of paragraph symbols at the cursor
    /// </summary>
    /// <param name="RepeatCount">The number of time to insert the symbol</param>
    [DispId(1610809384)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void TypeParagraph([In] int RepeatCount = 1);

    /// <summary>
    /// Inserts a symbol to the current document at the cursor
    /// </summary>
    /// <param name="Symbol">The symbol to insert</param>
    /// <param name="RepeatCount">The number of symbols to insert</param>
    [DispId(1610809385)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void InsertSymbol(
        [In] DocumentSymbols Symbol,
        [In] int RepeatCount = 1);

    /// <summary>
    /// Inserts a Picture Control to the current document at the cursor
    /// </summary>
    /// <param name="obPicture">The Picture object to insert</param>
    /// <param name="PictureInfo">The properties ( a RWPictureInfo) of the picture to insert</param>
    /// <param name="ParaAlign">The Paragraph Alignment (IE Left, Center, Right, Ignore)</param>
    /// <param name="NewLine">if true, inserts a hard end of paragraph after inserting the image</param>
    [DispId(1610809386)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int InsertPicture(
        [In]
        [MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture obPicture,
        [In]
        [MarshalAs(UnmanagedType.Interface)]
        RWPictureInfo PictureInfo,
        [Out]
        [In]
        [Optional]
        [DefaultParameterValue(TextAlignStyles.TA_NONE)]
        ref TextAlignStyles ParaAlign,
        [Out]
        [In]
        [Optional]
        [DefaultParameterValue(false)]
        ref bool NewLine);

    /// <summary>
    /// Takes the current document and takes it into Header Edit mode
    /// </summary>
    [DispId(1610809389)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void EditHeader([In] bool Edit = true, [In] bool ApplyToAllSections = true);

    /// <summary>
    /// Mirrors EditHeader: passing Edit as true enters footer edit mode, and ApplyToAllSections
    /// applies the edit to every section rather than only the current one.
    /// </summary>
    [DispId(1610809390)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void EditFooter([In] bool Edit = true, [In] bool ApplyToAllSections = true);

    /// <summary>
    /// The width of the current document
    /// </summary>
    [DispId(1745027095)]
    float PageWidth
    {
        // Read-only; the size is read from the document, and no setter is declared, so the page
        // size cannot be changed through this interface.
        [DispId(1745027095)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// The height of the current document
    /// </summary>
    [DispId(1745027094)]
    float PageHeight
    {
        [DispId(1745027094)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// Sets the pagination styles that are applied when inserting new paragraphs
    /// </summary>
    [DispId(1610809398)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetPaginationStyles([In] ParaPaginationStyles styles, [In] bool SetOn = true);
}

/// <summary>
/// The values are bit flags that may be combined, for example TS_BOLD | TS_ITALIC gives 6.
/// TS_USEDEFAULT is zero, so it only means "no style" when used alone.
/// </summary>
[Guid("AA4B4FE7-38D0-4C14-A56B-A7AEF03BFE7A")]
public enum TextStyles
{
    TS_USEDEFAULT = 0,
    TS_UNDERLINED = 1,
    TS_BOLD = 2,
    TS_ITALIC = 4,
    TS_STRIKETHRU = 8,
    TS_SUPERSCRIPT = 0x10,
    TS_SUBSCRIPT = 0x20,
    TS_HIDDEN = 0x40,
    TS_DOUBLEUNDERLINE = 0x100,
    TS_PROTECT = 0x200,
    TS_HYPERLINK = 0x4000
}

/// <summary>
/// TB_BOX is 0xF0, the union of left 0x40, top 0x10, right 0x80 and bottom 0x20. TB_DOUBLE and
/// TB_THICKBORDER sit above those bits and can be combined with a side.
/// </summary>
[Guid("52DD40F5-1E20-4118-A7CA-DE64C4287DB2")]
public enum TextBorderStyles
{
    /// <summary>
    /// TB_NONE is int.MinValue, which sets only the sign bit, so it overlaps no side or style flag.
    /// It is the default for TypeText and TypeTextEx.
    /// </summary>
    TB_NONE = int.MinValue,
    TB_LEFT = 0x40,
    TB_TOP = 0x10,
    TB_RIGHT = 0x80,
    TB_BOTTOM = 0x20,
    TB_BOX = 0xF0,
    TB_DOUBLE = 0x100,
    TB_THICKBORDER = 0x200
}

/// <summary>
/// Several names share a value: TA_BOTTOM and TA_LEFT differ, but TA_MIDDLE equals TA_CENTER (1)
/// and TA_TOP equals TA_RIGHT (2). A switch over this enum cannot have separate cases for those
/// pairs, and ToString may return either name.
/// </summary>
[Guid("A56B7808-65F4-4339-927E-48C722AB098E")]
public enum TextAlignStyles
{
    /// <summary>
    /// TA_NONE is -1 and is the default alignment for TypeText and InsertPicture; it must stay
    /// distinct from the zero value TA_BOTTOM.
    /// </summary>
    TA_NONE = -1,
    TA_BOTTOM = 0,
    TA_MIDDLE = 1,
    TA_TOP = 2,
    TA_CENTER = 1,
    TA_LEFT = 0x400,
    TA_RIGHT = 2
}

/// <summary>
/// TL_ULINE is 4, not 3; these values are passed to the component unchanged, so they must stay as
/// declared.
/// </summary>
[Guid("40253B79-B0FD-4FC4-93F9-E32ACFC2EC2A")]
public enum TabLeadConstants
{
    TL_NOLEAD = 0,
    TL_DOT = 1,
    TL_HYPH = 2,
    TL_ULINE = 4
}

/// <summary>
/// TT_RIGHT is the default tab alignment for TypeTextEx, which lines values up against the tab
/// stop.
/// </summary>
[Guid("A2CAE079-56EB-4B35-90BB-0ADF7647BBA4")]
public enum TabAlignConstants
{
    TT_LEFT = 0,
    TT_RIGHT = 1,
    TT_CENTER = 2,
    TT_DECIMAL = 3
}

using System;
using System.Runtime.InteropServices;

namespace TERPT33
{
    /// <summary>
    /// The values are passed to the report writer unchanged, so they must match its type library.
    /// Members have explicit values, so their order does not matter.
    /// </summary>
    [Guid("5785E40D-1EA6-4465-973C-FFDBA0C77FAF")]
    public enum DocumentSymbols
    {
        SC_BOOKMARK = 0x02f1,
        SC_CHECKBOX = 0x0300,
        SC_DATAFIELD = 0x02fe,
        SC_DATETIME = 0x0302,
        SC_PICTURE = 0x02d6,
        SC_FOOTNOTE = 0x02d1,
        SC_HYPHEN = 0x02f7,
        SC_INPUTFIELD = 0x02ff,
        SC_NBDASH = 0x02ea,
        SC_NBSPACE = 0x02e4,
        SC_OBJECT = 0x02b5,
        SC_PAGECOUNT = 0x02f0,
        SC_PAGENUMBER = 0x02cf,
        SC_PARAFRAME = 0x02CE,
        SC_TABLEOFCONTENTS = 0x0303,
    }
}

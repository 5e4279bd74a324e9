/*
 * Builds formatted report content inside an RWDocument for subclasses of the COM-visible abstract
 * ReportBase. A subclass sets Document and then calls the header, footer, heading and picture
 * helpers, which type text using the font sizes and Win32 colors held in the properties.
 * SectionIdx and SubSectionIdx are shared numbering state: each numbered section heading
 * increments the section and resets the subsection to zero, so subsection numbers restart under
 * every section. AxHostConverter turns System.Drawing images into StdPicture objects, which is the
 * form InsertPicture passes to the document.
 */
using System;
using System.Collections.Generic;
using TERPT33;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using stdole;
using System.Drawing;

using System.Windows.Forms;
using Telvovel.velraLor.UnitsOfMeasure;
using System.ComponentModel;

namespace Telvovel.velraLor.Reports
{
  /// <summary>
  /// Derives from AxHost only to reach its protected static picture conversion helpers, so it is
  /// never meant to be created.
  /// </summary>
  [DesignerCategory("Code")]
  public class AxHostConverter : AxHost
  {
    /// <summary>
    /// AxHost's constructor needs a class id string; the empty one is enough because this private
    /// constructor is never called.
    /// </summary>
    private AxHostConverter() : base(string.Empty)
    {
    }

    /// <summary>
    /// The result is the IPictureDisp from ImageToIPictureDisp cast to StdPicture, which is the
    /// type RWDocument.InsertPicture takes.
    /// </summary>
    public static StdPicture ImageToStdPicture(Image image)
    {
      // We need to use ImageToIPictureDisp method to create StdPicture.
      // Mentioned steps could be found at https://support.microsoft.com/kb/326054
      // The brief answer in the link:
      // ... the only security requirement, is that the calling code has UIPermissionWindow.AllWindows permission. ...
      // It uses AxHost.GetIPictureDispFromPicture. For more info please 
      // make looking at IL code of method AxHost.GetIPictureDispFromPicture
      // More information about AxHost at http://msdn.microsoft.com/en-us/library/4zs2fty4.aspx

      StdPicture stdPicture = (StdPicture)AxHostConverter.ImageToIPictureDisp(image);
      return stdPicture;
    }

    /// <summary>
    /// Create IPictureDisp object from Image.
    /// </summary>
    /// <param name="image">Instance of Image or Bitmap class</param>
    /// <returns>New instance of IPictureDisp class of resulting image.</returns>
    public static IPictureDisp ImageToIPictureDisp(Image image)
    {
      // Calls the protected AxHost.GetIPictureDispFromPicture and returns its result as
      // IPictureDisp.
      IPictureDisp pictureDisp = (IPictureDisp)AxHostConverter.GetIPictureDispFromPicture(image);
      return pictureDisp;
    }

    /// <summary>
    /// Create Image object from IPictureDisp instance.
    /// </summary>
    /// <param name="pictureDisp">Instance of IPictureDisp interface.</param>
    /// <returns>New instance of Image class.</returns>
    public static Image PictureDispToImage(IPictureDisp pictureDisp)
    {
      // Reverse of ImageToIPictureDisp, using AxHost.GetPictureFromIPicture.
      Image picture = AxHostConverter.GetPictureFromIPicture(pictureDisp);
      return picture;
    }

  }


  /// <summary>
  /// The fixed Guid and the AutoDual class interface give COM clients a stable identity and a dual
  /// interface that exposes the public members.
  /// </summary>
  [ComVisible(true)]
  [Guid("7602683A-59B5-49A5-8431-986DEF805C09")]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public abstract class ReportBase
  {

    #region Properties
    /// <summary>
    /// Must be set before any parameterless helper that types into the document, such as
    /// CreateHeaderAndFooter() or the heading methods, because they use this property directly.
    /// </summary>
    public RWDocument Document { get; set; } = null;
    public int TerWnd { get; set; } = 0;
    public string Header { get; set; }
    public string Footer { get; set; }
    public string AppName { get; set; }
    public string CompanyName { get; set; }
    public string AppRevision { get; set; }
    public bool PreReleaseFlag { get; set; }
    public string ProjectName { get; set; }
    public string ReportName { get; set; }
    public int HeaderFontSize { get; set; }
    /// <summary>
    /// Color properties hold Win32 color values produced by ColorTranslator.ToWin32 and cast
    /// unchecked to uint.
    /// </summary>
    public uint HeaderTextColor { get; set; }

    public int BodyFontSize { get; set; }

    public uint BodyTextColor { get; set; }

    public int SectFontSize { get; set; }
    public uint SectTextColor { get; set; }

    public int SubSectFontSize { get; set; }
    public uint SubSectTextColor { get; set; }

    public string FontName { get; set; }

    /// <summary>
    /// Last section number used; CreateSectionHeading increments it before writing, so the first
    /// numbered section is 1.
    /// </summary>
    public int SectionIdx { get; set; }

    public int SubSectionIdx { get; set; }
    #endregion //Properties

    #region Constructors
    /// <summary>
    /// The string properties start empty rather than null because SetFooterString and CreateHeader
    /// read their Length.
    /// </summary>
    public ReportBase()
    {
      AppName = "";
      CompanyName = "";
      ReportName = "";
      ProjectName = "";
      PreReleaseFlag = false;
      AppRevision = "";
      SetupDefaultParams();

      ResetSectionIdx();
      ResetSubSectionIdx();
    }
    #endregion //Constructors

    protected void ResetSectionIdx()
    {
      SectionIdx = 0;
    }
    protected void ResetSubSectionIdx()
    {
      SubSectionIdx = 0;
    }

    /// <summary>
    /// Defaults are Arial text, with the size descending from header 12 to section 10, subsection 9
    /// and body 8.
    /// </summary>
    private void SetupDefaultParams()
    {
      FontName = "Arial";
      HeaderFontSize = 12;
      HeaderTextColor = unchecked((UInt32)System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.Blue));
      SectFontSize = 10;
      SectTextColor = unchecked((UInt32)System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.Blue));
      SubSectFontSize = 9;
      SubSectTextColor = unchecked((UInt32)System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.Green));
      BodyFontSize = 8;
      BodyTextColor = unchecked((UInt32)System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.Black));
    }

    /// <summary>
    /// Example: if AppName is "App", AppRevision is "42" and PreReleaseFlag is true, the footer is
    /// "App (build 42)". If the flag is false or the revision is empty, the footer is just AppName.
    /// </summary>
    public void SetFooterString()
    {
      if (PreReleaseFlag && AppRevision.Length > 0)
      {
        Footer = AppName + " (build " + AppRevision + ")";
      }
      else
      {
        Footer = AppName;
      }
    }

    /// <summary>
    /// Uses the stored Header and Footer; CreateHeader and CreateFooter replace empty values with
    /// the document title and with SetFooterString's result.
    /// </summary>
    protected void CreateHeaderAndFooter()
    {
      CreateHeaderAndFooter(Header, Footer);
    }

    protected void CreateHeaderAndFooter(string header)
    {
      CreateHeaderAndFooter(header, Footer);
    }

    protected void CreateHeaderAndFooter(string header, string footer)
    {
      CreateHeader(Document, header, "");
      CreateFooter(Document, footer);
    }
    /// <summary>
    /// Starts a new paragraph, then types the heading in bold with a bottom border.
    /// </summary>
    private void SetHeadingStyles(string sSectHeading)
    {
      Document.TypeParagraph(1);
      Document.TypeText(sSectHeading, FontName, SectFontSize, SectTextColor, TERPT33.TextStyles.TS_BOLD, TextStyles.TS_USEDEFAULT, TextAlignStyles.TA_LEFT, TextBorderStyles.TB_BOTTOM, true);

    }

    private void SetSubHeadingStyles(string strsubHeading, bool underline = false)
    {
      Document.TypeParagraph(1);
      Document.TypeText(strsubHeading, FontName, SubSectFontSize, SubSectTextColor, TERPT33.TextStyles.TS_BOLD, TextStyles.TS_USEDEFAULT, TextAlignStyles.TA_LEFT, underline ? TextBorderStyles.TB_BOTTOM : TextBorderStyles.TB_NONE, true);

    }

    /// <summary>
    /// Example: with SectionIdx at 2, the heading "Loads" becomes "3. Loads". The subsection
    /// counter is reset even when bSectionNumber is false.
    /// </summary>
    protected void CreateSectionHeading(string sSectHeading, bool bSectionNumber = true)
    {
      if (bSectionNumber)
      {
        SectionIdx++;
        sSectHeading = SectionIdx.ToString() + ". " + sSectHeading;
      }
      SetHeadingStyles(sSectHeading);
      ResetSubSectionIdx();
    }

    /// <summary>
    /// Example: SectionIdx 3 and SubSectionIdx 1 give "3.2. Title". Passing bIncrementNumber false
    /// with the letter "b" keeps the number and gives "3.2b. Title", so lettered items can share
    /// one subsection number.
    /// </summary>
    protected void CreateSubSectionHeading(string sSubHeading, bool bSectionNumber = true, bool bIncrementNumber = true, string sSectionLetter = "", bool underline = false)
    {
      if (bSectionNumber)
      {
        if (bIncrementNumber)
        {
          SubSectionIdx++;
        }
        if (sSectionLetter.Length > 0)
        {
          sSubHeading = SectionIdx.ToString() + "." + SubSectionIdx.ToString() + sSectionLetter + ". " + sSubHeading;
        }
        else
        {
          sSubHeading = SectionIdx.ToString() + "." + SubSectionIdx.ToString() + ". " + sSubHeading;
        }
      }
      SetSubHeadingStyles(sSubHeading, underline);
    }


    /// <summary>
    /// Types label, value and tag on one line, with a dot-leader tab stop at fTabDefPos and an
    /// indent of fIndent. Type.Missing fills the optional COM parameters that are left to the
    /// document's defaults.
    /// </summary>
    protected void AddLabelValueTagLine(string sLable, string sValue, string sTag = "", double fIndent = 4, double fTabDefPos = 5)
    {
      Document.TypeTextEx(sLable, sValue, sTag, true, TabAlignConstants.TT_LEFT, TabLeadConstants.TL_DOT, fTabDefPos, System.Type.Missing, System.Type.Missing, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, System.Type.Missing, System.Type.Missing, TextStyles.TS_USEDEFAULT, fIndent, TextBorderStyles.TB_NONE, true);
    }

    /// <summary>
    /// Scales every column width by the same factor so the total equals fTableWidth. Example:
    /// widths {0:1, 1:3} with a table width of 8 give scale 2 and {0:2, 1:6}.
    /// </summary>
    private void AdjustColumnWidth(Dictionary<int, float> dictColWidth, float fTableWidth)
    {
      double sumdif = dictColWidth.Sum(x => x.Value);

      // A non-positive table width or column total leaves the widths unchanged and avoids dividing
      // by zero.
      if (fTableWidth <= 0 || sumdif <= 0) return;

      double scale = fTableWidth / sumdif;

      // The keys are copied first so that writing values back does not run into the dictionary's
      // enumerator.
      foreach (int i in dictColWidth.Keys.ToList())
      {
        dictColWidth[i] = (float)(dictColWidth[i] * scale);
      }
    }

    [ComVisible(false)]
    private float SumColsWidth(IEnumerable<int> colIndices, Dictionary<int, float> dictColWidth)
    {
      // Calculates sum based on the columns indices. 
      // colIndices is enumerable A, e.g. { 0, 1, 2, 5 }.
      // dictColWidth is a dictionary with keys i.e. IEnumerable,e.g. { 0, 1, 2, 3, 4, 5 }.
      float sum = 0;
      foreach (var i in colIndices)
      {
        if (dictColWidth.ContainsKey(i))
        {
          sum += dictColWidth[i];
        }
      }
      return sum;
    }

    /// <summary>
    /// Every cell gets height .22 and font size 8, whatever BodyFontSize is; only the font name
    /// follows the report settings.
    /// </summary>
    [ComVisible(false)]
    private void SetCellstyles(RWOrphanCell objcell, float fCellWidth, TextAlignStyles align = TextAlignStyles.TA_MIDDLE, bool bVisibleBoarders = true, int nShading = 0, UInt32 nBackcolor = 0)
    {
      objcell.Height = .22f;
      objcell.FontSize = 8;
      objcell.FontName = FontName;
      objcell.VAlign = TextAlignStyles.TA_MIDDLE;
      objcell.align = align;
      objcell.width = fCellWidth;
      objcell.Borders.Visible = bVisibleBoarders;
      objcell.shading = nShading;
      // Zero means no back color is applied, so pure black in Win32 form, which is 0, cannot be
      // set through this parameter.
      if (nBackcolor > 0)
      {
        objcell.BackColor = nBackcolor;
      }
    }

    /// <summary>
    /// An empty header falls back to the document's title, and the chosen text is also stored in
    /// Header.
    /// </summary>
    [ComVisible(true)]
    public void CreateHeader(RWDocument obDoc, string header = "", string headerLine2 = "")
    {
      //header
      if (string.IsNullOrEmpty(header))
      {
        Header = obDoc.Properties.Title;
      }
      else
      {
        Header = header;
      }
      string sProjectName = ProjectName;
      // The project name's length limit depends on page orientation: 70 characters in landscape
      // and 54 otherwise.
      int nNameSpaceMax = obDoc.Orientation == ReportOrientation.RO_LANDSCAPE ? 70 : 54;
      //get rid of .hap file extension
      if (sProjectName.Length > 4 && sProjectName.Substring(sProjectName.Length - 4, 4).ToLower() == ".hap")
      {
        // Removes a ".hap" extension, matched case-insensitively, from the project name.
        sProjectName = sProjectName.Substring(0, sProjectName.Length - 4);
      }
      //add ... to the end of name, if name is too long and do not fit
      if (sProjectName.Length >= nNameSpaceMax)
      {
        // Example: a 60-character name in portrait keeps 51 characters and gains "...", for 54 in
        // total; a name of exactly 54 is also cut.
        sProjectName = sProjectName.Substring(0, nNameSpaceMax - 3) + "...";
      }
      //header
      obDoc.EditHeader(true, false);
      // Everything typed between the two EditHeader calls goes into the page header: title,
      // optional second line, project, date, company and time.
      obDoc.TypeText(Header, FontName, HeaderFontSize, HeaderTextColor, TERPT33.TextStyles.TS_BOLD, null, TextAlignStyles.TA_MIDDLE, TextBorderStyles.TB_BOX, true);
      // The second line is typed two points smaller than the title.
      if (headerLine2.Length > 0)
      {
        obDoc.TypeText(headerLine2, FontName, HeaderFontSize - 2, HeaderTextColor, TERPT33.TextStyles.TS_BOLD, null, TextAlignStyles.TA_MIDDLE, TextBorderStyles.TB_BOX, true);
      }
      //project name
      obDoc.TypeText("Project: " + sProjectName, System.Type.Missing, BodyFontSize, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, TextAlignStyles.TA_LEFT, TextBorderStyles.TB_BOX, false);
      //date
      obDoc.TypeText(System.DateTime.Now.ToString("MM/dd/yyyy"), System.Type.Missing, BodyFontSize, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, TextAlignStyles.TA_TOP, TextBorderStyles.TB_RIGHT, true);
      //copany name
      obDoc.TypeText("Prepared by: " + CompanyName, System.Type.Missing, BodyFontSize, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, TextAlignStyles.TA_LEFT, TextBorderStyles.TB_LEFT, false);
      //time
      obDoc.TypeText(System.DateTime.Now.ToShortTimeString(), System.Type.Missing, BodyFontSize, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, TextAlignStyles.TA_TOP, TextBorderStyles.TB_RIGHT, false);
      obDoc.EditHeader(false, false);
    }

    [ComVisible(true)]
    public void CreateFooter(RWDocument obDoc, string footer = "")
    {
      // An empty footer is rebuilt from AppName and AppRevision by SetFooterString; otherwise the
      // given text is stored in Footer.
      if (string.IsNullOrEmpty(footer))
      {
        SetFooterString();
      }
      else
      {
        Footer = footer;
      }
      obDoc.EditFooter(true, false);
      obDoc.TypeText(Footer, System.Type.Missing, BodyFontSize, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, TextAlignStyles.TA_LEFT, TextBorderStyles.TB_NONE, false);
      // Builds "Page N of M" from page-number and page-count symbols, with non-breaking spaces so
      // the phrase stays together.
      obDoc.TypeText("Page", System.Type.Missing, BodyFontSize, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, TextAlignStyles.TA_TOP, TextBorderStyles.TB_TOP, false);
      obDoc.InsertSymbol(DocumentSymbols.SC_NBSPACE, 1);
      obDoc.InsertSymbol(DocumentSymbols.SC_PAGENUMBER, 1);
      obDoc.InsertSymbol(DocumentSymbols.SC_NBSPACE, 1);
      obDoc.TypeText("of", System.Type.Missing, BodyFontSize, System.Type.Missing, TextStyles.TS_USEDEFAULT, System.Type.Missing, TextAlignStyles.TA_NONE, TextBorderStyles.TB_TOP, false);
      obDoc.InsertSymbol(DocumentSymbols.SC_NBSPACE, 1);
      obDoc.InsertSymbol(DocumentSymbols.SC_PAGECOUNT, 1);
      obDoc.EditFooter(false, true);
    }

    /// <summary>
    /// COM-visible version that takes the document as an argument instead of using the Document
    /// property.
    /// </summary>
    [ComVisible(true)]
    public void CreateHeaderAndFooter(RWDocument obDoc, string header = "", string footer = "")
    {
      CreateHeader(obDoc, header);
      CreateFooter(obDoc, footer);
    }

    #region Conversion functions
    // Convert the color to UINT, used by RWDocument class
    // A in the most significant byte, followed by B, G and R
    public UInt32 ToUint(System.Drawing.Color c)
    {
      // Packs alpha, blue, green and red from the high byte down. Example: A=255, R=10, G=20, B=30
      // gives 0xFF1E140A. Unchecked keeps the bits when A<<24 overflows int.
      return unchecked((UInt32)(((c.A << 24) | (c.B << 16) | (c.G << 8) | c.R) & 0xffFFffFF));
    }

    /// <summary>
    /// Inverse of ToUint; FromArgb takes alpha, red, green and blue, so the red byte comes from the
    /// lowest byte.
    /// </summary>
    public System.Drawing.Color ToColor(UInt32 value)
    {
      // Reads back what ToUint packs: alpha, blue, green and red from the high byte down.
      return Color.FromArgb(unchecked((byte)((value >> 24) & 0xFF)), unchecked((byte)((value & 0xFF))), unchecked((byte)((value >> 8) & 0xFF)), unchecked((byte)((value >> 16) & 0xFF)));
    }

    #endregion //Conversion functions

    #region Insert Picture Functions
    /// <summary>
    /// Scales an image to fit the page and optionally adds a frame before inserting it
    /// left-aligned.
    /// </summary>
    public void InsertPicture(System.Drawing.Image img, bool bBorder = true)
    {


      RWPictureInfo objInfo = (RWPictureInfo)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("7F91F816-0E74-45B2-89BB-A12EAC298B47")));
      int nWidth = img.Width;
      int nHeight = img.Height;
      int nPenWidth = 0;

      // Converts pixels to page units at 96 dpi; the height is measured against 80 percent of the
      // page height.
      float fVscale = (float)nWidth / Document.PageWidth / 96;// 96 - dpi
      float fHscale = (float)nHeight / (96 * 0.8f * Document.PageHeight);
      // The larger ratio decides the scale. Example: 1000x500 pixels on an 8.5 by 11 page gives
      // about 1.2255 and 0.5919, so 1.2255 is used.
      float scale = fVscale > fHscale ? fVscale : fHscale;
      float scaleSetting = 0.95f;
      StdPicture obPicture;
      // The non-short-circuit OR evaluates both sides; a redraw happens when the image is too
      // large or when a border is wanted.
      if (scale > scaleSetting | bBorder)
      {
        if (scale > scaleSetting)
        {
          // Shrinks the image to 95 percent of the fit. Following the example, 1000x500 becomes
          // 775x387.
          nWidth = (int)(scaleSetting * nWidth / scale);
          nHeight = (int)(scaleSetting * nHeight / scale);
        }

        if (bBorder)
        {
          // The 3-pixel border adds 3 to each dimension, so 775x387 becomes 778x390.
          nPenWidth = 3;
          nWidth += nPenWidth;
          nHeight += nPenWidth;
        }
        else
        {
          nPenWidth = 0;
        }
        using (Bitmap bitmap = new Bitmap(nWidth, nHeight))
        using (Pen blackPen = new Pen(SystemBrushes.GradientActiveCaption, nPenWidth))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
          // The frame rectangle leaves nPenWidth pixels free on the right and bottom for the pen's
          // stroke.
          Rectangle r = new Rectangle(0, 0, nWidth - nPenWidth, nHeight - nPenWidth);
          g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
          g.FillRectangle(Brushes.White, r);
          // Draws the image offset by the pen width and shrunk by twice that width, so it sits
          // inside the frame.
          g.DrawImage(img, nPenWidth, nPenWidth, nWidth - 2 * nPenWidth, nHeight - 2 * nPenWidth);
          if (bBorder)
          {
            g.DrawRectangle(blackPen, r);
          }
          // Converts to StdPicture while the bitmap is still alive, before the using blocks
          // dispose it.
          obPicture = AxHostConverter.ImageToStdPicture(bitmap);
        }
      }
      else
      {
        // A small image without a border is converted without being redrawn.
        obPicture = AxHostConverter.ImageToStdPicture(img);
      }

      // Passes the final pixel size, after scaling and border, as the picture's width and height.
      objInfo = new RWPictureInfo() { width = nWidth, Height = nHeight };
      Document.InsertPicture(obPicture, objInfo, TextAlignStyles.TA_LEFT, true);
    }
    #endregion //Insert Picture Functions


  }
}

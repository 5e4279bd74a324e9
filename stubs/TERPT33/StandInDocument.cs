// Stand-in for the document of the TERPT33 report writer, a COM component that no registry
// serves. It is not a renderer: it keeps what is typed into it (body, header and footer, symbols,
// label-value lines, pictures, orientation and page size) so that a report can be read back.
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace TERPT33
{
    public class StandInDocument : RWDocument, RWDocumentInfo
    {
        private readonly StringBuilder body = new StringBuilder();
        private readonly StringBuilder header = new StringBuilder();
        private readonly StringBuilder footer = new StringBuilder();
        private StringBuilder target;

        public StandInDocument()
        {
            target = body;
        }

        public string Body => body.ToString();
        public string HeaderText => header.ToString();
        public string FooterText => footer.ToString();
        public List<(string Label, string Value, string Tag)> LabelValueLines { get; } = new List<(string, string, string)>();
        public List<(object Picture, RWPictureInfo Info)> Pictures { get; } = new List<(object, RWPictureInfo)>();
        public ParaPaginationStyles PaginationStyles { get; private set; }

        public string Title { get; set; } = "";
        public RWDocumentInfo Properties => this;
        public ReportOrientation Orientation { get; set; } = ReportOrientation.RO_PORTRAIT;

        /// <summary>US letter, in inches.</summary>
        public float PageWidth => Orientation == ReportOrientation.RO_LANDSCAPE ? 11f : 8.5f;
        public float PageHeight => Orientation == ReportOrientation.RO_LANDSCAPE ? 8.5f : 11f;

        private static string Text(object value) => value == null || value == Missing.Value ? "" : value.ToString();

        private void Type(string text, bool newLine)
        {
            target.Append(text);
            target.Append(newLine ? "\n" : " ");
        }

        public void TypeText(object text, object FontTypeface, object TextSize, object TextColor, TextStyles TextFmtStyle,
            object TextIndent, TextAlignStyles TextAlign, TextBorderStyles TextBorder, bool NewLine)
        {
            Type(Text(text), NewLine);
        }

        public void TypeTextEx(object text, object value, object Tag, bool UseTab, TabAlignConstants TabAlign, TabLeadConstants TabLead,
            object TabDefPos, object TextFontName, object TextFontSize, object TextFontColor, TextStyles TextFmtStyle,
            object ValueFontName, object ValueFontSize, object ValueFontColor, TextStyles ValueFmtStyle, object TextIndent,
            TextBorderStyles TextBorder, bool NewLine)
        {
            LabelValueLines.Add((Text(text), Text(value), Text(Tag)));
            string lead = TabLead == TabLeadConstants.TL_DOT ? "...." : TabLead == TabLeadConstants.TL_HYPH ? "----" : " ";
            Type((Text(text) + lead + Text(value) + " " + Text(Tag)).TrimEnd(), NewLine);
        }

        public void TypeParagraph(int RepeatCount)
        {
            target.Append('\n', RepeatCount);
        }

        public void InsertSymbol(DocumentSymbols Symbol, int RepeatCount)
        {
            string symbol;
            switch (Symbol)
            {
                case DocumentSymbols.SC_NBSPACE: symbol = "\u00A0"; break;
                case DocumentSymbols.SC_PAGENUMBER: symbol = "{PAGE}"; break;
                case DocumentSymbols.SC_PAGECOUNT: symbol = "{PAGES}"; break;
                default: symbol = "{" + Symbol + "}"; break;
            }
            for (int i = 0; i < RepeatCount; i++) target.Append(symbol);
        }

        public int InsertPicture(stdole.StdPicture obPicture, RWPictureInfo PictureInfo, ref TextAlignStyles ParaAlign, ref bool NewLine)
        {
            Pictures.Add((obPicture, PictureInfo));
            Type("{PICTURE}", NewLine);
            return Pictures.Count;
        }

        public void EditHeader(bool Edit, bool ApplyToAllSections)
        {
            target = Edit ? header : body;
        }

        public void EditFooter(bool Edit, bool ApplyToAllSections)
        {
            target = Edit ? footer : body;
        }

        public void SetPaginationStyles(ParaPaginationStyles styles, bool SetOn)
        {
            PaginationStyles = SetOn ? PaginationStyles | styles : PaginationStyles & ~styles;
        }
    }
}

/*
 * Describes a report table's header layout with two kinds of ADO.NET DataTable data. ColData holds
 * one row per body column, with a 1-based field id, unit, format, alignment, width and header
 * text. HeaderRowData maps each header row index to its own table of cells, and each cell spans a
 * set of column indices with its own borders and alignment. Callers add columns with AddColData
 * and spanning header cells with AddHeaderRowData, in any order. Disposing releases ColData.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TERPT33;
using Telvovel.velraLor.UnitsOfMeasure;
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.Reports
{
  [ComVisible(false)]
  public class TableHeader : IDisposable
  {
    /// <summary>
    /// The number of columns is the number of rows added to ColData.
    /// </summary>
    public int ColNum { get => ColData.Rows.Count; }

    bool disposed = false;  //for IDisposable implementation

    /// <summary>
    /// Contains row data for all reports
    /// 
    /// Field_ID = DataRow.Field<int>(0);
    /// Unit_ID = DataRow.Field<int>(1);
    /// Format_String = DataRow.Field<string>(2);
    /// Cell_Align = DataRow.Field<int>(3);
    /// Column_Width = DataRow.Field<double>(4);
    /// Header_Text = DataRow.Field<string>(5);
    /// </summary>
    public DataTable ColData { get; } = new DataTable();


    /// <summary>
    /// Row data per header table.
    /// Table containing row data per header table {
    /// Field_ID = Field<int>(0),
    /// Header_Text = Field<string>(1),
    /// Cols_Indices = Field<IEnumerable<int>>(2),
    /// Top_Border = Field<bool>(3),
    /// Bottom_Border = Field<bool>(4),
    /// V_Align = Field<int>(5),
    /// H_Align = Field<int>(6)
    /// }
    /// </summary>
    public Dictionary<int, DataTable> HeaderRowData = new Dictionary<int, DataTable>();



    public TableHeader()
    {
      ColData.Clear();
      HeaderRowData.Clear();

      // Gives ColData its fixed six-column schema, in the order that AddColData's Rows.Add call
      // relies on.
      AddColDataDataTableColumns(ColData);
    }

    private void AddColDataDataTableColumns(DataTable table)
    {
      table.Columns.Add("Field_ID", typeof(int));
      table.Columns.Add("Unit_ID", typeof(int));
      table.Columns.Add("Format_String");
      table.Columns.Add("Cell_Align", typeof(int));
      table.Columns.Add("Column_Width", typeof(double));
      table.Columns.Add("Header_Text");
    }

    /// <summary>
    /// The column order must match the argument order in AddHeaderRowData's Rows.Add call, because
    /// values are placed by position.
    /// </summary>
    private void AddHeaderRowDataDataTableColumns(DataTable table)
    {
      table.Columns.Add("Field_ID", typeof(int));
      table.Columns.Add("Header_Text");
      table.Columns.Add("Cols_Indices", typeof(IEnumerable<int>));
      table.Columns.Add("Top_Border", typeof(bool));
      table.Columns.Add("Bottom_Border", typeof(bool));
      table.Columns.Add("V_Align", typeof(int));
      table.Columns.Add("H_Align", typeof(int));
    }


    /// <summary>
    /// Wraps a single column index as a one-element span.
    /// </summary>
    public void AddHeaderRowData(int nHeaderRowIdx, string headerText, int colIndex, bool topBorder = true, bool bottomBorder = true, TextAlignStyles vAlign = TextAlignStyles.TA_MIDDLE, TextAlignStyles hAlign = TextAlignStyles.TA_MIDDLE)
    {
      AddHeaderRowData(nHeaderRowIdx, headerText, new int[] { colIndex }, topBorder, bottomBorder, vAlign, hAlign);
    }

    /// <summary>
    /// Example: "0,1,2" spans columns 0, 1 and 2. Select is lazy, so the parsing, and any
    /// FormatException from an empty or non-numeric piece, happens only when Cols_Indices is
    /// enumerated, and again on each enumeration.
    /// </summary>
    public void AddHeaderRowData(int nHeaderRowIdx, string headerText, string colIndicesCSV, bool topBorder = true, bool bottomBorder = true, TextAlignStyles vAlign = TextAlignStyles.TA_MIDDLE, TextAlignStyles hAlign = TextAlignStyles.TA_MIDDLE)
    {
      IEnumerable<int> colIndices = colIndicesCSV.Split(',').Select(s => Int32.Parse(s));
      AddHeaderRowData(nHeaderRowIdx, headerText, colIndices, topBorder, bottomBorder, vAlign, hAlign);
    }

    /// <summary>
    /// The first cell added for a header row index creates that row's table. Field_ID numbers cells
    /// from 1 within each header row, following the order in which they are added.
    /// </summary>
    public void AddHeaderRowData(int nHeaderRowIdx, string headerText, IEnumerable<int> colIndices, bool topBorder = true, bool bottomBorder = true, TextAlignStyles vAlign = TextAlignStyles.TA_MIDDLE, TextAlignStyles hAlign = TextAlignStyles.TA_MIDDLE)
    {
      DataTable targetHeaderTable;
      if (HeaderRowData.ContainsKey(nHeaderRowIdx))
      {
        targetHeaderTable = HeaderRowData[nHeaderRowIdx];
      }
      else
      {
        targetHeaderTable = new DataTable();
        AddHeaderRowDataDataTableColumns(targetHeaderTable);
        HeaderRowData.Add(nHeaderRowIdx, targetHeaderTable);
      }
      targetHeaderTable.Rows.Add(
        targetHeaderTable.Rows.Count + 1,                 // Field_ID
        headerText,                                       // Header_Text
        colIndices,                                       // Cols_Indices   
        topBorder,                                        // Top_Border
        bottomBorder,                                     // Bottom_Border
        vAlign,                                           // V_Align
        hAlign);                                          // H_Align
    }

    /// <summary>
    /// Field_ID is one more than the current row count, so columns are numbered 1, 2, 3 in the
    /// order they are added.
    /// </summary>
    public void AddColData(UnitConversionIDs unitID, string fmt, TextAlignStyles align, double colWidth, string header = "")
    {
      int nFieldID = ColData.Rows.Count + 1;
      ColData.Rows.Add(
          nFieldID,                // field.FieldID
          unitID,                  // unit.UnitID
          fmt,                     // fmt
          align,                   // field.CellLayout.Align
          colWidth,                // field.CellLayout.ColumnWidth
          header);                 // field.CellLayout.Header
    }


    /// <summary>
    /// The flag is set before anything is released, so later calls return at once.
    /// </summary>
    public virtual void Dispose()
    {
      //called twice or more
      if (disposed) return;

      disposed = true;
      ColData.Dispose();

    }


  }

}

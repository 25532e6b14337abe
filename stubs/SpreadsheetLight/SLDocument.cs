// Stand-in for SpreadsheetLight's SLDocument (the library is not served): an .xlsx workbook with one
// selected worksheet, cells addressed by 1-based row and column, handing the work to ClosedXML.
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace SpreadsheetLight
{
    public class SLDocument : IDisposable
    {
        private XLWorkbook cWorkbook;
        private IXLWorksheet cWorksheet;

        /// <summary>Opens the workbook at the path with its first worksheet selected.</summary>
        public SLDocument(string pFileName)
        {
            cWorkbook = new XLWorkbook(pFileName);
            cWorksheet = cWorkbook.Worksheets.First();
        }

        public List<string> GetSheetNames()
        {
            return cWorkbook.Worksheets.Select(w => w.Name).ToList();
        }

        /// <summary>Selects the worksheet of that name; false when there is none.</summary>
        public bool SelectWorksheet(string pWorksheetName)
        {
            IXLWorksheet lWorksheet;
            if (!cWorkbook.TryGetWorksheet(pWorksheetName, out lWorksheet)) return false;
            cWorksheet = lWorksheet;
            return true;
        }

        /// <summary>The used range of the selected worksheet (all -1 when it is empty).</summary>
        public SLWorksheetStatistics GetWorksheetStatistics()
        {
            SLWorksheetStatistics lStatistics = new SLWorksheetStatistics();
            IXLRange lUsed = cWorksheet.RangeUsed();
            if (lUsed != null)
            {
                lStatistics.StartRowIndex = lUsed.FirstRow().RowNumber();
                lStatistics.EndRowIndex = lUsed.LastRow().RowNumber();
                lStatistics.StartColumnIndex = lUsed.FirstColumn().ColumnNumber();
                lStatistics.EndColumnIndex = lUsed.LastColumn().ColumnNumber();
            }
            return lStatistics;
        }

        /// <summary>The cell's value as text; empty for an empty cell or an index below 1.</summary>
        public string GetCellValueAsString(int pRowIndex, int pColumnIndex)
        {
            if (pRowIndex < 1 || pColumnIndex < 1) return string.Empty;
            return cWorksheet.Cell(pRowIndex, pColumnIndex).GetString();
        }

        /// <summary>Sets the cell's text; false for an index below 1.</summary>
        public bool SetCellValue(int pRowIndex, int pColumnIndex, string pData)
        {
            if (pRowIndex < 1 || pColumnIndex < 1) return false;
            cWorksheet.Cell(pRowIndex, pColumnIndex).SetValue(pData);
            return true;
        }

        public void SaveAs(string pFileName)
        {
            cWorkbook.SaveAs(pFileName);
        }

        public void CloseWithoutSaving()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (cWorkbook != null) cWorkbook.Dispose();
            cWorkbook = null;
            cWorksheet = null;
        }
    }

    public class SLWorksheetStatistics
    {
        public int StartRowIndex = -1;
        public int EndRowIndex = -1;
        public int StartColumnIndex = -1;
        public int EndColumnIndex = -1;
    }
}

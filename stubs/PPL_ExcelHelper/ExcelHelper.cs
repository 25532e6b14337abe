// Stand-in for the host's Excel helper (PPL_ExcelHelper): fills a worksheet's %TOKEN% places from the
// pole's reporting tokens. A place whose token is not known stays as it is (a template's own markers,
// such as %BOM%, are left for the caller); what fails is kept in cErrorMessage.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PPL_Lib;
using SpreadsheetLight;

namespace PPL_ExcelHelper
{
    public class ExcelHelper
    {
        private static readonly Regex cToken = new Regex("%([^%]+)%");

        public string cErrorMessage = string.Empty;

        public ExcelHelper(PPLMain pPPLMain)
        {
        }

        /// <summary>Replaces each known %TOKEN% in the selected worksheet's used cells.</summary>
        public void BuildWorksheet(SLDocument pDocument, PPLPole pPole, Dictionary<string, string> pTokens)
        {
            try
            {
                SLWorksheetStatistics lStatistics = pDocument.GetWorksheetStatistics();
                for (int lRow = lStatistics.StartRowIndex; lRow <= lStatistics.EndRowIndex; lRow++)
                {
                    for (int lCol = lStatistics.StartColumnIndex; lCol <= lStatistics.EndColumnIndex; lCol++)
                    {
                        string lText = pDocument.GetCellValueAsString(lRow, lCol);
                        if (lText.IndexOf('%') < 0) continue;
                        string lFilled = cToken.Replace(lText, m =>
                        {
                            string lValue;
                            return pTokens.TryGetValue(m.Groups[1].Value, out lValue) ? lValue : m.Value;
                        });
                        if (lFilled != lText) pDocument.SetCellValue(lRow, lCol, lFilled);
                    }
                }
            }
            catch (Exception lException)
            {
                cErrorMessage += lException.Message + Environment.NewLine;
            }
        }
    }
}

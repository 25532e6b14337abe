// Stand-in for the host library's report items: the reporting tokens of a pole (name -> text), filled
// into %NAME% places of report templates: the report's file name, the date, the pole's attributes and
// its ground line's location.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PPL_Lib
{
    public partial class ReportItems
    {
        private readonly PoleLoadInfo cPoleLoadInfo;
        private readonly PPLMain cPPLMain;
        private readonly string cFileName;

        public ReportItems(PoleLoadInfo pPoleLoadInfo, PPLMain pPPLMain, string pFileName)
        {
            cPoleLoadInfo = pPoleLoadInfo;
            cPPLMain = pPPLMain;
            cFileName = pFileName;
        }

        public Dictionary<string, string> BuildReportingTokens()
        {
            Dictionary<string, string> lTokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            lTokens["FileName"] = cFileName ?? string.Empty;
            lTokens["Date"] = DateTime.Now.ToString("d", CultureInfo.CurrentCulture);
            PPLPole lPole = cPoleLoadInfo == null ? null : cPoleLoadInfo.cPole;
            if (lPole != null)
                foreach (KeyValuePair<string, object> lPair in lPole.Data) lTokens[lPair.Key] = lPole.GetValueString(lPair.Key);
            PPLGroundLine lGroundLine = cPPLMain.cCurrentGroundlineElement;
            if (lGroundLine != null)
                foreach (string lName in new[] { "Latitude", "Longitude", "Elevation" }) lTokens[lName] = lGroundLine.GetValueString(lName);
            return lTokens;
        }
    }
}

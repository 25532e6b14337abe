// Stand-in for the host library's batch pole report form: restores a named report layout (the list of
// reports to run) and renders those reports for a pole to one PDF. A subclass may name the output path
// and report on the pole already open instead of opening and closing the file itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PPL_Lib
{
    public partial class PPLBatchPoleReportForm : Form
    {
        protected PPLMain cPPLMain;
        /// <summary>The report names of the restored layout, in their order.</summary>
        public List<string> cLayoutReports = new List<string>();

        public PPLBatchPoleReportForm(PPLMain pPPLMain)
        {
            cPPLMain = pPPLMain;
            Text = "Batch Report";
            ShowInTaskbar = false;
        }

        /// <summary>The PDF path to write; empty: beside the pole, named by the caller.</summary>
        public virtual string DefinedOutputPath()
        {
            return string.Empty;
        }

        /// <summary>True: report on the pole already open, without opening and closing the file.</summary>
        public virtual bool SkipPoleOpenClose()
        {
            return false;
        }

        /// <summary>Reads a named layout: &lt;ReportLayout&gt;&lt;Report Name=".."/&gt;...&lt;/ReportLayout&gt;.</summary>
        public void RestoreLayout(string pPath)
        {
            XmlDocument lDoc = new XmlDocument();
            lDoc.Load(pPath);
            cLayoutReports.Clear();
            foreach (XmlElement lReport in lDoc.DocumentElement.GetElementsByTagName("Report"))
                cLayoutReports.Add(lReport.GetAttribute("Name"));
        }
    }
}

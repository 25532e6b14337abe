// Stand-in for the host library's batch pole report form: restores a named report layout (the list of
// reports to run) and renders those reports for a pole into one PDF (MigraDocCore). A subclass may name
// the output path and report on the pole already open instead of opening and closing the file itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;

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

        /// <summary>The PDF path to write; empty: the name given to ProcessPole beside the pole file.</summary>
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

        /// <summary>Renders the layout's reports that apply to the pole, in order, into one PDF.</summary>
        public void ProcessPole(string pPolePath, string pPdfName)
        {
            string lPath = DefinedOutputPath();
            if (string.IsNullOrEmpty(lPath)) lPath = Path.Combine(Path.GetDirectoryName(pPolePath), pPdfName);
            if (!SkipPoleOpenClose() && !cPPLMain.LoadPoleFromFile(pPolePath, true, false))
                throw new FileNotFoundException("Could not open " + pPolePath, pPolePath);
            try
            {
                PPLPole lPole = cPPLMain.GetPole();
                if (cPPLMain.cReports.cAvailableReports.Count == 0) cPPLMain.cReports.BuildReportsList();
                PdfDocument lPdf = null;
                foreach (string lName in cLayoutReports)
                {
                    ReportTemplate lReport = cPPLMain.cReports.cAvailableReports.FirstOrDefault(r => r.Name == lName);
                    if (lReport == null || lPole == null || !lReport.IsApplicable(cPPLMain, lPole)) continue;
                    lReport.Reset();
                    lReport.CreateReport(cPPLMain, new List<FileInfo> { new FileInfo(pPolePath) });
                    lReport.AddPole(lPole, Path.GetFileNameWithoutExtension(pPolePath));
                    PdfDocumentRenderer lRenderer = new PdfDocumentRenderer(true);
                    lRenderer.Document = lReport.GetReport();
                    if (lPdf != null) lRenderer.PdfDocument = lPdf; // the next report's pages follow
                    lRenderer.RenderDocument();
                    lPdf = lRenderer.PdfDocument;
                }
                if (lPdf == null) throw new InvalidOperationException("None of the layout's reports applies to the pole");
                lPdf.Save(lPath);
            }
            finally
            {
                if (!SkipPoleOpenClose()) cPPLMain.DoClosePole();
            }
        }
    }
}

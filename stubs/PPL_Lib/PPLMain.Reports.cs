// Stand-in for the host main window's report services: the report list, the current load case, the
// standard report header, the printable pole pictures, element look-up by Guid and the capacity panel.
using System;
using System.Linq;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using Orientation = MigraDocCore.DocumentObjectModel.Orientation;

namespace PPL_Lib
{
    public partial class PPLMain
    {
        public PPLReports cReports = new PPLReports();
        public PPL3DView c3DView = new PPL3DView();
        private PPLEnvironment cCurrentLoadCase;

        /// <summary>The pole path of a batch run; here the loaded pole file.</summary>
        public string LoadedPolePathBatch
        {
            get { return LoadedPolePath; }
        }

        /// <summary>The load case analysed: the one selected when it is on the open pole, else the pole's first.</summary>
        public PPLEnvironment CurrentLoadCase
        {
            get
            {
                PPLPole lPole = GetPole();
                if (lPole == null) return null;
                if (cCurrentLoadCase != null && lPole.Children.Contains(cCurrentLoadCase)) return cCurrentLoadCase;
                return lPole.Children.OfType<PPLEnvironment>().FirstOrDefault();
            }
        }

        public void SelectLoadCase(PPLEnvironment pEnvironment)
        {
            cCurrentLoadCase = pEnvironment;
        }

        public bool IsCurrentLoadCase(PPLEnvironment pEnvironment)
        {
            return pEnvironment != null && pEnvironment == CurrentLoadCase;
        }

        public PPLElement FindElementByGuid(Guid pGuid, PPLElement pRoot)
        {
            return pRoot == null ? null : pRoot.FindByGuid(pGuid);
        }

        /// <summary>Adds a section with the report's title, the pole file and the date; the caller adds to its last paragraph.</summary>
        public Section BuildStandardReportHeader(Document pDocument, string pTitle, bool pLandscape)
        {
            Section lSection = pDocument.AddSection();
            lSection.PageSetup.Orientation = pLandscape ? Orientation.Landscape : Orientation.Portrait;
            lSection.PageSetup.LeftMargin = Unit.FromInch(0.5);
            lSection.PageSetup.RightMargin = Unit.FromInch(0.5);
            Paragraph lTitle = lSection.AddParagraph();
            FormattedText lText = lTitle.AddFormattedText(pTitle);
            lText.Bold = true;
            lText.Font.Size = Unit.FromPoint(16);
            string lFile = LoadedPolePath.Length > 0 ? System.IO.Path.GetFileName(LoadedPolePath) : "(not saved)";
            lSection.AddParagraph("Pole: " + lFile + "  Date: " + DateTime.Now.ToShortDateString() + "  ");
            return lSection;
        }

        /// <summary>The capacity summary panel, showing the open pole's values.</summary>
        public PPLCapacityReport cCapReport
        {
            get
            {
                PPLCapacityReport lReport = new PPLCapacityReport();
                double lMCU = CapacitySummaryData.PercentAtMCU;
                lReport.poleCapacitySummary1.PercentAtMCU.Text = double.IsNaN(lMCU) ? string.Empty : lMCU.ToString("0.0");
                return lReport;
            }
        }
    }

    public class PPLCapacityReport
    {
        public PoleCapacitySummary poleCapacitySummary1 = new PoleCapacitySummary();
    }

    public partial class PoleCapacitySummary
    {
        public Label PercentAtMCU = new Label();
    }
}

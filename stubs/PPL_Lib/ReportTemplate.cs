// Stand-in for the host library's report template: the base of every report a report assembly offers.
// The host finds them in its folder (PPLReports), and for the open pole calls Reset, CreateReport, AddPole
// and GetReport, then renders the MigraDoc document.
using System.Collections.Generic;
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace PPL_Lib
{
    public abstract class ReportTemplate
    {
        /// <summary>STANDALONE: one document for the open pole; PER_POLE: a page added per pole.</summary>
        public enum REPORT_TYPE { STANDALONE, PER_POLE }

        protected Table cCurrentTable;
        protected Row cCurrentRow;

        public abstract string Name { get; }
        public virtual string Description { get { return Name; } }
        public abstract REPORT_TYPE Type { get; }
        public virtual int SubtypesCount { get { return 0; } }

        /// <summary>Which of the report's subtypes is meant.</summary>
        public int SubtypeIndex { get; set; }

        /// <summary>Set when the user hid the report from the list.</summary>
        public bool Filtered { get; set; }

        public abstract bool IsApplicable(PPLMain pPPLMain, PPLPole pPole);
        public abstract bool IsApplicableForType(PPLMain.POLE_TYPE pType);
        public abstract void Reset();
        public abstract void CreateReport(PPLMain pPPLMain, List<FileInfo> pSelectedFiles);
        public abstract void AddPole(PPLPole pPole, string pPoleName);
        public abstract Document GetReport();
        public abstract void ShowReport(PPLMain pPPLMain, PPLPole pPole);
    }
}

// Stand-in for the host library's capacity summary. The host's structural analysis is not rebuilt: the
// summary reports the values stored on the open pole (attribute PercentAtMCU, the current load case's
// own when it holds one), NaN when no pole is open.
namespace PPL_Lib
{
    public partial class PoleCapacitySummary
    {
        public partial class CapacitySummaryData
        {
            /// <summary>Percent of the pole's capacity used at its most critical point.</summary>
            public double PercentAtMCU { get; set; } = double.NaN;
        }
    }

    public abstract partial class PPLPole
    {
        private static object[] cDefaults_CapacitySummary = { "PercentAtMCU", 0.0 };
    }

    public partial class PPLMain
    {
        /// <summary>The capacity summary of the open pole.</summary>
        public PoleCapacitySummary.CapacitySummaryData CapacitySummaryData
        {
            get
            {
                PoleCapacitySummary.CapacitySummaryData lData = new PoleCapacitySummary.CapacitySummaryData();
                PPLPole lPole = GetPole();
                PPLEnvironment lCase = CurrentLoadCase; // the current load case's own value when it holds one
                if (lPole != null) lData.PercentAtMCU = (lCase != null && lCase.IsValueDefined("PercentAtMCU") ? lCase : (PPLElement)lPole).GetValueDouble("PercentAtMCU");
                return lData;
            }
        }
    }
}

// Stand-in for the host main window's load-case choice: the open pole's load cases are its PPLEnvironment
// children; one of them is the current case the capacity summary is for (the first one until another is
// selected).
using System.Linq;

namespace PPL_Lib
{
    public partial class PPLMain
    {
        private PPLEnvironment cSelectedLoadCase;

        /// <summary>The load case the analysis is for; null when the open pole has none.</summary>
        public PPLEnvironment CurrentLoadCase
        {
            get
            {
                PPLPole lPole = GetPole();
                if (lPole == null) return null;
                if (cSelectedLoadCase != null && lPole.Children.Contains(cSelectedLoadCase)) return cSelectedLoadCase;
                return lPole.Children.OfType<PPLEnvironment>().FirstOrDefault();
            }
        }

        /// <summary>Makes the case the current one and recomputes the capacity summary.</summary>
        public void SelectLoadCase(PPLEnvironment pCase)
        {
            cSelectedLoadCase = pCase;
            UpdateCapacitySummary();
        }

        public bool IsCurrentLoadCase(PPLEnvironment pCase)
        {
            return pCase != null && pCase == CurrentLoadCase;
        }
    }
}

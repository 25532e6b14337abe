/*
 * Holds one pairing of a pole and a load case, together with the load sources and guy groups that
 * belong to it. ToString builds a label from whichever of the pole and load case names are set,
 * and falls back to a fixed text when both are null.
 */
using System.Collections.Generic;

namespace OCalcLE_Engine
{
    public class Analysis
    {
        public override string ToString()
        {
            if (cPole != null && cLoadCase != null)
            {
                return cPole.Name + " - " + cLoadCase.Name;
            }
            else if (cPole != null)
            {
                return cPole.Name;
            }
            else if (cLoadCase != null)
            {
                return cLoadCase.Name;
            }
            else
            {
                return "PoleCapacityUtilization";
            }
        }

        public List<LoadSource> cLoadSources = new List<LoadSource>();
        public List<GuyGroup> cGuyGroups = new List<GuyGroup>();

        public Pole cPole;
        public LoadCase cLoadCase;
    }
}

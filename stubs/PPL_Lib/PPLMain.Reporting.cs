// Stand-in for the host main window's reporting state: the load information of the open pole and the
// pole path reports are named after.
namespace PPL_Lib
{
    public partial class PPLMain
    {
        /// <summary>The open pole's load information; null when no pole is open.</summary>
        public PoleLoadInfo CurrentPoleLoadInfo
        {
            get { return GetPole() == null ? null : new PoleLoadInfo(GetPole()) { cLAC = new LoadAnalysisCase(GetPole(), CurrentLoadCase) }; }
        }

        /// <summary>The path of the pole being reported: the loaded pole file.</summary>
        public string ReportingLoadedPolePath
        {
            get { return LoadedPolePath; }
        }
    }
}

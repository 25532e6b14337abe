// Stand-in for the host library's element attributes that the reports (017, 020) read: the capacity
// values the stand-in reports (the host's analysis results, kept on the pole) and the load case settings.
namespace PPL_Lib
{
    public abstract partial class PPLPole
    {
        private static object[] cDefaults_017 = {
            "Pole Code", "", "MCUHeight", 0.0, "MCUWindAngle", 0.0, "MCULoadAngle", 0.0, "PercentAtGL", 0.0,
            "GLWindAngle", 0.0, "GLLoadAngle", 0.0, "PercentVerticalBuckling", 0.0, "BucklingColumnHeight", 0.0,
            "BucklingWindAngle", 0.0, "MomentAtMCU", 0.0, "MomentAtGL", 0.0, "AllowableMomentGL", 0.0,
            "BendingFactorOfSafety", 0.0, "VerticalFactorOfSafety", 0.0 };
    }

    public partial class PPLEnvironment
    {
        private static object[] cDefaults_017 = {
            "Wind Speed", 0.0, "NomWindAngle", 0.0,
            "Installation or Replacement", "", "Pole Strength Factor", 1.0, "Vertical LF", 1.0,
            "Guy Inadequate Thresh", 0.0, "Guy At Cap Thresh", 0.0, "Guy Near Cap Thresh", 0.0,
            "Apply GO95 Arm Deduction", false, "GO95 Arm Vertical Deduction", 0.0 };
    }

    public partial class PPLInsulator
    {
        private static object[] cDefaults_017 = { "Owner", "", "Type", "", "CoordinateZ", 0.0, "CoordinateA", 0.0, "Weight", 0.0 };
    }
}

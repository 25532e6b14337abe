// Stand-in for the host library's load analysis case: the load case (environment) the open pole is
// analysed for and what the analysis takes from it. The structural analysis itself is not rebuilt.
using System.Linq;

namespace PPL_Lib
{
    public class LoadAnalysisCase
    {
        public PPLEnvironment cEnvironment;
        public PPLPole cPole;

        public LoadAnalysisCase(PPLPole pPole, PPLEnvironment pEnvironment)
        {
            cPole = pPole;
            cEnvironment = pEnvironment ?? new PPLEnvironment(PPLSchema.Default);
        }

        /// <summary>Whether the case takes the crossarm vertical allowance of GO 95 off the arms' loads.</summary>
        public bool cApplyGO95ArmDeduction
        {
            get { return cEnvironment.GetValueBoolean("Apply GO95 Arm Deduction"); }
        }

        /// <summary>The crossarm vertical allowance in pounds.</summary>
        public double cGO95ArmVerticalDeduction
        {
            get { return cEnvironment.GetValueDouble("GO95 Arm Vertical Deduction"); }
        }

        /// <summary>True when a guy is attached anywhere on the pole.</summary>
        public bool PoleIsGuyed()
        {
            return cPole != null && cPole.Descendants().Any(e => e is PPLGuyBrace);
        }
    }

    public partial class PoleLoadInfo
    {
        public LoadAnalysisCase cLAC;

        /// <summary>The pole's bending factor of safety for the case.</summary>
        public double PoleFactorOfSafety()
        {
            return cPole.GetValueDouble("BendingFactorOfSafety");
        }
    }
}

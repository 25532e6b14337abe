// Stand-in for the host library's element attributes the configuration editor (014) reads or writes, and its element members.
namespace PPL_Lib
{
    public partial class PPLEnvironment
    {
        private static object[] cDefaults_014 =
        {
            "Method", "NESC", "District", "Heavy", "Construction Grade", "B", "250 Rule", "", "Crossing Conditions", "",
            "Apply FSR", false, "GO95 Crossarm Allowance", false, "CrossarmAllowance", 0.0,
            "Wind Pressure", double.NaN, "Ice Thickness", double.NaN, "Ice Density", 0.033,
            "Strength Factor", 0.65, "Transverse Wind OLF", 2.5, "Vertical OLF", 1.5, "Wire Tension OLF", 1.65,
            "Wire Tension Transverse OLF", 1.65, "Wire Tension Deadend OLF", 1.65, "PDelta Cycles", 0.0
        };

        /// <summary>Whether the crossarm allowance of the environment applies (GO 95).</summary>
        public bool ApplyGO95CrossarmAllowance
        {
            get { return GetValueBoolean("GO95 Crossarm Allowance"); }
        }
    }

    public partial class PPLPole
    {
        /// <summary>Total length in inches.</summary>
        public double TotalLength
        {
            get { return GetValueDouble("LengthInInches"); }
        }
    }

    public partial class PPLRiser
    {
        private static object[] cDefaults_014 = { "Weight", 0.0, "WindDragCoef", 0.0 };
    }

    public partial class PPLSegmentedPole
    {
        private static object[] cDefaults_014 = { "MomentCapacityTable", "" };
    }
}

namespace PPL_Lib
{
    public partial class PPLElement
    {
        /// <summary>Height of the element's body in inches (its HeightInInches value).</summary>
        public double HeightInInches
        {
            get { return GetValueDouble("HeightInInches"); }
        }

        /// <summary>Depth of the element's body in inches (its DepthInInches value).</summary>
        public double DepthInInches
        {
            get { return GetValueDouble("DepthInInches"); }
        }
    }
}

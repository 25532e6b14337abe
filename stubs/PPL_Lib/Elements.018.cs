// Stand-in for the host library's element attributes the PIDS delivery (018) reads or writes.
namespace PPL_Lib
{
    public abstract partial class PPLPole { private static object[] cDefaults_018 = { "Aux Data 2", "Unset", "Aux Data 6", "Unset", "Aux Data 7", "Unset" }; }

    public partial class PPLWoodPole { private static object[] cDefaults_018 = { "PoleMfgLength", 480.0, "BuryDepthInInches", 0.0 }; }

    public partial class PPLNotes { private static object[] cDefaults_018 = { "Author", "", "Date", "", "Contents", "" }; }

    public partial class PPLAnchor { private static object[] cDefaults_018 = { "HoldingStrength", 0.0, "CoordinateA", 0.0 }; }

    public partial class PPLEnvironment { private static object[] cDefaults_018 = { "Wind Speed", 0.0 }; }

    public partial class PPLSpan { private static object[] cDefaults_018 = { "SpanType", "", "CoordinateZ", 0.0 }; }

    public partial class PPLInsulator { private static object[] cDefaults_018 = { "CoordinateZ", 0.0 }; }

    public partial class PPLCrossArm { private static object[] cDefaults_018 = { "Material", "", "CoordinateZ", 0.0 }; }
}

// Stand-in for the host library's element attributes that the pole screening tools (003, 008, 013) and the
// pole model builder read or write: name and default per element kind, the default's type typing the value.
namespace PPL_Lib
{
    public partial class PPLWoodPole
    {
        private static object[] cDefaults_screening = { "Pole Code", "", "GLCircumference", 0.0 };
    }

    public partial class PPLInsulator
    {
        private static object[] cDefaults_screening = { "Owner", "", "Type", "", "CoordinateZ", 0.0, "CoordinateA", 0.0 };
    }

    public partial class PPLCrossArm
    {
        private static object[] cDefaults_screening = { "CoordinateZ", 0.0, "CoordinateA", 0.0 };
    }

    public partial class PPLSpan
    {
        private static object[] cDefaults_screening = { "SpanType", "", "Type", "", "CoordinateA", 0.0, "SpanDistanceInInches", 0.0, "Tension Type", "" };
    }

    public partial class PPLGuyBrace
    {
        private static object[] cDefaults_screening =
        {
            "CoordinateZ", 0.0, "CoordinateA", 0.0, "LeadLengthInInches", 0.0, "Diameter", 0.0, "GuyZone", "",
            "SpanGuy", false, "SidewalkGuy", false, "StrutHeightInInches", 0.0, "StrutLengthInInches", 0.0
        };
    }

    public partial class PPLAnchor
    {
        private static object[] cDefaults_screening = { "CoordinateX", 0.0, "CoordinateA", 0.0 };
    }

    public partial class PPLTransformer
    {
        private static object[] cDefaults_screening = { "CoordinateZ", 0.0, "CoordinateA", 0.0 };
    }

    public partial class PPLGenericEquipment
    {
        private static object[] cDefaults_screening = { "CoordinateZ", 0.0, "CoordinateA", 0.0 };
    }

    public partial class PPLStreetlight
    {
        private static object[] cDefaults_screening = { "CoordinateZ", 0.0, "CoordinateA", 0.0 };
    }

    public partial class PPLRiser
    {
        private static object[] cDefaults_screening = { "CoordinateA", 0.0, "LengthAboveGLInInches", 0.0 };
    }

    public partial class PPLNotes
    {
        private static object[] cDefaults_screening = { "Author", "", "Date", "", "Contents", "" };
    }

    public partial class PPLLinkedURI
    {
        private static object[] cDefaults_screening = { "URI", "", "Viewer", "" };
    }
}

// Stand-in for the host library's element attributes that the pole screening tools (003, 008, 013) and the
// pole model builder read or write and no other list declares: name and default per element kind (the rest
// are declared for 017 and 019), the default's type typing the value.
namespace PPL_Lib
{
    public partial class PPLGuyBrace
    {
        private static object[] cDefaults_screening =
        {
            "CoordinateZ", 0.0, "CoordinateA", 0.0, "LeadLengthInInches", 0.0, "Diameter", 0.0, "GuyZone", "",
            "SpanGuy", false, "SidewalkGuy", false, "StrutHeightInInches", 0.0, "StrutLengthInInches", 0.0
        };
    }
}

// Stand-in for the host library's element attributes that the landbase map (009) reads from pole files.
namespace PPL_Lib
{
    public abstract partial class PPLPole
    {
        private static object[] cDefaults_009 = { "MCU", 0.0 };
    }

    public partial class PPLSpan
    {
        private static object[] cDefaults_009 = { "CoordinateA", 0.0, "SpanDistanceInInches", 0.0 };
    }
}

// Stand-in for the host library's element attributes that the landbase map (009) reads from pole files (its
// spans' attributes are declared for 019).
namespace PPL_Lib
{
    public abstract partial class PPLPole
    {
        private static object[] cDefaults_009 = { "MCU", 0.0 };
    }
}

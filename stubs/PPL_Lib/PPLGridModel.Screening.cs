// Stand-in for the host library's unit conversions the screening tools use.
namespace PPL_Lib
{
    public partial class PPLGridModel
    {
        public partial class Attribute
        {
            public static double FeetToMeters(double p) { return p * 0.3048; }
        }
    }
}

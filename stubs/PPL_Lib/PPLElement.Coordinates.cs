// Stand-in for the host library's element coordinates: the element's CoordinateX/Y/Z attributes, in inches.
namespace PPL_Lib
{
    public partial class PPLElement
    {
        public double CoordinateX
        {
            get { return GetValueDouble("CoordinateX"); }
            set { SetValue("CoordinateX", value); }
        }

        public double CoordinateY
        {
            get { return GetValueDouble("CoordinateY"); }
            set { SetValue("CoordinateY", value); }
        }

        public double CoordinateZ
        {
            get { return GetValueDouble("CoordinateZ"); }
            set { SetValue("CoordinateZ", value); }
        }
    }
}

// Stand-in for the host library's pole location: latitude, longitude and elevation of the ground line,
// kept among the ground line's values (Latitude, Longitude, Elevation) so the pole file carries them.
namespace PPL_Lib
{
    public class PPLPoleLocation
    {
        private readonly PPLElement cGroundLine;

        public PPLPoleLocation(PPLElement pGroundLine)
        {
            cGroundLine = pGroundLine;
        }

        public double Latitude
        {
            get { return cGroundLine.GetValueDouble("Latitude"); }
            set { cGroundLine.SetValue("Latitude", value); }
        }

        public double Longitude
        {
            get { return cGroundLine.GetValueDouble("Longitude"); }
            set { cGroundLine.SetValue("Longitude", value); }
        }

        public double Elevation
        {
            get { return cGroundLine.GetValueDouble("Elevation"); }
            set { cGroundLine.SetValue("Elevation", value); }
        }
    }

    public partial class PPLGroundLine
    {
        public PPLPoleLocation cPoleLocation
        {
            get { return new PPLPoleLocation(this); }
        }
    }
}

// Stand-in for the host library's landbase coordinate: latitude and longitude in degrees, elevation in
// metres. Made alone it holds its own values; the ground line's cPoleLocation reads and writes the ground
// line's Latitude, Longitude and Elevation, so the pole file carries them.
namespace PPL_Lib
{
    public class LandbaseCoordinate
    {
        private readonly PPLElement cGroundLine;
        private double cLatitude, cLongitude, cElevation;

        public LandbaseCoordinate() { }

        public LandbaseCoordinate(PPLElement pGroundLine)
        {
            cGroundLine = pGroundLine;
        }

        public double Latitude
        {
            get { return cGroundLine == null ? cLatitude : cGroundLine.GetValueDouble("Latitude"); }
            set { if (cGroundLine == null) cLatitude = value; else cGroundLine.SetValue("Latitude", value); }
        }

        public double Longitude
        {
            get { return cGroundLine == null ? cLongitude : cGroundLine.GetValueDouble("Longitude"); }
            set { if (cGroundLine == null) cLongitude = value; else cGroundLine.SetValue("Longitude", value); }
        }

        public double Elevation
        {
            get { return cGroundLine == null ? cElevation : cGroundLine.GetValueDouble("Elevation"); }
            set { if (cGroundLine == null) cElevation = value; else cGroundLine.SetValue("Elevation", value); }
        }
    }

    public partial class PPLGroundLine
    {
        public LandbaseCoordinate cPoleLocation
        {
            get { return new LandbaseCoordinate(this); }
        }
    }
}

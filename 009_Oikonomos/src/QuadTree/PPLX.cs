using System.Collections.Generic;

namespace QuadTree
{
	/// <summary>
	/// One collected pole as the landbase shows it: its location in degrees × 500000, its MCU (per
	/// cent), its name, the inspection id that names its file, and the spans drawn from it.
	/// </summary>
	public class PPLX
	{
		public int cLatitude;
		public int cLongitude;
		public float cMCU;
		public string cName = string.Empty;
		public string cInspectionID = string.Empty;
		public List<DisplayedSpan> cDisplayedSpans = new List<DisplayedSpan>();

		/// <summary>
		/// A span leaving the pole: its direction in radians (0 is south, growing toward east) and
		/// its length in inches.
		/// </summary>
		public class DisplayedSpan
		{
			public float cRealWorldAngle;
			public double cSpanLength;
		}
	}
}

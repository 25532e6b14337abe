namespace QuadTree
{
	/// <summary>A point in degrees × 500000.</summary>
	public class GeoCoordinate
	{
		public int cLatitude;
		public int cLongitude;

		public GeoCoordinate(int pLatitude, int pLongitude)
		{
			cLatitude = pLatitude;
			cLongitude = pLongitude;
		}
	}

	/// <summary>
	/// An area in degrees × 500000. Contains takes the minimum edges and leaves out the maximum ones,
	/// so a point on a shared edge lies in one tile only; Intersects counts touching edges.
	/// </summary>
	public class GeoRectangle
	{
		public GeoCoordinate cMinLatLon;
		public GeoCoordinate cMaxLatLon;

		public GeoRectangle(int pMinLatitude, int pMinLongitude, int pMaxLatitude, int pMaxLongitude)
		{
			cMinLatLon = new GeoCoordinate(pMinLatitude, pMinLongitude);
			cMaxLatLon = new GeoCoordinate(pMaxLatitude, pMaxLongitude);
		}

		public bool Contains(GeoCoordinate pPoint)
		{
			return pPoint.cLatitude >= cMinLatLon.cLatitude && pPoint.cLatitude < cMaxLatLon.cLatitude
				&& pPoint.cLongitude >= cMinLatLon.cLongitude && pPoint.cLongitude < cMaxLatLon.cLongitude;
		}

		public bool Intersects(GeoRectangle pOther)
		{
			return pOther.cMinLatLon.cLatitude <= cMaxLatLon.cLatitude && pOther.cMaxLatLon.cLatitude >= cMinLatLon.cLatitude
				&& pOther.cMinLatLon.cLongitude <= cMaxLatLon.cLongitude && pOther.cMaxLatLon.cLongitude >= cMinLatLon.cLongitude;
		}
	}
}

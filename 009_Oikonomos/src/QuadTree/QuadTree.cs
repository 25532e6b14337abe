using System.Collections;
using System.Collections.Generic;

namespace QuadTree
{
	/// <summary>
	/// Poles indexed in two levels of square tiles: primary tiles of one degree, each split into
	/// 16 × 16 secondary tiles that hold the poles. Keys number the tiles from the south-west corner
	/// of the world (-90°, -180°).
	/// </summary>
	public class QuadTree<T> where T : PPLX
	{
		const int SOUTH = -90 * 500000;
		const int WEST = -180 * 500000;
		const uint PRIMARY_COLUMNS = 360;
		const uint SECONDARY_COLUMNS = 16;

		public Dictionary<uint, PrimaryTile> cPrimaryTiles = new Dictionary<uint, PrimaryTile>();

		/// <summary>Files the pole in the secondary tile its location falls in, making the tiles as needed.</summary>
		public void Add(T pPPLX)
		{
			uint lRow = (uint)((pPPLX.cLatitude - SOUTH) / PrimaryTile.primaryWidth);
			uint lColumn = (uint)((pPPLX.cLongitude - WEST) / PrimaryTile.primaryWidth);
			uint lKey = lRow * PRIMARY_COLUMNS + lColumn;
			PrimaryTile lPrimary;
			if (!cPrimaryTiles.TryGetValue(lKey, out lPrimary))
			{
				int lMinLat = SOUTH + (int)(lRow * PrimaryTile.primaryWidth);
				int lMinLon = WEST + (int)(lColumn * PrimaryTile.primaryWidth);
				lPrimary = new PrimaryTile(new GeoRectangle(lMinLat, lMinLon, lMinLat + (int)PrimaryTile.primaryWidth, lMinLon + (int)PrimaryTile.primaryWidth));
				cPrimaryTiles.Add(lKey, lPrimary);
			}
			GeoCoordinate lMin = lPrimary.cRectangle.cMinLatLon;
			uint lSubRow = (uint)(pPPLX.cLatitude - lMin.cLatitude) / SecondaryTile.secondaryWidth;
			uint lSubColumn = (uint)(pPPLX.cLongitude - lMin.cLongitude) / SecondaryTile.secondaryWidth;
			uint lSubKey = lSubRow * SECONDARY_COLUMNS + lSubColumn;
			SecondaryTile lSecondary;
			if (!lPrimary.cSecondaryTiles.TryGetValue(lSubKey, out lSecondary))
			{
				int lMinLat = lMin.cLatitude + (int)(lSubRow * SecondaryTile.secondaryWidth);
				int lMinLon = lMin.cLongitude + (int)(lSubColumn * SecondaryTile.secondaryWidth);
				lSecondary = new SecondaryTile(new GeoRectangle(lMinLat, lMinLon, lMinLat + (int)SecondaryTile.secondaryWidth, lMinLon + (int)SecondaryTile.secondaryWidth));
				lPrimary.cSecondaryTiles.Add(lSubKey, lSecondary);
			}
			lSecondary.cPPLXs.Add(pPPLX);
		}
	}

	public class PrimaryTile
	{
		/// <summary>One degree, in degrees × 500000.</summary>
		public static readonly uint primaryWidth = 500000;

		public GeoRectangle cRectangle;
		public Dictionary<uint, SecondaryTile> cSecondaryTiles = new Dictionary<uint, SecondaryTile>();

		public PrimaryTile(GeoRectangle pRectangle) { cRectangle = pRectangle; }
	}

	public class SecondaryTile
	{
		/// <summary>A sixteenth of a primary tile's side.</summary>
		public static readonly uint secondaryWidth = PrimaryTile.primaryWidth / 16;

		public GeoRectangle cRectangle;
		public List<PPLX> cPPLXs = new List<PPLX>();

		public SecondaryTile(GeoRectangle pRectangle) { cRectangle = pRectangle; }
	}

	/// <summary>The poles of the tree whose location lies in the area, tile by tile.</summary>
	public class QuadFilter<T> : IEnumerable<T> where T : PPLX
	{
		private QuadTree<T> cTree;
		private GeoRectangle cArea;

		public QuadFilter(QuadTree<T> pTree, GeoRectangle pArea)
		{
			cTree = pTree;
			cArea = pArea;
		}

		public IEnumerator<T> GetEnumerator()
		{
			foreach (PrimaryTile lPrimary in cTree.cPrimaryTiles.Values)
			{
				if (!cArea.Intersects(lPrimary.cRectangle)) continue;
				foreach (SecondaryTile lSecondary in lPrimary.cSecondaryTiles.Values)
				{
					if (!cArea.Intersects(lSecondary.cRectangle)) continue;
					foreach (PPLX lPPLX in lSecondary.cPPLXs)
					{
						if (lPPLX.cLatitude >= cArea.cMinLatLon.cLatitude && lPPLX.cLatitude <= cArea.cMaxLatLon.cLatitude
							&& lPPLX.cLongitude >= cArea.cMinLatLon.cLongitude && lPPLX.cLongitude <= cArea.cMaxLatLon.cLongitude)
							yield return (T)lPPLX;
					}
				}
			}
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}

/*
 * Shows a pannable, zoomable vector map inside a WinForms user control and overlays PPLX markers
 * taken from a quad tree. Positions are integers at UNITS_PER_DEGREE per degree, and the view is
 * held in cLeftOffset, cTopOffset and cZoom. A point is drawn at x = (lon - cLeftOffset) /
 * LongitudeAdjustedZoomFactor and y = (NORTH_LIMIT - lat - cTopOffset) / cZoom, and
 * ViewportToLatLon reverses this. Setup supplies the data folders, Load reads the tile index and
 * restores or fits the view, and Paint then chooses by zoom band which binary .omvt tiles, labels
 * and markers to draw. Mouse handlers either drag a zoom rectangle or, depending on cMode, open,
 * rotate or move a PPLX. View changes made through ZoomToRect, PanToPoint, Zoom and
 * ZoomToMapExtents are written to the registry.
 */
namespace Oikonomos
{
	using PPL_Lib;
	using QuadTree;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// State shared between handlers: the three view fields, cLoaded gating painting, and the
	/// down/anchor/cursor/cCurrentPPLX drag state that MouseDown writes and MouseMove and MouseUp
	/// read.
	/// </summary>
	public class LandbaseControl : UserControl
	{
		//=================================================
		public static string cMapTileBase = @"G:\OMVT\";
		/// <summary>
		/// Both base paths are static, so every instance shares them and Setup on any instance
		/// replaces them; file names are concatenated directly onto them, so each must end in a
		/// directory separator.
		/// </summary>
		public static string cPPLX_Base = @"G:\PPLX\";
		/// <summary>
		/// At or below this zoom, markers are drawn as circles with spans and names, and ROTATION
		/// and POSITION presses can pick a PPLX; above it, markers are small squares and those
		/// presses start nothing.
		/// </summary>
		const double LARGE_MARKER_ZOOM = 20.0;
		/// <summary>
		/// Integer map units per degree; for example 24 degrees becomes 12,000,000.
		/// </summary>
		const int UNITS_PER_DEGREE = 500000;
		/// <summary>
		/// Equals 90 * UNITS_PER_DEGREE; map y is measured downward from this line as NORTH_LIMIT -
		/// latitude, so a larger latitude gives a smaller screen y.
		/// </summary>
		const int NORTH_LIMIT = 45000000;

		//=================================================
		// for saving control position
		private const string poskey = @"Software\Galrovik\Oikonomos";
		/// <summary>
		/// Value names under poskey for cLeftOffset, cTopOffset and cZoom; RestorePosition and
		/// SavePosition must agree on these three.
		/// </summary>
		private const string lkey = "Left";
		private const string tkey = "Top";
		private const string zkey = "Zoom";

		//=================================================
		private const double PI = Math.PI; // pi 
		/// <summary>
		/// Used by GenAngle and TextInsertionPoint, where angles run clockwise from screen-up.
		/// </summary>
		private const double TwoPI = Math.PI * 2; // 2*pi 
		private const double HalfPI = Math.PI / 2; // 0.5*pi 
		private const double PIandaHalf = (Math.PI * 3) / 2; // 1.5*pi 

		//=================================================
		PPL_Lib.PPLMain cPPLMain;
		/// <summary>The folder of the plug-in, which holds the default map data and pole folders.</summary>
		static readonly string cDataRoot = Path.GetDirectoryName(typeof(LandbaseControl).Assembly.Location) + Path.DirectorySeparatorChar;
		//=================================================
		public void Setup(PPLMain pPPLMain)
		{
			// cPPLMain is also what ShowPPLX needs; while it is null, LOAD_ANALYSIS clicks do
			// nothing.
			this.cPPLMain = pPPLMain;
			// Registry values override the paths and fall back to OMVT and PPLX folders beside the
			// plug-in assembly. Form1_Load reads the index from cMapTileBase, so this must run
			// before the control loads for the override to apply there.
			cMapTileBase = cPPLMain.GetRegistryValueString("Plugins\\Oikonomos", "MapTileBase", cDataRoot + "OMVT" + Path.DirectorySeparatorChar);
			cPPLX_Base = cPPLMain.GetRegistryValueString("Plugins\\Oikonomos", "PPLX_Base", cDataRoot + "PPLX" + Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Names an .omvt file relative to cMapTileBase and gives its bounding box in map units,
		/// which is used to skip tiles outside the viewport.
		/// </summary>
		public class MapTile
		{
			public string cPath = string.Empty;

			public int cMinLat;
			public int cMinLon;

			public int cMaxLat;
			public int cMaxLon;
		}

		/// <summary>
		/// Tiles read from index.omvt, in file order; ZoomToMapExtents needs at least one.
		/// </summary>
		List<MapTile> cMapTiles = new List<MapTile>();

		/// <summary>
		/// anchor is where a drag started and cursor is its latest point, both in client pixels; in
		/// ROTATION mode anchor moves along with each mouse move.
		/// </summary>
		private Point cursor = new Point();
		private Point anchor = new Point();
		/// <summary>
		/// Fixed tiles built in Form1_Load and drawn whole at far zoom levels, whatever the index
		/// holds.
		/// </summary>
		private MapTile cBoundsTile;
		private MapTile cUSTile;
		private MapTile cInterstatesTile;
		/// <summary>
		/// Markers drawn and hit-tested by this control; rotation and position drags change PPLX
		/// objects in it in place and set cIndexIsDirty.
		/// </summary>
		public QuadTree<PPLX> cQuadTree = new QuadTree<PPLX>();
		/// <summary>
		/// Set at the end of Form1_Load; painting is skipped until then, so the tile lists and view
		/// exist before the first draw.
		/// </summary>
		private bool cLoaded = false;

		/// <summary>
		/// An abbreviation drawn at a fixed point in map units by DrawStateNames.
		/// </summary>
		private struct StateLabel
		{
			public string cName;
			public int cLatitude;
			public int cLongitude;

			public StateLabel(string pName, int pLatitude, int pLongitude)
			{
				this.cName = pName;
				this.cLatitude = pLatitude;
				this.cLongitude = pLongitude;
			}
		}
		/// <summary>
		/// Each entry is drawn only when its point lies inside the viewport bounds passed to
		/// DrawStateNames.
		/// </summary>
		private readonly StateLabel[] cStateLabels ={
			new StateLabel("AK" , 30692500 ,  -76134150),
			new StateLabel("AL" , 16399500 ,  -43403650),
			new StateLabel("AR" , 17475650 ,  -46190450),
			new StateLabel("AS" ,  7120850 ,  -85359850),
			new StateLabel("AZ" , 16885600 ,  -55693850),
			new StateLabel("CA" , 18085000 ,  -59873100),
			new StateLabel("CO" , 19532300 ,  -52663600),
			new StateLabel("CT" , 20791700 ,  -36381100),
			new StateLabel("DC" , 19448200 ,  -38513100),
			new StateLabel("DE" , 19674900 ,  -37757400),
			new StateLabel("FL" , 13916650 ,  -40858500),
			new StateLabel("GA" , 16493300 ,  -41824350),
			new StateLabel("HI" , 10554900 ,  -78765550),
			new StateLabel("IA" , 21002300 ,  -46607000),
			new StateLabel("ID" , 22119700 ,  -57255150),
			new StateLabel("IL" , 20168150 ,  -44501100),
			new StateLabel("IN" , 19932350 ,  -43130200),
			new StateLabel("KS" , 19255550 ,  -48400250),
			new StateLabel("KY" , 18834500 ,  -42325700),
			new StateLabel("LA" , 15590050 ,  -45937450),
			new StateLabel("MA" , 21118650 ,  -35765700),
			new StateLabel("MD" , 19536200 ,  -38395100),
			new StateLabel("ME" , 22303700 ,  -34698850),
			new StateLabel("MI" , 21675200 ,  -42280150),
			new StateLabel("MN" , 22866300 ,  -46959800),
			new StateLabel("MO" , 19231150 ,  -46151000),
			new StateLabel("MP" ,  7402900 ,  +72775250),
			new StateLabel("MS" , 16383650 ,  -44840600),
			new StateLabel("MT" , 23452400 ,  -55163050),
			new StateLabel("NC" , 17820550 ,  -39921550),
			new StateLabel("ND" , 23768100 ,  -49896500),
			new StateLabel("NE" , 20564450 ,  -49144150),
			new StateLabel("NH" , 21705400 ,  -35782650),
			new StateLabel("NJ" , 20157000 ,  -37254450),
			new StateLabel("NM" , 17418750 ,  -53118550),
			new StateLabel("NV" , 19209950 ,  -58560950),
			new StateLabel("NY" , 21074850 ,  -37469200),
			new StateLabel("OH" , 20186800 ,  -41387750),
			new StateLabel("OK" , 17768800 ,  -48462350),
			new StateLabel("OR" , 22283600 ,  -61063450),
			new StateLabel("PA" , 20288650 ,  -38632000),
			new StateLabel("PR" ,  9138300 ,  -33167500),
			new StateLabel("RI" , 20838600 ,  -35755050),
			new StateLabel("SC" , 16909550 ,  -40453300),
			new StateLabel("SD" , 22142650 ,  -49731600),
			new StateLabel("TN" , 17872450 ,  -43374450),
			new StateLabel("TX" , 15553000 ,  -48823750),
			new StateLabel("UT" , 20056750 ,  -55926750),
			new StateLabel("VA" , 18884000 ,  -39102850),
			new StateLabel("VI" ,  9000050 ,  -32409950),
			new StateLabel("VT" , 22020350 ,  -36354650),
			new StateLabel("WA" , 23695850 ,  -60785400),
			new StateLabel("WI" , 22128150 ,  -44819250),
			new StateLabel("WV" , 19234000 ,  -40484800),
			new StateLabel("WY" , 21373750 ,  -53604250)
		};

		// stroke font dimensions
		private float BASE_CHARACTER_WDTH = 20.0f;
		/// <summary>
		/// DrawString subtracts XADJUST and YADJUST from each glyph coordinate, then scales by
		/// TEXT_WIDTH / BASE_CHARACTER_WDTH and TEXT_HEIGHT / BASE_CHARACTER_HGHT; TEXT_WIDTH is
		/// also the advance per character.
		/// </summary>
		private float BASE_CHARACTER_HGHT = 14.0f;
		private float XADJUST = 40f;
		private float YADJUST = 59.9f;
		private float TEXT_WIDTH = 8.5f;
		private float TEXT_HEIGHT = 8.5f;

		//=================================================
		private static byte[][] FontData ={
			// ! 33
			new byte[] {7, 0,65,53, 65,67, 0,65,72, 64,73,65,74,66,73,65,72},
			// " 34
			new byte[] {8, 0,61,53, 60,60, 0,62,53,60,60, 0,69,53, 68,60, 0,70,53,68,60},
			// # 35
			new byte[] {8, 0,66,49, 59,81, 0,72,49,65,81, 0,59,62, 73,62, 0,58,68,72,68},
			// $ 36
			new byte[] {24, 0,63,49, 63,78, 0,67,49,67,78, 0,72,56, 70,54,67,53,63,53,60,54,58,56,58,58,59,60,60,61,62,62,68,64,70,65,71,66,72,68,72,71,70,73,67,74,63,74,60,73,58,71},
			// % 37
			new byte[] {29, 0,74,53, 56,74, 0,61,53, 63,55,63,57,62,59,60,60,58,60,56,58,56,56,57,54,59,53,61,53,63,54,66,55,69,55,72,54,74,53, 0,70,67, 68,68,67,70,67,72,69,74,71,74,73,73,74,71,74,69,72,67,70,67},
			// & 38
			new byte[] {34, 0,75,62, 75,61,74,60,73,60,72,61,71,63,69,68,67,71,65,73,63,74,59,74,57,73,56,72,55,70,55,68,56,66,57,65,64,61,65,60,66,58,66,56,65,54,63,53,61,54,60,56,60,58,61,61,63,64,68,71,70,73,72,74,74,74,75,73,75,72},
			// ' 39
			new byte[] {7, 0,65,55, 64,54,65,53,66,54,66,56,65,58,64,59},
			// ( 40
			new byte[] {10, 0,69,49, 67,51,65,54,63,58,62,63,62,67,63,72,65,76,67,79,69,81},
			// ) 41
			new byte[] {10, 0,61,49, 63,51,65,54,67,58,68,63,68,67,67,72,65,76,63,79,61,81},
			// * 42
			new byte[] {6, 0,65,59, 65,71, 0,60,62, 70,68, 0,70,62, 60,68},
			// + 43
			new byte[] {4, 0,65,56, 65,74, 0,56,65, 74,65},
			// , 44
			new byte[] {8, 0,66,73, 65,74, 64,73,65,72,66,73,66,75, 65,77, 64,78},
			// - 45
			new byte[] {2, 0,56,65, 74,65},
			// . 46
			new byte[] {5, 0,65,72, 64,73,65,74,66,73,65,72},
			// / 47
			new byte[] {2, 0,74,49, 56,81},
			// 0  48
			new byte[] {17, 0,64,53, 61,54,59,57,58,62,58,65,59,70, 61,73,64,74,66,74,69,73,71,70,72,65,72,62, 71,57,69,54,66,53,64,53},
			// 1  49
			new byte[] {4, 0,61,57, 63,56,66,53,66,74},
			// 2  50
			new byte[] {14, 0,59,58, 59,57,60,55,61,54,63,53,67,53,69,54,70,55,71,57,71,59,70,61,68,64,58,74,72,74},
			// 3  51
			new byte[] {15, 0,60,53, 71,53, 65,61,68,61,70,62,71,63,72,66,72,68,71,71,69,73,66,74,63,74,60,73,59,72,58,70},
			// 4  52
			new byte[] {5, 0,68,53, 58,67, 73,67, 0,68,53, 68,74},
			// 5  53
			new byte[] {17, 0,70,53, 60,53, 59,62,60,61,63,60,66,60,69,61,71,63,72,66,72,68,71,71,69,73,66,74,63,74,60,73,59,72,58,70},
			// 6  54
			new byte[] {23, 0,71,56, 70,54,67,53,65,53,62,54,60,57,59,62,59,67,60,71,62,73,65,74,66,74,69,73,71,71,72,68,72,67,71,64,69,62,66,61,65,61,62,62,60,64,59,67},
			// 7  55
			new byte[] {4, 0,72,53, 62,74, 0,58,53, 72,53},
			// 8  56
			new byte[] {29, 0,63,53, 60,54,59,56,59,58,60,60,62,61,66,62,69,63,71,65,72,67,72,70,71,72,70,73,67,74,63,74,60,73,59,72,58,70,58,67,59,65,61,63,64,62,68,61,70,60,71,58,71,56,70,54,67,53,63,53},
			// 9  57
			new byte[] {23, 0,71,60, 70,63,68,65,65,66,64,66,61,65,59,63,58,60,58,59,59,56,61,54,64,53,65,53,68,54,70,56,71,60,71,65,70,70,68,73,65,74,63,74,60,73,59,71},
			// : 58
			new byte[] {10, 0,65,60, 64,61,65,62,66,61,65,60, 0,65,72, 64,73,65,74,66,73,65,72},
			// ; 59
			new byte[] {13, 0,65,60, 64,61,65,62,66,61,65,60, 0,66,73, 65,74,64,73,65,72,66,73,66,75,65,77,64,78},
			// < 60
			new byte[] {3, 0,73,56, 57,65,73,74},
			// = 61
			new byte[] {4, 0,56,62, 74,62, 0,56,68, 74,68},
			// > 62
			new byte[] {3, 0,57,56, 73,65,57,74},
			// ? 63
			new byte[] {29, 0,60,57, 61,58,60,59,59,58,59,57,60,55,61,54,63,53,66,53,69,54,70,55,71,57,71,59,70,61,69,62,65,64,65,67, 0,66,53, 68,54,69,55,70,57,70,59,69,61,67,63, 0,65,72, 64,73,65,74,66,73,65,72},
			// @ 64
			new byte[] {52, 0,70,61, 69,59,67,58,64,58,62,59,61,60,60,63,60,66,61,68,63,69,66,69,68,68,69,66, 0,64,58, 62,60,61,63,61,66,62,68,63,69, 0,70,58,69,66,69,68,71,69,73,69,75,67,76,64,76,62,75,59,74,57,72,55,70,54,67,53,64,53,61,54,59,55,57,57,56,59,55,62,55,65,56,68,57,70,59,72,61,73,64,74,67,74,70,73,72,72,73,71, 0,71,58,70,66,70,68,71,69},
			// A 65
			new byte[] {6, 0,65,53, 57,74, 0,65,53, 73,74, 0,60,67, 70,67},
			// B 66
			new byte[] {21, 0,58,53, 58,74, 0,58,53, 67,53,70,54,71,55,72,57,72,59,71,61,70,62,67,63, 0,58,63, 67,63,70,64,71,65,72,67,72,70,71,72,70,73,67,74,58,74},
			// C 67
			new byte[] {18, 0,73,58, 72,56,70,54,68,53,64,53,62,54,60,56,59,58,58,61,58,66,59,69,60,71,62,73,64,74,68,74,70,73,72,71,73,69},
			// D 68
			new byte[] {14, 0,58,53, 58,74, 0,58,53, 65,53,68,54,70,56,71,58,72,61,72,66,71,69,70,71,68,73,65,74,58,74},
			// E 69
			new byte[] {8, 0,59,53, 59,74, 0,59,53, 72,53, 0,59,63, 67,63, 0,59,74, 72,74},
			// F 70
			new byte[] {6, 0,59,53, 59,74, 0,59,53, 72,53, 0,59,63, 67,63},
			// G 71
			new byte[] {21, 0,73,58, 72,56,70,54,68,53,64,53,62,54,60,56,59,58,58,61,58,66,59,69,60,71,62,73,64,74,68,74,70,73,72,71,73,69,73,66, 0,68,66, 73,66},
			// H 72
			new byte[] {6, 0,58,53, 58,74, 0,72,53, 72,74, 0,58,63, 72,63},
			// I 73
			new byte[] {2, 0,65,53, 65,74},
			// J 74
			new byte[] {10, 0,69,53, 69,69, 68,72, 67,73, 65,74, 63,74, 61,73, 60,72, 59,69, 59,67},
			// K 75
			new byte[] {6, 0,58,53, 58,74, 0,72,53, 58,67, 0,63,62, 72,74},
			// L 76
			new byte[] {4, 0,59,53, 59,74, 0,59,74, 71,74},
			// M 77
			new byte[] {8, 0,57,53, 57,74, 0,57,53, 65,74, 0,73,53, 65,74, 0,73,53, 73,74},
			// N 78
			new byte[] {6, 0,58,53, 58,74, 0,58,53, 72,74, 0,72,53, 72,74},
			// O 79
			new byte[] {21, 0,63,53, 61,54,59,56,58,58,57,61,57,66,58,69,59,71,61,73,63,74,67,74,69,73,71,71,72,69,73,66,73,61,72,58,71,56,69,54,67,53,63,53},
			// P 80
			new byte[] {12, 0,58,53, 58,74, 0,58,53, 67,53,70,54,71,55,72,57,72,60,71,62,70,63,67,64,58,64},
			// Q 81
			new byte[] {23, 0,63,53, 61,54,59,56,58,58,57,61,57,66,58,69,59,71,61,73,63,74,67,74,69,73,71,71,72,69,73,66,73,61,72,58,71,56,69,54,67,53,63,53, 0,66,70, 72,76},
			// R 82
			new byte[] {14, 0,58,53, 58,74, 0,58,53, 67,53,70,54,71,55,72,57,72,59,71,61,70,62,67,63,58,63, 0,65,63, 72,74},
			// S 83
			new byte[] {20, 0,72,56, 70,54,67,53,63,53,60,54,58,56,58,58,59,60,60,61,62,62,68,64,70,65,71,66,72,68,72,71,70,73,67,74,63,74,60,73,58,71},
			// T 84
			new byte[] {4, 0,65,53, 65,74, 0,58,53, 72,53},
			// U 85
			new byte[] {10, 0,58,53, 58,68, 59,71,61,73,64,74,66,74,69,73,71,71,72,68,72,53},
			// V 86
			new byte[] {4, 0,57,53, 65,74, 0,73,53, 65,74},
			// W 87
			new byte[] {8, 0,55,53, 60,74, 0,65,53, 60,74, 0,65,53, 70,74, 0,75,53, 70,74},
			// X 88
			new byte[] {4, 0,58,53, 72,74, 0,72,53, 58,74},
			// Y 89
			new byte[] {5, 0,57,53, 65,63, 65,74, 0,73,53, 65,63},
			// Z 90
			new byte[] {6, 0,72,53, 58,74, 0,58,53, 72,53, 0,58,74, 72,74},
			// [ 91
			new byte[] {8, 0,62,49, 62,81, 0,63,49, 63,81, 0,62,49, 69,49, 0,62,81, 69,81},
			// \ 92
			new byte[] {2, 0,58,53, 72,77},
			// ] 93
			new byte[] {8, 0,67,49, 67,81, 0,68,49, 68,81, 0,61,49, 68,49, 0,61,81, 68,81},
			// ^ 94
			new byte[] {6, 0,57,67, 65,62, 73,67, 0,57,67, 65,63, 73,67},
			// _ 95
			new byte[] {2, 0,56,65, 74,65},
			// ` 96
			new byte[] {5, 0,63,53, 68,59, 0,63,53, 62,54, 68,59},
			// a 97
			new byte[] {16, 0,71,60, 71,74, 0,71,63, 69,61,67,60,64,60,62,61,60,63,59,66,59,68,60,71,62,73,64,74,67,74,69,73,71,71},
			// b 98
			new byte[] {16, 0,59,53, 59,74, 0,59,63, 61,61,63,60,66,60,68,61,70,63,71,66,71,68,70,71,68,73,66,74,63,74,61,73,59,71},
			// c 99
			new byte[] {14, 0,71,63, 69,61,67,60,64,60,62,61,60,63,59,66,59,68,60,71,62,73,64,74,67,74,69,73,71,71},
			// d 100
			new byte[] {16, 0,71,53, 71,74, 0,71,63, 69,61,67,60,64,60,62,61,60,63,59,66,59,68,60,71,62,73,64,74,67,74,69,73,71,71},
			// e 101
			new byte[] {17, 0,59,66, 71,66,71,64,70,62,69,61,67,60,64,60,62,61,60,63,59,66,59,68,60,71,62,73,64,74,67,74,69,73,71,71},
			// f 102
			new byte[] {7, 0,70,53, 68,53,66,54,65,57,65,74, 0,62,60, 69,60},
			// g 103
			new byte[] {21, 0,71,60, 71,76,70,79,69,80,67,81,64,81,62,80, 0,71,63, 69,61,67,60,64,60,62,61,60,63,59,66,59,68,60,71,62,73,64,74,67,74,69,73,71,71},
			// h 104
			new byte[] {9, 0,60,53, 60,74, 0,60,64, 63,61,65,60,68,60,70,61,71,64,71,74},
			// i 105
			new byte[] {7, 0,64,53, 65,54,66,53,65,52,64,53, 0,65,60, 65,74},
			// j 106
			new byte[] {10, 0,65,53, 66,54,67,53,66,52,65,53, 0,66,60, 66,77,65,80,63,81,61,81},
			// k 107
			new byte[] {6, 0,60,53, 60,74, 0,70,60, 60,70, 0,64,66, 71,74},
			// l 108
			new byte[] {2, 0,65,53, 65,74},
			// m 109
			new byte[] {16, 0,54,60, 54,74, 0,54,64, 57,61,59,60,62,60,64,61,65,64,65,74, 0,65,64, 68,61,70,60,73,60,75,61,76,64,76,74},
			// n 110
			new byte[] {9, 0,60,60, 60,74, 0,60,64, 63,61,65,60,68,60,70,61,71,64,71,74},
			// o 111
			new byte[] {17, 0,64,60, 62,61,60,63,59,66,59,68,60,71,62,73,64,74,67,74,69,73,71,71,72,68,72,66,71,63,69,61,67,60,64,60},
			// p 112
			new byte[] {16, 0,59,60, 59,81, 0,59,63, 61,61,63,60,66,60,68,61,70,63,71,66,71,68,70,71,68,73,66,74,63,74,61,73,59,71},
			// q 113
			new byte[] {16, 0,71,60, 71,81, 0,71,63, 69,61,67,60,64,60,62,61,60,63,59,66,59,68,60,71,62,73,64,74,67,74,69,73,71,71},
			// r 114
			new byte[] {7, 0,62,60, 62,74, 0,62,66, 63,63,65,61,67,60,70,60},
			// s 115
			new byte[] {17, 0,71,63, 70,61,67,60,64,60,61,61,60,63,61,65,63,66,68,67,70,68,71,70,71,71,70,73,67,74,64,74,61,73,60,71},
			// t 116
			new byte[] {7, 0,65,53, 65,70, 66,73, 68,74, 70,74, 0,62,60, 69,60},
			// u 117
			new byte[] {9, 0,60,60, 60,70, 61,73, 63,74, 66,74, 68,73, 71,70, 0,71,60, 71,74},
			// v 118
			new byte[] {4, 0,59,60, 65,74, 0,71,60, 65,74},
			// w 119
			new byte[] {8, 0,57,60, 61,74, 0,65,60, 61,74, 0,65,60, 69,74, 0,73,60, 69,74},
			// x 120
			new byte[] {4, 0,60,60, 71,74, 0,71,60, 60,74},
			// y 121
			new byte[] {8, 0,59,60, 65,74, 0,71,60, 65,74, 63,78, 61,80, 59,81, 58,81},
			// z 122
			new byte[] {6, 0,71,60, 60,74, 0,60,60, 71,60, 0,60,74, 71,74},
			// { 123
			new byte[] {10, 0,69,49, 67,51,65,54,63,58,62,63,62,67,63,72,65,76,67,79,69,81},
			// | 124
			new byte[] {2, 0,65,49, 65,81},
			// } 125
			new byte[] {10, 0,61,49, 63,51,65,54,67,58,68,63,68,67,67,72,65,76,63,79,61,81},
			// ~ 126
			new byte[] {6, 0,59,63, 61,65,64,66,66,66,69,65,71,63}
		};

		public LandbaseControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Only events are wired here; map data is not touched until Load.
			this.Load += new EventHandler(Form1_Load);
			// Register events
			this.MouseWheel += new MouseEventHandler(Form1_MouseWheel);
			this.Paint += new PaintEventHandler(Form1_Paint);

			this.MouseDown += new MouseEventHandler(Form1_MouseDown);
			this.MouseMove += new MouseEventHandler(Form1_MouseMove);
			this.MouseUp += new MouseEventHandler(Form1_MouseUp);

			// Double buffering hides the repaint of the whole map, while the rubber band is drawn
			// straight onto the window handle outside Paint.
			this.DoubleBuffered = true;
		}

		/// <summary>
		/// Builds the fixed tiles, loads the index and sets the view. A missing index file or an
		/// unparsable number throws out of this handler, because nothing here catches it.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// The designer has no data folders, so loading is skipped and cLoaded stays false.
			if (this.DesignMode)
			{
				return; // return early
			}

			{
				// The US outline and state bounds cover latitude 24 to 50 and longitude -125 to
				// -66, each scaled by UNITS_PER_DEGREE.
				int lMinLat = 24 * UNITS_PER_DEGREE;
				int lMinLon = -125 * UNITS_PER_DEGREE;
				int lMaxLat = 50 * UNITS_PER_DEGREE;
				int lMaxLon = -66 * UNITS_PER_DEGREE;
				this.cUSTile = new MapTile();
				this.cUSTile.cPath = @"usbounds.omvt";
				this.cUSTile.cMinLat = lMinLat;
				this.cUSTile.cMinLon = lMinLon;
				this.cUSTile.cMaxLat = lMaxLat;
				this.cUSTile.cMaxLon = lMaxLon;
			}
			{
				// Same bounds as the US tile, but for the state boundary file.
				int lMinLat = 24 * UNITS_PER_DEGREE;
				int lMinLon = -125 * UNITS_PER_DEGREE;
				int lMaxLat = 50 * UNITS_PER_DEGREE;
				int lMaxLon = -66 * UNITS_PER_DEGREE;
				this.cBoundsTile = new MapTile();
				this.cBoundsTile.cPath = @"statebounds.omvt";
				this.cBoundsTile.cMinLat = lMinLat;
				this.cBoundsTile.cMinLon = lMinLon;
				this.cBoundsTile.cMaxLat = lMaxLat;
				this.cBoundsTile.cMaxLon = lMaxLon;
			}
			{
				// Fixed bounds for the interstate tile, given directly in map units.
				int lMinLat = 8987858;
				int lMinLon = -79049637;
				int lMaxLat = 35159748;
				int lMaxLon = -32825809;
				this.cInterstatesTile = new MapTile();
				this.cInterstatesTile.cPath = @"interstates.omvt";
				this.cInterstatesTile.cMinLat = lMinLat;
				this.cInterstatesTile.cMinLon = lMinLon;
				this.cInterstatesTile.cMaxLat = lMaxLat;
				this.cInterstatesTile.cMaxLon = lMaxLon;
			}
			// load the index into a memory array
			using (TextReader lStreamIn = new StreamReader(cMapTileBase + @"index.omvt"))
			{
				while (true)
				{
					// Each line is path,minLat,minLon,maxLat,maxLon; a line with any other comma
					// count is skipped, and Convert.ToInt32 accepts spaces around the numbers.
					string lLine = lStreamIn.ReadLine();
					if (lLine == null)
					{
						break;
					}
					string[] lParts = lLine.Split(',');
					if (lParts.Length == 5)
					{
						MapTile lMapTile = new MapTile();
						lMapTile.cPath = lParts[0].Trim();
						lMapTile.cMinLat = Convert.ToInt32(lParts[1]);
						lMapTile.cMinLon = Convert.ToInt32(lParts[2]);
						lMapTile.cMaxLat = Convert.ToInt32(lParts[3]);
						lMapTile.cMaxLon = Convert.ToInt32(lParts[4]);
						this.cMapTiles.Add(lMapTile);
					}
				}
			}
			// restore last view point as saved in registry
			if (!this.RestorePosition())
			{
				// With no saved view, or if reading it failed, every index tile is fitted into the
				// window instead.
				this.ZoomToMapExtents();
			}
			this.cLoaded = true;
			this.Invalidate();
		}

		// returns true only if it found something to restore
		/// <summary>
		/// restores Position from the registry
		/// </summary>
		/// <returns>bool</returns>
		public bool RestorePosition()
		{
			// Returns false when the key is absent or any read or conversion throws. In the
			// throwing case the earlier fields may already be changed, for example cLeftOffset set
			// but cZoom not.
			try
			{
				PPLMain.PPLRegistry.RegistryKey lRegKey = PPLMain.PPLRegistry.Registry.CurrentUser.OpenSubKey(poskey, false);
				if (lRegKey != null)
				{
					this.cLeftOffset = Convert.ToDouble(lRegKey.GetValue(lkey));
					this.cTopOffset = Convert.ToDouble(lRegKey.GetValue(tkey));
					this.cZoom = Convert.ToDouble(lRegKey.GetValue(zkey));
					this.Invalidate();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Raised after the three values are written, so listeners can react to each saved view
		/// change.
		/// </summary>
		public delegate void PositionSaved();
		public event PositionSaved PositionWasSaved;
		/// <summary>
		/// saves Position to the registry
		/// </summary>
		public void SavePosition()
		{
			try
			{
				// CreateSubKey opens or creates the key; any failure is swallowed, so a registry
				// error does not stop a zoom or pan.
				PPLMain.PPLRegistry.RegistryKey lRegKey = PPLMain.PPLRegistry.Registry.CurrentUser.CreateSubKey(poskey);
				if (lRegKey != null)
				{
					lRegKey.SetValue(lkey, this.cLeftOffset);
					lRegKey.SetValue(tkey, this.cTopOffset);
					lRegKey.SetValue(zkey, this.cZoom);
					if (this.PositionWasSaved != null)
					{
						this.PositionWasSaved();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Chooses what a mouse press does: drag-zoom, load a PPLX file, rotate spans, or move a
		/// PPLX.
		/// </summary>
		public enum MOUSE_MODE
		{
			NAVIGATION,
			LOAD_ANALYSIS,
			ROTATION,
			POSITION,
		}
		public MOUSE_MODE cMode = MOUSE_MODE.NAVIGATION;
		/// <summary>
		/// True while a drag is in progress; it stops a second press from restarting the drag.
		/// </summary>
		bool down = false;
		/// <summary>
		/// PPLX grabbed by a ROTATION or POSITION press; it is cleared on every press and every
		/// release.
		/// </summary>
		private PPLX cCurrentPPLX = null;
		/// <summary>
		/// Set whenever a PPLX is rotated or moved; this class sets it but does not clear it.
		/// </summary>
		public bool cIndexIsDirty = false; 
		/// <summary>
		/// View state: cLeftOffset and cTopOffset are the map values at the window's top-left
		/// corner (longitude and NORTH_LIMIT - latitude), and cZoom is map units per pixel
		/// vertically.
		/// </summary>
		public double cLeftOffset;
		public double cTopOffset;
		public double cZoom;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Antialiasing applies both to map lines and to the stroke-font labels that DrawTiles
		/// draws.
		/// </summary>
		private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (this.DesignMode)
			{
				return; // return early
			}
			if (!this.cLoaded)
			{
				return; // return early
			}
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			this.DrawTiles(e.Graphics);
		}

		/// <summary>
		/// Draws three nested dotted XOR rectangles straight onto the window, each 1 pixel inside
		/// the last. The drag code erases a band by calling this again with the same two points, so
		/// both calls must get identical corners.
		/// </summary>
		private void DrawReversibleRectangle(Point p1, Point p2)
		{
			// Normalize the rectangle.
			int lLeft;
			int lRight;

			lLeft = Math.Min(p1.X, p2.X);
			lRight = Math.Max(p1.X, p2.X);

			int lTop;
			int lBottom;
			lTop = Math.Min(p1.Y, p2.Y);
			lBottom = Math.Max(p1.Y, p2.Y);

			RubberbandRects.RubberbandRectangle rr = new RubberbandRects.RubberbandRectangle();
			rr.PenStyle = RubberbandRects.PenStyles.PS_DOT;
			using (Graphics gr = Graphics.FromHwnd(this.Handle))
			{
				for (int i = 0; i < 3; i++)
				{
					rr.DrawXORRectangle(gr, lLeft, lTop, lRight, lBottom);
					lLeft++;
					lTop++;
					lRight--;
					lBottom--;
				}
			}
		}

		private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any earlier grab is dropped before the mode decides whether to pick a new one.
			this.cCurrentPPLX = null;
			switch (this.cMode)
			{
				case MOUSE_MODE.NAVIGATION:
					if (this.down)
					{
						return; // return early
					}

					this.down = true;

					// Capture the mouse until the user releases the button.
					this.Capture = true;

					this.anchor.X = e.X;
					this.anchor.Y = e.Y;
					this.cursor.X = e.X;
					this.cursor.Y = e.Y;

					// Draw the initial rectangle.
					this.DrawReversibleRectangle(this.anchor, this.cursor);
					break;
				case MOUSE_MODE.LOAD_ANALYSIS:
					this.ShowPPLX(e.Location);
					break;
				case MOUSE_MODE.ROTATION:
					if (this.down)
					{
						return; // return early
					}
					// Picking is done only at close zoom, where markers are drawn large; a press
					// that hits no PPLX starts no drag.
					if (this.cZoom <= LARGE_MARKER_ZOOM)
					{
						this.cCurrentPPLX = this.HitTestPPLX(e.Location);
						if (this.cCurrentPPLX == null)
						{
							return; // return early
						}
						this.down = true;
						this.Capture = true;
						this.anchor.X = e.X;
						this.anchor.Y = e.Y;
						this.cursor.X = e.X;
						this.cursor.Y = e.Y;
					}
					break;
				case MOUSE_MODE.POSITION:
					if (this.down)
					{
						return; // return early
					}
					if (this.cZoom <= LARGE_MARKER_ZOOM)
					{
						this.cCurrentPPLX = this.HitTestPPLX(e.Location);
						if (this.cCurrentPPLX == null)
						{
							return; // return early
						}
						this.down = true;
						this.Capture = true;
					}
					break;
			}
		}
		private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (this.cMode)
			{
				case MOUSE_MODE.NAVIGATION:
					if (this.down)
					{
						// Erase the old rectangle.
						this.DrawReversibleRectangle(this.anchor, this.cursor);

						// Update the cursor point.
						this.cursor.X = e.X;
						this.cursor.Y = e.Y;

						// Draw the new rectangle.
						this.DrawReversibleRectangle(this.anchor, this.cursor);
					}
					break;
				case MOUSE_MODE.ROTATION:
					if (this.down && this.cCurrentPPLX != null)
					{
						this.cursor.X = e.X;
						this.cursor.Y = e.Y;
						// Only the delta with the larger magnitude is used, with its sign, so
						// dragging right or down turns one way and dragging left or up turns the
						// other.
						double lX = this.cursor.X - this.anchor.X;
						double lY = this.cursor.Y - this.anchor.Y;
						// choose the larger delta
						if (Math.Abs(lY) > Math.Abs(lX))
						{
							lX = lY;
						}
						// anchor follows the cursor, so each event applies only the change since
						// the previous event.
						this.anchor.X = this.cursor.X;
						this.anchor.Y = this.cursor.Y;
						// half a degree of turn per pixel, in radians
						double lDelta = 0.5 / (180 / Math.PI) * lX;
						// Example: a move of 10 px right and 3 px down gives lX = 10, so lDelta is
						// 5 degrees, about 0.0873 radians, and it is added to every displayed span
						// of the PPLX.
						foreach (PPLX.DisplayedSpan lSpan in this.cCurrentPPLX.cDisplayedSpans)
						{
							lSpan.cRealWorldAngle += (float)lDelta;
						}
						this.Invalidate();
						this.cIndexIsDirty = true;
					}
					break;
				case MOUSE_MODE.POSITION:
					if (this.down && this.cCurrentPPLX != null)
					{
						// The PPLX jumps to the map point under the cursor rather than moving by a
						// delta.
						this.ViewportToLatLon(e.X, e.Y, out this.cCurrentPPLX.cLatitude, out this.cCurrentPPLX.cLongitude);
						this.Invalidate();
						this.cIndexIsDirty = true;
					}
					break;
			}
		}
		/// <summary>
		/// Release always ends mouse capture and any grab. ROTATION and POSITION reset down
		/// themselves, repaint child controls as well, and return early.
		/// </summary>
		private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.cCurrentPPLX = null;
			this.Capture = false;
			switch (this.cMode)
			{
				case MOUSE_MODE.NAVIGATION:
					if (this.down)
					{
						// The last rubber band is erased before zooming so no XOR trace is left on
						// screen.
						this.DrawReversibleRectangle(this.anchor, this.cursor);
						this.cursor.X = e.X;
						this.cursor.Y = e.Y;
						this.ZoomToRect(new Point(this.anchor.X, this.anchor.Y), new Point(this.cursor.X, this.cursor.Y));
					}
					break;
				case MOUSE_MODE.ROTATION:
				case MOUSE_MODE.POSITION:
					this.down = false;
					this.Invalidate(true);
					return;
			}

			this.down = false;
		}
		
		private void Form1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// PPLMain.gInvertMouseWheel flips the direction. Each event zooms by one 1.25 step,
			// whatever the size of the delta.
			int lDelta = e.Delta;
			if (PPLMain.gInvertMouseWheel)
			{
				 lDelta = -lDelta;
			}
			this.Zoom((lDelta > 0), e.X, e.Y);
		}

		// Zoom to the area selected.
		public void ZoomToRect(System.Drawing.Point pAnchor, System.Drawing.Point pCursor)
		{
			double offsetX = this.cLeftOffset;
			double offsetY = this.cTopOffset;
			double z = this.cZoom;
			Rectangle lClientRect = this.ClientRectangle;

			// A drag under 17 pixels in both directions counts as a click: the view recentres on
			// the midpoint and keeps the same zoom.
			if (System.Math.Abs(pAnchor.X - pCursor.X) < 17 && System.Math.Abs(pAnchor.Y - pCursor.Y) < 17)
			{
				// x1 and y1 are the map values under the rectangle's centre, taken at the current
				// zoom before anything changes.
				double zx = this.LongitudeAdjustedZoomFactor;
				double x1 = ((pAnchor.X + pCursor.X) * 0.5) * zx + offsetX;
				double y1 = ((pAnchor.Y + pCursor.Y) * 0.5) * z + offsetY;
				double h = (double)lClientRect.Height * z;
				offsetY = y1 - h * 0.5;
				this.cTopOffset = offsetY;
				double w = (double)lClientRect.Width * this.LongitudeAdjustedZoomFactor;
				offsetX = x1 - w * 0.5;
				this.cLeftOffset = offsetX;
				this.cZoom = this.ConstrainZoom(z);
				this.SavePosition();
			}
			else
			{
				double zx = this.LongitudeAdjustedZoomFactor;
				double x1 = ((pAnchor.X + pCursor.X) * 0.5) * zx + offsetX;
				double y1 = ((pAnchor.Y + pCursor.Y) * 0.5) * z + offsetY;
				
				{
					double lSwap;
					if (pAnchor.X > pCursor.X)
					{
						lSwap = pAnchor.X;
						pAnchor.X = pCursor.X;
						pCursor.X = (int)lSwap;
					}
					// lInvert marks a rectangle dragged upward; that direction zooms out instead
					// of in.
					int lInvert = 0;
					if (pAnchor.Y > pCursor.Y)
					{
						lSwap = pAnchor.Y;

						pAnchor.Y = pCursor.Y;
						pCursor.Y = (int)lSwap;
						lInvert = 1;
					}
					// These are the rectangle's size as a share of the window, and the larger
					// share wins so the whole rectangle fits. Example: in an 800x600 window a
					// 200x100 downward drag gives 0.25 and 0.167, so zoom 100 becomes 25; the same
					// drag upward gives 100 / 0.25 = 400.
					double hRatio = (double)(pCursor.X - pAnchor.X) / (double)lClientRect.Width;
					double vRatio = (double)(pCursor.Y - pAnchor.Y) / (double)lClientRect.Height;
					if (vRatio > hRatio)
					{
						hRatio = vRatio;
					}
					double lNewZoom;
					if (lInvert == 0)
					{
						lNewZoom = z * hRatio;
					}
					else
					{
						lNewZoom = z / hRatio;
					}

					double w;
					double h;
					// The top offset uses the unclamped new zoom, while the left offset uses the
					// clamped cZoom through LongitudeAdjustedZoomFactor, so cZoom must be set
					// before w is computed.
					h = lClientRect.Height * lNewZoom;
					offsetY = y1 - h * 0.5;
					this.cTopOffset = offsetY;
					this.cZoom = this.ConstrainZoom(lNewZoom);
					w = lClientRect.Width * this.LongitudeAdjustedZoomFactor;
					offsetX = x1 - w * 0.5;
					this.cLeftOffset = offsetX;
					this.SavePosition();
				}
			}
			this.Invalidate();
		}

		public void PanToPoint(System.Drawing.Point pCursor)
		{
			// Recentres the window on pCursor at the current zoom; both axes use cZoom, not the
			// longitude-adjusted factor.
			double offsetX = this.cLeftOffset;
			double offsetY = this.cTopOffset;
			double z = this.cZoom;
			Rectangle lClientRect = this.ClientRectangle;
			{
				double x1 = ((pCursor.X) * z) + offsetX;
				double y1 = ((pCursor.Y) * z)+ offsetY;
				double w = (double)lClientRect.Width * z;
				double h = (double)lClientRect.Height * z;
				offsetX = x1 - w * 0.5;
				offsetY = y1 - h * 0.5;
				this.cLeftOffset = offsetX;
				this.cTopOffset = offsetY;
				this.cZoom = this.ConstrainZoom(z);
				this.SavePosition();
			}
			this.Invalidate();
		}

		private void ScrollMap(double pDX, double pDY)
		{
			// Moves the view by pixel deltas converted at cZoom; unlike the other view changes, it
			// does not call SavePosition.
			this.cLeftOffset += pDX * this.cZoom;
			this.cTopOffset += pDY * this.cZoom;

			this.Invalidate();
		}

		private double ConstrainZoom(double pZoom)
		{
			// Keeps cZoom between 0.8 and 50000 map units per pixel; for example, 0.5 becomes 0.8.
			return Math.Min(50000.00, Math.Max(pZoom, 0.80));
		}

		private void Zoom(bool pZoomIn, double pX, double pY)
		{
			// Get the unscaled coord from the screen coord:
			double z0 = this.LongitudeAdjustedZoomFactor;

			// Map point under the mouse before zooming; the offsets are then set so the same point
			// stays under the mouse. Example: zooming in from 10 gives 10 / 1.25 = 8.
			double centerX = pX * z0 + this.cLeftOffset;
			double centerY = pY * this.cZoom + this.cTopOffset;
			if (pZoomIn)
			{
				this.cZoom = this.ConstrainZoom(this.cZoom / 1.25);
			}
			else
			{
				this.cZoom = this.ConstrainZoom(this.cZoom * 1.25);
			}
			// Recenter image after zoom
			z0 = this.LongitudeAdjustedZoomFactor;
			this.cLeftOffset = centerX - pX * z0;
			this.cTopOffset = centerY - pY * this.cZoom;
			this.SavePosition();
			this.Invalidate();
		}

		public void ZoomToMapExtents()
		{

			// These defaults are always replaced by the tile extents below.
			double lMinX = -100.0;
			double lMinY = -100.0;
			double lMaxX = 100;
			double lMaxY = 100;
			{
				// find extents of all map tiles
				int lMinLat = this.cMapTiles[0].cMinLat;
				// Element 0 is read first, so an empty index throws ArgumentOutOfRangeException.
				int lMinLon = this.cMapTiles[0].cMinLon;
				int lMaxLat = this.cMapTiles[0].cMaxLat;
				int lMaxLon = this.cMapTiles[0].cMaxLon;
				foreach (MapTile lMapTile in this.cMapTiles)
				{
					if (lMapTile.cMinLat < lMinLat)
					{
						lMinLat = lMapTile.cMinLat;
					}
					if (lMapTile.cMinLon < lMinLon)
					{
						lMinLon = lMapTile.cMinLon;
					}
					if (lMapTile.cMaxLat > lMaxLat)
					{
						lMaxLat = lMapTile.cMaxLat;
					}
					if (lMapTile.cMaxLon > lMaxLon)
					{
						lMaxLon = lMapTile.cMaxLon;
					}
				}

				// Latitude is flipped into map y, so the lowest latitude gives the largest y.
				lMaxY = NORTH_LIMIT - lMinLat;
				lMinX = lMinLon;

				lMinY = NORTH_LIMIT - lMaxLat;
				lMaxX = lMaxLon;
			}
			{
				Rectangle lClientRect = this.ClientRectangle;

				// fit the map into the window
				{
					// Pixels per map unit on each axis, then inverted to map units per pixel; the
					// larger value is kept so both spans fit.
					double zoom = (lClientRect.Right - lClientRect.Left) / (lMaxX - lMinX);
					double zoomY = (lClientRect.Bottom - lClientRect.Top) / (lMaxY - lMinY);

					zoom = 1.0 / zoom;
					zoomY = 1.0 / zoomY;
					if (zoomY > zoom)
					{
						zoom = zoomY;
					}
					this.cZoom = this.ConstrainZoom(zoom);
					// Distance in map units from the window's edge to its centre at the new zoom;
					// subtracting it from the extents' centre places that centre in the middle of
					// the window.
					double lOffsetX = (lClientRect.Right + lClientRect.Left) / 2.0 * this.cZoom;
					double lOffsetY = (lClientRect.Bottom + lClientRect.Top) / 2.0 * this.cZoom;
					double lCenterX = (lMaxX + lMinX) / 2.0;
					double lCenterY = (lMaxY + lMinY) / 2.0;
					this.cLeftOffset = lCenterX - lOffsetX;
					this.cTopOffset = lCenterY - lOffsetY;
					this.SavePosition();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Draws the map tiles and the PPLX markers visible in the viewport.
		/// </summary>
		/// <param name="pGr"></param>
		private void DrawTiles(Graphics pGr)
		{
			// The top-left pixel gives the viewport's maximum latitude and minimum longitude, and
			// the bottom-right pixel gives the minimum latitude and maximum longitude.
			int lViewportMaxLat;
			int lViewportMinLon;
			this.ViewportToLatLon(0,0, out lViewportMaxLat, out lViewportMinLon);
			int lViewportMinLat;
			int lViewportMaxLon;
			this.ViewportToLatLon(this.ClientRectangle.Width, this.ClientRectangle.Height, out lViewportMinLat, out lViewportMaxLon);

			double lZoom = this.cZoom;

			// cZoom bands decide the layers. Above 10000: the US outline and state names. Above
			// 450: state bounds, place names and, below 4000, interstates. Above 5: indexed tiles
			// as thin lines. At 5 or less: indexed tiles as wide casings with names.
			if (lZoom > 10000)
			{
				this.DrawTileZoomedOut(this.cUSTile, pGr, true,lViewportMinLat, lViewportMinLon, lViewportMaxLat, lViewportMaxLon);
				this.DrawStateNames(pGr,lViewportMinLat,  lViewportMinLon,  lViewportMaxLat,  lViewportMaxLon);
			}
			else if (lZoom > 450)
			{
				this.DrawTileZoomedOut(this.cBoundsTile, pGr, true,lViewportMinLat, lViewportMinLon, lViewportMaxLat, lViewportMaxLon);
				if (lZoom < 15000)
				{
					this.DrawPlaceNames(cMapTileBase + @"citynames.omvt", pGr,lViewportMinLat, lViewportMinLon, lViewportMaxLat, lViewportMaxLon);
				}
				else
				{
					this.DrawStateNames(pGr, lViewportMinLat, lViewportMinLon, lViewportMaxLat, lViewportMaxLon);
				}
				if (lZoom < 4000)
				{
					this.DrawTileZoomedOut(this.cInterstatesTile, pGr, true,lViewportMinLat, lViewportMinLon, lViewportMaxLat, lViewportMaxLon);
				}
			}
			else if (lZoom > 5)
			{
				foreach (MapTile lMapTile in this.cMapTiles)
				{
					// Only index tiles whose bounding box overlaps the viewport are opened, and
					// each paint reads the file from disk again.
					if (lMapTile.cMinLon <= lViewportMaxLon && lMapTile.cMaxLon >= lViewportMinLon && lMapTile.cMinLat <= lViewportMaxLat && lMapTile.cMaxLat >= lViewportMinLat)
					{
						// Below LARGE_MARKER_ZOOM every record is drawn; above it, reading stops
						// at the first record without the 0x80 flag bit.
						this.DrawTileZoomedOut(lMapTile, pGr, (lZoom < LARGE_MARKER_ZOOM), lViewportMinLat, lViewportMinLon, lViewportMaxLat, lViewportMaxLon);
					}
				}
			}
			else
			{
				foreach (MapTile lMapTile in this.cMapTiles)
				{
					if (lMapTile.cMinLon <= lViewportMaxLon && lMapTile.cMaxLon >= lViewportMinLon && lMapTile.cMinLat <= lViewportMaxLat && lMapTile.cMaxLat >= lViewportMinLat)
					{
						this.DrawTileZoomedIn(lMapTile, pGr, lViewportMinLat, lViewportMinLon, lViewportMaxLat, lViewportMaxLon);
					}
				}
			}
			// draw the tags for the PPLX
			{
				int lMinLat;
				int lMinLon;
				this.ViewportToLatLon(0, 0, out lMinLat, out lMinLon);
				int lMaxLat;
				int lMaxLon;
				this.ViewportToLatLon(this.Width, this.Height, out lMaxLat, out lMaxLon);
				// Corners are put in order with Min and Max, so the rectangle is valid whichever
				// corner gives the larger value.
				GeoRectangle lGeoRectangle = new GeoRectangle(Math.Min(lMinLat, lMaxLat), Math.Min(lMinLon, lMaxLon), Math.Max(lMinLat, lMaxLat), Math.Max(lMinLon, lMaxLon));
				// The marker overlay also depends on zoom. Above 9000 primary quad tiles are
				// shaded, above 600 secondary tiles, above LARGE_MARKER_ZOOM each PPLX is a small
				// square, and below it each PPLX is a circle with spans and a name.
				if (this.cZoom > 9000)
				{
					using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(64, 0, 0, 255)))
					{
						foreach (KeyValuePair<uint, PrimaryTile> lKeyPair in this.cQuadTree.cPrimaryTiles)
						{
							if (lGeoRectangle.Intersects(lKeyPair.Value.cRectangle))
							{
								// Tile size in map units divided by cZoom gives pixels; the square
								// is drawn upward from the tile's minimum corner, which is its
								// bottom-left on screen.
								int lSquare = (int)PrimaryTile.primaryWidth;
								double lViewportSize = lSquare / this.cZoom;
								Point lPoint = this.LatLonToViewport(lKeyPair.Value.cRectangle.cMinLatLon.cLatitude, lKeyPair.Value.cRectangle.cMinLatLon.cLongitude);
								pGr.FillRectangle(lBrush, (float)lPoint.X, (float)(lPoint.Y - lViewportSize), (float)lViewportSize, (float)lViewportSize);
							}
						}
					}
				}
				else if (this.cZoom > 600)
				{
					using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(64, 0, 0, 255)))
					{
						foreach (KeyValuePair<uint, PrimaryTile> lKeyPair in this.cQuadTree.cPrimaryTiles)
						{
							if (lGeoRectangle.Intersects(lKeyPair.Value.cRectangle))
							{
								foreach (KeyValuePair<uint, SecondaryTile> lSecondaryPair in lKeyPair.Value.cSecondaryTiles)
								{
									if (lGeoRectangle.Intersects(lSecondaryPair.Value.cRectangle))
									{
										int lSquare = (int)SecondaryTile.secondaryWidth;
										double lViewportSize = lSquare / this.cZoom;
										Point lPoint = this.LatLonToViewport(lSecondaryPair.Value.cRectangle.cMinLatLon.cLatitude, lSecondaryPair.Value.cRectangle.cMinLatLon.cLongitude);
										pGr.FillRectangle(lBrush, (float)lPoint.X, (float)(lPoint.Y - lViewportSize), (float)lViewportSize, (float)lViewportSize);
									}
								}
							}
						}
					}
				}
				else
				{
					double lLongitudeAdjustedZoomFactor = this.LongitudeAdjustedZoomFactor;
					Point lPoint = new Point(0, 0);
					Point lPoint2 = new Point(0, 0);
					float D1_WIDTH = 7.0f;
					float D2_WIDTH = D1_WIDTH / 2;
					float D3_WIDTH = 20.0f;
					float D4_WIDTH = D3_WIDTH / 2;

					if (this.cZoom > LARGE_MARKER_ZOOM)
					{
						QuadFilter<PPLX> lQuadFilter = new QuadFilter<PPLX>(this.cQuadTree, lGeoRectangle);
						foreach (PPLX lPPLX in lQuadFilter)
						{
							double lLatitude;
							double lLongitude;
							lLatitude = lPPLX.cLatitude;
							lLongitude = lPPLX.cLongitude;
							// Same projection as LatLonToViewport, written inline with the x
							// factor computed once per paint.
							lLatitude = NORTH_LIMIT - lLatitude;
							lLatitude -= this.cTopOffset;
							lLongitude -= this.cLeftOffset;
							lLatitude /= this.cZoom;
							lLongitude /= lLongitudeAdjustedZoomFactor;
							lPoint.X = (int)lLongitude;
							lPoint.Y = (int)lLatitude;
							pGr.FillRectangle(MCUbrush(lPPLX.cMCU), lPoint.X - D2_WIDTH, lPoint.Y - D2_WIDTH, D1_WIDTH, D1_WIDTH);
						}
					}
					else
					{

						QuadFilter<PPLX> lQuadFilter = new QuadFilter<PPLX>(this.cQuadTree, lGeoRectangle);
						foreach (PPLX lPPLX in lQuadFilter)
						{
							double lLatitude;
							double lLongitude;
							lLatitude = lPPLX.cLatitude;
							lLongitude = lPPLX.cLongitude;
							lLatitude = NORTH_LIMIT - lLatitude;
							lLatitude -= this.cTopOffset;
							lLongitude -= this.cLeftOffset;
							lLatitude /= this.cZoom;
							lLongitude /= lLongitudeAdjustedZoomFactor;
							lPoint.X = (int)lLongitude;
							lPoint.Y = (int)lLatitude;


							// Spans are drawn in this first pass and circles in the second, so
							// every circle sits on top of all span lines.
							using (Pen lPen = new Pen(Brushes.Gray, 2.5f))
							{
								foreach (PPLX.DisplayedSpan lSpan in lPPLX.cDisplayedSpans)
								{
									double lSpanLength = lSpan.cSpanLength / 8.765359064;
									// Angle 0 puts the span end at a lower latitude, which is
									// below the marker on screen; a positive sine moves it east.
									lLatitude = lPPLX.cLatitude + -Math.Cos(lSpan.cRealWorldAngle) * lSpanLength;
									lLongitude = lPPLX.cLongitude + Math.Sin(lSpan.cRealWorldAngle) * lSpanLength;
									lLatitude = NORTH_LIMIT - lLatitude;
									lLatitude -= this.cTopOffset;
									lLongitude -= this.cLeftOffset;
									lLatitude /= this.cZoom;
									lLongitude /= lLongitudeAdjustedZoomFactor;
									lPoint2.X = (int)lLongitude;
									lPoint2.Y = (int)lLatitude;
									pGr.DrawLine(lPen, lPoint, lPoint2);

								}
							}
						}
						foreach (PPLX lPPLX in lQuadFilter)
						{
							double lLatitude;
							double lLongitude;
							lLatitude = lPPLX.cLatitude;
							lLongitude = lPPLX.cLongitude;
							lLatitude = NORTH_LIMIT - lLatitude;
							lLatitude -= this.cTopOffset;
							lLongitude -= this.cLeftOffset;
							lLatitude /= this.cZoom;
							lLongitude /= lLongitudeAdjustedZoomFactor;
							lPoint.X = (int)lLongitude;
							lPoint.Y = (int)lLatitude;

							// A 20-pixel circle coloured by MCU, with the name placed up and to
							// the right.
							pGr.FillEllipse(MCUbrush(lPPLX.cMCU), lPoint.X - D4_WIDTH, lPoint.Y - D4_WIDTH, D3_WIDTH, D3_WIDTH);
							pGr.DrawString(lPPLX.cName, this.Font, Brushes.Blue, lPoint.X + 5.0f, lPoint.Y - 17.0f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Bands by MCU: up to 75 green, up to 85 light green, up to 93 yellow, below 98 orange,
		/// and red otherwise; for example, 93.5 is orange and 98 is red.
		/// </summary>
		private Brush MCUbrush(float pMCU)
		{
			if (pMCU <= 75f)
			{
				return Brushes.Green;
			}
			if (pMCU <= 85f)
			{
				return Brushes.LightGreen;
			}
			if (pMCU <= 93f)
			{
				return Brushes.Yellow;
			}
			if (pMCU < 98f)
			{
				return Brushes.Orange;
			}
			return Brushes.Red;
		}

		/// <summary>
		/// Returns true only when a PPLX is hit, its file exists under cPPLX_Base, and the host
		/// returns a pole after loading it.
		/// </summary>
		private bool ShowPPLX(System.Drawing.Point pPoint)
		{
			if (this.cPPLMain != null)
			{
				PPLX lPPLX = this.HitTestPPLX(pPoint);

				if (lPPLX == null)
				{
					return false;
				}
				if (this.cPPLMain != null)
				{
					// The file name is the trimmed inspection ID plus .pplx, joined directly onto
					// cPPLX_Base.
					string lInspection = cPPLX_Base + lPPLX.cInspectionID.Trim() + ".pplx";
					if (File.Exists(lInspection))
					{
						this.cPPLMain.LoadPoleFromFile(lInspection, false, true);
						PPLPole lPole = this.cPPLMain.GetPole();
						if (lPole != null)
						{
							return true;
						}
					}
					else
					{
						MessageBox.Show("File:" + lInspection + "  not found.");
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Finds the secondary tile holding the clicked point, then returns the first PPLX within 8
		/// * cZoom map units on both axes, which is 8 pixels vertically. A marker stored in a
		/// neighbouring tile is not tested, even if it is drawn under the cursor.
		/// </summary>
		private PPLX HitTestPPLX(System.Drawing.Point pPoint)
		{
			int lLatitude;
			int lLongitude;
			this.ViewportToLatLon(pPoint.X, pPoint.Y, out lLatitude, out lLongitude);
			GeoCoordinate lGeoCoordinate = new GeoCoordinate(lLatitude, lLongitude);
			bool lFound = false;

			foreach (KeyValuePair<uint, PrimaryTile> lKeyValuePair in this.cQuadTree.cPrimaryTiles)
			{
				if (lKeyValuePair.Value.cRectangle.Contains(lGeoCoordinate))
				{
					foreach (KeyValuePair<uint, SecondaryTile> lKeyValuePair2 in lKeyValuePair.Value.cSecondaryTiles)
					{
						if (lKeyValuePair2.Value.cRectangle.Contains(lGeoCoordinate))
						{
							lFound = true;
							// all PPLXs are in this tile
							foreach (PPLX lPPLX in lKeyValuePair2.Value.cPPLXs)
							{
								int lTestDeltaZoom = (int)(8.0 * this.cZoom);
								int lLatDelta = Math.Abs(lLatitude - lPPLX.cLatitude);
								if (lLatDelta < lTestDeltaZoom)
								{
									int lLongDelta = Math.Abs(lLongitude - lPPLX.cLongitude);
									if (lLongDelta < lTestDeltaZoom)
									{
										// we found a PPLX under the mouse
										return lPPLX;
									}
								}
							}
							// Only the first secondary tile that contains the point is searched.
							break;
						}
					}
				}
				if (lFound)
				{
					break;
				}
			}
			return null;
		}


		// used to weight longitudes
		// at the top and bottom of the viewport
		private double LongitudeAdjustedZoomFactor
		{
			// Above zoom 10, x and y share cZoom. At 10 or below, cTopOffset / UNITS_PER_DEGREE is
			// taken as degrees and cZoom is divided by the Mercator term ln(tan(45 deg + y/2)).
			// Example: cTopOffset 11,250,000 gives y = 22.5, tan(56.25 deg) is about 1.497 and its
			// log about 0.403, so zoom 5 becomes about 12.4 units per pixel horizontally.
			get
			{
				// don't bother to adjust if zoom is too close
				if (this.cZoom > 10)
				{
					return this.cZoom;
				}
				// y corresponds to latitude in degrees
				double y = this.cTopOffset / UNITS_PER_DEGREE;
				// adjust for 360 deg sphere to a 2PI cylinder, using
				// tan to keep things flat in the Y - Mercator projection
				double riseFactor = Math.Log(Math.Tan(Math.PI / 4 + y * Math.PI / 180 / 2));
				// return adjusted zoom factor
				return this.cZoom / riseFactor;
			}
		}

		/// <summary>
		/// LatLonToViewport()
		/// Returns a Point with the screen coordinates of the Latitude / Longitude passed in. 
		/// </summary>
		/// <param name="pLatitude"></param>
		/// <param name="pLongitude"></param>
		/// <returns></returns>
		public System.Drawing.Point LatLonToViewport(double pLatitude, double pLongitude)
		{
			double zoomFactor = this.LongitudeAdjustedZoomFactor;

			// Inverse of ViewportToLatLon; the results are truncated to whole pixels.
			pLatitude = NORTH_LIMIT - pLatitude;
			pLatitude -= this.cTopOffset;
			pLongitude -= this.cLeftOffset;

			pLatitude /= this.cZoom;
			pLongitude /= zoomFactor;
			Point lRet = new Point((int)pLongitude, (int)pLatitude);
			return lRet;
		}

		/// <summary>
		/// Converts map coordinates to Latitude and Longitude
		/// </summary>
		/// <param name="pViewportX"></param>
		/// <param name="pViewportY"></param>
		/// <param name="pLatOut"></param>
		/// <param name="pLonOut"></param>
		public void ViewportToLatLon(int pViewportX, int pViewportY, out int pLatOut, out int pLonOut)
		{
			// Pixel to map: scale, add the offsets, then flip y back to latitude; the cast to int
			// drops fractions toward zero.
			double zoomFactor = this.LongitudeAdjustedZoomFactor;
			double y = (double)pViewportY;
			double x = (double)pViewportX;
			y *= this.cZoom;
			x *= zoomFactor;
			// adjust for where we want to look at the earth
			y += this.cTopOffset;
			x += this.cLeftOffset;
			y = NORTH_LIMIT - y;
			pLatOut = (int)y;
			pLonOut = (int)x;
		}
		#region Read7BitEncoding

		/// <summary>
		/// Reads an unsigned base-128 integer, low 7 bits first, where a set high bit means another
		/// byte follows. Example: bytes 0x96 0x01 give 0x16 + (1 &lt;&lt; 7) = 150.
		/// </summary>
		private uint Read7BitEncodedUInt(BinaryReader pReader)
		{
			int count = 0;
			int shift = 0;
			byte b;
			do
			{
				b = pReader.ReadByte();
				count |= (b & 0x7F) << shift;
				shift += 7;
			}
			while ((b & 0x80) != 0);
			return (uint)count;
		}
		/// <summary>
		/// Same byte format, then bit 0 is the sign and the remaining bits are the magnitude: 4
		/// decodes to 2 and 5 decodes to -2.
		/// </summary>
		private int Read7BitEncodedSignedInt(BinaryReader pReader)
		{
			int count = 0;
			int shift = 0;
			byte b;
			do
			{
				b = pReader.ReadByte();
				count |= (b & 0x7F) << shift;
				shift += 7;
			}
			while ((b & 0x80) != 0);

			if ((count & 0x1) == 1)
			{
				count >>= 1;
				return -count;
			}
			else
			{
				count >>= 1;
				return count;
			}

		}
		#endregion Read7BitEncoding

		/// <summary>
		/// Each label inside the viewport is centred in a 100 x 40 pixel box around its projected
		/// point.
		/// </summary>
		private void DrawStateNames(Graphics pGr, int viewportMinLat, int viewportMinLon, int viewportMaxLat, int viewportMaxLon)
		{
			double zoomFactor = this.LongitudeAdjustedZoomFactor;

			StringFormat lFormat = new StringFormat();
			lFormat.Alignment = StringAlignment.Center;
			lFormat.LineAlignment = StringAlignment.Center;
			PointF lPoint3 = new PointF();
			RectangleF lRectangle = new RectangleF(0, 0, 100, 40);

			foreach (StateLabel lStateLabel in this.cStateLabels)
			{
				if (lStateLabel.cLatitude >= viewportMinLat && lStateLabel.cLatitude <= viewportMaxLat && lStateLabel.cLongitude >= viewportMinLon && lStateLabel.cLongitude <= viewportMaxLon)
				{
					lPoint3.X = (float)((lStateLabel.cLongitude - this.cLeftOffset) / zoomFactor);
					lPoint3.Y = (float)((NORTH_LIMIT - lStateLabel.cLatitude - this.cTopOffset) / this.cZoom);
					lRectangle.X = lPoint3.X - 50;
					lRectangle.Y = lPoint3.Y - 20;
					pGr.DrawString(lStateLabel.cName, this.Font, Brushes.Red, lRectangle, lFormat);
				}
			}
		}

		/// <summary>
		/// Reads the whole file on each call. Records are an Int32 latitude, an Int32 longitude and
		/// a BinaryReader length-prefixed string, and names inside the viewport are centred in a
		/// 400 x 40 box.
		/// </summary>
		private void DrawPlaceNames(string pFileName, Graphics pGr, int viewportMinLat, int viewportMinLon, int viewportMaxLat, int viewportMaxLon)
		{
			double lZoomFactor = this.LongitudeAdjustedZoomFactor;

			StringFormat lFormat = new StringFormat();
			lFormat.Alignment = StringAlignment.Center;
			lFormat.LineAlignment = StringAlignment.Center;

			RectangleF lRectangle = new RectangleF(0, 0, 400, 40);

			using (Stream lStream = File.OpenRead(pFileName))
			{
				using (BinaryReader lOmvt = new BinaryReader(lStream, Encoding.ASCII))
				{
					try
					{
						int lLatLabel;
						int lLonLabel;
						string lStr;
						PointF lPoint3 = new PointF();
						// A truncated or malformed record throws and is swallowed by the catch,
						// which ends the pass with the labels drawn so far.
						while (lOmvt.BaseStream.Position < lOmvt.BaseStream.Length)
						{
							lLatLabel = lOmvt.ReadInt32();
							lLonLabel = lOmvt.ReadInt32();
							// ReadString reads a 7-bit encoded length, then that many bytes
							// decoded as ASCII.
							lStr = lOmvt.ReadString();
							if (lLatLabel >= viewportMinLat && lLatLabel <= viewportMaxLat && lLonLabel >= viewportMinLon && lLonLabel <= viewportMaxLon)
							{
								lPoint3.X = (float)((lLonLabel - this.cLeftOffset) / lZoomFactor);
								lPoint3.Y = (float)((NORTH_LIMIT - lLatLabel - this.cTopOffset) / this.cZoom);
								lRectangle.X = lPoint3.X - 200;
								lRectangle.Y = lPoint3.Y - 20;
								pGr.DrawString(lStr, this.Font, Brushes.Blue, lRectangle, lFormat);
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// A label's footprint on screen from P1 to P2, with its rotation; DrawTileZoomedOut
		/// compares these so labels do not overlap.
		/// </summary>
		private class Line
		{
			public System.Drawing.Point P1 = new Point();
			public System.Drawing.Point P2 = new Point();
			public double cRotation = 0;
			public double cSin = 0;
			public double cCos = 0;
			public bool Intersects(Line L2)
			{
				return TestIntersects(this.P1, this.P2, L2.P1, L2.P2);
			}
			private bool CCW(System.Drawing.Point P1, System.Drawing.Point P2, System.Drawing.Point P3)
			{
				// True when P1, P2, P3 turn counter-clockwise by the cross-product sign; collinear
				// points give false.
				return (P2.X - P1.X) * (P3.Y - P1.Y) > (P2.Y - P1.Y) * (P3.X - P1.X);
			}
			/// <summary>
			/// Two segments cross when each one's endpoints fall on opposite sides of the other;
			/// collinear or merely touching segments can give false.
			/// </summary>
			private bool TestIntersects(System.Drawing.Point A1, System.Drawing.Point A2, System.Drawing.Point B1, System.Drawing.Point B2)
			{
				return (CCW(A1, B1, B2) != CCW(A2, B1, B2) && !(CCW(A1, A2, B1) == CCW(A1, A2, B2)));
			}
		}

		private class FeatureSegment
		{
			public PointF cP1;
			public PointF cP2;
			public Color cColor;
			public string cName = string.Empty;
		}

		/// <summary>
		/// Clips a segment to a rectangle. Both endpoints are sorted into region codes, and an
		/// outside endpoint is moved to the edge it crosses until both ends are inside or both
		/// share an outer side.
		/// </summary>
		public class CohenSutherland
		{
			/// <summary>
			/// Region bits; TOP means y is less than the rectangle's Top, which is above it in
			/// screen coordinates.
			/// </summary>
			private const byte INSIDE = 0;
			private const byte LEFT = 1;
			private const byte RIGHT = 2;
			private const byte TOP = 4;
			private const byte BOTTOM = 8;

			private static byte PositionCode(RectangleF extents, double x, double y)
			{
				byte lCode = INSIDE;
				if (x < extents.Left)
				{
					lCode |= LEFT;
				}
				else if (x > extents.Right)
				{
					lCode |= RIGHT;
				}
				if (y < extents.Top)
				{
					lCode |= TOP;
				}
				else if (y > extents.Bottom)
				{
					lCode |= BOTTOM;
				}
				return lCode;
			}

			public static void CohenSutherlandLineClip(RectangleF extents, int p0_X, int p0_Y, int p1_X, int p1_Y, out PointF pOut0, out PointF pOut1)
			{
				pOut0 = new PointF(p0_X, p0_Y);
				pOut1 = new PointF(p1_X, p1_Y);
				float lX0 = p0_X;
				float lY0 = p0_Y;
				float lX1 = p1_X;
				float lY1 = p1_Y;
				byte lCode0 = PositionCode(extents, lX0, lY0);
				byte lCode1 = PositionCode(extents, lX1, lY1);
				while (true)
				{
					// both inside, or both on the same outer side
					if ((lCode0 | lCode1) == 0 || (lCode0 & lCode1) != 0)
					{
						break;
					}
					float lX;
					float lY;
					// The outside endpoint is clipped, the first one first. Example: with extents
					// 0..100 and segment (-50,50) to (50,50), code0 is LEFT, y stays 50 and x
					// becomes 0, giving (0,50) to (50,50).
					byte lCodeOut = lCode0 != 0 ? lCode0 : lCode1;
					if ((lCodeOut & BOTTOM) != 0)
					{
						lX = lX0 + (lX1 - lX0) * (extents.Bottom - lY0) / (lY1 - lY0);
						lY = extents.Bottom;
					}
					else if ((lCodeOut & TOP) != 0)
					{
						lX = lX0 + (lX1 - lX0) * (extents.Top - lY0) / (lY1 - lY0);
						lY = extents.Top;
					}
					else if ((lCodeOut & RIGHT) != 0)
					{
						lY = lY0 + (lY1 - lY0) * (extents.Right - lX0) / (lX1 - lX0);
						lX = extents.Right;
					}
					else if ((lCodeOut & LEFT) != 0)
					{
						lY = lY0 + (lY1 - lY0) * (extents.Left - lX0) / (lX1 - lX0);
						lX = extents.Left;
					}
					else
					{
						return;
					}
					if (lCodeOut == lCode0)
					{
						lX0 = lX;
						lY0 = lY;
						lCode0 = PositionCode(extents, lX0, lY0);
					}
					else
					{
						lX1 = lX;
						lY1 = lY;
						lCode1 = PositionCode(extents, lX1, lY1);
					}
				}
				// When both ends share an outer side, the loop exits with the current endpoints,
				// which stay outside the rectangle.
				pOut0.X = lX0;
				pOut0.Y = lY0;
				pOut1.X = lX1;
				pOut1.Y = lY1;
			}
		}

		/// <summary>
		/// Tile file layout: four Int32 bounds, then records of Int32 minimum lat and lon, unsigned
		/// extents, a flag byte, a name-length byte and an unsigned vertex count, followed by an
		/// Int32 lat/lon and count - 1 signed delta pairs. Each record is culled by its box, drawn
		/// as thin lines, and may get one label on its longest segment.
		/// </summary>
		private void DrawTileZoomedOut(MapTile pMapTile, Graphics pGr, bool pDrawSecondary, int viewportMinLat, int viewportMinLon, int viewportMaxLat, int viewportMaxLon)
		{
			double lZoomFactor = this.LongitudeAdjustedZoomFactor;
			string cCurrRoadName = string.Empty;
			HashSet<string> lFeatureNames = new HashSet<string>();
			List<Line> lFeatureGeometryList = new List<Line>();
			
			string lFileName = cMapTileBase + pMapTile.cPath;
			using (Stream lStream = File.OpenRead(lFileName))
			{
				using (BinaryReader lOmvt = new BinaryReader(lStream, Encoding.ASCII))
				{
					int lMinLat = lOmvt.ReadInt32();
					int lMinLon = lOmvt.ReadInt32();
					int lMaxLat = lOmvt.ReadInt32();
					int lMaxLon = lOmvt.ReadInt32();
					Pen lPen = Pens.Black;
					try
					{
						while (lOmvt.BaseStream.Position < lOmvt.BaseStream.Length)
						{
							int cMinVLat = lOmvt.ReadInt32();
							int cMinVLon = lOmvt.ReadInt32();
							// The box extents are stored as unsigned offsets from the minimum
							// corner.
							int cMaxVLat = cMinVLat + (int)this.Read7BitEncodedUInt(lOmvt);
							int cMaxVLon = cMinVLon + (int)this.Read7BitEncodedUInt(lOmvt);

							// Bit 0x80 marks the record as secLevel, and the low 7 bits choose the
							// colour.
							byte lFlags = lOmvt.ReadByte();
							bool secLevel = (lFlags & 0x80) == 0x80;
							Color lCurrRoadColor = this.FeatureColor((byte)(lFlags & 0x7f));
							// A new pen is made only when the colour changes from one record to
							// the next.
							if (lCurrRoadColor != lPen.Color)
							{
								lPen = new Pen(lCurrRoadColor, 2.0f);
							}
							// This stops the whole tile, not only this record, so records after
							// the first one without the 0x80 bit are never read when secondary
							// drawing is off.
							if (!pDrawSecondary && !secLevel)
							{
								break;
							}

							// 255 keeps the previous record's name, 0 clears it, and any other
							// value is the name's length in chars; it is read before culling so
							// the carried name stays in step.
							int cCurrRoadNameLen = lOmvt.ReadByte();
							if (cCurrRoadNameLen != 255) // name is not inherited
							{
								if (cCurrRoadNameLen == 0)
								{
									cCurrRoadName = string.Empty;
								}
								else
								{
									cCurrRoadName = new string(lOmvt.ReadChars(cCurrRoadNameLen));
								}
							}

							int cDetailLevel = (int)this.Read7BitEncodedUInt(lOmvt);
							// test cull segment against window
							if (cMinVLat > viewportMaxLat || cMinVLon > viewportMaxLon || cMaxVLat < viewportMinLat || cMaxVLon < viewportMinLon)
							{
								// Skipping a culled record must consume its two Int32 start values
								// (8 bytes) and every delta pair, or the next record would be read
								// from the wrong position.
								lOmvt.ReadInt64();
								for (int cSegmentId = 1; cSegmentId < cDetailLevel; cSegmentId++)
								{
									this.Read7BitEncodedSignedInt(lOmvt);
									this.Read7BitEncodedSignedInt(lOmvt);
								}
								continue;
							}
							int cCurrX = 0;
							int cCurrY = 0;
							int cPrevX = 0;
							int cPrevY = 0;

							// The first vertex is absolute; each later one subtracts a signed
							// delta from the running position.
							int cLatitude = lOmvt.ReadInt32();
							int cLongitude = lOmvt.ReadInt32();
							cPrevX = (int)((cLongitude - this.cLeftOffset) / lZoomFactor);
							cPrevY = (int)((NORTH_LIMIT - cLatitude - this.cTopOffset) / this.cZoom);

							Point lLabelP1 = new Point(cCurrX, cCurrY);
							Point lLabelP2 = new Point(cPrevX, cPrevY);
							int lSegLen = 0;
							for (int cSegmentId = 1; cSegmentId < cDetailLevel; cSegmentId++)
							{
								cCurrX = cPrevX;
								cCurrY = cPrevY;
								int cDeltaLatitude = this.Read7BitEncodedSignedInt(lOmvt);
								int cDeltaLongitude = this.Read7BitEncodedSignedInt(lOmvt);
								// vertex is relative to earlier vertex
								cLatitude -= cDeltaLatitude;
								cLongitude -= cDeltaLongitude;
								cPrevX = (int)((cLongitude - this.cLeftOffset) / lZoomFactor);
								cPrevY = (int)((NORTH_LIMIT - cLatitude - this.cTopOffset) / this.cZoom);

								// vector length
								int lDeltaX = System.Math.Abs(cCurrX - cPrevX);
								int lDeltaY = System.Math.Abs(cCurrY - cPrevY);
								// Squared pixel length. A segment of 15 or less (under about 3.9
								// pixels) is not drawn but still counts when choosing the label
								// segment.
								int lLen = lDeltaX * lDeltaX + lDeltaY * lDeltaY;
								// remember the longest segment for the label
								if (lLen > lSegLen)
								{
									lSegLen = lLen;
									lLabelP1.X = cCurrX;
									lLabelP1.Y = cCurrY;
									lLabelP2.X = cPrevX;
									lLabelP2.Y = cPrevY;
								}
								if (lLen > 15)
								{
									// Draw lines relative to last vertex
									pGr.DrawLine(lPen, cCurrX, cCurrY, cPrevX, cPrevY);
								}
							}
							// A name gets at most one label per tile pass: only if its longest
							// segment is over 5 pixels (squared length above 25) and only if its
							// label line crosses none already placed.
							if (!string.IsNullOrEmpty(cCurrRoadName) && lSegLen > 25 && !lFeatureNames.Contains(cCurrRoadName))
							{
								bool lIntersects = false;
								Line lLabelGeometry = this.GetLabelGeometry(cCurrRoadName, lLabelP1, lLabelP2);
								foreach (Line lLine in lFeatureGeometryList)
								{
									if (lLine.Intersects(lLabelGeometry))
									{
										lIntersects = true;
										break;
									}

								}
								if (!lIntersects)
								{
									this.DrawLabel(pGr, cCurrRoadName, Pens.OrangeRed, lLabelGeometry, true);
									lFeatureGeometryList.Add(lLabelGeometry);
									lFeatureNames.Add(cCurrRoadName);
								}
							}
						}
					}
					catch
					{
					}
				}
			}
		}


		/// <summary>
		/// Reads the same record format without the secLevel stop. Visible segments are clipped and
		/// collected first, then drawn in three passes so colours, casings and names each lie over
		/// all segments.
		/// </summary>
		private void DrawTileZoomedIn(MapTile pMapTile, Graphics pGr, int viewportMinLat, int viewportMinLon, int viewportMaxLat, int viewportMaxLon)
		{
			double lZoomFactor = this.LongitudeAdjustedZoomFactor;
			string cCurrRoadName = string.Empty;
			List<FeatureSegment> lSegments = new List<FeatureSegment>();
			// The clip rectangle is the client area grown by 100 pixels on each side, so round
			// line caps at the cut ends fall off-screen.
			RectangleF lEdges = (RectangleF)this.ClientRectangle;
			lEdges.Inflate(100, 100);
			string lFileName = cMapTileBase + pMapTile.cPath;
			using (Stream lStream = File.OpenRead(lFileName))
			{
				using (BinaryReader lOmvt = new BinaryReader(lStream, Encoding.ASCII))
				{
					int lMinLat = lOmvt.ReadInt32();
					int lMinLon = lOmvt.ReadInt32();
					int lMaxLat = lOmvt.ReadInt32();
					int lMaxLon = lOmvt.ReadInt32();
					// screen clipping bounds
					int lClipLeft = this.ClientRectangle.Left;
					int lClipTop = this.ClientRectangle.Top;
					int lClipRight = this.ClientRectangle.Right;
					int lClipBottom = this.ClientRectangle.Bottom;
					try
					{
						while (lOmvt.BaseStream.Position < lOmvt.BaseStream.Length)
						{
							int cMinVLat = lOmvt.ReadInt32();
							int cMinVLon = lOmvt.ReadInt32();
							int cMaxVLat = cMinVLat + (int)this.Read7BitEncodedUInt(lOmvt);
							int cMaxVLon = cMinVLon + (int)this.Read7BitEncodedUInt(lOmvt);

							byte lFlags = lOmvt.ReadByte();
							Color lCurrRoadColor = this.FeatureColor((byte)(lFlags & 0x7f));

							int cCurrRoadNameLen = lOmvt.ReadByte();
							if (cCurrRoadNameLen != 255) // name is not inherited
							{
								if (cCurrRoadNameLen == 0)
								{
									cCurrRoadName = string.Empty;
								}
								else
								{
									cCurrRoadName = new string(lOmvt.ReadChars(cCurrRoadNameLen));
								}
							}

							int cDetailLevel = (int)this.Read7BitEncodedUInt(lOmvt);
							// test cull segment against window
							if (cMinVLat > viewportMaxLat || cMinVLon > viewportMaxLon || cMaxVLat < viewportMinLat || cMaxVLon < viewportMinLon)
							{
								lOmvt.ReadInt64();
								for (int cSegmentId = 1; cSegmentId < cDetailLevel; cSegmentId++)
								{
									this.Read7BitEncodedSignedInt(lOmvt);
									this.Read7BitEncodedSignedInt(lOmvt);
								}
								continue;
							}
							int cCurrX = 0;
							int cCurrY = 0;
							int cPrevX = 0;
							int cPrevY = 0;

							int cLatitude = lOmvt.ReadInt32();
							int cLongitude = lOmvt.ReadInt32();
							cPrevX = (int)((cLongitude - this.cLeftOffset) / lZoomFactor);
							cPrevY = (int)((NORTH_LIMIT - cLatitude - this.cTopOffset) / this.cZoom);
							for (int cSegmentId = 1; cSegmentId < cDetailLevel; cSegmentId++)
							{
								cCurrX = cPrevX;
								cCurrY = cPrevY;
								int cDeltaLatitude = this.Read7BitEncodedSignedInt(lOmvt);
								int cDeltaLongitude = this.Read7BitEncodedSignedInt(lOmvt);
								// vertex is relative to earlier vertex
								cLatitude -= cDeltaLatitude;
								cLongitude -= cDeltaLongitude;
								cPrevX = (int)((cLongitude - this.cLeftOffset) / lZoomFactor);
								cPrevY = (int)((NORTH_LIMIT - cLatitude - this.cTopOffset) / this.cZoom);
								// test cull segment against window
								if (cCurrX >= lClipLeft || cPrevX >= lClipLeft)
								{
									// Together with the test above, a segment is dropped only when
									// both ends lie beyond the same edge of the client area;
									// others may still pass outside it diagonally and are left to
									// the clipper.
									if (cCurrX <= lClipRight || cPrevX <= lClipRight)
									{
										if (cCurrY >= lClipTop || cPrevY >= lClipTop)
										{
											if (cCurrY <= lClipBottom || cPrevY <= lClipBottom)
											{
												FeatureSegment lFS = new FeatureSegment();
												lFS.cName = cCurrRoadName;
												lFS.cColor = lCurrRoadColor;
												// Each kept segment stores the current name and
												// colour, since later records may change them.
												CohenSutherland.CohenSutherlandLineClip(lEdges, cCurrX, cCurrY, cPrevX, cPrevY, out lFS.cP1, out lFS.cP2);
												lSegments.Add(lFS);
											}
										}
									}
								}
							}
						}
					}
					catch
					{
					}
				}
			}
			{
				// features
				double lZoomInMultiplier = 44.0 / this.cZoom;
				// Pen widths shrink as cZoom grows: at zoom 2 the colour pen is 22 pixels and the
				// inner pen 16.5. Names appear only when 33 / cZoom exceeds 11, that is, below
				// zoom 3.
				double lZoomInNameMultiplier = 33.0 / this.cZoom;

				{
					Pen lPen = Pens.Black;
					foreach (FeatureSegment lSegment in lSegments)
					{
						// Segments stay in file order, so a pen is rebuilt only when the colour
						// differs from the previous segment's.
						if (lPen.Color != lSegment.cColor)
						{
							lPen = new Pen(lSegment.cColor, (float)lZoomInMultiplier);
							lPen.EndCap = LineCap.Round;
							lPen.StartCap = LineCap.Round;
						}
						pGr.DrawLine(lPen, lSegment.cP1, lSegment.cP2);
					}
				}
				{
					//
					// features use a clear Pen to create a internal border effect
					// by drawing feature with a slightly thinner ClearPen that will 
					// be visable where lines intersect
					//
					Pen lPen = new Pen(Color.AntiqueWhite, (float)lZoomInNameMultiplier);
					lPen.EndCap = LineCap.Round;
					lPen.StartCap = LineCap.Round;
					// draw the lines
					foreach (FeatureSegment lSegment in lSegments)
					{
						pGr.DrawLine(lPen, lSegment.cP1, lSegment.cP2);
					}
				}

				{
					// only draw names when zoomed way in
					if (lZoomInNameMultiplier > 11)
					{
						// Every named segment gets its own label here, with no overlap check.
						Pen lPen = new Pen(Color.Black, 2.0f);
						foreach (FeatureSegment lSegment in lSegments)
						{
							if (lSegment.cName.Length > 0)
							{
								Line lLabelGeometry = this.GetLabelGeometry(lSegment.cName, lSegment.cP1, lSegment.cP2);
								this.DrawLabel(pGr, lSegment.cName, lPen, lLabelGeometry, true);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only the low 7 bits count, and codes without a case fall through to red.
		/// </summary>
		private Color FeatureColor(byte flag)
		{
			switch (flag & 127)
			{
				case 1:
					// line is a railroad
					return System.Drawing.Color.DarkBlue;
				case 2:
					// line is a river
					return System.Drawing.Color.DarkGray;
				case 3:
					// line is a state bounds
					return System.Drawing.Color.Blue;
				case 4:
					// line is a National Park bounds
					return System.Drawing.Color.LightGreen;
				case 5:
					// line is an Indian Reservation
					return System.Drawing.Color.Orange;
				case 124:
					// line is a road
					return System.Drawing.Color.DarkCyan;
				case 125:
					// line is a interstate
					return System.Drawing.Color.Green;
				default:
					// line is a unknown
					return System.Drawing.Color.Red;
			}
		}


		/// <summary>
		/// The text length is the name length times TEXT_WIDTH (the Pow and Sqrt cancel), and the
		/// line runs from the insertion point along the text direction. Example: "MAIN" is 34
		/// pixels, so on a horizontal segment P2 is 34 pixels right of P1.
		/// </summary>
		private Line GetLabelGeometry(string cCurrRoadName, PointF p1, PointF p2)
		{

			System.Drawing.PointF lPoint = new System.Drawing.PointF();

			int lCurrNameLen = cCurrRoadName.Length;
			double lTextLength = System.Math.Pow(cCurrRoadName.Length * this.TEXT_WIDTH, 2);
			Line lLine = new Line();
			// set cRotation to be the actual rotation applied to the text
			this.TextInsertionPoint(System.Math.Sqrt(lTextLength), p1, p2, ref lPoint, ref lLine.cRotation);
			lLine.P1.X = (int)lPoint.X;
			lLine.P1.Y = (int)lPoint.Y;
			lLine.cSin = System.Math.Sin(lLine.cRotation);
			lLine.cCos = System.Math.Cos(lLine.cRotation);
			lLine.P2.X = (int)(lLine.P1.X + lLine.cSin * TEXT_WIDTH * lCurrNameLen);
			lLine.P2.Y = (int)(lLine.P1.Y + lLine.cCos * TEXT_WIDTH * lCurrNameLen);
			return lLine;
		}

		/// <summary>
		/// Draws when pForceDraw is set or when the label line is longer than the text; both calls
		/// in this class pass true.
		/// </summary>
		private void DrawLabel(Graphics pGr, string cCurrRoadName, Pen pPen, Line pLabelGeometry, bool pForceDraw)
		{
			double lLineLength = System.Math.Pow(pLabelGeometry.P1.X - pLabelGeometry.P2.X, 2) + System.Math.Pow(pLabelGeometry.P1.Y - pLabelGeometry.P2.Y, 2);
			double lTextLength = System.Math.Pow(cCurrRoadName.Length * this.TEXT_WIDTH, 2);

			// ignore road names less than road segment length
			System.Drawing.PointF lPoint = new System.Drawing.PointF(pLabelGeometry.P1.X, pLabelGeometry.P1.Y);
			if (pForceDraw || lLineLength > lTextLength)
			{
				this.DrawString(pGr, pPen, cCurrRoadName, lPoint, pLabelGeometry.cRotation);
			}
		}

		/// <summary>
		/// Orders the ends so head has the smaller x, takes the text direction from GenAngle, and
		/// sets the start so the text is centred on the segment midpoint. Example: head (0,0), tail
		/// (100,0), length 34: the midpoint is 50 away, the factor is (50 - 17) / 50 = 0.66, so the
		/// start is (33,0); the rotation 3pi/2 is mirrored to pi/2.
		/// </summary>
		private void TextInsertionPoint(double textLength, PointF head, PointF tail, ref PointF pInsertionPoint, ref double pRotation)
		{
			double temp;
			if (head.X > tail.X)
			{
				temp = head.X;
				head.X = tail.X;
				// The swap truncates the tail's coordinates to whole numbers.
				tail.X = (float)(int)temp;

				temp = head.Y;
				head.Y = tail.Y;
				tail.Y = (float)(int)temp;
			}
			PointF midPt = new PointF((head.X + tail.X) / 2, (head.Y + tail.Y) / 2);
			double pt1Pt2Dist = this.PtPtDist(head, tail);
			double pt1ptMidDist = this.PtPtDist(head, midPt);
			pRotation = this.GenAngle(head, tail);

			// Normalises into 0..2pi before the mirror TwoPI - pRotation; the mirrored angle is
			// what GetLabelGeometry and DrawString use.
			while (pRotation > TwoPI)
			{
				pRotation -= TwoPI;
			}
			while (pRotation < 0.0)
			{
				pRotation += TwoPI;
			}
			// to maintain the rotation of the text with the mouse
			pRotation = TwoPI - pRotation;
			PointF textPoint = new PointF((head.X + tail.X) / 2, (head.Y + tail.Y) / 2);
			// Moves from head toward the midpoint by the midpoint distance minus half the text
			// length, scaled as a fraction of that distance.
			double dX = midPt.X - head.X;
			double dY = midPt.Y - head.Y;
			dX *= (pt1ptMidDist - textLength / 2);
			dX /= pt1ptMidDist;
			dY *= (pt1ptMidDist - textLength / 2);
			dY /= pt1ptMidDist;

			// Startpoint for text

			// Transform text point for drawing
			pInsertionPoint = head;
			pInsertionPoint.X += (int)dX;
			pInsertionPoint.Y += (int)dY;
		}

		/// <summary>
		/// Euclidean distance between the two points.
		/// </summary>
		private double PtPtDist(PointF p1, PointF p2)
		{
			return System.Math.Sqrt(System.Math.Pow(p1.X - p2.X, 2) + System.Math.Pow(p1.Y - p2.Y, 2));
		}

		/// <summary>
		/// Direction from center to point, measured clockwise from screen-up: right is pi/2, down
		/// is pi, left is 3pi/2 and up is 0; identical points give 0.
		/// </summary>
		private double GenAngle(PointF point, PointF center)
		{
			double angle;
			if (point.X > center.X)
			{
				if (point.Y == center.Y)
				{
					angle = HalfPI;
				}
				else if (point.Y < center.Y)
				{
					angle = HalfPI - System.Math.Atan((center.Y - point.Y) / (legaldiv(point.X - center.X)));
				}
				else
				{
					angle = HalfPI + System.Math.Atan((point.Y - center.Y) / (legaldiv(point.X - center.X)));
				}
			}
			else if (point.X < center.X)
			{
				if (point.Y == center.Y)
				{
					angle = PIandaHalf;
				}
				else if (point.Y < center.Y)
				{
					angle = PIandaHalf + System.Math.Atan((center.Y - point.Y) / (legaldiv(center.X - point.X)));
				}
				else
				{
					angle = PIandaHalf - System.Math.Atan((point.Y - center.Y) / (legaldiv(center.X - point.X)));
				}
			}
			// x's are equal
			else if (point.Y > center.Y)
			{
				angle = PI; // pointing down
			}
			else if (point.Y < center.Y)
			{
				angle = 0; // pointing up
			}
			else
				angle = 0; // arbitrary since the two points are the same

			return (angle);
		}

		/// <summary>
		/// Replaces an exact zero divisor with 1e-30, so Atan gets a huge finite ratio instead of a
		/// division by zero.
		/// </summary>
		private double legaldiv(double pValue)
		{
			if (pValue == 0)
			{
				return 0.000000000000000000000000000001;
			}
			return pValue;
		}

		/// <summary>
		/// Stroke-font renderer: each character is drawn as line segments from FontData, rotated by
		/// pRotation, and advanced by (sin, cos) * TEXT_WIDTH. At pRotation pi/2 the transform
		/// reduces to x' = x and y' = y, which gives upright left-to-right text.
		/// </summary>
		private void DrawString(Graphics pGr, Pen pPen, string cCurrRoadName, PointF pStart, double pRotation)
		{
			float textX = pStart.X;
			float textY = pStart.Y;
			int strLen = cCurrRoadName.Length;
			float sn = (float)System.Math.Sin(pRotation);
			float cs = (float)System.Math.Cos(pRotation);
			float xstep = sn * TEXT_WIDTH;
			float ystep = cs * TEXT_WIDTH;
			// Character scaling
			float scaleX = TEXT_WIDTH / BASE_CHARACTER_WDTH;
			float scaleY = TEXT_HEIGHT / BASE_CHARACTER_HGHT;
			System.Drawing.PointF ptOld;
			ptOld = new System.Drawing.PointF();
			// Character transform
			System.Drawing.PointF pt;
			pt = new System.Drawing.PointF();
			float x_start = 0f, y_start = 0f;
			float x_end = 0f, y_end = 0f;

			int cnt;
			for (int i = 0; i < strLen; i++)
			{
				// A character maps into FontData by subtracting '!'; anything outside the table,
				// including space, draws nothing but still advances the pen.
				cnt = cCurrRoadName[i];

				cnt -= '!';
				// Check if the character
				// is valid print
				if (cnt >= 0 && cnt < FontData.Length)
				{
					byte[] lDataIn = FontData[cnt];

					// The first byte is the number of coordinate pairs. A 0 before a pair starts a
					// new stroke at that point, and every other pair draws a line from the
					// previous point.
					int numLines = lDataIn[0];
					int index = 1;

					// Write line segments for the characters
					while (numLines > 0)
					{
						bool newMove = false;
						if (lDataIn[index] == 0)
						{
							index++;
							newMove = true;
						}
						pt.X = (float)(lDataIn[index]);
						index++;
						pt.Y = (float)(lDataIn[index]);
						index++;

						// Centres the glyph design around the insertion point, then scales it to
						// the text size.
						pt.X -= XADJUST;
						pt.Y -= YADJUST;
						pt.X *= scaleX;
						pt.Y *= scaleY;
						if (newMove)
						{
							// Rotates the glyph point around the text position by the label
							// rotation.
							x_start = textX + (sn * pt.X - cs * pt.Y);
							y_start = textY + (cs * pt.X + sn * pt.Y);
						}
						else
						{
							x_end = textX + (sn * pt.X - cs * pt.Y);
							y_end = textY + (cs * pt.X + sn * pt.Y);
							pGr.DrawLine(pPen, x_start, y_start, x_end, y_end);
							x_start = x_end;
							y_start = y_end;
						}
						numLines--;
					}

				}
				textX += xstep;
				textY += ystep;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the components container that Dispose releases and sets font-based autoscaling.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}

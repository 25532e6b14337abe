using System;
using System.IO;
using PPL_Lib;
using Oikonomos;
using QuadTree;

namespace OCalcProPlugin
{
	/// <summary>
	/// Docks the landbase map in the host and fills it with the poles found under the PPLX_Base
	/// folder, one marker per .pplx file.
	/// </summary>
	public class Plugin : PPLPluginInterface
	{
		private PPLMain cPPLMain;
		private LandbaseForm cLandbaseForm;

		public PLUGIN_TYPE Type
		{
			get { return PLUGIN_TYPE.PLUGINTYPE_USERCONTROL; }
		}

		public string Name
		{
			get { return "Oikonomos Landbase"; }
		}

		public string Description
		{
			get { return Name; }
		}

		public void AddForm(PPLMain pPPLMain)
		{
			cPPLMain = pPPLMain;
			cLandbaseForm = new LandbaseForm();
			cLandbaseForm.cGuid = new Guid("0d3c1f5e-6a2b-4e7c-9d41-5b8f2a7c9e10");
			cLandbaseForm.ppl_LandbaseControl1.Setup(cPPLMain);
			if (Directory.Exists(LandbaseControl.cPPLX_Base))
			{
				foreach (string lPath in Directory.GetFiles(LandbaseControl.cPPLX_Base, "*.pplx"))
				{
					cLandbaseForm.ppl_LandbaseControl1.cQuadTree.Add(ReadPPLX(lPath));
				}
			}
			cPPLMain.cDockedPanels.Add(cLandbaseForm.cGuid.ToString(), cLandbaseForm);
		}

		/// <summary>
		/// The marker of one pole file: the pole's number as name, the file name as inspection id,
		/// the ground line's location, the pole's MCU and its spans.
		/// </summary>
		private PPLX ReadPPLX(string pPath)
		{
			PPLElement lRoot = PoleFile.Read(pPath, cPPLMain.cSchema);
			PPLX lPPLX = new PPLX();
			lPPLX.cInspectionID = Path.GetFileNameWithoutExtension(pPath);
			lPPLX.cLatitude = (int)Math.Round(lRoot.GetValueDouble("Latitude") * 500000);
			lPPLX.cLongitude = (int)Math.Round(lRoot.GetValueDouble("Longitude") * 500000);
			foreach (PPLElement lElem in lRoot.Descendants())
			{
				if (lElem is PPLPole)
				{
					lPPLX.cName = lElem.GetValueString("Pole Number");
					lPPLX.cMCU = (float)lElem.GetValueDouble("MCU");
				}
				else if (lElem is PPLSpan)
				{
					PPLX.DisplayedSpan lSpan = new PPLX.DisplayedSpan();
					lSpan.cRealWorldAngle = (float)lElem.GetValueDouble("CoordinateA");
					lSpan.cSpanLength = lElem.GetValueDouble("SpanDistanceInInches");
					lPPLX.cDisplayedSpans.Add(lSpan);
				}
			}
			return lPPLX;
		}

		/// <summary>A docked plug-in: it adds no menu entries.</summary>
		public void AddToMenu(PPLMain pPPLMain, System.Windows.Forms.ToolStrip pToolStrip)
		{
		}

		public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
		{
			return null;
		}
	}
}

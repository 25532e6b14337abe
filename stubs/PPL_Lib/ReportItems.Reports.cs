// Stand-in for the host library's report items used by reports: the report parameters of the open pole
// (its identification, the load case's settings and the capacity values the pole carries) and a DataSet
// with one row per element (Element), anchor (Anchor), guy (Guy) and sidewalk strut (Strut).
using System;
using System.Data;
using System.Linq;

namespace PPL_Lib
{
    public partial class ReportItems
    {
        /// <summary>
        /// Report data built on first read of cReportParameters or cDataSet and then kept in its
        /// field. The parameters take the pole's attributes, the load case's settings and the
        /// capacity summary, with inch lengths divided by 12. The data set's Element table has a
        /// row per pole descendant other than environments, notes and linked URIs, filled by
        /// FillElementInfo. Anchors are searched below the current ground line, or the pole when
        /// there is none; guy rows carry their anchor's Guid and the load case's NomWindAngle, and
        /// a guy with a positive strut length adds a Strut row under a new Guid.
        /// </summary>
        public class ElementInfo
        {
            public string Description = string.Empty;
            public string Type = string.Empty;
            public string Owner = string.Empty;
            public double Height;
            public double ShearLoad;
            public double MomentSumAtGL;
            public double PercentPoleMomentCapacity;
            public double BendingStress;
            public double VerticalLoad;
            public double VerticalStress;
            public double TotalStress;
            public double PercentPoleStressCapacity;
        }

        public class ReportParameters
        {
            public string Pole_ID, Pole_Class, Pole_Species, Pole_Code, Pole_Construction_Grade, Pole_Structure_Type;
            public string Pole_Installation_Or_Replacement;
            public string Pole_Aux_Data_1, Pole_Aux_Data_2, Pole_Aux_Data_3, Pole_Aux_Data_4, Pole_Aux_Data_5, Pole_Aux_Data_6, Pole_Aux_Data_7, Pole_Aux_Data_8;
            public string Pole_Aux_Data_1_Label, Pole_Aux_Data_2_Label, Pole_Aux_Data_3_Label, Pole_Aux_Data_4_Label;
            public string Pole_Aux_Data_5_Label, Pole_Aux_Data_6_Label, Pole_Aux_Data_7_Label, Pole_Aux_Data_8_Label;
            public double Pole_Mfg_Length, Pole_Circum_GL_Applied, Pole_Circum_GL_Reduction, Pole_Latitude, Pole_Longitude, Pole_Elevation;
            public double Pole_Bending_Factor_Of_Safety, Pole_Vertical_Factor_Of_Safety, Pole_Strength_Factor;
            public double Pole_Allowable_Moment_GL, Pole_Overturn_Moment, Pole_SettingDepth;
            public double Sum_MCU, Sum_MCU_Height, Sum_MCU_Wind_Angle, Sum_MCU_Load_Angle;
            public double Sum_GLCU, Sum_GLCU_Height, Sum_GLCU_Wind_Angle, Sum_GLCU_Load_Angle;
            public double Sum_Vertical_Buckling_CU, Sum_Vertical_Buckling_Column_Height, Sum_Vertical_Buckling_Wind_Angle;
            public double Sum_Bending_Moment_Max, Sum_Bending_Moment_GL;
            public string Units_Len_Large_Abrev, Units_Load_Abrev, Units_Moment_Abrev;
        }

        private ReportParameters cParameters;
        private DataSet cData;

        public ReportParameters cReportParameters
        {
            get { return cParameters ?? (cParameters = BuildReportParameters()); }
        }

        public DataSet cDataSet
        {
            get { return cData ?? (cData = BuildDataSet()); }
        }

        private ReportParameters BuildReportParameters()
        {
            PPLPole lPole = cPoleLoadInfo.cPole;
            PPLEnvironment lCase = cPoleLoadInfo.cLAC.cEnvironment;
            ReportParameters RP = new ReportParameters();
            RP.Pole_ID = lPole.GetValueString("Pole Number");
            RP.Pole_Class = lPole.GetValueString("Class");
            RP.Pole_Species = lPole.GetValueString("Species");
            RP.Pole_Structure_Type = lPole.GetValueString("Structure Type");
            RP.Pole_Code = lPole.GetValueString("Pole Code").Length > 0 ? lPole.GetValueString("Pole Code") : "N/A";
            RP.Pole_Construction_Grade = lCase.GetValueString("Construction Grade");
            RP.Pole_Installation_Or_Replacement = lCase.GetValueString("Installation or Replacement");
            string[] lAux = new string[9], lLabels = new string[9];
            for (int i = 1; i <= 8; i++)
            {
                lAux[i] = lPole.GetValueString("Aux Data " + i);
                lLabels[i] = lPole.GetDisplayedLabel("Aux Data " + i);
            }
            RP.Pole_Aux_Data_1 = lAux[1]; RP.Pole_Aux_Data_2 = lAux[2]; RP.Pole_Aux_Data_3 = lAux[3]; RP.Pole_Aux_Data_4 = lAux[4];
            RP.Pole_Aux_Data_5 = lAux[5]; RP.Pole_Aux_Data_6 = lAux[6]; RP.Pole_Aux_Data_7 = lAux[7]; RP.Pole_Aux_Data_8 = lAux[8];
            RP.Pole_Aux_Data_1_Label = lLabels[1]; RP.Pole_Aux_Data_2_Label = lLabels[2]; RP.Pole_Aux_Data_3_Label = lLabels[3]; RP.Pole_Aux_Data_4_Label = lLabels[4];
            RP.Pole_Aux_Data_5_Label = lLabels[5]; RP.Pole_Aux_Data_6_Label = lLabels[6]; RP.Pole_Aux_Data_7_Label = lLabels[7]; RP.Pole_Aux_Data_8_Label = lLabels[8];

            RP.Pole_Mfg_Length = lPole.GetValueDouble("LengthInInches") / 12.0;
            double lMeasuredRadiusGL = lPole.GetValueDouble("MeasuredRadiusGL");
            double lRadiusGL = lPole.GetValueBoolean("ApplyEffectiveRadiusGL") ? lPole.GetValueDouble("EffectiveRadiusGL") : lMeasuredRadiusGL;
            // With ApplyEffectiveRadiusGL set, a measured radius of 5 and an effective one of 4.5
            // give 2π·4.5 ≈ 28.3 applied and 2π·0.5 ≈ 3.1 reduction; unset, the reduction is 0.
            RP.Pole_Circum_GL_Applied = 2.0 * Math.PI * lRadiusGL;
            RP.Pole_Circum_GL_Reduction = 2.0 * Math.PI * (lMeasuredRadiusGL - lRadiusGL);
            PPLGroundLine lGroundLine = cPPLMain.cCurrentGroundlineElement;
            if (lGroundLine != null)
            {
                RP.Pole_Latitude = lGroundLine.cPoleLocation.Latitude;
                RP.Pole_Longitude = lGroundLine.cPoleLocation.Longitude;
                RP.Pole_Elevation = lGroundLine.cPoleLocation.Elevation;
            }
            RP.Pole_Bending_Factor_Of_Safety = lPole.GetValueDouble("BendingFactorOfSafety");
            RP.Pole_Vertical_Factor_Of_Safety = lPole.GetValueDouble("VerticalFactorOfSafety");
            RP.Pole_Strength_Factor = lCase.GetValueDouble("Pole Strength Factor");
            RP.Pole_Allowable_Moment_GL = lPole.GetValueDouble("AllowableMomentGL");
            RP.Pole_Overturn_Moment = lPole.GetValueDouble("OverturnMoment");
            RP.Pole_SettingDepth = lPole.GetValueDouble("BuryDepthInInches") / 12.0;

            RP.Sum_MCU = cPPLMain.CapacitySummaryData.PercentAtMCU;
            RP.Sum_MCU_Height = lPole.GetValueDouble("MCUHeight");
            RP.Sum_MCU_Wind_Angle = lPole.GetValueDouble("MCUWindAngle");
            RP.Sum_MCU_Load_Angle = lPole.GetValueDouble("MCULoadAngle");
            RP.Sum_GLCU = lPole.GetValueDouble("PercentAtGL");
            RP.Sum_GLCU_Height = 0.0;
            RP.Sum_GLCU_Wind_Angle = lPole.GetValueDouble("GLWindAngle");
            RP.Sum_GLCU_Load_Angle = lPole.GetValueDouble("GLLoadAngle");
            RP.Sum_Vertical_Buckling_CU = lPole.GetValueDouble("PercentVerticalBuckling");
            RP.Sum_Vertical_Buckling_Column_Height = lPole.GetValueDouble("BucklingColumnHeight");
            RP.Sum_Vertical_Buckling_Wind_Angle = lPole.GetValueDouble("BucklingWindAngle");
            RP.Sum_Bending_Moment_Max = lPole.GetValueDouble("MomentAtMCU");
            RP.Sum_Bending_Moment_GL = lPole.GetValueDouble("MomentAtGL");

            bool lMetric = PPLGridModel.Attribute.UnitsConvention == PPLGridModel.Attribute.UNITS_CONVENTION.METRIC;
            RP.Units_Len_Large_Abrev = lMetric ? "m" : "ft";
            RP.Units_Load_Abrev = lMetric ? "N" : "lbs";
            RP.Units_Moment_Abrev = lMetric ? "N-m" : "ft-lbs";
            return RP;
        }

        private static DataTable AddTable(DataSet pSet, string pName, string[] pStrings, string[] pDoubles)
        {
            DataTable lTable = pSet.Tables.Add(pName);
            foreach (string lName in pStrings) lTable.Columns.Add(lName, typeof(string));
            foreach (string lName in pDoubles) lTable.Columns.Add(lName, typeof(double));
            return lTable;
        }

        private DataSet BuildDataSet()
        {
            DataSet lSet = new DataSet();
            DataTable lElements = AddTable(lSet, "Element", new[] { "Guid", "Description", "Type", "Owner" },
                new[] { "Height", "ShearLoad", "MomentSumAtGL", "PercentPoleMomentCapacity", "BendingStress", "VerticalLoad", "VerticalStress", "TotalStress", "PercentPoleStressCapacity" });
            DataTable lAnchors = AddTable(lSet, "Anchor", new[] { "Guid", "Description", "Owner" },
                new[] { "Offset", "Angle", "Capacity_Consumed", "Capacity_Consumed_Max", "Capacity_Allowable" });
            DataTable lGuys = AddTable(lSet, "Guy", new[] { "Guid", "GuidOfAnchor", "Description", "Owner", "Type" },
                new[] { "Height", "Wind_Angle", "TensionAppliedTotal", "Capacity_Consumed_Max", "Capacity_Allowable" });
            DataTable lStruts = AddTable(lSet, "Strut", new[] { "Guid", "GuidOfGuy" },
                new[] { "StrutLength", "StrutHeight", "StrutTotalAppliedLoad", "StrutMaxAppliedLoad", "StrutCapacity" });

            PPLPole lPole = cPoleLoadInfo.cPole;
            double lWindAngle = cPoleLoadInfo.cLAC.cEnvironment.GetValueDouble("NomWindAngle");
            foreach (PPLElement lElem in lPole.Descendants().Where(e => e != lPole && !(e is PPLEnvironment) && !(e is PPLNotes) && !(e is PPLLinkedURI)))
            {
                ElementInfo lInfo = new ElementInfo();
                lElem.FillElementInfo(lInfo, cPoleLoadInfo);
                lElements.Rows.Add(lElem.Guid.ToString(), lInfo.Description, lInfo.Type, lInfo.Owner, lInfo.Height, lInfo.ShearLoad, lInfo.MomentSumAtGL,
                    lInfo.PercentPoleMomentCapacity, lInfo.BendingStress, lInfo.VerticalLoad, lInfo.VerticalStress, lInfo.TotalStress, lInfo.PercentPoleStressCapacity);
            }

            PPLElement lRoot = (PPLElement)cPPLMain.cCurrentGroundlineElement ?? lPole;
            foreach (PPLAnchor lAnchor in lRoot.Descendants().OfType<PPLAnchor>())
            {
                // An anchor holds what its guys pull; its guys are the guy elements on it.
                PPLGuyBrace[] lOnAnchor = lAnchor.Children.OfType<PPLGuyBrace>().ToArray();
                // The anchor's consumed capacity is the summed Tension of its direct guy children
                // only: guys of 1200 and 800 give 2000, used for both consumed and maximum.
                double lPull = lOnAnchor.Sum(g => g.GetValueDouble("Tension"));
                lAnchors.Rows.Add(lAnchor.Guid.ToString(), lAnchor.DescriptionString, lAnchor.GetValueString("Owner"),
                    lAnchor.GetValueDouble("CoordinateX") / 12.0, PPLGridModel.Attribute.RadiansToDegrees(lAnchor.GetRealWorldCoordinateA()),
                    lPull, lPull, lAnchor.GetValueDouble("HoldingStrength"));
                foreach (PPLGuyBrace lGuy in lOnAnchor)
                {
                    double lTension = lGuy.GetValueDouble("Tension");
                    lGuys.Rows.Add(lGuy.Guid.ToString(), lAnchor.Guid.ToString(), lGuy.DescriptionString, lGuy.GetValueString("Owner"), lGuy.TypeString,
                        lGuy.GetValueDouble("CoordinateZ") / 12.0, lWindAngle, lTension, lTension, lGuy.GetValueDouble("RTS Strength"));
                    // A sidewalk strut carries the guy's pull.
                    if (lGuy.GetValueDouble("StrutLengthInInches") > 0)
                        lStruts.Rows.Add(Guid.NewGuid().ToString(), lGuy.Guid.ToString(), lGuy.GetValueDouble("StrutLengthInInches") / 12.0,
                            lGuy.GetValueDouble("StrutHeightInInches") / 12.0, lTension, lTension, lGuy.GetValueDouble("StrutCapacity"));
                }
            }
            return lSet;
        }
    }
}

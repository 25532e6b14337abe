/*
 * Builds a MigraDoc report document that summarizes one pole's loading analysis. CreateReport
 * creates the document and its single landscape section, then adds a boxed title. AddPole adds a
 * footer and a grid of pole attributes. It then adds, in a fixed order, the capacity table with a
 * 3D image, the load summary by owner with an overhead image, a schematic side view with a
 * per-element table, and the anchor, guy and strut table. Every table is built through one shared
 * cursor: CreateTable or a direct AddTable sets cCurrentTable, Cell turns loosely typed arguments
 * into a CellDefinition, AddRow lays cells across merged columns, and FinalizeTable sets KeepWith
 * and clears the cursor. Images are rendered to files in the temp folder and then loaded into
 * table cells by path.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using PPL_Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;

namespace OCalcProReporting {
    /// <summary>
    /// Standalone report template. CreateReport starts a new document, each AddPole call appends to
    /// it, GetReport hands it out and Reset drops it.
    /// </summary>
    public class Report : ReportTemplate {

        #region Report Fonts

        /// <summary>
        /// Color and alignment shortcuts that are passed straight into Cell. Cell decides what an
        /// argument means from its type, so a Color always becomes a cell background and never a
        /// text color.
        /// </summary>
        Color Green = Colors.DarkGreen;
        Color Red = Colors.Red;
        Color Yellow = Colors.LightYellow;
        Color White = Colors.White;
        ParagraphAlignment JustifyRight = ParagraphAlignment.Right;
        ParagraphAlignment JustifyCenter = ParagraphAlignment.Center;

        /// <summary>
        /// Fonts passed to Cell, which copies their size and name onto the cell text, or cloned
        /// into a table's default format.
        /// </summary>
        internal Font SmallFont = new Font(ReportFont.cFontName, ReportFont.cFontSizeSmall);
        internal Font StandardFont = new Font(ReportFont.cFontName, ReportFont.cFontSizeLarge);

        /// <summary>
        /// Bold-only modifier. Cell copies its flags onto the cell definition.
        /// </summary>
        FontModifier Bold = new FontModifier(true, false, false);

        #endregion ReportFonts

        #region Core Data Grabber Functions
        /// <summary>
        /// Settings for one cell, collected by Cell and consumed by AddRow. cWidthInCells is the
        /// number of table columns the cell spans through a right merge.
        /// </summary>
        private class CellDefinition {
            public string cText = string.Empty;
            public int cWidthInCells = 1;
            /// <summary>
            /// The 10-point default matches the Normal style size set in SetDocumentStyles. AddRow
            /// copies only Size and Name from this font.
            /// </summary>
            public Font cFont = new Font(ReportFont.cFontName, Unit.FromPoint(10));
            public bool cFontBold;
            public bool cFontUnderline;
            public bool cFontItalic;
            public Color cTextColor = Colors.Black;
            /// <summary>
            /// AddRow treats White as "no shading". Any other background shades the cell and also
            /// forces the text bold.
            /// </summary>
            public Color cBackgroundColor = Colors.White;
            /// <summary>
            /// Left at the enum's default value unless an alignment argument is passed to Cell.
            /// </summary>
            public ParagraphAlignment cAllignment;

            public CellDefinition(int pWidthInCells) {
                cWidthInCells = pWidthInCells;
            }
        }

        /// <summary>
        /// Bundle of style flags. Cell recognizes it by its type, which lets it be passed in any
        /// position.
        /// </summary>
        private class FontModifier {
            public bool cFontBold;
            public bool cFontUnderline;
            public bool cFontItalic;

            public FontModifier(bool pFontBold, bool pFontUnderline, bool pFontItalic) {
                cFontBold = pFontBold;
                cFontUnderline = pFontUnderline;
                cFontItalic = pFontItalic;
            }
        }

        /// <summary>
        /// Wraps a color so that Cell can tell a text color apart from a plain Color, which Cell
        /// always applies as the background.
        /// </summary>
        private class TextColor {
            public Color cColor = Colors.Black;

            public TextColor(Color pColor) {
                cColor = pColor;
            }
        }

        /// <summary>
        /// Describes one column of a detail table: the data column name, the header text, a size
        /// multiplier, a format string, an alignment, and whether zeros are shown blank.
        /// </summary>
        public class DetailLoadColumn {
            public string ColumnHeaderName {
                get {
                    // A header with a parenthesized unit is split onto two lines. For example,
                    // "Shear Load (lbs)" becomes "Shear Load\n(lbs)". Only a space followed by "("
                    // is replaced, so "Load(lbs)" stays on one line.
                    if (cColumnHeaderName.Contains('(')) {
                        string lString = cColumnHeaderName.Trim().Replace(" (", "\n(");
                        return lString;
                    }
                    return cColumnHeaderName;
                }
                set {
                    cColumnHeaderName = value;
                }
            }
            protected string cColumnHeaderName = string.Empty;

            /// <summary>
            /// Copies every setting except BlankIfZero, which comes from the argument and defaults
            /// to false whatever the source had.
            /// </summary>
            public DetailLoadColumn Clone(bool pBlankIfZero = false) {
                DetailLoadColumn lDetailLoadColumn = new DetailLoadColumn();
                lDetailLoadColumn.BlankIfZero = pBlankIfZero;
                lDetailLoadColumn.ColumnTableName = this.ColumnTableName;
                lDetailLoadColumn.cColumnHeaderName = this.cColumnHeaderName;
                lDetailLoadColumn.ColumnSizeMultiplier = this.ColumnSizeMultiplier;
                lDetailLoadColumn.StringFormat = this.StringFormat;
                lDetailLoadColumn.ColumnAlignment = this.ColumnAlignment;
                return lDetailLoadColumn;
            }

            public string ColumnTableName;
            public int ColumnSizeMultiplier;
            public string StringFormat;
            public ParagraphAlignment ColumnAlignment;
            public bool BlankIfZero;
        }
        #region GuysAndAnchors

        Unit cMaxRowHeight = 0;
        /// <summary>
        /// Number of table columns used for the geometry or conductor column. Both the 16-column
        /// guy table and the 10-column element table use this width.
        /// </summary>
        const int typeWidthCols = 2;

        /// <summary>
        /// Adds a 16-column table with one row per anchor. Under each anchor come its guys, and
        /// under each guy its struts. Each row shows the applied and maximum load against capacity,
        /// plus both as percentages colored by the environment's guy thresholds.
        /// </summary>
        private void GuysAndAnchors(PPLPole pPole, DataTable pAnchors, DataTable pGuys, DataTable pStruts, ReportItems.ReportParameters RP) {
            // Each environment threshold is subtracted from 100 to give a percent bound. A "Guy
            // Inadequate Thresh" of 5 gives 95, so any percentage of 95 or more is colored dark
            // red.
            double lLowerCapTolerance = (100.0 - cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueDouble("Guy Inadequate Thresh"));
            double lCap = (100.0 - cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueDouble("Guy At Cap Thresh"));
            double lNear = (100.0 - cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueDouble("Guy Near Cap Thresh"));

            // A table is added only when there are anchors or guys. Struts alone never produce
            // one. Guys are listed only under an anchor, so guys with no anchor rows give a
            // header-only table.
            if (pAnchors.Rows.Count == 0 && pGuys.Rows.Count == 0) return;
            // 16 = 3 + 3 + 2 + 3 + 1 + 3 + 1, the widths of the seven header cells below. Every
            // data row must use the same widths.
            int lColumnCount = 16;
            CreateTable(ReportFont.cPageWidth, lColumnCount);

            cCurrentTable.Borders.Visible = true;

            AddRow(Cell("Description", Bold, 3, JustifyLeft),
            Cell("Owner", Bold, 3, JustifyCenter),
            Cell("Geometry", Bold, typeWidthCols, JustifyCenter),
            Cell("Applied L/C", Bold, 3, Yellow, JustifyCenter),
            Cell("%", Bold, 1, Yellow, JustifyCenter),
            Cell("Maximum L/C", Bold, 3, Yellow, JustifyCenter),
            Cell("%", Bold, 1, Yellow, JustifyCenter)
            );

            // Running maxima of the percentages, tracked separately for anchors, guys and struts
            // across all rows.
            double lAnchorMaxApplied = 0;
            double lAnchorMaxMax = 0;
            double lGuyMaxApplied = 0;
            double lGuyMaxMax = 0;
            double lStrutMaxApplied = 0;
            double lStrutMaxMax = 0;
            // Five non-breaking spaces serve as indentation. Guy rows use one copy and strut rows
            // use two, so each level appears nested under the level above.
            string lAnchorPre = (new string('\u00A0', 5));
            string lAnchorPre_Pointer = "▶ ";
            string lAnchorPre_Filled = "● ";
            string lAnchorPre_Hollow = "○ ";

            foreach (DataRow lDataRow in pAnchors.Rows) {

                // The direct casts require these columns to hold doubles. A DBNull or any other
                // boxed type throws InvalidCastException.
                double lCU_Anchor = (double)lDataRow["Capacity_Consumed"];
                double lCUMax_Anchor = (double)lDataRow["Capacity_Consumed_Max"];
                double lCA_Anchor = (double)lDataRow["Capacity_Allowable"];

                // Percent of allowable capacity. For example, 3000 consumed against 6000 allowable
                // gives 50.
                double lCUPC_Anchor = (lCU_Anchor / lCA_Anchor) * 100;
                double lCUMaxPC_Anchor = (lCUMax_Anchor / lCA_Anchor) * 100;
                lAnchorMaxApplied = Math.Max(lCUPC_Anchor, lAnchorMaxApplied);
                lAnchorMaxMax = Math.Max(lCUMaxPC_Anchor, lAnchorMaxMax);
                string lAnchGuid = lDataRow["Guid"].ToString();
                // Counts the guys whose GuidOfAnchor string equals this anchor's Guid and sums
                // their wind angles. The count is clamped to at least 1 afterwards.
                int lGuyCount = 0;
                double lTotalAngle = 0;
                foreach (DataRow lDataRow2 in pGuys.Rows) {
                    if (lDataRow2["GuidOfAnchor"].ToString() == lAnchGuid) {
                        lTotalAngle += (double)lDataRow2["Wind_Angle"];
                        lGuyCount++;
                    }
                }
                lGuyCount = Math.Max(1, lGuyCount);

                string lAnchorOwner = lDataRow["Owner"].ToString();

                // The anchor row. Offset and angle use the "0.#" format, so 12.0 prints as
                // "L:12'". The percent cells pass Yellow, alignment, StandardFont, Bold, a
                // TextColor and width 1 to Cell. Cell applies its arguments in order, so the last
                // alignment wins.
                AddRow(
                    Cell(lAnchorPre_Pointer + lDataRow["Description"].ToString(), 3, JustifyLeft),
                    Cell(lAnchorOwner, 3, JustifyCenter),
                    Cell("L:" + (Math.Round((double)lDataRow["Offset"], 2).ToString("0.#")) + "' A:" + Convert.ToDouble(lDataRow["Angle"]).ToString("0.#") + "°", typeWidthCols, JustifyRight),
                    Cell(Math.Round(lCU_Anchor).ToString() + "/" + Math.Round(lCA_Anchor).ToString(), 3, JustifyRight),
                    Cell((Math.Round(lCUPC_Anchor, 2).ToString("0.#") + "%"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(lCUPC_Anchor, lNear, lCap, lLowerCapTolerance), 1, JustifyRight),
                    Cell(Math.Round(lCUMax_Anchor).ToString() + "/" + Math.Round(lCA_Anchor).ToString(), 3, JustifyRight),
                    Cell((Math.Round(lCUMaxPC_Anchor, 2).ToString("0.#") + "%"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(lCUMaxPC_Anchor, lNear, lCap, lLowerCapTolerance), 1, JustifyRight));

                // Guys are matched to this anchor through the element tree: a guy's parent must be
                // this anchor or an anchor merged with it. The GuidOfAnchor column is not used for
                // this match.
                PPLAnchor lAnchor = cPPLMain.FindElementByGuid(new Guid(lDataRow["Guid"].ToString()), cPPLMain.cCurrentGroundlineElement) as PPLAnchor;

                foreach (DataRow lDataRow2 in pGuys.Rows) {
                    PPLAnchor lPotentialAnchor = cPPLMain.FindElementByGuid(new Guid(lDataRow2["Guid"].ToString()), cPPLMain.cCurrentGroundlineElement).Parent as PPLAnchor;
                    if (lPotentialAnchor == lAnchor || lPotentialAnchor.MergedWithAnchor(lAnchor)) {
                        // Guy applied load comes from TensionAppliedTotal, while anchors use
                        // Capacity_Consumed. Both are divided by the row's own Capacity_Allowable.
                        double lCUGuy = (double)lDataRow2["TensionAppliedTotal"];
                        double lCUMaxGuy = (double)lDataRow2["Capacity_Consumed_Max"];
                        double lCAGuy = (double)lDataRow2["Capacity_Allowable"];
                        double lCUPCGuy = (lCUGuy / lCAGuy) * 100;
                        double lCUMaxPCGuy = (lCUMaxGuy / lCAGuy) * 100;
                        lGuyMaxApplied = Math.Max(lCUPCGuy, lGuyMaxApplied);
                        lGuyMaxMax = Math.Max(lCUMaxPCGuy, lGuyMaxMax);
                        string lGuyOwner = lDataRow2["Owner"].ToString();
                        // The guy row is indented with a filled bullet, and its label is the
                        // description followed by the type in parentheses. Geometry shows only the
                        // attachment height.
                        AddRow(
                            Cell(lAnchorPre + lAnchorPre_Filled + lDataRow2["Description"].ToString() + " (" + lDataRow2["Type"].ToString() + ")", 3, JustifyLeft),
                            Cell(lGuyOwner, 3, JustifyCenter),
                            Cell("H:" + Math.Round((double)lDataRow2["Height"], 2).ToString("0.0") + "'", typeWidthCols, JustifyRight),
                            Cell(Math.Round(lCUGuy).ToString() + "/" + Math.Round(lCAGuy).ToString(), 3, JustifyRight),
                            Cell((Math.Round(lCUPCGuy, 2).ToString("0.#") + "%"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(lCUPCGuy, lNear, lCap, lLowerCapTolerance), 1, JustifyRight),
                            Cell(Math.Round(lCUMaxGuy).ToString() + "/" + Math.Round(lCAGuy).ToString(), 3, JustifyRight),
                            Cell((Math.Round(lCUMaxPCGuy, 2).ToString("0.#") + "%"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(lCUMaxPCGuy, lNear, lCap, lLowerCapTolerance), 1, JustifyRight));


                        string lGuidOfGuy = lDataRow2["Guid"].ToString();
                        // Struts are matched to this guy by comparing the GuidOfGuy string with
                        // the guy row's Guid.
                        foreach (DataRow lDataRow3 in pStruts.Rows) {
                            if (lDataRow3["GuidOfGuy"].ToString() == lGuidOfGuy) {
                                double lStrutBuck = (double)lDataRow3["StrutTotalAppliedLoad"];
                                double lStrutBuckMax = (double)lDataRow3["StrutMaxAppliedLoad"];
                                double lStrutCap = (double)lDataRow3["StrutCapacity"];
                                double lStrutCUPC = (lStrutBuck / lStrutCap) * 100;
                                double lStrutCUMaxPC = (lStrutBuckMax / lStrutCap) * 100;
                                lStrutMaxApplied = Math.Max(lStrutCUPC, lStrutMaxApplied);
                                lStrutMaxMax = Math.Max(lStrutCUMaxPC, lStrutMaxMax);
                                // The strut row is indented two levels with a hollow bullet and
                                // has a blank owner. Geometry shows length and height, for example
                                // "8.5 H:12.0'".
                                AddRow(
                                    Cell(lAnchorPre + lAnchorPre + lAnchorPre_Hollow + "Sidewalk Strut", 3, JustifyLeft),
                                    Cell(string.Empty, 3, JustifyCenter),
                                    Cell(Math.Round((double)(lDataRow3["StrutLength"]), 2).ToString("0.0") + " H:" + Math.Round((double)(lDataRow3["StrutHeight"]), 2).ToString("0.0") + "'", typeWidthCols, JustifyRight),
                                    Cell((Math.Round(lStrutBuck).ToString() + "/" + Math.Round(lStrutCap).ToString()), 3, JustifyRight),
                                    Cell((Math.Round(lStrutCUPC, 2).ToString("0.#") + "%"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(lStrutCUPC, lNear, lCap, lLowerCapTolerance), 1, JustifyRight),
                                    Cell((Math.Round(lStrutBuckMax).ToString() + "/" + Math.Round(lStrutCap).ToString()), 3, JustifyRight),
                                    Cell((Math.Round(lStrutCUMaxPC, 2).ToString("0.#") + "%"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(lStrutCUMaxPC, lNear, lCap, lLowerCapTolerance), 1, JustifyRight));
                            }
                        }
                    }
                }
            }
            // The padding is set on the table itself, after its rows are added. It applies to
            // every cell that does not override it.
            cCurrentTable.BottomPadding = Unit.FromInch(0.03);
            cCurrentTable.TopPadding = Unit.FromInch(0.03);
            // Keeps the header row on the same page as up to 20 following rows, then releases the
            // shared table cursor.
            FinalizeTable(20);
            // An empty paragraph acts as the spacer before the next block of the report.
            cDocument.LastSection.AddParagraph("\n");
        }
        #endregion GuysAndAnchors

        #region CapacityAndImages
        /// <summary>
        /// Adds a six-column table: four equal data columns, a narrow spacer column and an image
        /// column. The data rows list capacity percentages and moments. The spacer and image
        /// columns are merged down the whole table, and a rendered 3D view of the pole fills the
        /// image column.
        /// </summary>
        private void CapacityAndImages(PPLPole pPole, ReportItems.ReportParameters RP) {
            // Built with AddTable instead of CreateTable because the columns are not all the same
            // width.
            cCurrentTable = cDocument.LastSection.AddTable();
            cCurrentTable.LeftPadding = 0;
            cCurrentTable.RightPadding = 0;
            cCurrentTable.TopPadding = 0;
            cCurrentTable.LeftPadding = 0;
            double tableWidth = ReportFont.cPageWidth;
            double imageWidth = 2.75;
            double imageSpacer = 0.0625;
            double imageWithSpacer = imageWidth + imageSpacer;
            double imageWithSpacerPadding = 0.125;

            // The four data columns share the width left after the image, the spacer and the
            // padding. For a page width of 10, (10 - 2.9375) / 4 = 1.765625 inches each. The six
            // columns then total 1/16 inch less than the page width.
            double lColWidth = (tableWidth - (imageWithSpacer + imageWithSpacerPadding)) / 4.0;

            cCurrentTable.AddColumn(new Unit(lColWidth, UnitType.Inch));
            cCurrentTable.AddColumn(new Unit(lColWidth, UnitType.Inch));
            cCurrentTable.AddColumn(new Unit(lColWidth, UnitType.Inch));
            cCurrentTable.AddColumn(new Unit(lColWidth, UnitType.Inch));
            cCurrentTable.AddColumn(new Unit(imageWithSpacerPadding, UnitType.Inch));
            cCurrentTable.AddColumn(new Unit(imageWidth, UnitType.Inch));

            cCurrentTable.Borders.Visible = true;
            cCurrentTable.Format.Font = StandardFont.Clone();

            string lWarning = string.Empty;
            // When the crossarm deduction applies, its amount is appended as a second line to both
            // section headers. It is shown in kilograms under the metric convention and in pounds
            // otherwise.
            if (cPPLMain.CurrentPoleLoadInfo.cLAC.cApplyGO95ArmDeduction) {
                string lAmt;
                if (PPL_Lib.PPLGridModel.Attribute.UnitsConvention == PPLGridModel.Attribute.UNITS_CONVENTION.METRIC) {
                    lAmt = PPL_Lib.PPLGridModel.Attribute.PoundsToKilograms(cPPLMain.CurrentPoleLoadInfo.cLAC.cGO95ArmVerticalDeduction).ToString("0.##") + " Kg";
                }
                else {
                    lAmt = cPPLMain.CurrentPoleLoadInfo.cLAC.cGO95ArmVerticalDeduction.ToString("0.##") + " lbs";
                }
                lWarning = "\nCrossarm allowance " + lAmt;
            }

            // The label spans two data columns, followed by Height and Wind Angle. That fills the
            // four data columns, and the two empty cells take columns 4 and 5, which are merged
            // down later. Passing White as the background means no shading.
            AddRow(Cell("Pole Capacity Utilization (%)" + lWarning, 2, Colors.White, JustifyLeft, StandardFont, Bold),
                    Cell("Height\n(" + RP.Units_Len_Large_Abrev + ")", Colors.White, JustifyRight, StandardFont, Bold),
                    Cell("Wind Angle\n(deg)", Colors.White, JustifyRight, StandardFont, Bold),
                    Cell(string.Empty, 1),
                    Cell(string.Empty, 1));

            // Right padding is changed on the table itself after the header row is added.
            cCurrentTable.RightPadding = Unit.FromInch(0.125);

            // The utilization colors use fixed bounds of 80, 90 and 99.5. For example, 85.3 is
            // Goldenrod, 95 is DarkOrange, and 99.5 or above is DarkRed.
            AddRow(Cell("Vertical", JustifyLeft),
                Cell(Math.Round(RP.Sum_Vertical_Buckling_CU, 1).ToString("0.0"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(RP.Sum_Vertical_Buckling_CU, 80.0, 90.0, 99.5)),
                Cell(Math.Round(RP.Sum_Vertical_Buckling_Column_Height, 1).ToString("0.0"), JustifyRight),
                Cell(Math.Round(RP.Sum_Vertical_Buckling_Wind_Angle, 1).ToString("0.0"), JustifyRight),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            AddRow(Cell("Maximum", JustifyLeft),
                Cell(Math.Round(RP.Sum_MCU, 1).ToString("0.0"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(RP.Sum_MCU, 80.0, 90.0, 99.5)),
                Cell(Math.Round(RP.Sum_MCU_Height, 1).ToString("0.0"), JustifyRight),
                Cell(Math.Round(RP.Sum_MCU_Wind_Angle, 1).ToString("0.0"), JustifyRight),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            AddRow(Cell("Groundline", JustifyLeft),
                Cell(Math.Round(RP.Sum_GLCU, 1).ToString("0.0"), Yellow, JustifyRight, StandardFont, Bold, GetColorFromValueAndTolerance(RP.Sum_GLCU, 80.0, 90.0, 99.5)),
                Cell(Math.Round(RP.Sum_GLCU_Height, 1).ToString("0.0"), JustifyRight),
                Cell(Math.Round(RP.Sum_GLCU_Wind_Angle, 1).ToString("0.0"), JustifyRight),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            // A 0.25-inch row with no content separates the utilization block from the moments
            // block.
            cCurrentTable.AddRow().Height = new Unit(0.25, UnitType.Inch);

            AddRow(Cell("Pole Moments (" + RP.Units_Moment_Abrev + ")" + lWarning, 2, Colors.White, JustifyLeft, StandardFont, Bold),
                Cell("Load Angle\n(deg)", Colors.White, JustifyRight, StandardFont, Bold),
                Cell("Wind Angle\n(deg)", Colors.White, JustifyRight, StandardFont, Bold),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            // "N0" prints thousands separators with no decimals. For example, 12345.6 prints as
            // "12,346" in an en-US culture.
            AddRow(Cell("Max Cap BM", JustifyLeft),
                Cell((RP.Sum_Bending_Moment_Max).ToString("N0"), Yellow, JustifyRight),
                Cell(Math.Round(RP.Sum_MCU_Load_Angle, 1).ToString("0.0"), JustifyRight),
                Cell(Math.Round(RP.Sum_MCU_Wind_Angle, 1).ToString("0.0"), JustifyRight),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            AddRow(Cell("Groundline BM", JustifyLeft),
                Cell((RP.Sum_Bending_Moment_GL).ToString("N0"), Yellow, JustifyRight),
                Cell(Math.Round(RP.Sum_GLCU_Load_Angle, 1).ToString("0.0"), JustifyRight),
                Cell(Math.Round(RP.Sum_GLCU_Wind_Angle, 1).ToString("0.0"), JustifyRight),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));



            string lRemainStrengthStatement = string.Empty;

            // The `as` cast gives null for any pole that is not a wood pole. The `is` test is
            // false for null, so GetValueBoolean is called only on wood poles.
            PPLWoodPole pWoodPole = pPole as PPLWoodPole;
            if (pWoodPole is PPLWoodPole && pWoodPole.GetValueBoolean("ApplyEffectiveRadiusGL")) {
                double lRemainingStrengthGL = pWoodPole.GetValueDouble("StrengthRemainingGL");
                // The stored value is a fraction, so 0.85 is shown as "GL Remaining Strength 85%".
                lRemainStrengthStatement = "GL Remaining Strength " + (lRemainingStrengthGL * 100).ToString("0.##") + "%";
            }

            AddRow(Cell("GL Allowable", JustifyLeft),
                Cell((Math.Round(RP.Pole_Allowable_Moment_GL, 2)).ToString("N0"), Yellow, JustifyRight),
                Cell(lRemainStrengthStatement, 2, JustifyCenter),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            CellDefinition lCellOverturn = null;

            // The overturn flag appears only when an overturn moment exists (greater than 0) and
            // the groundline bending moment reaches or exceeds it.
            if (RP.Pole_Overturn_Moment > 0.0 && RP.Sum_Bending_Moment_GL >= RP.Pole_Overturn_Moment) {
                lCellOverturn = Cell("Pole Overturned", Colors.Pink, 2, JustifyCenter);
            }
            else {
                lCellOverturn = Cell(string.Empty, 2);
            }

            AddRow(Cell("Overturn", JustifyLeft),
                Cell((Math.Round(RP.Pole_Overturn_Moment, 2)).ToString("N0"), Yellow, JustifyRight),
                lCellOverturn,
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            AddRow(Cell("Setting Depth", JustifyLeft),
                Cell(Math.Round(RP.Pole_SettingDepth, 2).ToString("N2"), Yellow, JustifyRight),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1),
                Cell(string.Empty, 1));

            // Builds the image path from the temp folder and the batch file's base name. For
            // example, "Pole12.pol" gives "<temp>\Pole12_Pole3D.png", and an empty name gives
            // "<temp>\Pole3D.png". Any exception from the name lookup is swallowed and leaves the
            // name empty.
            String pTempPath = System.IO.Path.GetTempPath();
            if (!pTempPath.EndsWith("\\")) pTempPath += "\\";
            string lFilename = string.Empty;
            try {
                lFilename = System.IO.Path.GetFileNameWithoutExtension(cPPLMain.LoadedPolePathBatch);
            }
            catch { }

            pTempPath += lFilename;
            if (lFilename != string.Empty) pTempPath += "_";
            pTempPath += "Pole3D.png";
            // The old file is deleted before rendering. If the render then fails, the image loaded
            // below cannot be a leftover from an earlier pole.
            try { PPLMain.FileDelete(pTempPath); } catch { }
            try {
                // Renders a 480 x 480 image. The fifth argument is false here and true in the
                // overhead render in AddLoadSummaryByOwner. Any failure is swallowed, so the table
                // is still finished.
                cPPLMain.c3DView.SaveToFileForPrinting(pPole, pTempPath, string.Empty, new System.Drawing.Size(480, 480), false, false);
            }
            catch { }

            // Columns 4 and 5 of the first row are merged down to the last row, so the spacer and
            // the image span the whole table. MergeDown uses the current row count, so this must
            // run after every row has been added.
            for (int x = 4; x < 6; x++) {
                cCurrentTable.Rows[0].Cells[x].MergeDown = cCurrentTable.Rows.Count - 1;
                cCurrentTable.Rows[0].Cells[x].VerticalAlignment = VerticalAlignment.Top;
            }
            // The image is added to the top cell of the merged image column by file path.
            MigraDocCore.DocumentObjectModel.Shapes.Image lImage = cCurrentTable.Rows[0].Cells[5].AddImage(MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromFile(pTempPath));
            lImage.Width = new Unit(imageWidth, UnitType.Inch);
            lImage.Height = new Unit(2.75, UnitType.Inch);
            // A negative top distance pulls the image up by 0.2 inch inside its cell.
            lImage.WrapFormat.DistanceTop = Unit.FromInch(-0.2);


            cCurrentTable.BottomPadding = Unit.FromInch(0.03);
            cCurrentTable.TopPadding = Unit.FromInch(0.03);
            // Only the spacer column gets its own left padding. The other columns keep the
            // table-level padding.
            cCurrentTable.Columns[4].LeftPadding = Unit.FromInch(0.03);
            FinalizeTable(20);


            cDocument.LastSection.AddParagraph("\n");
        }
        #endregion CapacityAndImages

        #region Miscellaneous
        /// <summary>
        /// Walks the element tree depth-first, parent before children, and appends every PPLNotes
        /// element to the caller's list. The list is not cleared, so calling twice with the same
        /// list adds each note twice.
        /// </summary>
        private void GetNotes(PPLElement pElem, List<PPLNotes> pNotes) {
            if (pElem is PPLNotes) pNotes.Add(pElem as PPLNotes);
            foreach (PPLElement lElem in pElem.Children) {
                GetNotes(lElem, pNotes);
            }
        }

        /// <summary>
        /// Turns a compact label into spaced words. A space or underscore becomes a space, and a
        /// space is inserted before an uppercase letter that follows a non-uppercase character. For
        /// example, "PoleHeight_GL" becomes "Pole Height GL". Runs of capitals stay together, and
        /// digits count as non-uppercase.
        /// </summary>
        private string ScrubLabel(string pLabel) {
            bool lLastWasUpper = true;
            StringBuilder lSB = new StringBuilder();

            foreach (char lChar in pLabel) {
                if (lChar == ' ' || lChar == '_') {
                    lSB.Append(' ');
                    lLastWasUpper = true;
                }
                else if (lChar >= 'A' && lChar <= 'Z') {
                    if (!lLastWasUpper) lSB.Append(' ');
                    lSB.Append(lChar);
                    lLastWasUpper = true;
                }
                else {
                    lSB.Append(lChar);
                    lLastWasUpper = false;
                }
            }

            return lSB.ToString();
        }

        /// <summary>
        /// Writes the pole's first attached image to a JPEG in the temp folder. The image is
        /// rotated according to an optional corners file and stretched to 480 x 480. The method
        /// returns the path if the file exists afterwards and an empty string otherwise.
        /// </summary>
        private string PoleImage() {
            string lPath = System.IO.Path.GetTempPath() + "OCalc_Pole_Image.jpg";
            // The previous file is removed first, so a leftover image is not returned when nothing
            // new gets saved.
            try { PPLMain.FileDelete(lPath); } catch { }

            int lImageNumber = 0;

            int lWidth = 480;
            int lHeight = 480;
            System.Drawing.RectangleF lRect = new System.Drawing.RectangleF(0, 0, lWidth, lHeight);

            // When GetPole returns null, nothing is drawn, and the result depends only on whether
            // a file still exists at the path.
            PPLPole lPole = cPPLMain.GetPole();
            if (lPole != null) {
                // Only image index 0 is used. A pole with no images returns an empty string right
                // away.
                if (lPole.cImages.cImages.Count > lImageNumber) {
                    PPLPole.PoleImageSet.PoleImage lImage = lPole.cImages.cImages[lImageNumber];
                    using (System.Drawing.Image image = PPL_CorvusImageViewer.CorvusBitmap.FromFile(lImage.cImagePath)) {

                        // The corners file shares the image's path with its extension replaced.
                        // For example, "C:\p\photo.jpg" pairs with "C:\p\photo.imcl".
                        int lPos = lImage.cImagePath.LastIndexOf('.');
                        string lCornersPath = lImage.cImagePath.Substring(0, lPos) + ".imcl";
                        if (System.IO.File.Exists(lCornersPath)) {
                            try {
                                using (System.IO.StreamReader lSR = new System.IO.StreamReader(lCornersPath)) {
                                    string lLine = lSR.ReadLine();
                                    string[] lParts = lLine.Split(',');
                                    if (lParts.Length == 6 || lParts.Length == 8) {

                                        System.Drawing.PointF lTLO = new System.Drawing.PointF();
                                        System.Drawing.PointF lTRO = new System.Drawing.PointF();
                                        System.Drawing.PointF lBRO = new System.Drawing.PointF();

                                        lTLO.X = (float)Convert.ToDouble(lParts[0]);
                                        lTLO.Y = (float)Convert.ToDouble(lParts[1]);
                                        lTRO.X = (float)Convert.ToDouble(lParts[2]);
                                        lTRO.Y = (float)Convert.ToDouble(lParts[3]);
                                        lBRO.X = (float)Convert.ToDouble(lParts[4]);
                                        lBRO.Y = (float)Convert.ToDouble(lParts[5]);

                                        // The rotation is picked from the first negative
                                        // coordinate found, in this order: top-left X gives 90,
                                        // then top-left Y gives 180, then bottom-right X gives
                                        // 270. For example, "-5,10,100,10,100,200" rotates 90
                                        // degrees. The top-right point is never consulted.
                                        int lRotate = 0;
                                        if (lTLO.X < 0) lRotate = 90;
                                        else if (lTLO.Y < 0) lRotate = 180;
                                        else if (lBRO.X < 0) lRotate = 270;

                                        switch (lRotate) {
                                            case 90:
                                                image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                                                break;
                                            case 180:
                                                image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                                                break;
                                            case 270:
                                                image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                                                break;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }


                        // The image is drawn into a fixed 480 x 480 bitmap, which stretches it to
                        // a square whatever its aspect ratio.
                        using (System.Drawing.Bitmap lImg = new System.Drawing.Bitmap((int)lRect.Width, (int)lRect.Height)) {
                            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(lImg)) {
                                try {
                                    if (image != null) {
                                        g.DrawImage(image, 0, 0, lWidth, lHeight);
                                        lImg.Save(lPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    }
                                }
                                catch {
                                    // If drawing or saving fails, an empty string is returned at
                                    // once, without checking for the file.
                                    return string.Empty;
                                }
                            }
                        }
                    }
                }
                else return string.Empty;
            }

            if (System.IO.File.Exists(lPath)) return lPath;
            return string.Empty;
        }

        /// <summary>
        /// Builds a cell definition from the given text, width, colors, alignment, font and font modifiers.
        /// </summary>
        /// <returns>A cell defintion which represents all of the parameters provided to this method.</returns>
        private CellDefinition Cell(params object[] pParams) {
            // Each argument is applied by its runtime type, in order: an int sets the width, a
            // string the text, a Color the background, a ParagraphAlignment the alignment, a Font
            // the font, a FontModifier the style flags, and a TextColor the text color. A later
            // argument of the same type overrides an earlier one, and unrecognized types are
            // ignored. For example, Cell("Owner", Bold, 3, JustifyCenter) gives bold, centered
            // "Owner" spanning 3 columns.
            CellDefinition lCell = new CellDefinition(1);
            foreach (object lParam in pParams) {
                if (lParam is int) { lCell.cWidthInCells = (int)lParam; }
                else if (lParam is string) { lCell.cText = (string)lParam; }
                else if (lParam is Color) { lCell.cBackgroundColor = (Color)lParam; }
                else if (lParam is ParagraphAlignment) { lCell.cAllignment = (ParagraphAlignment)lParam; }
                else if (lParam is Font) { lCell.cFont = (Font)lParam; }
                else if (lParam is FontModifier) {
                    FontModifier lFontModifier = (FontModifier)lParam;
                    lCell.cFontBold = lFontModifier.cFontBold;
                    lCell.cFontUnderline = lFontModifier.cFontUnderline;
                    lCell.cFontItalic = lFontModifier.cFontUnderline;
                }
                else if (lParam is TextColor) {
                    lCell.cTextColor = ((TextColor)lParam).cColor;
                }
            }
            return lCell;
        }

        /// <summary>
        /// Starts a new table at the end of the last section with equal-width columns and makes it
        /// the shared cursor. For example, a 10-inch width split into 16 columns gives columns of
        /// 0.625 inch.
        /// </summary>
        private void CreateTable(double pWidth, int pColumns) {
            cCurrentTable = cDocument.LastSection.AddTable();

            for (int i = 0; i < pColumns; i++) {
                cCurrentTable.AddColumn(new Unit(pWidth / (double)pColumns, UnitType.Inch));
            }
        }

        /// <summary>
        /// Keeps the first row with up to pKeepWith following rows, clamped to the rows that exist.
        /// A 5-row table gets 4, and a 30-row table gets 20. Clearing the cursor means a new table
        /// must be created before AddRow is called again.
        /// </summary>
        private void FinalizeTable(int pKeepWith = 20) {
            cCurrentTable.Rows[0].KeepWith = Math.Min(pKeepWith, cCurrentTable.Rows.Count - 1);
            cCurrentTable = null;
        }

        /// <summary>
        /// Appends one row to the current table. Each cell is placed at a running column position
        /// that advances by the cell's width. For example, widths 3,3,2,3,1,3,1 start at columns
        /// 0,3,6,8,11,12,15. The widths must sum to no more than the table's column count.
        /// </summary>
        private Table AddRow(params CellDefinition[] pItems) {
            int lCellCount = 0;

            foreach (CellDefinition lCell in pItems) {
                lCellCount += lCell.cWidthInCells;
            }

            // Also stored in the shared cCurrentRow field.
            cCurrentRow = cCurrentTable.AddRow();

            int lPos = 0;
            foreach (CellDefinition lCell in pItems) {


                // A cell spanning 3 columns gets MergeRight = 2, which covers its own column and
                // the next two.
                if (lCell.cWidthInCells > 1) {
                    cCurrentRow.Cells[lPos].MergeRight = lCell.cWidthInCells - 1;
                }

                Paragraph lPara = cCurrentRow.Cells[lPos].AddParagraph();
                FormattedText lFormText = lPara.AddFormattedText(lCell.cText);
                lFormText.Bold = lCell.cFontBold;
                lFormText.Italic = lCell.cFontItalic;
                if (lCell.cFontUnderline) {
                    lFormText.Underline = Underline.Single;
                }
                lFormText.Font.Size = lCell.cFont.Size;
                lFormText.Font.Name = lCell.cFont.Name;

                // Any shaded cell is forced bold even without a Bold modifier, which is why every
                // Yellow value cell renders bold.
                if (lCell.cBackgroundColor != Colors.White) {
                    cCurrentRow.Cells[lPos].Shading.Color = lCell.cBackgroundColor;
                    lFormText.Bold = true;
                }

                // This second underline assignment is the one that takes effect.
                if (lCell.cFontUnderline) {
                    lFormText.Underline = Underline.Single;
                }
                else {
                    lFormText.Underline = Underline.None;
                }

                // The text stays black unless a TextColor argument was passed to Cell.
                lFormText.Color = lCell.cTextColor;
                cCurrentRow.Cells[lPos].Format.Alignment = lCell.cAllignment;

                lPos += lCell.cWidthInCells;
            }

            return cCurrentTable;
        }

        #endregion Miscellaneous

        #region UnitsSupport

        /// <summary>
        /// Bands a value by three ascending bounds. A value below the first is DarkGreen, below the
        /// second Goldenrod, below the third DarkOrange, and anything else DarkRed. A value equal
        /// to a bound falls into the next band, so 90 with bounds 80, 90 and 99.5 is DarkOrange.
        /// NaN fails every comparison and comes out DarkRed.
        /// </summary>
        private TextColor GetColorFromValueAndTolerance(double pValue, double pToleranceGreen, double pToleranceYellow, double pToleranceOrange) {
            if (pValue < pToleranceGreen) return new TextColor(Colors.DarkGreen);
            else if (pValue < pToleranceYellow) return new TextColor(Colors.Goldenrod);
            else if (pValue < pToleranceOrange) return new TextColor(Colors.DarkOrange);
            return new TextColor(Colors.DarkRed);
        }

        /// <summary>
        /// Uses the same bands as the color method but returns a status word. With bounds 80, 90
        /// and 99.5, a value of 85 is "Near Capacity".
        /// </summary>
        private string GetNameFromValueAndTolerance(double pValue, double pToleranceGreen, double pToleranceYellow, double pToleranceOrange) {
            if (pValue < pToleranceGreen) return "Adequate";
            else if (pValue < pToleranceYellow) return "Near Capacity";
            else if (pValue < pToleranceOrange) return "At Capacity";
            return "Inadequate";
        }

        /// <summary>
        /// Matching ignores case because of ToUpper, so "near cap" maps to orange. Any status that
        /// is not listed is black.
        /// </summary>
        private Color GetGuyColorFromStatus(string pGuyStatus) {
            Color lAdequate = Colors.Green;
            Color lInadequate = Colors.Red;
            Color lNearCap = Colors.Orange;
            Color lAtCapacity = Colors.Magenta;

            switch (pGuyStatus.ToUpper()) {
                case "ADEQUATE": return lAdequate;
                case "INADEQUATE": return lInadequate;
                case "NEAR CAP": return lNearCap;
                case "AT CAPACITY": return lAtCapacity;
                default:
                    return Colors.Black;
            }
        }

        /// <summary>
        /// Returns the input unchanged when it fits the cell width in inches. Otherwise it tries
        /// shorter and shorter prefixes with three bullets appended until the measured width plus a
        /// 0.15-inch margin is less than the cell width. If even the bare bullets do not fit, the
        /// last candidate tried, "•••", is returned.
        /// </summary>
        private string AddEllipses(string sInputString, Font textFont, double cellWidth) {
            string strPrintString = string.Empty;
            TextMeasurement measurement = new TextMeasurement(PdfSharpCore.Drawing.XGraphics.CreateMeasureContext(new PdfSharpCore.Drawing.XSize(1, 1), PdfSharpCore.Drawing.XGraphicsUnit.Point, PdfSharpCore.Drawing.XPageDirection.Downwards), textFont);
            PdfSharpCore.Drawing.XSize strSizePrintString = measurement.MeasureString(sInputString, UnitType.Inch);

            if (cellWidth <= strSizePrintString.Width) {

                char[] tmpString = sInputString.ToCharArray();
                int strLen = sInputString.Length;

                // The first candidate is the whole string plus bullets, and each later one drops
                // one more trailing character.
                for (int iStart = strLen; iStart >= 0; iStart--) {
                    strPrintString = sInputString.Substring(0, iStart);

                    for (int iEnd = 0; iEnd < 3; iEnd++) {
                        strPrintString += '•';  // ALT + 7
                    }

                    strSizePrintString = measurement.MeasureString(strPrintString, UnitType.Inch);

                    if ((strSizePrintString.Width + .15) < cellWidth) {
                        break;
                    }
                }
            }

            if (strPrintString != string.Empty)
                return strPrintString;
            else
                return sInputString;
        }
        #endregion UnitsSupport

        #region Document Styles

        /// <summary>
        /// Sets the font name and size for the Normal style.
        /// </summary>
        private void SetDocumentStyles() {
            //Get the predefined style Normal
            Style style = cDocument.Styles["Normal"];

            //Because all styles are derived from Normal, the next line changes the 
            //font of the whole document. Or, more exactly, it changes the font of
            //all styles and paragraphs that do not redefine the font.            
            style.Font.Name = ReportFont.cFontName;
            style.Font.Size = new Unit(10, UnitType.Point);
        }
        #endregion Document Styles

        /// <summary>
        /// Blanks out angle-bracketed placeholder owners that contain "UND" in any letter case. For
        /// example, " &lt;Undefined&gt; " returns empty. The test looks for the substring anywhere,
        /// so "&lt;FOUNDATION&gt;" is blanked too. Any other input is returned untrimmed and in its
        /// original case.
        /// </summary>
        private string ScrubOwner(string pInput) {
            string lUCInput = pInput.ToUpper().Trim();

            if (lUCInput.StartsWith("<") && lUCInput.EndsWith(">") && lUCInput.Contains("UND"))
                return string.Empty;

            return pInput;
        }
        #endregion Core Data Grabber Functions

        #region LoadSummaryByOwner
        /// <summary>
        /// Produces two tables. One has a row for each owner with that owner's summed loads,
        /// moments and stresses and its share of the pole totals. The other has a single row of
        /// pole-wide totals.
        /// </summary>
        private DataSet MakeLoadSummaryByOwnerDatasets(DataTable pElement, ReportItems.ReportParameters RP) {

            DataSet lDS = new DataSet();
            DataTable lLoadSumTable = lDS.Tables.Add("LoadSummaryByOwner");
            lLoadSumTable.Columns.Add("ElementOwner", typeof(String));
            lLoadSumTable.Columns.Add("ShearLoadSum", typeof(Double));
            lLoadSumTable.Columns.Add("PercentAppliedLoadSum", typeof(Double));
            lLoadSumTable.Columns.Add("BendingMomentSum", typeof(Double));
            lLoadSumTable.Columns.Add("PercentAppliedMomentSum", typeof(Double));
            lLoadSumTable.Columns.Add("PercentOfPoleMomentCapacitySum", typeof(Double));
            lLoadSumTable.Columns.Add("BendingStressSum", typeof(Double));
            lLoadSumTable.Columns.Add("VerticalLoadSum", typeof(Double));
            lLoadSumTable.Columns.Add("VerticalStressSum", typeof(Double));
            lLoadSumTable.Columns.Add("TotalStressSum", typeof(Double));
            lLoadSumTable.Columns.Add("PercentOfPoleStressCapacitySum", typeof(Double));

            DataTable lLoadSumTotals = lDS.Tables.Add("LoadSummaryByOwnerTotals");
            lLoadSumTotals.Columns.Add("ShearLoadTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("PercentAppliedLoadTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("BendingMomentTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("PercentOfAppliedMomentTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("PercentOfPoleMomentCapacityTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("BendingStressTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("VerticalLoadTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("VerticalStressTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("TotalStressTotal", typeof(Double));
            lLoadSumTotals.Columns.Add("PercentOfPoleStressCapacityTotal", typeof(Double));

            // Drops rows whose Type is "Unset" and groups the rest by Owner, with a null owner
            // forming its own group. The query is deferred, so each Sum below and the loop at the
            // end enumerate it again. Field<double> throws if any summed column holds DBNull.
            var results = pElement.AsEnumerable()
               .Select(element => new { element, ShearLoad = element.Field<double>("ShearLoad") })
               .Where(g => g.element.Field<string>("Type") != "Unset")
               .GroupBy(g => g.element.Field<string>("Owner"), g => g.element)
               .Select(g => new {
                   Owner = g.Key,
                   ShearLoadSum = g.Sum(element => element.Field<double>("ShearLoad")),
                   BendingMomentSum = g.Sum(element => element.Field<double>("MomentSumAtGL")),
                   PercentOfPoleMomentCapacitySum = g.Sum(element => element.Field<double>("PercentPoleMomentCapacity")),
                   BendingStressSum = g.Sum(element => element.Field<double>("BendingStress")),
                   VerticalLoadSum = g.Sum(element => element.Field<double>("VerticalLoad")),
                   VerticalStressSum = g.Sum(element => element.Field<double>("VerticalStress")),
                   TotalStressSum = g.Sum(element => element.Field<double>("TotalStress")),
                   PercentOfPoleStressCapacitySum = g.Sum(element => element.Field<double>("PercentPoleStressCapacity"))
               });

            double PoleShearLoadTotal = results.Sum(sum => sum.ShearLoadSum);
            // The load share is a fraction, not a percent. For example, owners at 300 and 100 get
            // 0.75 and 0.25, and the total is 1.0.
            double PoleLoadPercentageTotal = results.Sum(sum => sum.ShearLoadSum / PoleShearLoadTotal);
            double PoleBendingMomentSumTotal = results.Sum(sum => sum.BendingMomentSum);
            double PoleMomentCapacitySumTotal = results.Sum(sum => sum.PercentOfPoleMomentCapacitySum);
            // This is the same sum as the bending moment total. The moment percentages therefore
            // use the whole-pole moment as their base: an owner with 3000 of 4000 gets 75, and the
            // totals row gets 100 whenever the total is nonzero.
            double PoleBendingMomentSumForMomentTotal = results.Sum(sum => sum.BendingMomentSum);
            double PoleBendingStressSumTotal = results.Sum(sum => sum.BendingStressSum);
            double PoleVerticalLoadSumTotal = results.Sum(sum => sum.VerticalLoadSum);
            double PoleVerticalStressSumTotal = results.Sum(sum => sum.VerticalStressSum);
            double PoleTotalStressSumTotal = results.Sum(sum => sum.TotalStressSum);
            double PoleStressCapacitySumTotal = results.Sum(sum => sum.PercentOfPoleStressCapacitySum);

            // The totals table always has exactly one row, even when no element rows survive the
            // filter.
            DataRow newRow = lLoadSumTotals.Rows.Add();
            newRow["ShearLoadTotal"] = PoleShearLoadTotal;
            newRow["PercentAppliedLoadTotal"] = PoleLoadPercentageTotal;
            newRow["BendingMomentTotal"] = PoleBendingMomentSumTotal;
            newRow["PercentOfAppliedMomentTotal"] = ((PoleBendingMomentSumTotal / PoleBendingMomentSumForMomentTotal) * 100);
            newRow["PercentOfPoleMomentCapacityTotal"] = PoleMomentCapacitySumTotal;
            newRow["BendingStressTotal"] = PoleBendingStressSumTotal;
            newRow["VerticalLoadTotal"] = PoleVerticalLoadSumTotal;
            newRow["VerticalStressTotal"] = PoleVerticalStressSumTotal;
            newRow["TotalStressTotal"] = PoleTotalStressSumTotal;
            newRow["PercentOfPoleStressCapacityTotal"] = PoleStressCapacitySumTotal;

            foreach (var group in results) {
                DataRow newRow1 = lLoadSumTable.Rows.Add();
                newRow1["ElementOwner"] = group.Owner;
                newRow1["ShearLoadSum"] = group.ShearLoadSum;
                newRow1["PercentAppliedLoadSum"] = (group.ShearLoadSum / PoleShearLoadTotal);
                newRow1["BendingMomentSum"] = group.BendingMomentSum;
                newRow1["PercentAppliedMomentSum"] = ((group.BendingMomentSum / PoleBendingMomentSumForMomentTotal) * 100);
                newRow1["PercentOfPoleMomentCapacitySum"] = group.PercentOfPoleMomentCapacitySum;
                newRow1["BendingStressSum"] = group.BendingStressSum;
                newRow1["VerticalLoadSum"] = group.VerticalLoadSum;
                newRow1["VerticalStressSum"] = group.VerticalStressSum;
                newRow1["TotalStressSum"] = group.TotalStressSum;
                newRow1["PercentOfPoleStressCapacitySum"] = group.PercentOfPoleStressCapacitySum;
            }

            return lDS;
        }

        /// <summary>
        /// Renders the schematic side view to a 960 x 640 PNG and places it on a new page in a
        /// one-cell table sized to the page width. It then adds a 10-column table of the pole's
        /// insulators, crossarms and equipment, highest first, with their spans listed under them.
        /// </summary>
        private void SchematicViewAndElementInfo(ReportItems.ReportParameters RP, PPLPole pPole, ReportItems pReportItems, PoleLoadInfo pPoleLoadInfo) {
            PoleSideView lView = new PoleSideView(pPole, cPPLMain);

            lView.cDrawLegendNumbers = true;
            lView.cDrawSpanButtons = false;
            lView.SceneToRender = cPPLMain.cCurrentGroundlineElement;

            double lWidth = 960;
            double lAspect = 1.5;
            // 960 / 1.5 = 640 pixels high. The same 1.5 aspect sizes the table row and the image
            // below.
            System.Drawing.RectangleF lRect = new System.Drawing.RectangleF(0, 0, (int)lWidth, (int)(lWidth / lAspect));
            lView.ZoomToFitRect(lRect);

            string lFilename = "SideView";
            string finalImage = Path.GetTempPath() + "OCalc_" + lFilename + ".png";

            using (System.Drawing.Bitmap lBitmap = new System.Drawing.Bitmap((int)lRect.Width, (int)lRect.Height)) {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(lBitmap)) {
                    lView.DrawAll(lRect, g, false, true);
                    // The old file is removed before the new bitmap is saved over the same path.
                    try { PPLMain.FileDelete(finalImage); } catch { }

                    // If saving or layout throws, the page break and image table may be skipped.
                    // The element table below is still built.
                    try {
                        lBitmap.Save(finalImage, System.Drawing.Imaging.ImageFormat.Png);
                        cDocument.LastSection.AddPageBreak();
                        CreateTable(ReportFont.cPageWidth, 1);
                        cCurrentTable.Borders.Visible = true;

                        // The row height is the page width divided by 1.5. The image is 0.05 inch
                        // smaller in each direction so it fits inside the cell borders.
                        cCurrentTable.AddRow().Height = new Unit(ReportFont.cPageWidth / lAspect, UnitType.Inch);
                        MigraDocCore.DocumentObjectModel.Shapes.Image lImage = cCurrentTable.Rows[0].Cells[0].AddImage(MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromFile(finalImage));
                        lImage.Width = new Unit(ReportFont.cPageWidth - 0.05, UnitType.Inch);
                        lImage.Height = new Unit((ReportFont.cPageWidth / lAspect) - 0.05, UnitType.Inch);

                        FinalizeTable(20);
                        cDocument.LastSection.AddParagraph("\n");
                    }
                    catch { }
                }
            }

            lView = null;

            // 10 = 1 + 1 + 2 + 1 + 1 + 1 + 1 + 1 + 1, matching the nine header cells with the
            // two-column conductor cell.
            int lColumnCount = 10;
            CreateTable(ReportFont.cPageWidth, lColumnCount);

            cCurrentTable.Borders.Visible = true;
            AddRow(Cell("Height (ft)", Bold, 1, JustifyCenter),
            Cell("Type", Bold, 1, JustifyCenter),
            Cell("Conductor", Bold, typeWidthCols, JustifyCenter),
            Cell("Weight (lbs)", Bold, 1, JustifyCenter),
            Cell("Angle (deg)", Bold, 1, JustifyCenter),
            Cell("Length (ft)", Bold, 1, JustifyCenter),
            Cell("Sag (in)", Bold, 1, JustifyCenter),
            Cell("Tension (lbs)", Bold, 1, JustifyCenter),
            Cell("Moment (ft-lbs)", Bold, 1, JustifyCenter)
            );

            List<PPLElement> lAccessories = new List<PPLElement>();

            // Only direct children of the pole are gathered here. Spans are reached through their
            // insulators, and a crossarm lists its own insulators' spans.
            foreach (PPLElement lElem in pPole.Children) {
                if (lElem is PPLInsulator || lElem is PPLCrossArm || lElem is PPLTransformer | lElem is PPLGenericEquipment) {
                    lAccessories.Add(lElem);
                }
            }
            // Comparing elem2 to elem1 sorts by height from the butt in descending order, so the
            // highest accessory is listed first.
            lAccessories.Sort((elem1, elem2) => elem2.GetRealWorldHeightFromButt().CompareTo(elem1.GetRealWorldHeightFromButt()));

            foreach (PPLElement lElement in lAccessories) {
                if (lElement is PPLInsulator) {
                    foreach (PPLElement lSpan in lElement.Children) {
                        if (lSpan is PPLSpan) AddSpanToTable(lSpan as PPLSpan, pReportItems, pPoleLoadInfo);
                    }
                }
                else if (lElement is PPLCrossArm) {
                    AddCrossarmToTable(lElement as PPLCrossArm, pReportItems, pPoleLoadInfo);
                }
                else if (lElement is PPLTransformer || lElement is PPLGenericEquipment) {
                    AddEquipmentToTable(lElement, pReportItems, pPoleLoadInfo);
                }
            }
            FinalizeTable(20);
            cDocument.LastSection.AddParagraph("\n");
        }

        /// <summary>
        /// Fills a fresh ElementInfo for the element and rounds its groundline moment to a whole
        /// number. Math.Round rounds half to even, so 1234.5 gives "1234".
        /// </summary>
        private string GetMoment(PPLElement pElement, ReportItems pReportItems, PoleLoadInfo pPoleLoadInfo) {
            ReportItems.ElementInfo lElem = new ReportItems.ElementInfo();
            pElement.FillElementInfo(lElem, pPoleLoadInfo);
            return Math.Round(lElem.MomentSumAtGL).ToString();
        }

        private void AddEquipmentToTable(PPLElement equipment, ReportItems pReportItems, PoleLoadInfo pPoleLoadInfo) {
            // The height in inches is converted to feet. For example, 354 inches prints as
            // "29.5'".
            string lHeight = (equipment.GetRealWorldHeightFromGL() / 12.0).ToString("0.##") + "'";
            string lType = "Equipment";
            // A transformer shows its own type string. The streetlight test is reached only for
            // elements that are not transformers.
            if (equipment is PPLTransformer) {
                lType = equipment.TypeString;
            }
            else if (equipment is PPLStreetlight) {
                lType = "Streetlight";
            }
            string lConductor = "N/A";
            string lWeight = ((double)(equipment.ElementWeightInLbs(cPPLMain.CurrentPoleLoadInfo.cLAC, true))).ToString("0.#");
            // The angle in radians is converted to degrees. For example, π/2 prints as "90°".
            string lAngle = (((double)equipment.GetRealWorldCoordinateA()) * 180.0 / Math.PI).ToString("0.#") + "°";
            string lLength = "N/A";
            string lSag = "N/A";
            string lTension = "N/A";
            string lMoment = GetMoment(equipment, pReportItems, pPoleLoadInfo);

            AddRow(
                Cell(lHeight, 1, JustifyLeft),
                Cell(lType, 1, JustifyLeft),
                Cell(lConductor, typeWidthCols, JustifyLeft),
                Cell(lWeight, 1, JustifyLeft),
                Cell(lAngle, 1, JustifyLeft),
                Cell(lLength, 1, JustifyLeft),
                Cell(lSag, 1, JustifyLeft),
                Cell(lTension, 1, JustifyLeft),
                Cell(lMoment, 1, JustifyLeft));
        }

        /// <summary>
        /// Adds the crossarm's own row, then a row for each span under each insulator on the arm,
        /// so those spans follow their arm in the table.
        /// </summary>
        private void AddCrossarmToTable(PPLCrossArm crossarm, ReportItems pReportItems, PoleLoadInfo pPoleLoadInfo) {
            string lHeight = (crossarm.GetRealWorldHeightFromGL() / 12.0).ToString("0.##") + "'";
            string lType = crossarm.TypeString;
            string lConductor = string.Empty;
            string lWeight = ((double)crossarm.ElementWeightInLbs(cPPLMain.CurrentPoleLoadInfo.cLAC, true)).ToString("0.#");
            string lAngle = (((double)crossarm.GetRealWorldCoordinateA()) * 180.0 / Math.PI).ToString("0.#") + "°";
            // The arm length in inches is shown in feet. For example, 96 inches prints as "8'".
            string lLength = (crossarm.LengthInInches / 12.0).ToString("0.##") + "'";
            string lSag = "N/A";
            string lTension = "N/A";
            string lMoment = GetMoment(crossarm, pReportItems, pPoleLoadInfo);

            AddRow(
                Cell(lHeight, 1, JustifyLeft),
                Cell(lType, 1, JustifyLeft),
                Cell(lConductor, typeWidthCols, JustifyLeft),
                Cell(lWeight, 1, JustifyLeft),
                Cell(lAngle, 1, JustifyLeft),
                Cell(lLength, 1, JustifyLeft),
                Cell(lSag, 1, JustifyLeft),
                Cell(lTension, 1, JustifyLeft),
                Cell(lMoment, 1, JustifyLeft));

            foreach (PPLElement lInsulator in crossarm.Children) {
                if (lInsulator is PPLInsulator) {
                    foreach (PPLElement lElem in lInsulator.Children) {
                        if (lElem is PPLSpan) AddSpanToTable(lElem as PPLSpan, pReportItems, pPoleLoadInfo);
                    }
                }
            }
        }

        /// <summary>
        /// In span rows, the Type column shows the SpanType value and the Conductor column shows
        /// the span's TypeString.
        /// </summary>
        private void AddSpanToTable(PPLSpan span, ReportItems pReportItems, PoleLoadInfo pPoleLoadInfo) {
            string lHeight = (span.GetRealWorldHeightFromGL() / 12.0).ToString("0.##") + "'";
            string lSpanType = span.GetValueString("SpanType");
            string lType = span.TypeString;
            string lWeight = ((double)span.ElementWeightInLbs(cPPLMain.CurrentPoleLoadInfo.cLAC, true)).ToString("0.#");
            string lAngle = (((double)span.GetRealWorldCoordinateA()) * 180.0 / Math.PI).ToString("0.#") + "°";
            string lMoment = GetMoment(span, pReportItems, pPoleLoadInfo);
            double lLengthInInches = span.GetValueDouble("SpanDistanceInInches");
            // A bundled span that stops at a tap reports the tap's offset as its length instead of
            // the full span distance, as long as a tap is found.
            if (span.Parent is PPLSpanBundle) {
                if (span.GetValueBoolean("StopAtTap")) {
                    PPLTap lTap = span.GetTap();
                    if (lTap != null) {
                        lLengthInInches = lTap.GetValueDouble("OffsetInches");
                    }
                }
            }
            // The length is in feet but has no unit mark, unlike the height column.
            string lLength = (lLengthInInches / 12.0).ToString("0.##");
            // The nominal catenary sag in feet is shown in inches. For example, 1.5 feet prints as
            // "18\"".
            string lSag = (span.GetSagsForClearanceAnalysis(cPPLMain.CurrentPoleLoadInfo.cLAC).cNominalCatenary.SagInFeet * 12.0).ToString("0.##") + "\"";
            string lTension = ((double)(span.MaxAppliedTension)).ToString("0.#");
            AddRow(
                Cell(lHeight, 1, JustifyLeft),
                Cell(lSpanType, 1, JustifyLeft),
                Cell(lType, typeWidthCols, JustifyLeft),
                Cell(lWeight, 1, JustifyLeft),
                Cell(lAngle, 1, JustifyLeft),
                Cell(lLength, 1, JustifyLeft),
                Cell(lSag, 1, JustifyLeft),
                Cell(lTension, 1, JustifyLeft),
                Cell(lMoment, 1, JustifyLeft));
        }


   

        /// <summary>
        /// Adds a seven-column table. The first five columns hold a title, a header and one row per
        /// owner with shear load, bending moment and vertical load. The last two columns are merged
        /// down the whole table to hold an overhead 3D image of the pole.
        /// </summary>
        private void AddLoadSummaryByOwner(DataTable pElements, ReportItems.ReportParameters RP, PPLPole pPole) {
            DataSet lLoadSumByOwnerResults = MakeLoadSummaryByOwnerDatasets(pElements, RP);


            cDocument.LastSection.AddParagraph("\n");


            int lTotalColumns = 7;
            int lLoadSumColumnWidth = 2;
            CreateTable(ReportFont.cPageWidth, lTotalColumns);
            cCurrentTable.Format.Font = StandardFont.Clone();
            cCurrentTable.Borders.Visible = true;

            // The title spans 7 - 2 = 5 columns, and an empty two-column cell fills the image
            // area.
            AddRow(Cell("Load Summary by Owner", lTotalColumns - lLoadSumColumnWidth, Bold, JustifyCenter, Yellow),
                Cell("", lLoadSumColumnWidth));

            // Widths 2 + 1 + 1 + 1 fill the five data columns. Cells given no width default to 1.
            AddRow(Cell("Owner Name", 2, Bold, JustifyCenter),
            Cell("Shear Load (" + RP.Units_Load_Abrev + ")", Bold, JustifyCenter),
            Cell("Bending Moment (" + RP.Units_Moment_Abrev + ")", Bold, JustifyCenter),
            Cell("Vertical Load (" + RP.Units_Load_Abrev + ")", Bold, JustifyCenter),
            Cell("", lLoadSumColumnWidth));

            foreach (DataRow lRow in lLoadSumByOwnerResults.Tables["LoadSummaryByOwner"].Rows) {
                AddRow(Cell(lRow["ElementOwner"].ToString(), 2, JustifyLeft),
                Cell((Math.Round((double)lRow["ShearLoadSum"], 1).ToString("N0")), JustifyRight),
                Cell((Math.Round((double)lRow["BendingMomentSum"], 0).ToString("N0")), Yellow, JustifyRight),
                Cell((Math.Round((double)lRow["VerticalLoadSum"], 0).ToString("N0")), JustifyRight),
                Cell("", lLoadSumColumnWidth));
            }

            // Blank rows pad the table to 12 rows in total, counting the title and header, so the
            // merged image cell is tall enough. With 3 owners there are 5 rows, so 7 blank rows
            // are added.
            if (cCurrentTable.Rows.Count < 12) {
                while (cCurrentTable.Rows.Count < 12) {
                    AddRow(Cell(" ", lTotalColumns - lLoadSumColumnWidth), Cell(string.Empty, lLoadSumColumnWidth));
                }
            }

            string pTempPath = System.IO.Path.GetTempPath();
            if (!pTempPath.EndsWith("\\")) pTempPath += "\\";
            string lFilename = string.Empty;
            try {
                lFilename = System.IO.Path.GetFileNameWithoutExtension(cPPLMain.LoadedPolePathBatch);
            }
            catch { }

            pTempPath += lFilename;
            if (lFilename != string.Empty) pTempPath += "_";
            pTempPath += "PoleOverhead3D.png";
            try { PPLMain.FileDelete(pTempPath); } catch { }

            try {
                // Renders the overhead image at 480 x 480, with the fifth argument true. Failures
                // are swallowed, and the image is still requested from the path below.
                cPPLMain.c3DView.SaveToFileForPrinting(pPole, pTempPath, string.Empty, new System.Drawing.Size(480, 480), true, false);

            }
            catch { }

            int lLoadSumCol = lTotalColumns - lLoadSumColumnWidth;
            // The image cell is merged from the first row down to the last. This must come after
            // the padding rows, because MergeDown uses the current row count.
            cCurrentTable.Rows[0].Cells[lLoadSumCol].MergeDown = cCurrentTable.Rows.Count - 1;
            cCurrentTable.Rows[0].Cells[lLoadSumCol].VerticalAlignment = VerticalAlignment.Top;

            MigraDocCore.DocumentObjectModel.Shapes.Image lImage = cCurrentTable.Rows[0].Cells[lLoadSumCol].AddImage(MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromFile(pTempPath));
            lImage.Width = new Unit(2.675, UnitType.Inch);
            lImage.Height = new Unit(2.75, UnitType.Inch);
            lImage.WrapFormat.DistanceTop = Unit.FromInch(-0.1);

            cCurrentTable.BottomPadding = Unit.FromInch(0.03);
            cCurrentTable.TopPadding = Unit.FromInch(0.03);
            FinalizeTable(20);
            cDocument.LastSection.AddParagraph("\n");
        }
        #endregion LoadSummaryByOwner

        #region ReportData
        /// <summary>
        /// The report declares 0 subtypes. Name maps SubtypeIndex 0 to the report title and returns
        /// "Error" for any other index.
        /// </summary>
        public override int SubtypesCount {
            get { return 0; }
        }

        public override REPORT_TYPE Type {
            get { return ReportTemplate.REPORT_TYPE.STANDALONE; }
        }

        public override string Name {
            get {
                switch (SubtypeIndex) {

                    case 0: return "ADE Review Report";
                }
                return "Error";
            }
        }

        public override string Description {
            get {
                return Name;
            }
        }

        public override string ToString() {
            return Name;
        }

        /// <summary>
        /// Not offered when the report is filtered out or the pole is a lattice structure.
        /// </summary>
        public override bool IsApplicable(PPLMain pPPLMain, PPLPole pPole) {
            if (this.Filtered == true) return false;
            if (pPole is PPLLatticeStructure) return false;
            return true;
        }

        /// <summary>
        /// Not offered when filtered out or for the integral communications pole type.
        /// </summary>
        public override bool IsApplicableForType(PPLMain.POLE_TYPE pType) {
            if (this.Filtered == true) return false;
            if (pType == PPLMain.POLE_TYPE.INTEGRAL_COMMUNICATIONS) return false;
            return true;
        }

        #endregion
        #region RequiredMethods
        /// <summary>
        /// Must be called before AddPole, which uses the document, the section and cPPLMain set
        /// here. It sets up a letter-size landscape page with margins and adds a one-cell title
        /// table with a box border.
        /// </summary>
        public override void CreateReport(PPLMain pPPLMain, List<FileInfo> pSelectedFiles) {
            cPPLMain = pPPLMain;
            cDocument = new Document();
            section = cDocument.AddSection();

            section.PageSetup.PageWidth = Unit.FromInch(8.5);
            section.PageSetup.PageHeight = Unit.FromInch(11);
            section.PageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Landscape;
            section.PageSetup.TopMargin = new Unit(0.6, UnitType.Inch);
            section.PageSetup.LeftMargin = new Unit(0.25, UnitType.Inch);
            section.PageSetup.RightMargin = new Unit(0.25, UnitType.Inch);
            section.PageSetup.BottomMargin = Unit.FromInch(0.5);
            section.PageSetup.Orientation = Orientation.Landscape;
            CreateTable(ReportFont.cPageWidth, 1);
            cCurrentRow = cCurrentTable.AddRow();
            cCurrentRow.Cells[0].Format.Alignment = ParagraphAlignment.Center;
            Paragraph paragraph = cCurrentRow.Cells[0].AddParagraph();
            FormattedText lFormText = paragraph.AddFormattedText("O-Calc® Pro - ADE Review Report");
            lFormText.Bold = true;
            lFormText.Font.Size = Unit.FromPoint(16);
            lFormText.Font.Name = ReportFont.cFontName;
            cCurrentTable.Borders.Visible = false;
            // Inner borders are hidden, and a single box edge is drawn around the whole table from
            // cell (0,0) across all columns and rows.
            cCurrentTable.SetEdge(0, 0, cCurrentTable.Columns.Count, cCurrentTable.Rows.Count, Edge.Box, BorderStyle.Single, 1, Colors.Black);
            cCurrentTable.BottomPadding = Unit.FromInch(0.075);
            cCurrentTable.TopPadding = Unit.FromInch(0.075);
            FinalizeTable(20);
            cDocument.LastSection.AddParagraph("\n");
        }

        /// <summary>
        /// Each call replaces the section's primary footer, which holds the date, the pole file
        /// name and the user name. It then adds an 18-column attribute grid, followed by the
        /// capacity, owner summary, schematic and guy sections in that order.
        /// </summary>
        public override void AddPole(PPLPole pPole, string pPoleName) {
            HeaderFooter lFooter = new HeaderFooter();
            Table lTable = lFooter.AddTable();
            Column lColumn;

            // Three 3.5-inch columns, left-, center- and right-aligned, give a 10.5-inch footer.
            lColumn = lTable.Columns.AddColumn();
            lColumn.Width = Unit.FromInch(3.5);
            lColumn.Format.Alignment = ParagraphAlignment.Left;

            lColumn = lTable.Columns.AddColumn();
            lColumn.Width = Unit.FromInch(3.5);
            lColumn.Format.Alignment = ParagraphAlignment.Center;

            lColumn = lTable.Columns.AddColumn();
            lColumn.Width = Unit.FromInch(3.5);
            lColumn.Format.Alignment = ParagraphAlignment.Right;

            Row lRow = lTable.AddRow();

            lRow.Height = Unit.FromInch(0.125);
            string lPoleName = string.Empty;
            // The footer shows only the file name of the loaded pole path. An exception from the
            // name lookup leaves it blank.
            if (cPPLMain.LoadedPolePath != string.Empty) {
                try {
                    lPoleName = Path.GetFileName(cPPLMain.LoadedPolePath);
                }
                catch { }
            }
            // The date uses the current culture's short date format, and the user name comes from
            // the environment.
            lRow.Cells[0].AddParagraph(DateTime.Now.ToShortDateString());
            lRow.Cells[1].AddParagraph(lPoleName);
            lRow.Cells[2].AddParagraph(Environment.UserName);

            section.Footers.Primary = lFooter;
            section.PageSetup.DifferentFirstPageHeaderFooter = false;
            section.PageSetup.FooterDistance = Unit.FromInch(0.25);


            // The file name of the reporting path is passed to ReportItems. If the name lookup
            // throws, the full path is kept.
            String lFilename = cPPLMain.ReportingLoadedPolePath;

            try {
                lFilename = Path.GetFileName(lFilename);
            }
            catch { }

            PoleLoadInfo lLoadInfo = cPPLMain.CurrentPoleLoadInfo;
            ReportItems lReportItems = new ReportItems(lLoadInfo, cPPLMain, lFilename);

            ReportItems.ReportParameters RP = lReportItems.cReportParameters;

            // 3 × 6 = 18 columns. Each attribute row has six cells three columns wide, alternating
            // a right-aligned label and a yellow centered value.
            int lThirdWayNumbers = 3;
            int lThirdWay = lThirdWayNumbers * 6;

            CreateTable(ReportFont.cPageWidth, lThirdWay);
            cCurrentTable.Format.Font = SmallFont.Clone();
            AddRow(Cell("SAP Asset ID", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_ID, lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Pole Length/Class", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Mfg_Length).ToString("0.#") + "/" + RP.Pole_Class, lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Code", lThirdWayNumbers, JustifyRight),
                Cell("GO 95", lThirdWayNumbers, Yellow, JustifyCenter));

            AddRow(Cell("PM Number", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Aux_Data_1, lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Species", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Species, lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("GO 95 Rule", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Installation_Or_Replacement, lThirdWayNumbers, Yellow, JustifyCenter));

            AddRow(Cell("LAN ID", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Aux_Data_2, lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("G/L Reduction", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Circum_GL_Reduction).ToString("0.###"), lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Construction Grade", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Construction_Grade, lThirdWayNumbers, Yellow, JustifyCenter));

            AddRow(Cell("Notification #", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Aux_Data_5, lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("G/L Circumference", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Circum_GL_Applied).ToString("0.###"), lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Structure Type", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Structure_Type, lThirdWayNumbers, Yellow, JustifyCenter));

            AddRow(Cell("Latitude", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Latitude).ToString(), lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("JP Number", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Aux_Data_4, lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Bending Safety Factor", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Bending_Factor_Of_Safety).ToString("0.##"), lThirdWayNumbers, Yellow, JustifyCenter));

            AddRow(Cell("Longitude", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Longitude).ToString(), lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Elevation", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Elevation).ToString("0.###"), lThirdWayNumbers, Yellow, JustifyCenter),
                Cell("Req Pole Safety Factor", lThirdWayNumbers, JustifyRight),
                Cell((1 / (RP.Pole_Strength_Factor)).ToString("0.##"), lThirdWayNumbers, Yellow, JustifyCenter));

            // The address value spans 3 × 3 = 9 columns, so the row still totals 3 + 9 + 3 + 3 =
            // 18.
            AddRow(Cell("Address", lThirdWayNumbers, JustifyRight),
                Cell(RP.Pole_Aux_Data_6, lThirdWayNumbers * 3, Yellow, JustifyCenter),
                Cell("Vertical Safety Factor", lThirdWayNumbers, JustifyRight),
                Cell((RP.Pole_Vertical_Factor_Of_Safety).ToString("0.##"), lThirdWayNumbers, Yellow, JustifyCenter));

            // Inner borders are hidden before the box edge is drawn, then all borders are turned
            // back on before the table is finished.
            cCurrentTable.Borders.Visible = false;
            cCurrentTable.SetEdge(0, 0, cCurrentTable.Columns.Count, cCurrentTable.Rows.Count, Edge.Box, BorderStyle.Single, 1, Colors.Black);
            cCurrentTable.BottomPadding = Unit.FromInch(0.03);
            cCurrentTable.TopPadding = Unit.FromInch(0.03);
            cCurrentTable.Borders.Visible = true;
            FinalizeTable(20);
            cDocument.LastSection.AddParagraph("\n");
            // The sections are added in this fixed order. The schematic section starts with a page
            // break, so it and the guy table begin on a new page.
            CapacityAndImages(pPole, RP);
            AddLoadSummaryByOwner(lReportItems.cDataSet.Tables["Element"], RP, pPole);
            SchematicViewAndElementInfo(RP, pPole, lReportItems, lLoadInfo);
            GuysAndAnchors(pPole, lReportItems.cDataSet.Tables["Anchor"], lReportItems.cDataSet.Tables["Guy"],lReportItems.cDataSet.Tables["Strut"], RP);
        }

        /// <summary>
        /// Returns the document built so far. After Reset it returns null.
        /// </summary>
        public override Document GetReport() {
            return cDocument;
        }

        /// <summary>
        /// This standalone report always throws here.
        /// </summary>
        public override void ShowReport(PPLMain pPPLMain, PPLPole pPole) {
            throw new NotImplementedException("Report is not REPORT_TYPE.STANDALONE");
        }

        /// <summary>
        /// Drops cPPLMain and the document. The section, table and row cursors keep their old
        /// references until the next CreateReport.
        /// </summary>
        public override void Reset() {
            this.cPPLMain = null;
            this.cDocument = null;
        }

        ParagraphAlignment JustifyLeft = ParagraphAlignment.Left;
        /// <summary>
        /// The document being built. It is created in CreateReport and appended to by every table
        /// method.
        /// </summary>
        Document cDocument;
        PPLMain cPPLMain;
        /// <summary>
        /// Shared table cursor. It is set by CreateTable or a direct AddTable, written to by
        /// AddRow, and cleared by FinalizeTable.
        /// </summary>
        Table cCurrentTable;
        /// <summary>
        /// The row most recently added by AddRow or CreateReport.
        /// </summary>
        Row cCurrentRow;
        /// <summary>
        /// The only section. AddPole reads its page setup and sets its footer, so it must exist
        /// before AddPole runs.
        /// </summary>
        MigraDocCore.DocumentObjectModel.Section section;
        #endregion
    }
}

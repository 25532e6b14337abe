/*
 * Builds a landscape, one-pole header page as a MigraDoc document. CreateReport starts a fresh
 * document with the standard header, the pole location and a blue rule. AddPole then appends a
 * boxed parameter table, a table of loading and clearance results, and any summary notes. Every
 * table goes through shared state: CreateTable sets cCurrentTable, Cell packs loosely typed
 * arguments into a CellDefinition, AddRow lays those cells across merged grid columns, and
 * FinalizeTable sets keep-with and clears the table. CreateReport must run before AddPole.
 * Load-case results are kept in the pole's working data store, so a pole with two loading
 * environments can show both cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;

using PPL_Lib;
using PPL_Lib.Utilities;
using PPL_Lib.DatabaseManagers;
using PPL_Lib.EventManagers;
using PPL_Lib.PPLFramework;

using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Shapes.Charts;

using PPL_CorvusImageViewer;

using Color = MigraDocCore.DocumentObjectModel.Color;
using Font = MigraDocCore.DocumentObjectModel.Font;
using Image = System.Drawing.Image;

namespace OCalcProReporting
{
    /// <summary>
    /// Provides basic reporting functionality for the OCalcPro Application
    /// </summary>
    /// <remarks>
    /// Methods to overwrite in the DLL inherited class:
    /// 
    /// Overwritten String Properties:
    /// public new string Name
    /// public new string Type
    /// 
    /// Overwritten Methods:
    /// public override bool IsApplicable(PPLMain pPPLMain, PPLPole pPole)
    /// public override bool IsApplicableForType(PPLMain.POLE_TYPE pType)
    /// public override void CreateReport(PPLMain pPPLMain, List&lt;FileInfo&gt; pSelectedFiles)
    /// public override void AddPole(PPLPole pPole, string pPoleName);
    /// 
    /// Other functions used either directly or indirectly by the application:
    /// public string ToString()
    /// public Document GetReport()
    /// </remarks>
    public class Report : ReportTemplate
    {
        /// <summary>
        /// Alignments, colors, fonts and modifiers are fields so they can be passed straight into
        /// Cell's params list, which sorts each argument by its runtime type.
        /// </summary>
        private ParagraphAlignment JustifyLeft = ParagraphAlignment.Left;
        /// <summary>
        /// Created by CreateReport, filled by AddPole through cDocument.LastSection, handed out by
        /// GetReport and set back to null by Reset.
        /// </summary>
        private Document cDocument =null;

        /// <summary>
        /// Set only in CreateReport; AddPole, PoleImage and GetUserName read it, so calling them
        /// first would dereference null.
        /// </summary>
        private PPLMain cPPLMain;

        /// <summary>
        /// Declared with new, so code in this class uses this field rather than the base member of
        /// the same name. CreateTable sets it and FinalizeTable nulls it, so only one table is open
        /// at a time.
        /// </summary>
        private new Table cCurrentTable = null;
        /// <summary>
        /// The row AddRow or the summary-note block is currently filling.
        /// </summary>
        private new Row cCurrentRow = null;

        /// <summary>
        /// Holds the section returned by the standard header builder; CreateReport appends the
        /// location text and the rule to it, while later tables go to cDocument.LastSection.
        /// </summary>
        Section section = null;
        #region Cell definition class

        /// <summary>
        /// Carries one cell's text and formatting from Cell to AddRow; cWidthInCells is the number
        /// of grid columns the cell spans.
        /// </summary>
        private class CellDefinition
        {
            public CellDefinition(int pWidthInCells)
            {
                // Cell always builds with width 1 and replaces it only when an int argument is
                // given.
                cWidthInCells = pWidthInCells;
            }
            public bool cFontBold;
            public bool cFontUnderline;
            public bool cFontItalic;

            /// <summary>
            /// Empty by default, so spacer cells given only a width and alignment still get an
            /// empty paragraph.
            /// </summary>
            public string cText = string.Empty;
            public int cWidthInCells = 1;
            /// <summary>
            /// AddRow copies only this font's size and name; bold, italic and underline come from
            /// the separate flags.
            /// </summary>
            public Font cFont = new Font(ReportFont.cFontName, Unit.FromPoint(10));
            /// <summary>
            /// Left at the enum's default value unless an alignment argument is passed to Cell.
            /// </summary>
            public ParagraphAlignment cAllignment;
            
            public Color cTextColor = Colors.Black;
            /// <summary>
            /// White means "no shading": AddRow shades the cell and forces bold text only for other
            /// colors.
            /// </summary>
            public Color cBackgroundColor = Colors.White;
        }

        #endregion


        #region FontModifier class

        /// <summary>
        /// Lets a bold/underline/italic set travel through Cell's object parameters; Cell copies
        /// all three flags at once.
        /// </summary>
        private class FontModifier
        {
            public bool cFontBold;
            public bool cFontUnderline;
            public bool cFontItalic;

            public FontModifier(bool pFontBold, bool pFontUnderline, bool pFontItalic)
            {
                cFontBold = pFontBold;
                cFontUnderline = pFontUnderline;
                cFontItalic = pFontItalic;
            }
        }
        #endregion

        #region TextColor class

        /// <summary>
        /// Wraps a Color so Cell can tell a text color from a background color, because a bare
        /// Color argument is taken as the background.
        /// </summary>
        private class TextColor
        {
            public Color cColor = Colors.Black;

            public TextColor(Color pColor)
            {
                cColor = pColor;
            }
        }
        #endregion



        /// <summary>
        /// Describes one column of a detail table: its data name, header text, width multiplier,
        /// number format, alignment and whether zeros print blank.
        /// </summary>
        public class DetailLoadColumn
        {
            public string ColumnTableName;

            protected string cColumnHeaderName = string.Empty;
            public string ColumnHeaderName
            {
                get
                {
                    // Headers with units get a line break before the parenthesis, e.g. "Load
                    // (lbs)" reads back as "Load\n(lbs)"; Replace affects every " (" in the
                    // header.
                    if (cColumnHeaderName.Contains("("))
                    {
                        //break rule. So that the title isn't on the same line as the units.
                        string newTitle = cColumnHeaderName.Trim().Replace(" (", "\n(");
                        return newTitle;
                    }
                    else
                    {
                        return cColumnHeaderName;
                    }
                }
                // The raw text is stored; the line break is only added on read.
                set  { cColumnHeaderName = value; }
            }

            public int ColumnSizeMultiplier;
            public string StringFormat;
            public ParagraphAlignment ColumnAlignment;

            public bool BlankIfZero;

            /// <summary>
            /// Copies the backing field rather than the getter, so the line break is not baked into
            /// the clone. BlankIfZero comes from the argument (default false), not from this
            /// column.
            /// </summary>
            public DetailLoadColumn Clone(bool pBlankIfZero = false)
            {
                DetailLoadColumn newColumn = new DetailLoadColumn();

                newColumn.BlankIfZero = pBlankIfZero;
                newColumn.ColumnTableName = ColumnTableName;
                newColumn.cColumnHeaderName = cColumnHeaderName;
                newColumn.ColumnSizeMultiplier = ColumnSizeMultiplier;
                newColumn.StringFormat = StringFormat;
                newColumn.ColumnAlignment = ColumnAlignment;
                return newColumn;
            }
        }

        /// <summary>
        /// Collects all notes below the specified element.
        /// </summary>
        /// <param name="pElem"></param>
        /// <param name="pNotes"></param>
        private void GetNotes(PPLElement pElem, List<PPLNotes> pNotes)
        {
            // Walks the tree depth-first, adding the element itself before its children. Results
            // are appended to pNotes, which is not cleared and must not be null.
            if (pElem is PPLNotes)
            {
                pNotes.Add(pElem as PPLNotes);
            }

            foreach (var lChild in pElem.Children)
            {
                GetNotes(lChild, pNotes);
            }
        }

        /// <summary>
        /// Splits a label into words at spaces, underscores and capital letters.
        /// </summary>
        /// <param name="pLabel"></param>
        /// <returns></returns>
        private string ScrubLabel(string pLabel)
        {
            // lFirst is true right after a separator or a capital letter, which suppresses the
            // space before the next capital. For example, "PoleHeight_Ft" becomes "Pole Height
            // Ft", and a run of capitals such as "ABC" stays "ABC"; digits count as ordinary
            // characters.
            bool lFirst = true;

            System.Text.StringBuilder scrubed = new System.Text.StringBuilder();
            foreach (var ch in pLabel)
            {
                if (ch == ' ' || ch == '_')
                {
                    scrubed.Append(' ');
                    lFirst = true;
                }
                else if ((ch >= 'A') && (ch <= 'Z'))
                {
                    if (!lFirst) scrubed.Append(' ');
                    scrubed.Append(ch);
                    lFirst = true;
                }
                else
                {
                    scrubed.Append(ch);
                    lFirst = false;
                }
            }


            return scrubed.ToString();
        }

        /// <summary>
        /// Writes the first pole image to a temporary file and returns its path.
        /// </summary>
        /// <returns></returns>
        private string PoleImage()
        {
            // The image always goes to the same temp file, so each call replaces the last one. A
            // failed delete is ignored.
            string lPath = Path.GetTempPath() + "OCalc_Pole_Image.jpg";
            try
            {
                PPLMain.FileDelete(lPath);
            }
            catch 
            {
            }

            // Only the pole's first image (index 0) is used.
            int lIndex = 0;
            
            // The output is always 480 by 480 pixels; the source is stretched to fill it whatever
            // its aspect ratio.
            int lWidth = 480;
            int lHeight = 480;
            
            
            RectangleF lMoveRect = new RectangleF(0,0, lWidth, lHeight);

            // With no current pole the image step is skipped, and the result depends only on
            // whether a file exists at the temp path.
            PPLPole lPole = this.cPPLMain.GetPole();
            if (lPole != null)
            {
                if (lPole.cImages.cImages.Count > lIndex)
                {
                    PPLPole.PoleImageSet.PoleImage lImage = lPole.cImages.cImages[lIndex];
                    using (Image lOrigonal = CorvusBitmap.FromFile(lImage.cImagePath))
                    {
                        int lIndexDot = lImage.cImagePath.LastIndexOf('.');
                        // The marks file sits beside the image with an .imcl extension, e.g.
                        // "p1.jpg" pairs with "p1.imcl".
                        string lMarksFile = lImage.cImagePath.Substring(0, lIndexDot) + ".imcl";
                        if (File.Exists(lMarksFile))
                        {
                            // Any read or parse error in the marks file is swallowed, and the
                            // image is then drawn unrotated.
                            try
                            {
                                using (StreamReader lReader = new StreamReader(lMarksFile))
                                {
                                    // Only the first line is read; it must split into 6 or 8
                                    // comma-separated numbers, and only the first six are used, as
                                    // three X/Y points.
                                    string lFirst = lReader.ReadLine();
                                    var lPoints = lFirst.Split(',');
                                    if ((lPoints.Length == 6) || (lPoints.Length == 8))
                                    {
                                        PointF lZeroPole = default(PointF);
                                        PointF lToTop = default(PointF);
                                        PointF lPowerSide = default(PointF);

                                        lZeroPole.X = (float)Convert.ToDouble(lPoints[0]);
                                        lZeroPole.Y = (float)Convert.ToDouble(lPoints[1]);

                                        lToTop.X = (float)Convert.ToDouble(lPoints[2]);
                                        lToTop.Y = (float)Convert.ToDouble(lPoints[3]);

                                        lPowerSide.X = (float)Convert.ToDouble(lPoints[4]);
                                        lPowerSide.Y = (float)Convert.ToDouble(lPoints[5]);

                                        // The rotation comes from the first negative coordinate
                                        // found, in this order: zero-pole X, zero-pole Y,
                                        // power-side X. For example, zero-pole (-5, 10) gives 90
                                        // degrees; no negatives gives 0.
                                        int lRotate = 0;
                                        if (lZeroPole.X < 0)
                                        {
                                            lRotate = 90;
                                        }
                                        else if (lZeroPole.Y < 0)
                                        {
                                            lRotate = 180;
                                        }
                                        else if (lPowerSide.X < 0)
                                        {
                                            lRotate = 270;
                                        }

                                        // watch for non-geometric aspact ratios
                                        switch (lRotate)
                                        {
                                            case 90:
                                                 // RotateFlip changes the loaded image in place, so
                                                 // the DrawImage below uses the rotated pixels.
                                                 lOrigonal.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                                break;

                                            case 180:
                                                lOrigonal.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                                break;
                                            case 270:
                                                 lOrigonal.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                                break;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }


                        // The canvas size comes from lMoveRect, i.e. the fixed 480 by 480 above.
                        using (Bitmap lFinal = new Bitmap((int)lMoveRect.Width, (int)lMoveRect.Height))
                        {
                            try
                            {
                                using (Graphics gfx = Graphics.FromImage(lFinal))
                                {
                                    if (lOrigonal != null)
                                    {
                                        // The drawn canvas is saved as JPEG; any drawing or saving
                                        // exception returns an empty string.
                                        gfx.DrawImage(lOrigonal, 0, 0, lWidth, lHeight);
                                        lFinal.Save(lPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    }
                                }
                            }
                            catch
                            {
                                return string.Empty;
                            }
                        }
                    }
                }
                else
                {
                    return string.Empty;
                }
            }

            // A path is returned only when the file really exists; otherwise the result is an
            // empty string.
            if (File.Exists(lPath))
            {
                return lPath;
            }

            return string.Empty;
        }

        /// <summary>
        /// Arguments are sorted by type, so their order is free, except that a later argument of
        /// the same type overrides an earlier one. Types not listed are ignored. Numbers meant as
        /// text must be passed as strings, because an int sets the width.
        /// </summary>
        private CellDefinition Cell(params object[] pParams)
        {
            CellDefinition lCell = new CellDefinition(1);
            foreach (var lParam in pParams)
            {
                // An int is the number of grid columns the cell spans; AddRow turns it into
                // MergeRight.
                if (lParam is int)
                {
                    lCell.cWidthInCells = (int)lParam;
                }
                else if (lParam is string)
                {
                    double lValue = 0;
                    string lStr = (string)lParam;

                    // Only strings longer than 8 characters, or starting with a double quote, are
                    // reformatted. A long numeric one becomes
                    // scientific notation, e.g. "123456.789" becomes "1.23e+5". Wrapping text in
                    // double quotes keeps it as is and strips the quotes, which is why the
                    // free-text field values passed below are quoted.
                    if ((lStr.Length > 8) || lStr.StartsWith("\""))
                    {
                        // The surrounding quotes are removed whatever the length.
                        if ((lStr.Length > 1) && lStr.StartsWith("\"") && lStr.EndsWith("\""))
                        {
                            // display as is
                            lStr = lStr.Substring(1, lStr.Length - 2);
                        }
                        else if (Double.TryParse(lStr, out lValue))
                        {
                            // Negative values keep one mantissa decimal, the rest two; e.g.
                            // "-123456.789" becomes "-1.2e+5". Strings of up to 8 characters, such
                            // as "12345.67", are never reformatted.
                            if (lValue < 0)
                            {
                                lStr = lValue.ToString("0.0e+0"); // large and small values
                            }
                            else
                            {
                                lStr = lValue.ToString("0.00e+0"); // large and small values
                            }
                        }
                    }

                    // Long strings that are neither quoted nor numeric are kept unchanged.
                    lCell.cText = lStr;
                }
                else if (lParam is Color)
                {
                    // A bare Color sets the cell background; AddRow also bolds the text of any
                    // cell whose background is not white.
                    lCell.cBackgroundColor = (Color)lParam;
                }
                else if (lParam is ParagraphAlignment)
                {
                    lCell.cAllignment = (ParagraphAlignment)lParam;
                }
                else if (lParam is Font)
                {
                    lCell.cFont = (Font)lParam;
                }
                else if (lParam is FontModifier)
                {
                    // All three flags are overwritten together, so passing Bold also clears
                    // underline and italic.
                    FontModifier lMod = (FontModifier)lParam;
                    lCell.cFontBold = lMod.cFontBold;
                    lCell.cFontUnderline = lMod.cFontUnderline;
                    lCell.cFontItalic = lMod.cFontItalic;
                }
                else if (lParam is TextColor)
                {
                    lCell.cTextColor = ((TextColor)lParam).cColor;
                }
            }

            return lCell;
        }

        /// <summary>
        /// Creates a new table in the last section with equally sized columns.
        /// </summary>
        /// <param name="pWidth"></param>
        /// <param name="pColumns"></param>
        private void CreateTable(double pWidth, int pColumns)
        {
            // Starts a new table in the last section and replaces cCurrentTable without finalizing
            // an earlier one. Columns share the width equally, e.g. 10 inches over 11 columns
            // gives about 0.91 inch each.
            cCurrentTable = cDocument.LastSection.AddTable();
            for (int x = 0; x < pColumns; x++)
            {
                cCurrentTable.AddColumn(new Unit(pWidth / pColumns,
                    UnitType.Inch));
            }
        }
        /// <summary>
        /// Keeps the first row on the same page as up to pKeepWith following rows, capped at
        /// Rows.Count - 1. The table must already have at least one row, because Rows[0] is read.
        /// </summary>
        private void FinalizeTable(int pKeepWith=20)
        {
            
            cCurrentTable.Rows[0].KeepWith = Math.Min(pKeepWith, cCurrentTable.Rows.Count-1);

            // Cleared so the next table must start with CreateTable.
            cCurrentTable = null;
        }

        /// <summary>
        /// Places the cells left to right, starting each at the grid index after the previous
        /// cell's span. For example, widths 2, 2, 1, 3, 3 start at columns 0, 2, 4, 5 and 8. The
        /// widths must add up to no more than the table's column count.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Tables.Table AddRow(params CellDefinition[] pItems)
        {
            int lTotalWidth = 0;
            foreach (CellDefinition lDef in pItems)
            {
                lTotalWidth += lDef.cWidthInCells;
            }
            cCurrentRow = cCurrentTable.AddRow();
            int i = 0;

            foreach (CellDefinition lCell in pItems)
            {
                if (lCell.cWidthInCells > 1)
                {
                    cCurrentRow[i].MergeRight = lCell.cWidthInCells - 1;
                }
                Paragraph lPara = cCurrentRow[i].AddParagraph();
                FormattedText lText = lPara.AddFormattedText(lCell.cText);

                // Bold here is the cell's own flag; it is forced on below for shaded cells.
                lText.Bold = lCell.cFontBold;
                lText.Italic = lCell.cFontItalic;
                if (lCell.cFontUnderline)
                {
                    lText.Underline = Underline.Single;
                }
                // Only size and name are taken from the cell font, overriding the table-level font
                // for this text.
                lText.Font.Size = lCell.cFont.Size;
                lText.Font.Name = lCell.cFont.Name;

                // A non-white background both shades the cell and forces bold text, which is why
                // value cells with Yellow appear bold.
                if (lCell.cBackgroundColor != Colors.White)
                {
                    cCurrentRow[i].Shading.Color = lCell.cBackgroundColor;
                    lText.Bold = true;
                }

                // Underline is set explicitly either way, so cells without the flag always end up
                // with none.
                if (lCell.cFontUnderline)
                {
                    lText.Underline = Underline.Single;
                }
                else
                {
                    lText.Underline = Underline.None;
                }

                lText.Color = lCell.cTextColor;

                // Alignment is set on the cell's format, so it applies to the merged span.
                cCurrentRow[i].Format.Alignment = lCell.cAllignment;
                // Advancing by the span keeps the next cell clear of the columns merged into this
                // one.
                i += lCell.cWidthInCells;
            }
            // Returns the table for chaining; the callers here ignore it.
            return cCurrentTable;
        }


        //create color-coded text based on TX values.
        private TextColor GetColorFromValueAndTolerance(double pValue, double pToleranceGreen, double pToleranceYellow, double pToleranceOrange)
        {
            //green cell - adequate
            if (pValue < pToleranceGreen)
            {
                // The bands use strict less-than and are checked in order, so the tolerances must
                // ascend. With 50, 75 and 100, a value of 75 gives DarkOrange and 100 gives
                // DarkRed.
                return new TextColor(Colors.DarkGreen);
            }
                //yellow cell - near capacity //orange cell - at capacity
            else if (pValue < pToleranceYellow) 
            {
                return new TextColor(Colors.Goldenrod);
            }
            else if (pValue < pToleranceOrange)
            {
                return new TextColor(Colors.DarkOrange);
            }
            //red cell - overloaded
            else
            {
                return new TextColor(Colors.DarkRed);
            }
        }

        /// <summary>
        /// Same bands as the color method, as words; e.g. 60 with 50, 75 and 100 gives "Near
        /// Capacity".
        /// </summary>
        private string GetNameFromValueAndTolerance(double pValue, double pToleranceGreen, double pToleranceYellow, double pToleranceOrange)
        {
            if (pValue < pToleranceGreen)
            {
                return "Adequate";
            }
            else if (pValue < pToleranceYellow)
            {
                return "Near Capacity";
            }
            else if (pValue < pToleranceOrange)
            {
                return "At Capacity";
            }
            else
            {
                return "Inadequate";
            }
        }

        private Color GetGuyColorFromStatus(string pGuyStatus)
        {
            Color lColor = Colors.Green;
            Color lRed = Colors.Red;
            Color lOrange = Colors.Orange;
            Color lPurple = Colors.Magenta;
            // Matching ignores case because of ToUpper, but only these exact texts match; "NEAR
            // CAP" must be written that way, and anything else gives black.
            switch (pGuyStatus.ToUpper())
            {
                case "ADEQUATE": lColor = Colors.Green;
                    break;
                case "INADEQUATE": lColor = Colors.Red;
                    break;
                case "NEAR CAP": lColor = Colors.Orange;
                    break;
                // "At capacity" maps to magenta, held in lPurple.
                case "AT CAPACITY": lColor = lPurple;
                    break;
                default: lColor = Colors.Black;
                    break;
            }
            return lColor;
        }

        /// <summary>
        /// Measures in inches with a PdfSharpCore measure context, so cellWidth must also be in
        /// inches.
        /// </summary>
        private string AddEllipses(string sInputString, Font textFont, double cellWidth)
        {
            PdfSharpCore.Drawing.XSize size;
            string newString = string.Empty;

            TextMeasurement measurer = new TextMeasurement(PdfSharpCore.Drawing.XGraphics.CreateMeasureContext(new PdfSharpCore.Drawing.XSize(1, 1), PdfSharpCore.Drawing.XGraphicsUnit.Point, PdfSharpCore.Drawing.XPageDirection.Downwards), textFont);

            // Width is compared first against the full text; if it fits, no trimming happens.
            size = measurer.MeasureString(sInputString, UnitType.Inch);
            //size.Height  = cell height 
            //size.Width = cell width

            //If text string won't fit, add ellipses;
            if (cellWidth <= size.Width)
            {
                // Shortens the text one character at a time and adds three '•' marks. The first
                // candidate that fits with 0.15 inch to spare is returned. For example, "Guy
                // Anchor" may become "Guy Anch•••".
                char[] charArray = sInputString.ToCharArray();
                int stringLength = sInputString.Length;

                //Slowly decrease text string one char. at a time and add elipses
                for (int j = stringLength; j >= 0; j--)
                {
                    // j starts at the full length, so the first candidate is the whole text plus
                    // the marks.
                    newString = sInputString.Substring(0, j);

                    for (int i = 0; i < (3); i++)
                    {
                        newString += '•';  //ellipses char.
                    }

                    size = measurer.MeasureString(newString, UnitType.Inch);

                    if ((size.Width + .15) < cellWidth)
                        return newString;
                }
            }

            // If the text fit from the start, newString is still empty and the input comes back.
            // If no candidate fit, the last one tried, the three marks alone, is returned.
            if (newString != string.Empty)
                return newString;
            else
                return sInputString;
        }

        //-------------------------------------------------------------
        /// <summary>
        /// Sets some defaults for the document
        /// </summary>
        private void SetDocumentStyles()
        {
            // Changing the Normal style sets the default font for every paragraph that sets no
            // font of its own.
            Style style = cDocument.Styles["Normal"];

            style.Font.Name = ReportFont.cFontName;
            style.Font.Size = new MigraDocCore.DocumentObjectModel.Unit(10, UnitType.Point);

        }

        //---------------------------------------------------------------



        private string ScrubOwner(string pInput)
        {
            // The test runs on an uppercased, trimmed copy, but a non-placeholder input is
            // returned exactly as given. " <undefined> " yields an empty string; "Utility Co"
            // comes back unchanged.
            string lScrubed = pInput.ToUpper().Trim();

            if ((lScrubed.StartsWith("<")) && (lScrubed.EndsWith(">")) && (lScrubed.Contains("UND")))
            {
                // <UNDEFINED> 
                return string.Empty;
            }
            return pInput;
        }



        #region Overwritten properties


        /// <summary>
        /// Gets the number of subtypes of this report type that are currently defined
        /// </summary>
        public override int SubtypesCount
        {
            get
            {
                // With no subtypes, SubtypeIndex stays 0 and Name takes its first case.
                return 0;
            }
        }


        /// <summary>
        /// Returns the report type
        /// </summary>
        public override REPORT_TYPE Type
        {
            get
            {
                // The per-pole type goes with ShowReport below, which always throws.
                return REPORT_TYPE.PER_POLE;
            }
        }

        /// <summary>
        /// Gets the name of the report, displayed to the user. See <see cref="Description">Description</see>
        /// for a longer description of the report. If <see cref="SubtypesCount">SubtypesCount</see>
        /// is greater than 0, returns the subtype name.
        /// </summary>
        public override string Name
        {
            get
            {
                // Any index other than 0 shows "Error".
                switch (SubtypeIndex)
                {
                    case 0:
                        return "TELSANIX Header Page";
                    default:
                        return "Error";
                }
            }
        }

        /// <summary>
        /// Gets the description of the report, displayed to the user. If <see cref="SubtypesCount">SubtypesCount</see>
        /// is greater than 0, this is the longer description of the subtype.
        /// </summary>
        public override string Description
        {
            get
            {
                // The description is the name itself.
                return Name;
            }
        }

        #endregion
        #region Overwritten methods

        /// <summary>
        /// Converts this report type to a string, for use in UI controls.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;

        }

        /// <summary>
        /// The report applies to every pole except lattice structures, unless filtered.
        /// </summary>
        public override bool IsApplicable(PPLMain pPPLMain, PPLPole pPole)
        {
            // Filtered comes from the base class; when set, the report applies to nothing.
            if (Filtered)
            {
                return false;
            }
            // Lattice structures are excluded by runtime type; all other poles qualify.
            return !(pPole is PPLLatticeStructure);
        }

        /// <summary>
        /// The report applies to every pole type except lattice structures, unless filtered.
        /// </summary>
        public override bool IsApplicableForType(PPLMain.POLE_TYPE pType)
        {
            if (Filtered)
            {
                return false;
            }
            // Same rule as IsApplicable, but by pole type enum.
            return !(pType == PPLMain.POLE_TYPE.LATTICE);
        }



        /// <summary>
        /// Called once per document creation to create a report for the specified pole. If the
        /// specified document model does not have a Name, the AddPole and GetReport functions
        /// are called twice. The first time, the report is created to get the caption. The second
        /// time, the report is created for real.
        /// </summary>
        /// <param name="pPPLMain">The global PPLMain defining what objects are in OCalcPro UI right now.
        /// This is useful if you are building extensions that run from other functions after the
        /// report is completed.</param>
        /// <param name="pSelectedFiles"></param>
        public override void CreateReport(PPLMain pPPLMain, List<FileInfo> pSelectedFiles)
        {
            // Stored for AddPole, which reads load info and working data through it.
            cPPLMain = pPPLMain;
            // A new document each call, so content from a previous run is dropped.
            cDocument = new Document();

            // The header builder returns the section whose last paragraph receives the location
            // line below.
            section = cPPLMain.BuildStandardReportHeader(cDocument, "TELSANIX Header Page", true);

            // Elevation is converted from meters to feet and rounded to 2 decimals, e.g. 100 m
            // gives 328.08.
            double convertedElavation = Math.Round(PPLGridModel.Attribute.MetersToFeet(cPPLMain.cCurrentGroundlineElement.cPoleLocation.Elevation), 2);
            
            // Latitude and longitude use default ToString with no rounding; fields are separated
            // by two spaces.
            string headerInformation = "Latitude:" +  cPPLMain.cCurrentGroundlineElement.cPoleLocation.Latitude.ToString();
            headerInformation = headerInformation + "  Longitude:" + cPPLMain.cCurrentGroundlineElement.cPoleLocation.Longitude.ToString();
            headerInformation = headerInformation + "  Elevation:" + convertedElavation.ToString();
            // Appended to the header's last paragraph, so the location shares that paragraph.
            section.LastParagraph.AddFormattedText(headerInformation);

            // Landscape leaves room for the 11- and 10-column tables that follow.
            section.PageSetup.Orientation = Orientation.Landscape;


            Paragraph par = null;
                
                // A paragraph holding a newline with a 0.025 inch blue top border serves as a rule
                // under the header.
                par = section.AddParagraph("\n");
                par.Format.Borders.Top.Color = Colors.Blue;

                par.Format.Borders.Top.Width = new Unit(.025, UnitType.Inch);
        }


        public override void AddPole(PPLPole pPole, string pPoleName)
        {

                // Only the file name of the loaded pole path is passed on; if GetFileName throws,
                // the full value is kept.
                string lFileName = cPPLMain.ReportingLoadedPolePath;

            try
            {
                lFileName = Path.GetFileName(lFileName);
            }
            catch { }

            // ReportItems gathers the pole's parameters; cReportParameters supplies every value
            // and label in the first table.
            ReportItems lModel = new ReportItems(cPPLMain.CurrentPoleLoadInfo,cPPLMain, lFileName);
            



            ReportItems.ReportParameters cReportParameters = lModel.cReportParameters;


            //First column
            int Col1 = 2;

            //Second column
            int Col2 = 2;

            //Third column
            int Col3 = 1;

            //Fourth column
            int Col4 = 3;

            //Fifth column
            int Col5 = 3;

          

            // A code of "N/A" is replaced by the report's fixed practice label; the Extra Heavy
            // case below sets the same label.
            string Col4Practice = cReportParameters.Pole_Code;
            if (Col4Practice == "N/A")
            {
                Col4Practice = "TELSANIX";

            }

            // The case name, district and grade default from the current environment and
            // parameters; the checks below may override them.
            string lCaseName = cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueAndConvertToString("Name");
            string Col2Practice = cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueAndConvertToString("District");
            string Col3Practice = cReportParameters.Pole_Construction_Grade.ToString();

            // Any case name containing "Extra Heavy" overrides both the loading district and the
            // governing code.
            if (lCaseName.Contains("Extra Heavy Loading"))
            {
                Col2Practice = "Extra Heavy";
                Col4Practice = "TELSANIX";
            
            }
            else if (lCaseName.Contains("Known Local Wind"))
            {
                // Builds the district text from the altitude marker and wind speed. A name with
                // "<=3000" and speed "90" gives "Known Local Wind <=3000ft 90 MPH"; with no marker
                // there is a double space.
                string lCurrentEnvironmentName = "";

                if (lCaseName.Contains(">3000"))
                {
                    lCurrentEnvironmentName = ">3000ft";
                }
                if (lCaseName.Contains("<=3000"))
                {
                    lCurrentEnvironmentName = "<=3000ft";
                }

                Col2Practice = "Known Local Wind " + lCurrentEnvironmentName + " " +
                    cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueAndConvertToString("Wind Speed") + " MPH";

                //Construction practice
                if (lCaseName.Contains("Grade A"))
                {
                    // Both grade tests run, so a name containing both "Grade A" and "Grade B" ends
                    // with "B".
                    Col3Practice = "A";
                }
                 if (lCaseName.Contains("Grade B"))
                {
                    Col3Practice = "B";
                }

            }
            



            // Five groups of 2, 2, 1, 3 and 3 give an 11-column grid: a left label/value block, a
            // one-column spacer, and a right label/value block.
            Col1 = 2;

            CreateTable(ReportFont.cPageWidth, Col1 + Col2+Col3+Col4+Col5);
            
            // A clone, so this table's font format does not share the SmallFont instance with
            // other tables.
            cCurrentTable.Format.Font = SmallFont.Clone();
            
                
                // Values are wrapped in quotes so Cell shows them verbatim even when long or
                // numeric. Yellow shading makes them bold. The first right-hand cell spans all six
                // right columns as a title.
                AddRow(
                Cell("Structure ID: ", Col1, JustifyRight),
                Cell("\"" + cReportParameters.Pole_ID + "\"", Col2, Yellow, ParagraphAlignment.Center),
                Cell(Col3, JustifyLeft),
                Cell("Analysis Performed", Col4+Col5, JustifyCenter)
                );

                AddRow(
               Cell(
                   cReportParameters.Pole_Aux_Data_1_Label + ": ", Col1, JustifyRight),
               Cell(
                   "\"" + cReportParameters.Pole_Aux_Data_1 + "\"", Col2, Yellow, ParagraphAlignment.Center),
               Cell( Col3, JustifyLeft),
               Cell(
                   "Governing Code/Standard: ", Col4, JustifyRight),
               Cell(
                   Col4Practice, Col5, Yellow, ParagraphAlignment.Center)


               );

                AddRow(
                Cell(
                    cReportParameters.Pole_Aux_Data_2_Label + ": ", Col1, JustifyRight),
                Cell(
                    "\"" + cReportParameters.Pole_Aux_Data_2 + "\"", Col2, Yellow, ParagraphAlignment.Center),
                Cell(Col3, JustifyLeft),
                Cell("Governing Loading District: ", Col4, JustifyRight),
                Cell(
                    Col2Practice, Col5, Yellow, ParagraphAlignment.Center)
                );

                AddRow(
                     Cell(
                         cReportParameters.Pole_Aux_Data_3_Label + ": ", Col1, JustifyRight),
                     Cell(
                         "\"" + cReportParameters.Pole_Aux_Data_3 + "\"", Col2, Yellow, ParagraphAlignment.Center),
                     Cell(Col3, JustifyLeft),
                     Cell("Construction Grade: ", Col4, JustifyRight),
                     Cell(
                         Col3Practice, Col5, Yellow, ParagraphAlignment.Center)

                     );
                AddRow(
                     Cell(
                         cReportParameters.Pole_Aux_Data_4_Label + ": ", Col1, JustifyRight),
                     Cell(
                         "\"" + cReportParameters.Pole_Aux_Data_4 + "\"", Col2, Yellow, ParagraphAlignment.Center),
                     Cell(Col3, JustifyLeft),
                     Cell("Load Analysis: ", Col4, JustifyRight),
                     Cell("Detailed", Col5, Yellow, ParagraphAlignment.Center
                         ));
                
                AddRow(
                     Cell(
                         cReportParameters.Pole_Aux_Data_7_Label + ": ", Col1, JustifyRight),
                     Cell(
                         "\"" + cReportParameters.Pole_Aux_Data_7 + "\"", Col2, Yellow, ParagraphAlignment.Center),
                     Cell(Col3, JustifyLeft),
                     Cell(
                         "Clearance Analysis: ", Col4, JustifyRight),
                     Cell("Simple", Col5, Yellow, ParagraphAlignment.Center
                         )
                );
                // The code's first letter, after trimming and uppercasing, picks the label, e.g. "
                // new" gives "N = New Construction/As-Built". Any other start gives "U = Unknown".
                string lCodeAbr = "U = Unknown";
                string lCHSCode = cReportParameters.Pole_Aux_Data_6.Trim().ToUpper();

                if (lCHSCode.StartsWith("D"))
                {
                    lCodeAbr = "D = Design Prelimary";
                }
                else if (lCHSCode.StartsWith("E"))
                {
                    lCodeAbr = "E = Existing Construction";
                }
                else if (lCHSCode.StartsWith("N"))
                {
                    lCodeAbr = "N = New Construction/As-Built";
                }
                
                // The user name comes from the pole's "Loader" entry or the OS user; see
                // GetUserName.
                AddRow(Cell(
                         "Calcs Performed by: ", Col1, JustifyRight),
                         Cell(
                         GetUserName(), Col2, Yellow, ParagraphAlignment.Center),
                         Cell(Col3, JustifyLeft),
                         Cell(
                         cReportParameters.Pole_Aux_Data_6_Label + ": ", Col4, JustifyRight),

                     Cell(lCodeAbr, Col5, Yellow, ParagraphAlignment.Center
                         ));


                // The last two rows fill the spacer and right block with one empty 7-column cell,
                // so the right-hand box leaves them out.
                AddRow(
                    Cell(
                        cReportParameters.Pole_Aux_Data_5_Label + ": ", Col1, JustifyRight),
                    Cell(
                        "\"" + cReportParameters.Pole_Aux_Data_5 + "\"", Col2, Yellow, ParagraphAlignment.Center),
                    Cell(Col3 + Col4 + Col5, JustifyLeft)
                 );

                AddRow(
                    Cell(cReportParameters.Pole_Aux_Data_8_Label + ": ", Col1, JustifyRight),
                    Cell("\"" + cReportParameters.Pole_Aux_Data_8 + "\"", Col2, Yellow, ParagraphAlignment.Center),
                    Cell(Col3 + Col4 + Col5, JustifyLeft)
                 );

                // SetEdge takes start column, start row, column count and row count. The nine rows
                // get a box around columns 0-3 on all rows and a box around columns 5-10 on the
                // first 7 rows (Rows.Count - 2). A third box sets off the title row.
                cCurrentTable.Borders.Visible = false;
                cCurrentTable.SetEdge(0, 0, Col1 + Col2, cCurrentTable.Rows.Count, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(Col1 + Col2 + Col3,
                    0, Col4 + Col5, cCurrentTable.Rows.Count - 2, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);

                cCurrentTable.SetEdge(Col1 + Col2 + Col3,
                    0, Col4 + Col5, 1, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);



                // Small top and bottom padding keeps the nine rows compact.
                cCurrentTable.BottomPadding = Unit.FromInch(.03);
                cCurrentTable.TopPadding = Unit.FromInch(.03);
                // Keep-with becomes min(20, 8) = 8, so the whole table stays on one page.
                FinalizeTable();
                cDocument.LastSection.AddParagraph("\n");

            // The summed MCU decides the loading result: 99.9 passes and 100 fails.
            double MCU = cReportParameters.Sum_MCU;

            string lCaseResult = cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment.GetValueAndConvertToString("Name");
            PPLEnvironment lCase = cPPLMain.CurrentPoleLoadInfo.cLAC.cEnvironment;

            // lColorOutput is the color word stored in the data store, lColorOutput2 the display
            // color; lResult2 and lColor2 hold the clearance result, which defaults to pass.
            string lResult1 = "Pass";
            string lResult2 = "Pass";
            Color lColor2 = Green;
            string lColorOutput = "Green";
            Color lColorOutput2 = Green;
            if (MCU >= 100)
            {
                lResult1 = "Fail";
                lColorOutput = "Red";
                lColorOutput2 = Red;
            }
            // The display name from GetCaseName, e.g. "GO 95 Heavy", is also the prefix of this
            // case's data-store keys.
            lCaseResult = GetCaseName(lCase);
            
            // Any child note whose name contains "CLEARANCE ANALYSIS", in any case, and whose
            // "Grid" value contains "Fail", with that exact case, flips the clearance result to a
            // red Fail.
            foreach (var lChild in pPole.Children)
            {
                if ((lChild is PPLNotes) && (lChild.DisplayedName(PPLElement.DISPLAY_NAME_MODE.RAW).ToUpper().Contains("CLEARANCE ANALYSIS")))
                {
                    PPLNotes note = lChild as PPLNotes;

                    string gridInformation = note.GetValueString("Grid");
                    if(gridInformation.Contains("Fail")){
                        lResult2 = "Fail";
                        lColor2 = Red;
                    }
                }


                

            }


            // The result grid has 10 columns: case 4, MCU 1, result 1, spacer 1, location 2,
            // clearance result 1.
            int CTCol = 4;
            int CTCol2 = 1;
            int CTCol3 = 1;
            int CTCol4 = 1;
            int CTCol5 = 2;
            int CTCol6 = 1;

            int Loading = CTCol2 + CTCol3;

            CreateTable(ReportFont.cPageWidth, CTCol + Loading + CTCol4 + CTCol5 + CTCol6);

                cCurrentTable.Format.Font = SmallFont.Clone();

                // Counts the pole's environment children, which selects between the single-case
                // and two-case layouts.
                int lNumberofLoadings = 0;
                foreach (var lChild in pPole.Children)
                {
                    if (lChild is PPLEnvironment)
                        lNumberofLoadings++;
                }

                // With one environment, or more than two, only the current case is shown. The
                // stored slots are reset first, so a later two-case run does not reuse old names.
                if ((lNumberofLoadings == 1) || (lNumberofLoadings > 2))
                {
                    ResetDataStore(pPole);

                    // The title row spans the loading block, the spacer and the clearance block.
                    AddRow(
                    Cell("Loading Results", CTCol + Loading, JustifyCenter),
                    Cell(string.Empty, CTCol4, JustifyLeft),
                    Cell("Clearance Results", CTCol5 + CTCol6, JustifyCenter)
                        );

                    AddRow(
                    Cell("Load Case", CTCol, JustifyCenter),
                    Cell("MCU%", CTCol2, JustifyCenter), Cell("Result", CTCol3, JustifyCenter),
                    Cell(string.Empty, CTCol4, JustifyCenter), //Don't change
                    Cell("Location", CTCol5, JustifyCenter), Cell("Result", CTCol6, JustifyCenter)
                    );

                    // The result cell passes White as its background, so it is not shaded; the
                    // text is bold through Bold and colored through TextColor.
                    AddRow(
                    Cell(lCaseResult, CTCol, JustifyCenter),
                    Cell(MCUToString(MCU), CTCol2, Bold, JustifyCenter),
                    Cell(lResult1, CTCol3, White, JustifyCenter, Bold, new TextColor(lColorOutput2)),
                    Cell(string.Empty, CTCol4, JustifyCenter),
                    Cell("At Pole", CTCol5, JustifyCenter), Cell(lResult2, White, CTCol6, JustifyCenter, Bold, new TextColor(lColor2))
                    );

                // Boxes the loading block over all three rows, then the title row and the
                // column-header row, and draws dividers after the case and MCU columns on rows
                // 1-2.
                cCurrentTable.Borders.Visible = false;
                cCurrentTable.SetEdge(0, 0, CTCol + Loading, cCurrentTable.Rows.Count, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(0, 0, CTCol + Loading, 1, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(0, 1, CTCol + Loading, 1, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                
                cCurrentTable.SetEdge(0, 1, CTCol, 2, Edge.Right, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(0, 1, CTCol+CTCol2, 2, Edge.Right, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);


                ((PPLElement)pPole).WriteWorkingDataStore(lCaseResult + " MCU", MCUToString(MCU));
                ((PPLElement)pPole).WriteWorkingDataStore(lCaseResult + " result", lResult1);
                ((PPLElement)pPole).WriteWorkingDataStore(lCaseResult + " color", lColorOutput);

                // After the current case's MCU, result and color are stored, its name goes into
                // the slot that matches it. Extra Heavy names join the GO 95 slot; Known Local
                // Wind names use the wind slot.
                if ((lCaseResult.Contains("GO 95")) || (lCaseResult.Contains("Extra Heavy")))
                {
                    ((PPLElement)pPole).WriteWorkingDataStore("GO 95 Name", lCaseResult);
                }
                else if (lCaseResult.Contains("Known Local Wind"))
                {
                    ((PPLElement)pPole).WriteWorkingDataStore("Wind Name", lCaseResult);
                }
            }

            else if (lNumberofLoadings == 2)
            {
                // Counts wind and GO 95/heavy environments by display name. A name matching
                // neither, such as "Unexpected Load Case", counts toward neither.
                int lWindCases = 0;
                int GO95Cases = 0;
                foreach (var lChild in pPole.Children)
                {
                    if (lChild is PPLEnvironment)
                    {
                        PPLEnvironment lAnotherCase = lChild as PPLEnvironment;
                        string anotherCaseName = GetCaseName(lAnotherCase);
                        if (anotherCaseName.Contains("Wind"))
                        {
                            lWindCases++;
                            // A stored slot name that matches neither this environment nor the
                            // current case is left over from other cases, so that slot is cleared.
                            if (!anotherCaseName.Equals(((PPLElement)pPole).ReadWorkingDataStore("Wind Name")) && !anotherCaseName.Equals(lCaseResult))
                            {
                                ForceResetDataStore(pPole, "Wind Name");
                            }
                        }
                        else if (anotherCaseName.Contains("GO 95") || anotherCaseName.Contains("Heavy"))
                        {
                            GO95Cases++;
                            if (!anotherCaseName.Equals(((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name")) && !anotherCaseName.Equals(lCaseResult))
                            {
                                ForceResetDataStore(pPole, "GO 95 Name");
                            }
                        }
                    }
                }


                    ((PPLElement)pPole).WriteWorkingDataStore(lCaseResult + " MCU", MCUToString(MCU));
                    ((PPLElement)pPole).WriteWorkingDataStore(lCaseResult + " result", lResult1);
                    ((PPLElement)pPole).WriteWorkingDataStore(lCaseResult + " color", lColorOutput);

                    // The current case is written after the stale checks, so its own slot always
                    // names it.
                    if ((lCaseResult.Contains("GO 95")) || (lCaseResult.Contains("Extra Heavy")))
                    {
                        ((PPLElement)pPole).WriteWorkingDataStore("GO 95 Name", lCaseResult);
                    }
                    else if (lCaseResult.Contains("Known Local Wind"))
                    {
                        ((PPLElement)pPole).WriteWorkingDataStore("Wind Name", lCaseResult);
                    }

                    // The two header rows match the single-case layout.
                    AddRow(
                    Cell("Loading Results", CTCol + Loading, JustifyCenter),
                    Cell(string.Empty, CTCol4, JustifyLeft),
                    Cell("Clearance Results", CTCol5 + CTCol6, JustifyCenter)
                        );

                    AddRow(
                    Cell("Load Case", CTCol, JustifyCenter),
                    Cell("MCU%", CTCol2, JustifyCenter), Cell("Result", CTCol3, JustifyCenter),
                    Cell(string.Empty, CTCol4, JustifyCenter), //Don't change
                    Cell("Location", CTCol5, JustifyCenter), Cell("Result", CTCol6, JustifyCenter)
                    );

                #region if
                
                // Each MCU is found through its slot: slot name, then "<name> MCU". A placeholder
                // such as "Select to implement" fails to parse.
                double num1 = 0;
                double num2 = 0;

                bool test1 = Double.TryParse(((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("Wind Name") + " MCU"), out num1);
                bool test2 = Double.TryParse(((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name") + " MCU"), out num2);

                // The wind case leads when both MCUs parse and the wind MCU is higher, or when
                // only the wind MCU parses. Otherwise the GO 95 case leads. For example, wind 85.3
                // against 62.0 puts wind first; a 70 to 70 tie puts GO 95 first.
                if ((test1 && (test2 != false) && num1 > num2 ) || (test1 && (test2 != true)) )
                {
                    //if your current case is a wind case
                    lColorOutput2 = GetColor("Wind Name", pPole);

                    // The leading row carries the clearance result; the color comes from the
                    // stored color word through GetColor.
                    AddRow(
                    Cell(((PPLElement)pPole).ReadWorkingDataStore("Wind Name"), CTCol, JustifyCenter),
                    Cell(((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("Wind Name") + " MCU"), CTCol2, Bold, JustifyCenter),
                    Cell(((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("Wind Name") + " result"), CTCol3, White, JustifyCenter, Bold, new TextColor(lColorOutput2)),
                    Cell(string.Empty, CTCol4, JustifyCenter),
                    Cell("At Pole", CTCol5, JustifyCenter), Cell(lResult2, White, CTCol6, JustifyCenter, Bold, new TextColor(lColor2))
                    );

                    // A second row follows only when exactly one GO 95 environment exists; its
                    // clearance cells stay empty.
                    if (GO95Cases == 1)
                    {       //If there's only a GO95 case to compare, then we must load it too

                        lColorOutput2 = GetColor("GO 95 Name", pPole);
                        
                            AddRow(
                                Cell(
                                    ((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name"),
                                    CTCol,
                                    JustifyCenter
                                ),
                                Cell(
                                    ((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name") + " MCU"),
                                    CTCol2,
                                    Bold,
                                    JustifyCenter
                                ),
                                Cell(
                                    ((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name") + " result"),
                                    CTCol3,
                                    White,
                                    JustifyCenter,
                                    Bold,
                                    new TextColor(lColorOutput2)
                                ),
                                Cell(string.Empty, CTCol4, JustifyCenter),
                                Cell(string.Empty, CTCol5, JustifyCenter),
                                Cell(string.Empty, CTCol6, JustifyCenter)
                            );
                    }

                }
                else
                {

                    // Here the GO 95 case leads and carries the clearance result.
                    lColorOutput2 = GetColor("GO 95 Name", pPole);
                    AddRow(
                    Cell(((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name"), CTCol, JustifyCenter),
                    Cell(((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name") + " MCU"), CTCol2, Bold, JustifyCenter),
                    Cell(((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name") + " result"), CTCol3, White, JustifyCenter, Bold, new TextColor(lColorOutput2)),
                    Cell(string.Empty, CTCol4, JustifyCenter),
                    Cell("At Pole", CTCol5, JustifyCenter), Cell(lResult2, White, CTCol6, JustifyCenter, Bold, new TextColor(lColor2))
                    );

                    // The wind row is added only when exactly one wind environment exists.
                    if (lWindCases == 1)
                    {    //If there's only a Wind case to compare, then we must load it too

                        lColorOutput2 = GetColor("Wind Name", pPole);
                        
                            AddRow(
                                Cell(
                                    ((PPLElement)pPole).ReadWorkingDataStore("Wind Name"),
                                    CTCol,
                                    JustifyCenter
                                ),
                                Cell(
                                    ((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("Wind Name") + " MCU"),
                                    CTCol2,
                                     Bold,
                                    JustifyCenter
                                ),
                                Cell(
                                    ((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore("Wind Name") + " result"),
                                    CTCol3,
                                    White,
                                    JustifyCenter,
                                    Bold,
                                    new TextColor(lColorOutput2)
                                ),
                                Cell(string.Empty, CTCol4, JustifyCenter),
                                Cell(string.Empty, CTCol5, JustifyCenter),
                                Cell(string.Empty, CTCol6, JustifyCenter)
                            );
                    }
                }

                #endregion

                // Same boxes as the single-case layout: the whole loading block, then its title
                // row and header row.
                cCurrentTable.Borders.Visible = false;
                cCurrentTable.SetEdge(0, 0, CTCol + Loading, cCurrentTable.Rows.Count, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(0, 0, CTCol + Loading, 1, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(0, 1, CTCol + Loading, 1, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
            // With one case of each kind there are three data-bearing rows, so the column dividers
            // span rows 1-3; otherwise rows 1-2.
            if ((GO95Cases == 1) && (lWindCases == 1))
            {
                cCurrentTable.SetEdge(0, 1, CTCol, 3, Edge.Right, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(0, 1, CTCol + CTCol2, 3, Edge.Right, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
            }
            else
            {
                cCurrentTable.SetEdge(0, 1, CTCol, 2, Edge.Right, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(0, 1, CTCol + CTCol2, 2, Edge.Right, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
            }
            }

            // Shared by both layouts: boxes the clearance header cells, draws the divider before
            // the result column, and boxes the clearance block over rows 0-2, starting at column 4
            // + 2 + 1 = 7.
            cCurrentTable.SetEdge(CTCol + Loading+CTCol4, 1, CTCol5 + CTCol6, 1, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(
                    CTCol + Loading + CTCol4 + CTCol5, 1, CTCol6, 2, Edge.Left, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);
                cCurrentTable.SetEdge(CTCol + Loading +CTCol4, 0, CTCol5 + CTCol6, 3, Edge.Box, BorderStyle.Single, Unit.FromPoint(1), Colors.Black);


            // The same compact padding as the parameter table.
            cCurrentTable.BottomPadding = Unit.FromInch(.03);
            cCurrentTable.TopPadding = Unit.FromInch(.03);
            // Keeps the first row with all following rows, up to 20.
            FinalizeTable();
            cDocument.LastSection.AddParagraph("\n");

            // Each child note whose name contains "SUMMARY", in any case, gets its own boxed
            // one-column table: the note content, then a blank row.
            foreach (var lChild in pPole.Children)
            {
                if ((lChild is PPLNotes) && (lChild.DisplayedName(PPLElement.DISPLAY_NAME_MODE.RAW).ToUpper().Contains("SUMMARY")))
                {
                    CreateTable(ReportFont.cPageWidth, 1);

                    cCurrentTable.Format.Font = SmallFont.Clone();

                    cCurrentRow = cCurrentTable.AddRow();

                    Paragraph para = cCurrentRow.Cells[0].AddParagraph();
                    (lChild as PPLNotes).ToMigradoc(para);
                    cCurrentRow = cCurrentTable.AddRow();

                    para = cCurrentRow.Cells[0].AddParagraph("\n");



                    cCurrentTable.Borders.Visible = false;
                    cCurrentTable.SetEdge(0, 0, this.cCurrentTable.Columns.Count,
                        this.cCurrentTable.Rows.Count, Edge.Box, BorderStyle.Single,
                        Unit.FromPoint(1), Colors.Black);

                    // A keep-with of 0 lets the summary table break across pages.
                    FinalizeTable(0);
                }
            }
        }


        /// <summary>
        /// Prefers the current pole's "Loader" entry and falls back to the OS user name; any
        /// exception gives "UserNameNA".
        /// </summary>
        private string GetUserName()
        {


            try
            {
                if (((PPLElement)cPPLMain.GetPole()).ReadWorkingDataStore("Loader") != null)
                {
                    return ((PPLElement)cPPLMain.GetPole()).ReadWorkingDataStore("Loader");
                }
                return Environment.UserName;
            }
            catch
            {
                return "UserNameNA";
            }
        }




        /// <summary>
        /// Called with the Report has completed, and the user has viewed the resulting document.
        /// This function allows you to save the document to a database, or do additional manipulation
        /// of the document (eg: Add other poles).
        /// Note: Calling RenderDocument on the returned document prior to using it has more than dubious benefits
        /// 
        /// </summary>
        /// <returns>The document created, modified by the user.</returns>
        public override Document GetReport()
        {
            // Null before CreateReport or after Reset.
            return cDocument;
        }

        /// <summary>
        /// Shows the report. A report is shown in two steps. First, build a migradoc table of what
        /// you want. Second, call ShowDocument with that table, and all applicable reports. Always
        /// allow reports to be added (so that the user can see sectional report, and sectional
        /// comparison reports), and in your ShowNextReport functions, call ResetCurrentTable
        ///
        /// To create a report, use the MigraDoc document's Document Object Model. For help:
        /// Browser: http://www.pdfsharp.net/wiki/MigraDoc_Foundation_Overview-sample.ashx?AspxAutoDetectCookieSupport=1
        ///
        /// Your
        ///     main model will be what are called sections. These are (gasp) just seperate sections of
        ///     your report. For each section, you should use one of the templated sections.
        ///
        ///     Step 1. Create SmartSection (or SmartHangerSection) section. Name it something meaningful.
        ///             This will be shown in the section dropdowns, as a name.
        ///
        ///     Step 2. Add it to your model, then add your contents to it.
        ///
        ///     Step 3. Call ShowDocument on your model object and section names.
        /// </summary>
        public override void ShowReport(PPLMain pPPLMain, PPLPole pPole)
        {
            // Always throws; this report is only built through CreateReport and AddPole.
            throw new NotImplementedException("Report is not REPORT_TYPE.STANDALONE");
        }


        //Reset report
        public override void Reset()
        {
            // After this, AddPole would fail until CreateReport runs again.
            cPPLMain = null;
            cDocument = null;
        }



        #endregion

        /// <summary>
        /// Green and Red color results, Yellow shades value cells and so bolds them, and White
        /// passed to Cell means "no shading".
        /// </summary>
        private Color Green = Colors.DarkGreen;
        private Color Red = Colors.Red;
        private Color Yellow = Colors.LightYellow;
        private Color White = Colors.White;

        //Formatting
        private ParagraphAlignment JustifyRight = ParagraphAlignment.Right;
        private ParagraphAlignment JustifyCenter = ParagraphAlignment.Center;

        /// <summary>
        /// Cloned into each table's format rather than assigned directly.
        /// </summary>
        private Font SmallFont = new Font(ReportFont.cFontName, ReportFont.cFontSizeSmall);
        private Font StandardFont = new Font(ReportFont.cFontName, ReportFont.cFontSizeLarge);

        /// <summary>
        /// Bold only; as a FontModifier it also turns underline and italic off.
        /// </summary>
        private FontModifier Bold = new FontModifier(true, false, false);


        Unit cMaxRowHeight = Unit.FromInch(0);

        //Convert an MCU value to a string with at least one decimal place

        private string MCUToString(double aDouble)
        {
            // Checks the default string for a '.', so 85 becomes "85.0" and 85.25 stays "85.25".
            if(!aDouble.ToString().Contains("."))
            {
                return aDouble.ToString()+".0";
            }
            return aDouble.ToString();
        }

        private string GetCaseName(PPLEnvironment lCase)
        {
            // Maps the environment name to a display name that also serves as a data-store key
            // prefix. The order of tests matters: a name with both "Extra Heavy" and "GO 95 …
            // Heavy Loading" takes the Extra Heavy branch.
            string lCaseName = lCase.GetValueAndConvertToString("Name");
            string caseResult = "";
            string windSpeed = lCase.GetValueAndConvertToString("Wind Speed");
            string onSpan = null;

            // The altitude marker is used only for local-wind names; the two tests cannot both
            // match.
            if (lCase.GetValueAndConvertToString("Name").Contains("<=3000"))
            {
                onSpan = "<=3000ft";
            
            
            }
            else if(lCase.GetValueAndConvertToString("Name").Contains(">3000"))
            {
                onSpan = ">3000ft";    
            }

            if (lCaseName.Contains("GO 95") && (lCaseName.Contains("Light Loading")))
            {
                caseResult = "GO 95 Light";
            }
            else if (lCaseName.Contains("Extra Heavy"))
            {
                caseResult = "TELSANIX Extra Heavy";
            }
            else if (lCaseName.Contains("GO 95") && (lCaseName.Contains("Heavy Loading")))
            {
                caseResult = "GO 95 Heavy";
            }
            else if (lCaseName.Contains("TELSANIX") && (lCaseName.Contains("Local Wind")))
            {
                // onSpan stays null when the name has no altitude marker. Concatenation then
                // leaves a double space, e.g. "TELSANIX Known Local Wind  90 MPH".
                caseResult = "TELSANIX Known Local Wind " + onSpan+ " " + windSpeed + " MPH";
            }
            else
            {
                // Names matching no rule share this one label, so such cases also share data-store
                // keys.
                caseResult = "Unexpected Load Case";
            }
            return caseResult;
        }

        /// <summary>
        /// For each slot that has a stored name, replaces the slot with a placeholder, sets that
        /// case's MCU and result to placeholder text and its color to "Green". It also seeds the
        /// keys named after the placeholder, so later lookups through the slot read placeholder
        /// text and green. The wind and GO 95 placeholders are different strings.
        /// </summary>
        public void ResetDataStore(PPLPole pPole)
        {
            if (((PPLElement)pPole).ReadWorkingDataStore("Wind Name") != null)
            {
                string windOrGO95Name = ((PPLElement)pPole).ReadWorkingDataStore("Wind Name");
                

                ((PPLElement)pPole).WriteWorkingDataStore("Wind Name", "Select wind case to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(windOrGO95Name + " MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(windOrGO95Name + " result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(windOrGO95Name + " color", "Green");

                ((PPLElement)pPole).WriteWorkingDataStore("Select wind case to implement MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select wind case to implement result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select wind case to implement color", "Green");
            }
            if (((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name") != null)
            {
                string lCase = ((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name");
                
                ((PPLElement)pPole).WriteWorkingDataStore("GO 95 Name", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " color", "Green");

                ((PPLElement)pPole).WriteWorkingDataStore("Select to implement MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select to implement result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select to implement color", "Green");
            }
        }

        /// <summary>
        /// Same reset as ResetDataStore for one named slot, without checking whether the slot holds
        /// a name.
        /// </summary>
        public void ForceResetDataStore(PPLPole pPole, string caseType)
        {
     
            if (caseType == "Wind Name")
            {
                string lCase = ((PPLElement)pPole).ReadWorkingDataStore("Wind Name");
                ((PPLElement)pPole).WriteWorkingDataStore("Wind Name", "Select wind case to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " color", "Green");

                ((PPLElement)pPole).WriteWorkingDataStore("Select wind case to implement MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select wind case to implement result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select wind case to implement color", "Green");
            }
            if (caseType == "GO 95 Name")
            {
                string lCase = ((PPLElement)pPole).ReadWorkingDataStore("GO 95 Name");

                ((PPLElement)pPole).WriteWorkingDataStore("GO 95 Name", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore(lCase + " color", "Green");

                ((PPLElement)pPole).WriteWorkingDataStore("Select to implement MCU", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select to implement result", "Select to implement");
                ((PPLElement)pPole).WriteWorkingDataStore("Select to implement color", "Green");
            }
        }

        /// <summary>
        /// Two-step lookup: slot name, then that case's "&lt;name&gt; color" entry. Only the exact
        /// word "Green" gives Green; anything else, including a missing entry, gives Red.
        /// </summary>
        private Color GetColor(string windOrGO95Name, PPLPole pPole)
        {
            if (((PPLElement)pPole).ReadWorkingDataStore(((PPLElement)pPole).ReadWorkingDataStore(windOrGO95Name) + " color") == "Green"){
                return Green;
            }
            return Red;
        }
    }
}

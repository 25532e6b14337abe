using System;
using System.Collections.Generic;

namespace LoadCalcEngine
{
    /// <summary>
    /// A box that is shown to the user allowing the user to see the pole in 3D.
    /// </summary>
    public abstract class Render3D
    {
        // Color constants
        private Color Color_Blue = new Color(0, 0, 255);
        private Color Color_Brown = new Color(165, 42, 42);
        private Color Color_Silver = new Color(192, 192, 192);
        private Color Color_Gray = new Color(128, 128, 128);
        private Color Color_DarkGray = new Color(105, 105, 105);

        // Height of the pole in view units.
        private const double cPoleViewHeight = 2.25;

        // Real pole height above groundline in feet, taken from the analysis.
        private double cPoleRealHeighFt = 408;

        // Analysis supplies the data to display equipment, guys, and spans.
        private LoadCalc.Analysis cAnalysis;
        private LoadCalc.LoadCase cLoadCase;

        // Friendly interface for a 3D box
        private List<Point3D> vertex;
        private List<Edge> edge;

        // Boundaries and screen parameters for rendering the perspective projection
        private double minX;
        private double minY;
        private double minZ;
        private double maxX;
        private double maxY;
        private double maxZ;
        private double eyeZ;
        private double screenZ;

        /// <summary>
        /// This is called once per edge for each Render, with coordinates already in viewport
        /// pixels. The subclass owns the actual drawing.
        /// </summary>
        public abstract void RenderLine(PointPair pLine);

        /// <summary>
        /// Create the display box and populate it with poles and equipment.
        /// </summary>
        /// <param name="pAnalysis"></param>
        /// <param name="pLoadCase"></param>
        public Render3D(LoadCalc.Analysis pAnalysis, LoadCalc.LoadCase pLoadCase)
        {
            cAnalysis = pAnalysis;
            cLoadCase = pLoadCase;

            vertex = new List<Point3D>();
            edge = new List<Edge>();

            // The bounding box fixes the cartesian range that fills the viewport. Scene values are
            // kept within it through the Math.Min caps on reach and width.
            SetBoundingBox(-2, 2, -2, 2, -2, 2);
            eyeZ = -20;
            screenZ = -10;

            // The scene is built once here; later changes to the analysis are not reflected unless
            // another instance is made.
            BuildScene();
        }


        // 
        // Add poles, guying, and equipment from the pole analysis and load case into the list of vertex (point) and edges (lines).
        // 
        private void BuildScene()
        {
            // This must be set before any vertex is added, because FeetToView divides by it. A
            // zero height makes every scaled coordinate infinite or NaN.
            cPoleRealHeighFt = cAnalysis.GetLengthAboveGroundlineFt();

            // Vertices are added in pairs, and each edge refers to the returned index and the next
            // one. That pattern relies on AddVertex appending in order with nothing added in
            // between.
            int vertIndex = AddVertex(0, -cPoleViewHeight / 2, 0); // bottom (ground-line) of the pole
            AddVertex(0, cPoleViewHeight / 2, 0); // top of pole
            AddEdge(vertIndex, vertIndex + 1, 5, Color_Brown);

            // Add Spans

            foreach (LoadCalc.CollectedSpan span in cAnalysis.Spans)
            {
                AddSpanToScene(span);
            }

            // Add Guying
            foreach (LoadCalc.CollectedGuy g in cAnalysis.Guys)
            {
                AddGuyToScene(g);
            }

            // Add equipment
            foreach (LoadCalc.CollectedEquipment eq in cAnalysis.Equipment)
            {
                AddEquipmentToScene(eq);
            }
        }


        public void AddEquipmentToScene(LoadCalc.CollectedEquipment pEquipment)
        {
            //
            // Assembly the location of the equipment in the 3D view.
            //

            double eqOfs;

            double eqHeight = HeightToView(pEquipment.HeightSpecification.AbsHeightFeet(cAnalysis));
            int eqNum = pEquipment.Count;

            Color vEqColor = Color_Silver;

            LoadCalc.LoadCase.EquipmentTemplateCollection lTmplt;
            // Equipment without a matching template keeps the silver default.
            if (cLoadCase.AvailableEquipment.TryGet(pEquipment.EquipmentTypeKey, out lTmplt))
            {
                vEqColor = new Color(lTmplt.Symbol.Color.R, lTmplt.Symbol.Color.G, lTmplt.Symbol.Color.B);
            }

            for (int i = 0; i < eqNum; i++)
            {
                // left and right same heigh equipment
                eqOfs = 0;
                // Even counts are split evenly either side of the bearing (-5/+5, -15/+15, -25/+25
                // degrees); odd counts put the first item on the bearing and alternate outward in
                // 10-degree steps. Indexes past the listed cases keep offset 0 and overlap the
                // bearing line.
                if (eqNum%2 == 0)
                {
                    switch (i)
                    {
                        case 0:
                            eqOfs = -5;
                            break;
                        case 1:
                            eqOfs = 5;
                            break;
                        case 2:
                            eqOfs = -15;
                            break;
                        case 3:
                            eqOfs = 15;
                            break;
                        case 4:
                            eqOfs = -25;
                            break;
                        case 5:
                            eqOfs = 25;
                            break;
                    }
                }
                else // odd spaced from pole
                {
                    switch (i)
                    {
                        case 0:
                            eqOfs = 0;
                            break;
                        case 1:
                            eqOfs = 10;
                            break;
                        case 2:
                            eqOfs = -10;
                            break;
                        case 3:
                            eqOfs = 20;
                            break;
                        case 4:
                            eqOfs = -20;
                            break;
                        case 5:
                            eqOfs = 30;
                            break;
                        case 6:
                            eqOfs = -30;
                            break;
                    }
                }
                double brgDeg = pEquipment.BearingDeg + eqOfs;
                double brgRad = brgDeg*Math.PI/180;
                const double eqThk = 1.5;  // feet thikness of equipment center line
                // Width is capped at one view unit so a short pole cannot push equipment outside
                // the -2..2 bounding box. On a 40 ft pole, 1.25 ft becomes about 0.07 view units.
                double eqWidth = Math.Min(1, FeetToView(1.25));  // length of equipment represented as two Cartesian dimensions

                // Extra rendering instructions for devices like street lights.
                var lightFlag = false;
                var eqThkView = FeetToView(eqThk);
                // Items whose type key contains "LIGHT" in any case are drawn as a long, thin arm
                // with a connector back to the pole, so they read as street-light brackets rather
                // than boxes.
                if (pEquipment.EquipmentTypeKey.ToUpper().Contains("LIGHT")) { eqWidth = Math.Min(1.25, FeetToView(15)); eqThkView = FeetToView(0.25); lightFlag = true; }

                double sinvEq = eqWidth*Math.Sin(brgRad);
                double cosvEq = eqWidth*Math.Cos(brgRad);
                // Each item is a vertical stroke centred on its mounting height, eqThkView above
                // and below, placed eqWidth out from the pole on the adjusted bearing.
                int vertIndex = AddVertex(sinvEq, eqHeight - eqThkView, cosvEq);
                AddVertex(sinvEq, eqHeight + eqThkView, cosvEq);
                AddEdge(vertIndex, vertIndex + 1, 11, vEqColor);


                if (lightFlag)
                {
                    vertIndex = AddVertex(sinvEq, eqHeight, cosvEq);
                    AddVertex(0, eqHeight, 0);
                    AddEdge(vertIndex, vertIndex + 1, 1, Color_Gray);
                }
            }
        }


        public void AddGuyToScene(LoadCalc.CollectedGuy pGuy)
        {

            switch (pGuy.Type)
            {

                case LoadCalc.CollectedGuy.GuyType.SIDEWALK:
                    {
                        double guyHeight = HeightToView(pGuy.HeightSpecification.AbsHeightFeet(cAnalysis));
                        LoadCalc.DistanceBearingPair db = pGuy.DistanceAndBearing;
                        double sinvGn = 0;
                        double cosvGn = 0;
                        // Each guy type has its own reach cap: head and span guys 1.9, push braces
                        // 1.5, down guys 1.2. This keeps long leads inside the bounding box while
                        // still telling them apart.
                        double distance = Math.Min(1.9, FeetToView(db.DistanceFt));  // feet
                        int vertIndex = AddVertex(sinvGn, guyHeight, cosvGn);
                        sinvGn = distance*Math.Sin(db.BearingRadians());
                        cosvGn = distance*Math.Cos(db.BearingRadians());
                        // The strut top is taken from StrutHeightSpecification, so the guy runs
                        // from the pole attachment down to the strut top, and the strut stands on
                        // the groundline beneath it.
                        guyHeight = HeightToView(pGuy.StrutHeightSpecification.AbsHeightFeet(cAnalysis));
                        AddVertex(sinvGn, guyHeight, cosvGn);
                        AddEdge(vertIndex, vertIndex + 1, 1, Color_Gray); // guy line from head
                        AddVertex(sinvGn, -cPoleViewHeight/2, cosvGn);
                        AddEdge(vertIndex + 1, vertIndex + 2, 1, Color_Gray); // guy strut from groundline attachment to top or guyline
                        vertIndex = AddVertex(sinvGn, guyHeight, cosvGn);
                        sinvGn = 0;
                        cosvGn = 0;
                        AddVertex(sinvGn, guyHeight, cosvGn);
                        // This is drawn as a new pair of vertices, not reusing the strut top,
                        // because AddEdge only pairs consecutive indexes from one AddVertex call.
                        AddEdge(vertIndex, vertIndex + 1, 2, Color_DarkGray); // clamp (armor rod not represented just to height at pole)
                    }
                    break;
                case LoadCalc.CollectedGuy.GuyType.SPAN_HEAD:
                    {

                        double guyHeight = HeightToView(pGuy.HeightSpecification.AbsHeightFeet(cAnalysis));
                        LoadCalc.DistanceBearingPair db = pGuy.DistanceAndBearing;
                        double sinvGn = 0;
                        double cosvGn = 0;
                        double distance = Math.Min(1.9, FeetToView(db.DistanceFt));  // feet
                        int vertIndex = AddVertex(sinvGn, guyHeight, cosvGn);
                        sinvGn = distance*Math.Sin(db.BearingRadians());
                        cosvGn = distance*Math.Cos(db.BearingRadians());
                        AddVertex(sinvGn, guyHeight, cosvGn);
                        AddEdge(vertIndex, vertIndex + 1, 1, Color_Gray); // span guy line from head
                    }
                    break;
                case LoadCalc.CollectedGuy.GuyType.PUSHBRACE:
                    {
                        double guyHeight = HeightToView(pGuy.HeightSpecification.AbsHeightFeet(cAnalysis));
                        LoadCalc.DistanceBearingPair db = pGuy.DistanceAndBearing;
                        double sinvGn = 0;
                        double cosvGn = 0;
                        double distance = Math.Min(1.5, FeetToView(db.DistanceFt));  // feet distance of push guy from pole measured along groundline
                        int vertIndex = AddVertex(sinvGn, guyHeight, cosvGn);
                        sinvGn = distance*Math.Sin(db.BearingRadians());
                        cosvGn = distance*Math.Cos(db.BearingRadians());
                        AddVertex(sinvGn, -cPoleViewHeight/2, cosvGn);
                        AddEdge(vertIndex, vertIndex + 1, 4, Color_Brown); // push brace
                    }
                    break;
                default:  // GuyType.Guy
                    {
                        double guyHeight = HeightToView(pGuy.HeightSpecification.AbsHeightFeet(cAnalysis));
                        LoadCalc.DistanceBearingPair db = pGuy.DistanceAndBearing;
                        double sinvGn = 0;
                        double cosvGn = 0;
                        double distance = Math.Min(1.2, FeetToView(db.DistanceFt));  // feet
                        int vertIndex = AddVertex(sinvGn, guyHeight, cosvGn);
                        sinvGn = distance*Math.Sin(db.BearingRadians());
                        cosvGn = distance*Math.Cos(db.BearingRadians());
                        AddVertex(sinvGn, -cPoleViewHeight/2, cosvGn);
                        AddEdge(vertIndex, vertIndex + 1, 1, Color_Gray); // guy line from head
                    }
                    break;
            }
        }


        public void AddSpanToScene(LoadCalc.CollectedSpan pSpan)
        {
            LoadCalc.LoadCase.SpanTemplateCollection lTmplt;

            if (cLoadCase.AvaliableSpans.TryGet(pSpan.SpanTypeKey, out lTmplt))
            {
                // The template colour is built but not kept; span lines below always use
                // Color_Blue. Drops are looked up only when the span key is not found among spans.
                new Color(lTmplt.Symbol.Color.R, lTmplt.Symbol.Color.G, lTmplt.Symbol.Color.B);
            }
            else if (cLoadCase.AvaliableDrops.TryGet(pSpan.SpanTypeKey, out lTmplt))
            {
                new Color(lTmplt.Symbol.Color.R, lTmplt.Symbol.Color.G, lTmplt.Symbol.Color.B);
            }

            // For every span add lines for end braces and connector lines from each phase to each
            //      other phase then back the the ending braces.
            switch (pSpan.Construction)
            {
                    case LoadCalc.CollectedSpan.ConstructionCode.CROSSARM_X1:
                    case LoadCalc.CollectedSpan.ConstructionCode.CROSSARM_X2:
                        {
                            double spanHeight = HeightToView(pSpan.HeightSpecification.AbsHeightFeet(cAnalysis));
                            // The crossarm lies across the mean angle of the span's bearings. Its
                            // 6 ft assumed length scales with the pole height like every other
                            // dimension.
                            double spanOrient = pSpan.MeanAngleDegrees()*Math.PI/180;
                            double spanWidth = FeetToView(6); // assumed span widths
                            var s1 = new Point3D((spanWidth / 2) * Math.Sin(spanOrient), spanHeight, (spanWidth / 2) * Math.Cos(spanOrient));
                            var s2 = new Point3D((-spanWidth / 2) * Math.Sin(spanOrient), spanHeight, (-spanWidth / 2) * Math.Cos(spanOrient));

                            int s = AddVertex(s1);  // vertex index of beginning of brace
                            AddVertex(s2);  // vertex index of ending of beginning of brace
                            AddEdge(s, s + 1, 3, Color_Brown); // draw beginning brace

                            // Every phase draws one line for every distance/bearing pair, so the
                            // edge count is Count times the number of pairs.
                            for (int i = 0; i < pSpan.Count; i++)  // for each phase
                            {
                                foreach (LoadCalc.DistanceBearingPair dbx in pSpan.DistancesAndBearings)
                                {
                                    double lPhaseX = 0;
                                    double lPhaseZ = 0;

                                    if (pSpan.Count > 1)
                                    {
                                        // Phase i is placed on the brace by linear interpolation:
                                        // i 0 sits at s2 and i Count-1 sits at s1. With Count 3,
                                        // phase 1 is the midpoint. Count must be above 1 or the
                                        // divisor is zero, which is why single-phase spans keep
                                        // the origin.
                                        lPhaseX = (s1.X*i + s2.X*(pSpan.Count - (i + 1)))/(pSpan.Count - 1); // interpolate between the two end points based on the phase
                                        lPhaseZ = (s1.Z*i + s2.Z*(pSpan.Count - (i + 1)))/(pSpan.Count - 1);
                                    }

                                    double distance = Math.Min(1.9, FeetToView(dbx.DistanceFt)); // wire length in feet of Cartesian system
                                    s = AddVertex(lPhaseX, spanHeight, lPhaseZ);
                                    double sinvSpn = distance*Math.Sin(dbx.BearingRadians());
                                    double cosvSpn = distance*Math.Cos(dbx.BearingRadians());
                                    AddVertex(lPhaseX + sinvSpn, spanHeight, lPhaseZ + cosvSpn);
                                    AddEdge(s, s + 1, 1, Color_Blue); // draw blue lines from end of one brace to the other
                                }
                            }
                        }
                    break;
                    default:
                    {
                        double spanHeight = HeightToView(pSpan.HeightSpecification.AbsHeightFeet(cAnalysis));
                        for (int i = 0; i < pSpan.Count; i++)
                        {
                            foreach (LoadCalc.DistanceBearingPair dbx in pSpan.DistancesAndBearings)
                            {
                                double distance = Math.Min(1.9, FeetToView(dbx.DistanceFt)); // wire length in feet of Cartesian system
                                int s = AddVertex(0, spanHeight, 0);
                                double sinvSpn = distance*Math.Sin(dbx.BearingRadians());
                                double cosvSpn = distance*Math.Cos(dbx.BearingRadians());
                                AddVertex(sinvSpn, spanHeight, cosvSpn);
                                AddEdge(s, s + 1, 1, Color_Blue); // draw blue lines
                            }
                            // In non-crossarm construction, each further phase is stacked one foot
                            // lower on the pole.
                            spanHeight -= FeetToView(1);
                        }
                    }
                    break;
            }
        }       

        /// <summary>
        /// Convert a height in feet to view units based on the installed pole height.
        /// </summary>
        /// <param name="pFeet">Feet from ground.</param>
        /// <returns></returns>
        private double FeetToView(double pFeet)
        {
            // The full above-ground height maps to cPoleViewHeight. With a 45 ft pole, 45 ft gives
            // 2.25 view units and 10 ft gives 0.5.
            return pFeet/cPoleRealHeighFt*cPoleViewHeight;
        }


        private double HeightToView(double pHeightFt)
        {
            // This shifts the result so the groundline sits at -1.125 and the top at +1.125,
            // matching the pole edge built in BuildScene. With a 45 ft pole, 10 ft is -0.625.
            return FeetToView(pHeightFt) - cPoleViewHeight/2;
        }

        // 
        // Rendering support
        // 

        private void SetBoundingBox(double Xmin, double Xmax, double Ymin, double Ymax, double Zmin, double Zmax)
        {
            minX = Xmin;
            maxX = Xmax;
            minY = Ymin;
            maxY = Ymax;
            minZ = Zmin;
            maxZ = Zmax;
        }


        private int AddVertex(double x, double y, double z)
        {
            return AddVertex(new Point3D(x, y, z));
        }


        /// <summary>
        /// This returns the index of the new vertex; edges store indexes, not points.
        /// </summary>
        private int AddVertex(Point3D pPt)
        {
            int index = vertex.Count;
            vertex.Add(pPt);
            return index;
        }


        private void AddEdge(int v1, int v2, double pWidth, Color pColor)
        {
            edge.Add(new Edge(v1, v2, pWidth, pColor));
        }


        public void Render(int pWidth, int pHeight, double rho, double phi, double zoom)
        {
            RectangleGeometry viewport = new RectangleGeometry();

            // Skip rendering when the drawing surface is too small to project onto.
            viewport.Width = pWidth;
            viewport.Height = pHeight;
            // Surfaces under 10 pixels on either side draw nothing, and RenderLine is not called.
            if ((viewport.Width < 10) || (viewport.Height < 10))
            {
                return;
            }

            // Rotate the coordinate system about each axis
            List<Point3D> rhoVertex = RotateY(phi, vertex);
            rhoVertex = RotateX(rho, rhoVertex);

            // Project the rotated vertexes into two-dimensional coordinate systems
            List<PointPair> point2 = Project2D(rhoVertex, viewport, zoom);

            for (int i = 0; i < point2.Count; i++)
            {
                RenderLine(point2[i]);
            }
        }


        private List<Point3D> RotateX(double degrees, List<Point3D> vertIn)
        {
            double radians = Math.PI*degrees/180;
            double sinAng = Math.Sin(radians);
            double cosAng = Math.Cos(radians);
            List<Point3D> vertOut = new List<Point3D>();
            foreach (Point3D v in vertIn)
            {
                // This is a standard rotation in the Y-Z plane; X is unchanged.
                double lNewZ = v.Z*cosAng - v.Y*sinAng;
                double lNewY = v.Z*sinAng + v.Y*cosAng;
                vertOut.Add(new Point3D(v.X, lNewY, lNewZ));
            }
            return vertOut;
        }


        private List<Point3D> RotateY(double degrees, List<Point3D> vertIn)
        {
            double radians = Math.PI*degrees/180;
            double sinAng = Math.Sin(radians);
            double cosAng = Math.Cos(radians);
            List<Point3D> vertOut = new List<Point3D>();
            foreach (Point3D v in vertIn)
            {
                // This is a standard rotation in the X-Z plane; Y is unchanged.
                double lNewX = v.X*cosAng - v.Z*sinAng;
                double lNewZ = v.X*sinAng + v.Z*cosAng;
                vertOut.Add(new Point3D(lNewX, v.Y, lNewZ));
            }
            return vertOut;
        }


        /// <summary>
        /// Convert the rotated 3D polygons into 2d representations .
        /// </summary>
        /// <param name="newVertex">Ordered thy vertex</param>
        /// <param name="viewport">The drawing board</param>
        /// <param name="zoom">Display multiplier</param>
        /// <returns>2D pairs for rendering lines</returns>
        private List<PointPair> Project2D(List<Point3D> newVertex, RectangleGeometry viewport, double zoom)
        {
            List<PointPair> point2D = new List<PointPair>();
            List<Point> screenPoints = new List<Point>();
            // The eye sits at half of eyeZ, so each coordinate is scaled by screenZ/(tmpZ - z);
            // with eyeZ -20 and screenZ -10 a point at z 0 is scaled by 1.0 and a point at z 2 by
            // 10/12. A vertex with z equal to -10 divides by zero.
            double tmpZ = eyeZ/2;
            foreach (Point3D v in newVertex)
            {
                double x = v.X*screenZ/(tmpZ - v.Z);
                double y = v.Y*screenZ/(tmpZ - v.Z);

                var vpx = ViewPortX(x, viewport);
                var vpy = ViewPortY(y, viewport);

                screenPoints.Add(new Point(vpx, vpy));
            }
            // One PointPair is made per edge, in the order the edges were added, which is also the
            // drawing order passed to RenderLine.
            foreach (Edge e in edge)
            {
                point2D.Add(new PointPair(new Point(screenPoints[e.p1].X, screenPoints[e.p1].Y),
                                          new Point(screenPoints[e.p2].X, screenPoints[e.p2].Y), e.cWidth, e.cColor));
            }
            return point2D;
        }


        /// <summary>
        /// Convert a point from Cartesian to screen coordinate with a tuning adjustment.
        /// </summary>
        /// <param name="x">The cartesian x position from -x to x to be transformed into -left to right</param>
        /// <param name="viewport">Define the left and up edge of the drawing board.</param>
        /// <returns>Screen offset x pixel value</returns>
        private double ViewPortX(double x, RectangleGeometry viewport)
        {
            // Both axes are scaled by the shorter viewport side so the scene keeps its aspect
            // ratio; on a 400x300 surface the -2..2 box maps onto 300 pixels each way and the
            // extra width stays empty on the right.
            var mn = viewport.Width > viewport.Height ? viewport.Height : viewport.Width;
            return viewport.Left + (int) (((x - minX)/(maxX - minX))*mn);
        }


        /// <summary>
        /// Convert a point from Cartesian to screen coordinate with a tuning adjustment.
        /// </summary>
        /// <param name="y">The cartesian y position from top to bottom</param>
        /// <param name="viewport">Define the top edge of the drawing board.</param>
        /// <returns>screen offset y pixel value</returns>
        private double ViewPortY(double y, RectangleGeometry viewport)
        {
            var mn = viewport.Width > viewport.Height ? viewport.Height : viewport.Width;
            // Screen y grows downward, so y is measured from maxY; a point at y 2 lands on Top and
            // a point at y -2 lands 'mn' pixels below it.
            return viewport.Top + (int) (((maxY - y)/(maxY - minY))*mn);
        }

        #region Nested type: Color

        public struct Color
        {
            public int B;
            public int G;
            public int R;

            public Color(int pR, int pG, int pB)
            {
                R = pR;
                G = pG;
                B = pB;
            }
        }

        #endregion

        #region Nested type: Edge

        public struct Edge
        {
            public Color cColor;
            public double cWidth;
            public int p1;
            public int p2;


            public Edge(int one, int two, double pWidth, Color pColor)
            {
                p1 = one;
                p2 = two;
                cWidth = pWidth;
                cColor = pColor;
            }
        }

        #endregion

        #region Nested type: PointPair

        public struct PointPair
        {
            public Color cColor;
            public double cWidth;
            public Point p1;
            public Point p2;

            public PointPair(Point one, Point two, double pWidth, Color pColor)
            {
                p1 = one;
                p2 = two;
                cWidth = pWidth;
                cColor = pColor;
            }
        }

        #endregion

        #region Nested type: Point

        public struct Point
        {
            public double X;
            public double Y;

            public Point(double pX, double pY)
            {
                X = pX;
                Y = pY;
            }
        }

        #endregion

        #region Nested type: Point3D

        public struct Point3D
        {
            public double X;
            public double Y;
            public double Z;


            public Point3D(double pX, double pY, double pZ)
            {
                X = pX;
                Y = pY;
                Z = pZ;
            }
        }

        #endregion

        #region Nested type: RectangleGeometry

        public class RectangleGeometry
        {
            public double Height;
            public double Left;
            public double Top;
            public double Width;
        }

        #endregion
    }
}

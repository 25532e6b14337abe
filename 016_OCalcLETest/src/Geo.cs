/*
 * Static 2D geometry helpers on PointF and RectangleF: a midpoint, a distance, a bearing-like
 * angle, a guard against dividing by zero, and collision tests that check a rectangle against a
 * list of rectangles or line segments. IntersectsLineSegs splits the rectangle into its four edges
 * and runs CheckForIntersection on each edge against each segment.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace OCalcLE_Test
{
    public static class Geo
    {
        // **************************************************************************
        // Special classes and functions
        // **************************************************************************

        public const double MinPositive = 1E-26;

        static public PointF GetMidPoint(PointF pPt1, PointF pPt2)
        {
            return new PointF((pPt1.X + pPt2.X) / 2.0f, (pPt1.Y + pPt2.Y) / 2.0f);
        }
        static public double PtPtDist(PointF p1, PointF p2)
        {
            return Math.Sqrt(Math.Pow((double)(p1.X - p2.X), 2.0) + Math.Pow((double)(p1.Y - p2.Y), 2.0));
        }
        /// <summary>
        /// Returns radians in [0, 2π) measured clockwise in screen coordinates (Y grows downward):
        /// 0 when the point is straight above the center, π/2 to the right, π below, 3π/2 to the
        /// left. For example, point (1,-1) around (0,0) takes the first branch and gives π/2 −
        /// atan(1/1) = π/4. A point that coincides with the center gives 0.
        /// </summary>
        public static double GenAngle(double point_X, double point_Y, double center_X, double center_Y)
        {
            double angle;
            if (point_X > center_X)
            {
                if (point_Y == center_Y)
                    angle = Math.PI / 2;
                else if (point_Y < center_Y)
                    angle = Math.PI / 2 - Math.Atan((center_Y - point_Y) / Geo.legaldiv(point_X - center_X));
                else
                    angle = Math.PI / 2 + Math.Atan((point_Y - center_Y) / Geo.legaldiv(point_X - center_X));
            }
            else if (point_X < center_X)
            {
                if (point_Y == center_Y)
                    angle = 3 * Math.PI / 2;
                else if (point_Y < center_Y)
                    angle = 3 * Math.PI / 2 + Math.Atan((center_Y - point_Y) / Geo.legaldiv(center_X - point_X));
                else
                    angle = 3 * Math.PI / 2 - Math.Atan((point_Y - center_Y) / Geo.legaldiv(center_X - point_X));
            }
            else if (point_Y > center_Y)
                angle = Math.PI;
            else if (point_Y < center_Y)
                angle = 0;
            else
                angle = 0; //That means point is the center
            return angle;
        }
        /// <summary>
        /// Replaces an exact zero with MinPositive (1E-26) so a quotient stays finite; any nonzero
        /// value, however small or negative, passes through unchanged.
        /// </summary>
        static public double legaldiv(double pValue)
        {
            if (pValue == 0)
                return MinPositive;
            else
                return pValue;
        }
        /// <summary>
        /// Stops at the first hit; an empty list gives false.
        /// </summary>
        public static bool IntersectsRects(List<RectangleF> rects, RectangleF testRect)
        {
            foreach (RectangleF rect in rects)
            {
                if (rect.IntersectsWith(testRect))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// One segment given by its two endpoints, which are public and can be changed after
        /// construction.
        /// </summary>
        public class LineSeg
        {
            public PointF cPt1 = new PointF();
            public PointF cPt2 = new PointF();
            public LineSeg(PointF pt1, PointF pt2)
            {
                cPt1 = pt1;
                cPt2 = pt2;
            }
        }
  
        /// <summary>
        /// Checks whether segment p1–p2 crosses segment p3–p4 at a point strictly inside both.
        /// </summary>
        static public bool CheckForIntersection(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            double A, B, C;

            double a1 =  p1.X * p4.Y;
            double a2 =  p3.X * p2.Y;
            double a3 =  p4.X * p2.Y;
            double a4 =  p4.X * p1.Y;
            double a5 =  p2.X * p3.Y;
            double a6 =  p2.X * p4.Y;
            B = (-a5 + a2 + a6 - a3 - p3.X * p4.Y + p4.X * p3.Y);
            C = +p1.X * p2.Y - p2.X * p1.Y - a1 + a4 + a6 - a3;
            // A is the cross product (p2−p1)×(p4−p3), B is (p2−p3)×(p4−p3) and C is
            // (p2−p1)×(p4−p1); B/A and C/A are one minus the crossing position along each segment.
            A = p1.X * p3.Y - p3.X * p1.Y - a1 - a5 + a4 + a2 + a6 - a3;

            // Both ratios must lie strictly between 0 and 1, so parallel segments (A = 0) and
            // segments that only touch at an endpoint give false. Example: p1(0,0), p2(2,0),
            // p3(1,-1), p4(1,1) give A = 4, B = 2, C = 2, so the result is true.
            if (A > 0 && B > 0 && C > 0 && B < A && C < A)
                return true;
            else if (A < 0 && B < 0 && C < 0 && B > A && C > A)
                return true;
            else
                return false;
        }
   
        /// <summary>
        /// Only segments that cross a rectangle edge are found; a segment lying wholly inside the
        /// rectangle, or an empty list, gives false.
        /// </summary>
        public static bool IntersectsLineSegs(List<LineSeg> lineSegs, RectangleF testRect)
        {
            PointF p1 = new PointF(testRect.Left, testRect.Top);
            PointF p2 = new PointF(testRect.Right, testRect.Top);
            PointF p3 = new PointF(testRect.Left, testRect.Bottom);
            PointF p4 = new PointF(testRect.Right, testRect.Bottom);

            // Edges are tested top, right, bottom, then left, and the method returns at the first
            // crossing.
            foreach (LineSeg lineSeg in lineSegs)
            {
                if (CheckForIntersection(p1, p2, lineSeg.cPt1, lineSeg.cPt2))
                {
                    return true;
                }
                else if (CheckForIntersection(p2, p4, lineSeg.cPt1, lineSeg.cPt2))
                {
                    return true;
                }
               else if (CheckForIntersection(p4, p3, lineSeg.cPt1, lineSeg.cPt2))
                {
                    return true;
                }
                else if (CheckForIntersection(p3, p1, lineSeg.cPt1, lineSeg.cPt2))
                {
                    return true;
                }
             }
            return false; 
        }
   }
}

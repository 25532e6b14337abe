// Stand-ins for the host library's pole pictures: the side view and the printable 3D view. The host's
// renderers are not rebuilt: both draw a plain picture of the pole (its length above ground and a mark at
// each attachment's height and angle).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace PPL_Lib
{
    public class PoleSideView
    {
        public bool cDrawLegendNumbers;
        public bool cDrawSpanButtons;
        public PPLElement SceneToRender;
        private readonly PPLPole cPole;

        public PoleSideView(PPLPole pPole, PPLMain pMain)
        {
            cPole = pPole;
        }

        /// <summary>DrawAll fits the pole to the rectangle it is given.</summary>
        public void ZoomToFitRect(RectangleF pRect)
        {
        }

        public void DrawAll(RectangleF pRect, Graphics pGraphics, bool pSelection, bool pPrinting)
        {
            PoleDrawing.Draw(cPole, pGraphics, pRect, false, cDrawLegendNumbers);
        }
    }

    public class PPL3DView
    {
        /// <summary>Writes a PNG of the pole: from the side, or from above when pOverhead.</summary>
        public void SaveToFileForPrinting(PPLPole pPole, string pPath, string pCaption, Size pSize, bool pOverhead, bool pLabels)
        {
            using (Bitmap lBitmap = new Bitmap(pSize.Width, pSize.Height))
            {
                using (Graphics g = Graphics.FromImage(lBitmap))
                    PoleDrawing.Draw(pPole, g, new RectangleF(0, 0, pSize.Width, pSize.Height), pOverhead, pLabels);
                using (System.IO.FileStream lFile = new System.IO.FileStream(pPath, System.IO.FileMode.Create))
                    lBitmap.Save(lFile, ImageFormat.Png);
            }
        }
    }

    internal static class PoleDrawing
    {
        public static void Draw(PPLPole pPole, Graphics g, RectangleF pRect, bool pOverhead, bool pNumbers)
        {
            g.FillRectangle(Brushes.White, pRect);
            if (pPole == null) return;
            PPLElement[] lParts = pPole.Descendants().Where(e => e != pPole && (e is PPLCrossArm || e is PPLInsulator || e is PPLTransformer
                || e is PPLGenericEquipment || e is PPLStreetlight || e is PPLGuyBrace || e is PPLSpan)).ToArray();
            float lCx = pRect.X + pRect.Width / 2, lCy = pRect.Y + pRect.Height / 2;
            using (Pen lPen = new Pen(Color.SaddleBrown, 6))
            using (Font lFont = new Font(FontFamily.GenericSansSerif, 8))
            {
                if (pOverhead)
                {
                    float lR = Math.Min(pRect.Width, pRect.Height) * 0.4f;
                    g.DrawEllipse(lPen, lCx - 8, lCy - 8, 16, 16);
                    foreach (PPLElement lPart in lParts.Where(p => p is PPLSpan || p is PPLGuyBrace))
                    {
                        double lA = lPart.GetRealWorldCoordinateA();
                        g.DrawLine(Pens.Black, lCx, lCy, lCx + (float)(lR * Math.Sin(lA)), lCy - (float)(lR * Math.Cos(lA)));
                    }
                    return;
                }
                double lLength = Math.Max(1.0, pPole.GetValueDouble("LengthInInches") - pPole.GetValueDouble("BuryDepthInInches"));
                float lScale = (float)((pRect.Height * 0.9) / lLength);
                float lGround = pRect.Bottom - pRect.Height * 0.05f;
                g.DrawLine(Pens.Green, pRect.Left, lGround, pRect.Right, lGround);
                g.DrawLine(lPen, lCx, lGround, lCx, lGround - (float)lLength * lScale);
                int lNumber = 1;
                foreach (PPLElement lPart in lParts)
                {
                    float lY = lGround - (float)lPart.GetRealWorldHeightFromGL() * lScale;
                    float lDx = (float)(40 * Math.Sin(lPart.GetRealWorldCoordinateA()));
                    g.DrawLine(Pens.Black, lCx, lY, lCx + (Math.Abs(lDx) < 10 ? 40 : lDx), lY);
                    if (pNumbers) g.DrawString((lNumber++).ToString(), lFont, Brushes.Black, lCx + 44, lY - 6);
                }
            }
        }
    }
}

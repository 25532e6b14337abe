/*
 * Connects the Render3D engine to WinForms drawing. Render keeps the caller's Graphics only while
 * the base render runs, and the base calls RenderLine to draw each line with a pen of that line's
 * colour and width.
 */
using System.Windows.Forms;
using System.Drawing;

using LoadCalc;
using LoadCalcEngine;

namespace OCalcLE_Test
{
    public class RenderPole3D : Render3D
    {
        Graphics cGraphics;

        public RenderPole3D(Analysis pAnalysis, LoadCase pLoadCase)
            : base(pAnalysis, pLoadCase)
        {
        }

        public void Render(Graphics pGraphics, UserControl pTarget, int pElevation, int pRotation)
        {
            cGraphics = pGraphics;
            base.Render(pTarget.ClientSize.Width, pTarget.ClientSize.Height, pElevation, pRotation, 100);
            // Cleared so the caller's Graphics is not held after the call; RenderLine therefore
            // works only during Render.
            cGraphics = null;
        }

        public override void RenderLine(PointPair pLine)
        {
            // The colour is rebuilt from R, G and B only, so every line is drawn opaque.
            using (SolidBrush lBrush = new SolidBrush(System.Drawing.Color.FromArgb(pLine.cColor.R, pLine.cColor.G, pLine.cColor.B)))
            {
                using (Pen lPen = new Pen(lBrush, (float)pLine.cWidth))
                {
                    cGraphics.DrawLine(lPen, (float)pLine.p1.X, (float)pLine.p1.Y, (float)pLine.p2.X, (float)pLine.p2.Y);
                }
            }
        }
    }
}

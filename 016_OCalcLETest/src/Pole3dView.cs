/*
 * Draws a 3D scene of an analysis under one load case, with the bottom slider setting camera angle
 * (-180 to 180) and the right slider elevation (0 to 90); either slider triggers a repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LoadCalc;

namespace OCalcLE_Test
{
    public partial class Pole3dView : UserControl
    {
        private RenderPole3D cAnalysis3D;

        public Pole3dView()
        {
            InitializeComponent();
        }

        public void SceneToRender(Analysis pAnalysis, LoadCalc.LoadCase pLoadCase)
        {
            cAnalysis3D = new RenderPole3D(pAnalysis, pLoadCase);
            this.Invalidate();
        }

        private void Pole3dView_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until SceneToRender supplies a scene.
            if (cAnalysis3D == null) return;
            cAnalysis3D.Render(e.Graphics, this,cameraElevation.Value,cameraAngle.Value);
        }

        private void cameraAngle_Scroll(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

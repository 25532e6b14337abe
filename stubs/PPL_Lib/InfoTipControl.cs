// Stand-in for the host library's catalog info tip: a small panel listing the values of the element the
// mouse is over.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PPL_Lib
{
    public class InfoTipControl : UserControl
    {
        public int cBuryDepth = 0;
        private PPLElement cDisplayedElement;
        private readonly Label cText = new Label();

        public InfoTipControl()
        {
            cText.Dock = DockStyle.Fill;
            BackColor = SystemColors.Info;
            Controls.Add(cText);
        }

        public PPLElement DisplayedElement
        {
            get { return cDisplayedElement; }
            set
            {
                cDisplayedElement = value;
                cText.Text = value == null ? string.Empty : Describe(value);
            }
        }

        private static string Describe(PPLElement pElem)
        {
            System.Text.StringBuilder lText = new System.Text.StringBuilder(pElem.DisplayedName());
            foreach (var lPair in pElem.Data)
                lText.Append("\r\n" + lPair.Key + ": " + System.Convert.ToString(lPair.Value, CultureInfo.InvariantCulture));
            return lText.ToString();
        }

        public Size CalculateSize()
        {
            using (Graphics lGraphics = CreateGraphics())
            {
                SizeF lSize = lGraphics.MeasureString(cText.Text, cText.Font);
                return new Size((int)lSize.Width + 8, (int)lSize.Height + 8);
            }
        }
    }
}

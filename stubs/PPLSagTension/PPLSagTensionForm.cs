// Stand-in for the host's sag and tension library: PPLSagTensionForm, the dialog editing a span's tension
// values (tension type, design tension, slack tension, rated strength); OK writes them to the span.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PPL_Lib;

namespace PPLSagTension
{
    public class PPLSagTensionForm : Form
    {
        private static readonly string[] cValues = { "Tension", "SlackTension", "RatedStrength" };

        private readonly PPLSpan cSpan;
        public ComboBox cTensionType = new ComboBox();
        public NumericUpDown[] cNumbers = new NumericUpDown[cValues.Length];
        public Button okButton = new Button();
        public Button cancelButton = new Button();

        public PPLSagTensionForm(PPLSpan pSpan, PPLElement pReference, PPLMain pMain, bool pBulk)
        {
            cSpan = pSpan;
            Text = "Tension of " + pSpan.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 40 + 26 * (cValues.Length + 1));
            AddRow(0, "Tension Type", cTensionType);
            cTensionType.Name = "Tension Type";
            cTensionType.Items.AddRange(new object[] { "Static", "Dynamic", "Table" });
            cTensionType.Text = pSpan.GetValueString("Tension Type");
            for (int i = 0; i < cValues.Length; i++)
            {
                NumericUpDown lNumber = new NumericUpDown { Name = cValues[i], Maximum = 1000000, DecimalPlaces = 1 };
                lNumber.Value = (decimal)Math.Min(1000000, Math.Max(0, pSpan.GetValueDouble(cValues[i])));
                cNumbers[i] = lNumber;
                AddRow(i + 1, cValues[i] + " (lbs)", lNumber);
            }
            okButton.Text = "OK";
            okButton.Name = "okButton";
            okButton.SetBounds(130, ClientSize.Height - 30, 75, 23);
            okButton.Click += (s, e) => { Save(); DialogResult = DialogResult.OK; };
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(215, ClientSize.Height - 30, 75, 23);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            CancelButton = cancelButton;
        }

        private void AddRow(int pRow, string pLabel, Control pControl)
        {
            Controls.Add(new Label { Text = pLabel, Location = new Point(10, 12 + 26 * pRow), AutoSize = true });
            pControl.SetBounds(150, 10 + 26 * pRow, 140, 20);
            Controls.Add(pControl);
        }

        private void Save()
        {
            cSpan.SetValue("Tension Type", cTensionType.Text);
            for (int i = 0; i < cValues.Length; i++)
                cSpan.SetValue(cValues[i], (double)cNumbers[i].Value);
        }
    }
}

/*
 * A collapsible panel that edits one CollectedGuy in place: every control's change handler writes
 * its value straight back into the guy, so there is no separate apply step. On Load it fills the
 * key list from the load case's guy templates and copies the guy's current settings into the
 * controls. Combo box indexes are cast directly to and from the guy's enum values. The symbol
 * label hands the guy to the owning OCalcLE_Control for its context menu.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace OCalcLE_Test
{
    /// <summary>
    /// Summary description for Guy.
    /// </summary>
    public class GuyControl : UserControl
    {
        private LoadCalc.CollectedGuy cGuy;
        private LoadCalc.Analysis cAnalysis;
        private LoadCalc.LoadCase cLoadCase;
        private OCalcLE_Control cOCalcLE_Control;
        private IContainer components = null;
        private Label label1;
        private NumericUpDown leadLengthFt;
        private ComboBox measureFrom;
        private Label label4;
        private Label label3;
        private NumericUpDown heightFt;
        private ComboBox guyType;
        private Label label5;
        private NumericUpDown angleDegrees;
        private Label symbol;
        private Button buttonDrop;
        private ComboBox guyKey;
        /// <summary>
        /// Starts expanded, which matches the designer height of 93.
        /// </summary>
        private bool cExpanded = true;

        public GuyControl(LoadCalc.CollectedGuy pGuy, LoadCalc.LoadCase pLoadCase, LoadCalc.Analysis pAnalysis, OCalcLE_Control pOCalcLE_Control)
        {
            cOCalcLE_Control = pOCalcLE_Control;
            cGuy = pGuy;
            cAnalysis = pAnalysis;
            cLoadCase = pLoadCase;
            InitializeComponent();
        }

        private void GuyControl_Load(object sender, EventArgs e)
        {
            // The keys must be added before any selection is made, because the match below is done
            // by index.
            foreach (LoadCalc.LoadCase.GuyTemplate lGuy in cLoadCase.AvailableGuys)
            {
                guyKey.Items.Add(lGuy.Key);
            }
            int lIndex = guyKey.Items.IndexOf(cGuy.Key);
            // If the guy's key is not among the templates, the first template is selected instead,
            // and the SelectedIndexChanged handler then writes that key into the guy.
            if (lIndex > -1)
                guyKey.SelectedIndex = lIndex;
            else
                guyKey.SelectedIndex = 0;
            // The change handlers are already wired at this point, so any value that differs from
            // the control's current one is written back into the guy as it is set.
            guyType.SelectedIndex = (int)cGuy.Type;
            OCalcLE_Control.MakeLegalNumericUpDownValue(angleDegrees, cGuy.DistanceAndBearing.BearingDeg);
            OCalcLE_Control.MakeLegalNumericUpDownValue(leadLengthFt, cGuy.DistanceAndBearing.DistanceFt);
            OCalcLE_Control.MakeLegalNumericUpDownValue(heightFt, cGuy.HeightSpecification.DistanceInFeet);
            measureFrom.SelectedIndex = (int)cGuy.HeightSpecification.Type;
        }

        public double AbsHeight()
        {
            return cGuy.HeightSpecification.AbsHeightInches(cAnalysis);
        }

        private void guyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index i maps to enum value i, so the item order in the designer ("Down Guy",
            // "Sidewalk Guy", "Span / Head Guy", "Pushbrace") must match the GuyType order. The
            // measureFrom list depends on the same rule.
            cGuy.Type = (LoadCalc.CollectedGuy.GuyType)guyType.SelectedIndex;
        }

        private void guyKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            cGuy.Key = (string)guyKey.SelectedItem;
        }

        private void angleDegrees_ValueChanged(object sender, EventArgs e)
        {
            cGuy.DistanceAndBearing.BearingDeg = (double)angleDegrees.Value;
        }

        private void leadLengthFt_ValueChanged(object sender, EventArgs e)
        {
            cGuy.DistanceAndBearing.DistanceFt = (double)leadLengthFt.Value;
        }

        private void heightFt_ValueChanged(object sender, EventArgs e)
        {
            cGuy.HeightSpecification.DistanceInFeet = (double)heightFt.Value;
        }

        private void measureFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            cGuy.HeightSpecification.Type = (LoadCalc.HeightSpecification.MeasurementType)measureFrom.SelectedIndex;
        }

        /// <summary>
        /// The arrow shows the current state: ▼ while expanded and ▲ while collapsed.
        /// </summary>
        private void buttonDrop_Click(object sender, EventArgs e)
        {
            cExpanded = !cExpanded;
            if (cExpanded)
                buttonDrop.Text = "▼";
            else
                buttonDrop.Text = "▲";
            AdjustHeight();
        }

        /// <summary>
        /// Public so the container can reapply the size after laying out; 38 pixels leaves only the
        /// top row (type, key, symbol and drop button) visible.
        /// </summary>
        public void AdjustHeight()
        {
            if (cExpanded)
                Height = 93;
            else
                Height = 38;
        }

        private void symbol_Click(object sender, EventArgs e)
        {
            // The owning control builds the menu for this guy; this control only forwards the
            // click.
            cOCalcLE_Control.CollctedItemContextMenu(cGuy);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.leadLengthFt = new System.Windows.Forms.NumericUpDown();
            this.measureFrom = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.heightFt = new System.Windows.Forms.NumericUpDown();
            this.guyType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.angleDegrees = new System.Windows.Forms.NumericUpDown();
            this.symbol = new System.Windows.Forms.Label();
            this.buttonDrop = new System.Windows.Forms.Button();
            this.guyKey = new System.Windows.Forms.ComboBox();
            this.leadLengthFt.BeginInit();
            this.heightFt.BeginInit();
            this.angleDegrees.BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(139, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Lead length:";
            // 
            // leadLengthFt
            // 
            this.leadLengthFt.DecimalPlaces = 1;
            this.leadLengthFt.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.leadLengthFt.Location = new System.Drawing.Point(211, 38);
            this.leadLengthFt.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.leadLengthFt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.leadLengthFt.Name = "leadLengthFt";
            this.leadLengthFt.Size = new System.Drawing.Size(87, 20);
            this.leadLengthFt.TabIndex = 22;
            this.leadLengthFt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.leadLengthFt.ValueChanged += new System.EventHandler(this.leadLengthFt_ValueChanged);
            // 
            // measureFrom
            // 
            this.measureFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.measureFrom.FormattingEnabled = true;
            this.measureFrom.Items.AddRange(new object[] {
            "Groundline Up",
            "Tip Down"});
            this.measureFrom.Location = new System.Drawing.Point(211, 62);
            this.measureFrom.Name = "measureFrom";
            this.measureFrom.Size = new System.Drawing.Size(109, 21);
            this.measureFrom.TabIndex = 21;
            this.measureFrom.SelectedIndexChanged += new System.EventHandler(this.measureFrom_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(128, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Measure From:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Height:";
            // 
            // heightFt
            // 
            this.heightFt.DecimalPlaces = 2;
            this.heightFt.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.heightFt.Location = new System.Drawing.Point(51, 63);
            this.heightFt.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.heightFt.Name = "heightFt";
            this.heightFt.Size = new System.Drawing.Size(66, 20);
            this.heightFt.TabIndex = 18;
            this.heightFt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.heightFt.ValueChanged += new System.EventHandler(this.heightFt_ValueChanged);
            // 
            // guyType
            // 
            this.guyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guyType.FormattingEnabled = true;
            this.guyType.Items.AddRange(new object[] {
            "Down Guy",
            "Sidewalk Guy",
            "Span / Head Guy",
            "Pushbrace"});
            this.guyType.Location = new System.Drawing.Point(39, 7);
            this.guyType.Name = "guyType";
            this.guyType.Size = new System.Drawing.Size(123, 21);
            this.guyType.TabIndex = 24;
            this.guyType.SelectedIndexChanged += new System.EventHandler(this.guyType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "Angle:";
            // 
            // angleDegrees
            // 
            this.angleDegrees.DecimalPlaces = 1;
            this.angleDegrees.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.angleDegrees.Location = new System.Drawing.Point(51, 38);
            this.angleDegrees.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angleDegrees.Name = "angleDegrees";
            this.angleDegrees.Size = new System.Drawing.Size(66, 20);
            this.angleDegrees.TabIndex = 25;
            this.angleDegrees.ValueChanged += new System.EventHandler(this.angleDegrees_ValueChanged);
            // 
            // symbol
            // 
            this.symbol.BackColor = System.Drawing.Color.Gainsboro;
            this.symbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symbol.Location = new System.Drawing.Point(10, 8);
            this.symbol.Name = "symbol";
            this.symbol.Size = new System.Drawing.Size(23, 20);
            this.symbol.TabIndex = 27;
            this.symbol.Text = "G";
            this.symbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.symbol.Click += new System.EventHandler(this.symbol_Click);
            // 
            // buttonDrop
            // 
            this.buttonDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDrop.Location = new System.Drawing.Point(296, 8);
            this.buttonDrop.Name = "buttonDrop";
            this.buttonDrop.Size = new System.Drawing.Size(22, 20);
            this.buttonDrop.TabIndex = 28;
            this.buttonDrop.Text = "▼";
            this.buttonDrop.UseVisualStyleBackColor = true;
            this.buttonDrop.Click += new System.EventHandler(this.buttonDrop_Click);
            // 
            // guyKey
            // 
            this.guyKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guyKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guyKey.FormattingEnabled = true;
            this.guyKey.Location = new System.Drawing.Point(168, 7);
            this.guyKey.Name = "guyKey";
            this.guyKey.Size = new System.Drawing.Size(122, 21);
            this.guyKey.TabIndex = 29;
            this.guyKey.SelectedIndexChanged += new System.EventHandler(this.guyKey_SelectedIndexChanged);
            // 
            // GuyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.guyKey);
            this.Controls.Add(this.buttonDrop);
            this.Controls.Add(this.symbol);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.angleDegrees);
            this.Controls.Add(this.guyType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.leadLengthFt);
            this.Controls.Add(this.measureFrom);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.heightFt);
            this.Name = "GuyControl";
            this.Size = new System.Drawing.Size(327, 93);
            this.Load += new System.EventHandler(this.GuyControl_Load);
            this.leadLengthFt.EndInit();
            this.heightFt.EndInit();
            this.angleDegrees.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

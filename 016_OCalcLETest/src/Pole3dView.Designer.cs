namespace OCalcLE_Test
{
    partial class Pole3dView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cameraAngle = new System.Windows.Forms.TrackBar();
            this.cameraElevation = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.cameraAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraElevation)).BeginInit();
            this.SuspendLayout();
            // 
            // cameraAngle
            // 
            this.cameraAngle.AutoSize = false;
            this.cameraAngle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cameraAngle.Location = new System.Drawing.Point(0, 288);
            this.cameraAngle.Maximum = 180;
            this.cameraAngle.Minimum = -180;
            this.cameraAngle.Name = "cameraAngle";
            this.cameraAngle.Size = new System.Drawing.Size(371, 27);
            this.cameraAngle.TabIndex = 0;
            this.cameraAngle.TickStyle = System.Windows.Forms.TickStyle.None;
            this.cameraAngle.Scroll += new System.EventHandler(this.cameraAngle_Scroll);
            // 
            // cameraElevation
            // 
            this.cameraElevation.AutoSize = false;
            this.cameraElevation.Dock = System.Windows.Forms.DockStyle.Right;
            this.cameraElevation.Location = new System.Drawing.Point(348, 0);
            this.cameraElevation.Maximum = 90;
            this.cameraElevation.Name = "cameraElevation";
            this.cameraElevation.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.cameraElevation.Size = new System.Drawing.Size(23, 288);
            this.cameraElevation.TabIndex = 1;
            this.cameraElevation.TickStyle = System.Windows.Forms.TickStyle.None;
            this.cameraElevation.Value = 15;
            this.cameraElevation.Scroll += new System.EventHandler(this.cameraAngle_Scroll);
            // 
            // Pole3dView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cameraElevation);
            this.Controls.Add(this.cameraAngle);
            this.Name = "Pole3dView";
            this.Size = new System.Drawing.Size(371, 315);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Pole3dView_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.cameraAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraElevation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TrackBar cameraAngle;
        private System.Windows.Forms.TrackBar cameraElevation;
    }
}

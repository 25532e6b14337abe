namespace Oikonomos
{
   partial class LandbaseForm
   {
      private System.ComponentModel.IContainer components = null;
      public LandbaseControl ppl_LandbaseControl1;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripButton buttonNavigation;
      private System.Windows.Forms.ToolStripButton buttonLoad;
      private System.Windows.Forms.ToolStripButton buttonRotate;
      private System.Windows.Forms.ToolStripButton buttonPosition;
      private System.Windows.Forms.ToolStripButton buttonZoomToFit;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton locationDeleteButton;
      private System.Windows.Forms.ToolStripComboBox locationComboBox;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandbaseForm));
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.buttonZoomToFit = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.buttonNavigation = new System.Windows.Forms.ToolStripButton();
         this.buttonLoad = new System.Windows.Forms.ToolStripButton();
         this.buttonRotate = new System.Windows.Forms.ToolStripButton();
         this.buttonPosition = new System.Windows.Forms.ToolStripButton();
         this.locationDeleteButton = new System.Windows.Forms.ToolStripButton();
         this.locationComboBox = new System.Windows.Forms.ToolStripComboBox();
         this.ppl_LandbaseControl1 = new LandbaseControl();
         this.toolStrip1.SuspendLayout();
         this.SuspendLayout();
         // 
         // toolStrip1
         // 
         this.toolStrip1.AutoSize = false;
         this.toolStrip1.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonZoomToFit,
            this.toolStripSeparator1,
            this.buttonNavigation,
            this.buttonLoad,
            this.buttonRotate,
            this.buttonPosition,
            this.locationDeleteButton,
            this.locationComboBox});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(1045, 32);
         this.toolStrip1.TabIndex = 1;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // buttonZoomToFit
         // 
         this.buttonZoomToFit.AutoSize = false;
         this.buttonZoomToFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.buttonZoomToFit.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomToFit.Image")));
         this.buttonZoomToFit.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.buttonZoomToFit.Name = "buttonZoomToFit";
         this.buttonZoomToFit.Size = new System.Drawing.Size(52, 32);
         this.buttonZoomToFit.Text = "Zoom To Fit";
         this.buttonZoomToFit.Click += new System.EventHandler(this.buttonZoomToFit_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
         // 
         // buttonNavigation
         // 
         this.buttonNavigation.AutoSize = false;
         this.buttonNavigation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.buttonNavigation.Image = ((System.Drawing.Image)(resources.GetObject("buttonNavigation.Image")));
         this.buttonNavigation.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.buttonNavigation.Name = "buttonNavigation";
         this.buttonNavigation.Size = new System.Drawing.Size(32, 32);
         this.buttonNavigation.Text = "Navigation";
         this.buttonNavigation.Click += new System.EventHandler(this.buttonNavigation_Click);
         // 
         // buttonLoad
         // 
         this.buttonLoad.AutoSize = false;
         this.buttonLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.buttonLoad.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad.Image")));
         this.buttonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.buttonLoad.Name = "buttonLoad";
         this.buttonLoad.Size = new System.Drawing.Size(32, 32);
         this.buttonLoad.Text = "Load";
         this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
         // 
         // buttonRotate
         // 
         this.buttonRotate.AutoSize = false;
         this.buttonRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.buttonRotate.Image = ((System.Drawing.Image)(resources.GetObject("buttonRotate.Image")));
         this.buttonRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.buttonRotate.Name = "buttonRotate";
         this.buttonRotate.Size = new System.Drawing.Size(32, 32);
         this.buttonRotate.Text = "Rotate Pole";
         this.buttonRotate.Click += new System.EventHandler(this.buttonRotate_Click);
         // 
         // buttonPosition
         // 
         this.buttonPosition.AutoSize = false;
         this.buttonPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.buttonPosition.Image = ((System.Drawing.Image)(resources.GetObject("buttonPosition.Image")));
         this.buttonPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.buttonPosition.Name = "buttonPosition";
         this.buttonPosition.Size = new System.Drawing.Size(32, 32);
         this.buttonPosition.Text = "Position";
         this.buttonPosition.Click += new System.EventHandler(this.buttonPosition_Click);
         // 
         // locationDeleteButton
         // 
         this.locationDeleteButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
         this.locationDeleteButton.AutoSize = false;
         this.locationDeleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.locationDeleteButton.Font = new System.Drawing.Font("Segoe UI", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.locationDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("locationDeleteButton.Image")));
         this.locationDeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.locationDeleteButton.Name = "locationDeleteButton";
         this.locationDeleteButton.Size = new System.Drawing.Size(48, 48);
         this.locationDeleteButton.Text = "X";
         this.locationDeleteButton.Click += new System.EventHandler(this.buttonDeleteLocation_Click);
         // 
         // locationComboBox
         // 
         this.locationComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
         this.locationComboBox.AutoSize = false;
         this.locationComboBox.Name = "locationComboBox";
         this.locationComboBox.Size = new System.Drawing.Size(221, 23);
         // 
         // ppl_LandbaseControl1
         // 
         this.ppl_LandbaseControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ppl_LandbaseControl1.Location = new System.Drawing.Point(0, 0);
         this.ppl_LandbaseControl1.Name = "ppl_LandbaseControl1";
         this.ppl_LandbaseControl1.Size = new System.Drawing.Size(1045, 703);
         this.ppl_LandbaseControl1.TabIndex = 0;
         // 
         // LandbaseForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1045, 703);
         this.ControlBox = false;
         this.Controls.Add(this.toolStrip1);
         this.Controls.Add(this.ppl_LandbaseControl1);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "LandbaseForm";
         this.Text = "Landbase";
         this.Load += new System.EventHandler(this.LandbaseForm_Load);
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PPL_Lib;
using PPLReportItems = PPL_Lib.ReportItems;
using PPLGridModel = PPL_Lib.PPLGridModel;
using System.IO.Compression;
using PPLSagTension;
using WeifenLuo.WinFormsUI.Docking;
using LoadCalc;
using Serializer = LoadCalc.Serializer;
using Schema = LoadCalc.Schema;
using SerializationWriter = LoadCalc.SerializationWriter;
using Media3D = System.Windows.Media.Media3D;
using System.Security.Cryptography;

namespace OCalcLE_Configuration
{
    partial class OCalcLE_ConfigurationForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OCalcLE_ConfigurationForm));
            this.toolStripTest = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonConfiguration = new System.Windows.Forms.ToolStripDropDownButton();
            this.newConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pITPRConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prepopulatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foldersOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pENGSConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withPlaceholdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foldersOnlyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oCalcLEConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withPlaceholdersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.foldersOnlyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.compileConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadedPath = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pplTreeBase1 = new PPL_Lib.PPLTreeBase();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pplGridPanel1 = new PPL_Lib.PPLGridPanel();
            this.errorList = new System.Windows.Forms.ListBox();
            this.dumpConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripTest
            // 
            this.toolStripTest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonConfiguration,
            this.toolStripDropDownButton1,
            this.loadedPath});
            this.toolStripTest.Location = new System.Drawing.Point(0, 0);
            this.toolStripTest.Name = "toolStripTest";
            this.toolStripTest.Size = new System.Drawing.Size(715, 25);
            this.toolStripTest.TabIndex = 0;
            this.toolStripTest.Text = "Test";
            // 
            // toolStripDropDownButtonConfiguration
            // 
            this.toolStripDropDownButtonConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonConfiguration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newConfigurationToolStripMenuItem,
            this.loadConfigurationToolStripMenuItem,
            this.saveConfigurationAsToolStripMenuItem});
            this.toolStripDropDownButtonConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonConfiguration.Image")));
            this.toolStripDropDownButtonConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonConfiguration.Name = "toolStripDropDownButtonConfiguration";
            this.toolStripDropDownButtonConfiguration.Size = new System.Drawing.Size(94, 22);
            this.toolStripDropDownButtonConfiguration.Text = "Con&figuration";
            // 
            // newConfigurationToolStripMenuItem
            // 
            this.newConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pITPRConfigurationToolStripMenuItem,
            this.pENGSConfigurationToolStripMenuItem,
            this.oCalcLEConfigurationToolStripMenuItem});
            this.newConfigurationToolStripMenuItem.Name = "newConfigurationToolStripMenuItem";
            this.newConfigurationToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.newConfigurationToolStripMenuItem.Text = "&New Configuration";
            // 
            // pITPRConfigurationToolStripMenuItem
            // 
            this.pITPRConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prepopulatedToolStripMenuItem,
            this.foldersOnlyToolStripMenuItem});
            this.pITPRConfigurationToolStripMenuItem.Name = "pITPRConfigurationToolStripMenuItem";
            this.pITPRConfigurationToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.pITPRConfigurationToolStripMenuItem.Text = "PIT PR Configuration";
            // 
            // prepopulatedToolStripMenuItem
            // 
            this.prepopulatedToolStripMenuItem.Name = "prepopulatedToolStripMenuItem";
            this.prepopulatedToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.prepopulatedToolStripMenuItem.Text = "With Placeholders";
            this.prepopulatedToolStripMenuItem.Click += new System.EventHandler(this.prepopulatedToolStripMenuItem_Click);
            // 
            // foldersOnlyToolStripMenuItem
            // 
            this.foldersOnlyToolStripMenuItem.Name = "foldersOnlyToolStripMenuItem";
            this.foldersOnlyToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.foldersOnlyToolStripMenuItem.Text = "Folders Only";
            this.foldersOnlyToolStripMenuItem.Click += new System.EventHandler(this.foldersOnlyToolStripMenuItem_Click);
            // 
            // pENGSConfigurationToolStripMenuItem
            // 
            this.pENGSConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.withPlaceholdersToolStripMenuItem,
            this.foldersOnlyToolStripMenuItem1});
            this.pENGSConfigurationToolStripMenuItem.Name = "pENGSConfigurationToolStripMenuItem";
            this.pENGSConfigurationToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.pENGSConfigurationToolStripMenuItem.Text = "PENGS Configuration";
            // 
            // withPlaceholdersToolStripMenuItem
            // 
            this.withPlaceholdersToolStripMenuItem.Name = "withPlaceholdersToolStripMenuItem";
            this.withPlaceholdersToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.withPlaceholdersToolStripMenuItem.Text = "With Placeholders";
            this.withPlaceholdersToolStripMenuItem.Click += new System.EventHandler(this.withPlaceholdersToolStripMenuItem_Click);
            // 
            // foldersOnlyToolStripMenuItem1
            // 
            this.foldersOnlyToolStripMenuItem1.Name = "foldersOnlyToolStripMenuItem1";
            this.foldersOnlyToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.foldersOnlyToolStripMenuItem1.Text = "Folders Only";
            this.foldersOnlyToolStripMenuItem1.Click += new System.EventHandler(this.foldersOnlyToolStripMenuItem1_Click);
            // 
            // oCalcLEConfigurationToolStripMenuItem
            // 
            this.oCalcLEConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.withPlaceholdersToolStripMenuItem1,
            this.foldersOnlyToolStripMenuItem2});
            this.oCalcLEConfigurationToolStripMenuItem.Name = "oCalcLEConfigurationToolStripMenuItem";
            this.oCalcLEConfigurationToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.oCalcLEConfigurationToolStripMenuItem.Text = "O-Calc LE Configuration";
            // 
            // withPlaceholdersToolStripMenuItem1
            // 
            this.withPlaceholdersToolStripMenuItem1.Name = "withPlaceholdersToolStripMenuItem1";
            this.withPlaceholdersToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.withPlaceholdersToolStripMenuItem1.Text = "With Placeholders";
            this.withPlaceholdersToolStripMenuItem1.Click += new EventHandler(this.withPlaceholdersToolStripMenuItem1_Click);
            // 
            // foldersOnlyToolStripMenuItem2
            // 
            this.foldersOnlyToolStripMenuItem2.Name = "foldersOnlyToolStripMenuItem2";
            this.foldersOnlyToolStripMenuItem2.Size = new System.Drawing.Size(169, 22);
            this.foldersOnlyToolStripMenuItem2.Text = "Folders Only";
            this.foldersOnlyToolStripMenuItem2.Click += new System.EventHandler(this.foldersOnlyToolStripMenuItem2_Click);
            // 
            // loadConfigurationToolStripMenuItem
            // 
            this.loadConfigurationToolStripMenuItem.Name = "loadConfigurationToolStripMenuItem";
            this.loadConfigurationToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.loadConfigurationToolStripMenuItem.Text = "&Load Configuration";
            this.loadConfigurationToolStripMenuItem.Click += new System.EventHandler(this.loadConfigurationToolStripMenuItem_Click);
            // 
            // saveConfigurationAsToolStripMenuItem
            // 
            this.saveConfigurationAsToolStripMenuItem.Name = "saveConfigurationAsToolStripMenuItem";
            this.saveConfigurationAsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.saveConfigurationAsToolStripMenuItem.Text = "Save Configuration &As";
            this.saveConfigurationAsToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationAsToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.compileConfigurationToolStripMenuItem,
            this.dumpConfigurationToolStripMenuItem,
            this.toolStripMenuItem1,
            this.performAnalysisToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(41, 22);
            this.toolStripDropDownButton1.Text = "Test";
            // 
            // compileConfigurationToolStripMenuItem
            // 
            this.compileConfigurationToolStripMenuItem.Name = "compileConfigurationToolStripMenuItem";
            this.compileConfigurationToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.compileConfigurationToolStripMenuItem.Text = "Compile Configuration";
            this.compileConfigurationToolStripMenuItem.Click += new System.EventHandler(this.compileConfigurationToolStripMenuItem_Click);
            // 
            // performAnalysisToolStripMenuItem
            // 
            this.performAnalysisToolStripMenuItem.Name = "performAnalysisToolStripMenuItem";
            this.performAnalysisToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.performAnalysisToolStripMenuItem.Text = "Perform Analysis";
            this.performAnalysisToolStripMenuItem.Click += new System.EventHandler(this.performAnalysisToolStripMenuItem_Click);
            // 
            // loadedPath
            // 
            this.loadedPath.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.loadedPath.Name = "loadedPath";
            this.loadedPath.Size = new System.Drawing.Size(0, 22);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pplTreeBase1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(715, 443);
            this.splitContainer1.SplitterDistance = 238;
            this.splitContainer1.TabIndex = 1;
            // 
            // pplTreeBase1
            // 
            this.pplTreeBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pplTreeBase1.Location = new System.Drawing.Point(0, 0);
            this.pplTreeBase1.Name = "pplTreeBase1";
            this.pplTreeBase1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("pplTreeBase1.SelectedNodes")));
            this.pplTreeBase1.Size = new System.Drawing.Size(238, 443);
            this.pplTreeBase1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pplGridPanel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.errorList);
            this.splitContainer2.Size = new System.Drawing.Size(473, 443);
            this.splitContainer2.SplitterDistance = 308;
            this.splitContainer2.TabIndex = 0;
            // 
            // pplGridPanel1
            // 
            this.pplGridPanel1.AutoScroll = true;
            this.pplGridPanel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pplGridPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pplGridPanel1.Location = new System.Drawing.Point(0, 0);
            this.pplGridPanel1.Name = "pplGridPanel1";
            this.pplGridPanel1.Size = new System.Drawing.Size(473, 308);
            this.pplGridPanel1.TabIndex = 0;
            this.pplGridPanel1.EditCompleted += new PPL_Lib.PPLGridPanel.EditCompleteEventHandler(this.pplGridPanel1_EditCompleted);
            // 
            // errorList
            // 
            this.errorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorList.FormattingEnabled = true;
            this.errorList.Location = new System.Drawing.Point(0, 0);
            this.errorList.Name = "errorList";
            this.errorList.Size = new System.Drawing.Size(473, 131);
            this.errorList.TabIndex = 0;
            // 
            // dumpConfigurationToolStripMenuItem
            // 
            this.dumpConfigurationToolStripMenuItem.Name = "dumpConfigurationToolStripMenuItem";
            this.dumpConfigurationToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.dumpConfigurationToolStripMenuItem.Text = "Dump Configuration";
            this.dumpConfigurationToolStripMenuItem.Click += new System.EventHandler(this.dumpConfigurationToolStripMenuItem_Click);
            //
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 6);
            // 
            // OCalcLE_ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 468);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripTest);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OCalcLE_ConfigurationForm";
            this.ShowInTaskbar = false;
            this.Text = "Collection Configuration";
            this.toolStripTest.ResumeLayout(false);
            this.toolStripTest.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStripTest;
        private SplitContainer splitContainer1;
        public PPLTreeBase pplTreeBase1;
        private ToolStripDropDownButton toolStripDropDownButtonConfiguration;
        private ToolStripMenuItem newConfigurationToolStripMenuItem;
        private ToolStripMenuItem pITPRConfigurationToolStripMenuItem;
        private ToolStripMenuItem pENGSConfigurationToolStripMenuItem;
        private ToolStripMenuItem oCalcLEConfigurationToolStripMenuItem;
        private ToolStripMenuItem loadConfigurationToolStripMenuItem;
        private ToolStripMenuItem saveConfigurationAsToolStripMenuItem;
        private ToolStripMenuItem prepopulatedToolStripMenuItem;
        private ToolStripMenuItem foldersOnlyToolStripMenuItem;
        private SplitContainer splitContainer2;
        private PPLGridPanel pplGridPanel1;
        private ListBox errorList;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem compileConfigurationToolStripMenuItem;
        private ToolStripMenuItem performAnalysisToolStripMenuItem;
        private ToolStripLabel loadedPath;
        private ToolStripMenuItem withPlaceholdersToolStripMenuItem;
        private ToolStripMenuItem foldersOnlyToolStripMenuItem1;
        private ToolStripMenuItem withPlaceholdersToolStripMenuItem1;
        private ToolStripMenuItem foldersOnlyToolStripMenuItem2;
        private ToolStripMenuItem dumpConfigurationToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PPL_Lib;
using PPL_Lib.PPLCatalogManager;

namespace Bill_of_Materials
{
    partial class CU_Item_Mapping_Form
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
            // Disposes designer components only when called from Dispose, not from the finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CU_Item_Mapping_Form));
            this.dataGridView1 = new AdvancedDataGridView.TreeGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectCatalogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectCUItemsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectDeliveryTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.ImageList = null;
            this.dataGridView1.Location = new System.Drawing.Point(0, 24);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(836, 488);
            this.dataGridView1.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(836, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectCatalogToolStripMenuItem,
            this.selectCUItemsListToolStripMenuItem,
            this.toolStripMenuItem1,
            this.selectDeliveryTemplateToolStripMenuItem,
            this.toolStripMenuItem2,
            this.saveToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // selectCatalogToolStripMenuItem
            // 
            this.selectCatalogToolStripMenuItem.Name = "selectCatalogToolStripMenuItem";
            this.selectCatalogToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.selectCatalogToolStripMenuItem.Text = "Select Catalog";
            this.selectCatalogToolStripMenuItem.Click += new System.EventHandler(this.selectCatalogToolStripMenuItem_Click);
            // 
            // selectCUItemsListToolStripMenuItem
            // 
            this.selectCUItemsListToolStripMenuItem.Name = "selectCUItemsListToolStripMenuItem";
            this.selectCUItemsListToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.selectCUItemsListToolStripMenuItem.Text = "Select CU Items List";
            this.selectCUItemsListToolStripMenuItem.Click += new System.EventHandler(this.selectCUItemsListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(199, 6);
            // 
            // selectDeliveryTemplateToolStripMenuItem
            // 
            this.selectDeliveryTemplateToolStripMenuItem.Name = "selectDeliveryTemplateToolStripMenuItem";
            this.selectDeliveryTemplateToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.selectDeliveryTemplateToolStripMenuItem.Text = "Select Delivery Template";
            this.selectDeliveryTemplateToolStripMenuItem.Click += new System.EventHandler(this.selectDeliveryTemplateToolStripMenuItem_Click);
            // 
            // CU_Item_Mapping_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 512);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CU_Item_Mapping_Form";
            this.ShowInTaskbar = false;
            this.Text = "CU Item Mapping";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// A tree grid that InitializeComponent sets to full-row selection and programmatic
        /// editing. The form's KeyPreview is also set there so OnKeyDown can catch Ctrl+V.
        /// </summary>
        private AdvancedDataGridView.TreeGridView dataGridView1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem selectCatalogToolStripMenuItem;
        private ToolStripMenuItem selectCUItemsListToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem selectDeliveryTemplateToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
    }
}

/*
 * A modal dialog that reads the LINE entities of a DXF file and rebuilds them as a new lattice
 * pole. Each line end becomes a node, merged with an existing node within the threshold, and each
 * line becomes a beam between its two nodes with one shared material. The caller must set cPPLMain
 * before showing the dialog. The last chosen file path is kept in the current user's registry;
 * Load reads it and Browse writes it. importButton_Click stores the threshold in maxMiss before
 * FindNode reads it, and Units converts every coordinate by the combo selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PPL_Lib;
using System.IO;
using PPLGridModel = PPL_Lib.PPLGridModel;

namespace PPLDXF
{
    public class DxfImporter : System.Windows.Forms.Form
    {
        /// <summary>
        /// The registry key path and the value name under which the last selected DXF path is
        /// stored.
        /// </summary>
        private const string reg = @"Software\PPL\DxfPath";
        private const string var = "Last";
        public PPLMain cPPLMain;
        /// <summary>
        /// Set from the threshold control on each import. FindNode compares it against coordinates
        /// already converted by Units, so it is in inches whatever unit is selected.
        /// </summary>
        private double maxMiss;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label inputPathLabel;
        private System.Windows.Forms.TextBox inputPath;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboUnits;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown mergeThreshold;
        private System.Windows.Forms.CheckBox snapToOrigin;

        public DxfImporter()
        {
            InitializeComponent();
        }

        private void DxfImporter_Load( object sender, EventArgs e )
        {
            // Index 0 is Feet, matching case 0 in Units.
            comboUnits.SelectedIndex = 0;
            PPLMain.PPLRegistry.RegistryKey regKey = PPLMain.PPLRegistry.Registry.CurrentUser.OpenSubKey( reg );
            if ( regKey == null )
            {
                regKey = PPLMain.PPLRegistry.Registry.CurrentUser.CreateSubKey( reg );
            }
            inputPath.Text = regKey.GetValue( var, string.Empty ).ToString();
        }

        private void browseButton_Click( object sender, EventArgs e )
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "DXF File|*.dxf";
            openFileDialog.Title = "Select DXF file";

            PPLMain.PPLRegistry.RegistryKey regKey = PPLMain.PPLRegistry.Registry.CurrentUser.OpenSubKey( reg );
            if ( regKey == null )
            {
                regKey = PPLMain.PPLRegistry.Registry.CurrentUser.CreateSubKey( reg );
            }
            try
            {
                // Path.GetDirectoryName gives the folder of the stored file; if it throws, the
                // catch falls back to the Personal folder.
                openFileDialog.InitialDirectory = Path.GetDirectoryName( regKey.GetValue( var, Environment.GetFolderPath( Environment.SpecialFolder.Personal ) ).ToString() );
            }
            catch
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
            }

            if ( openFileDialog.ShowDialog() == DialogResult.OK )
            {
                inputPath.Text = openFileDialog.FileName;
                regKey = null; GC.Collect(); GC.WaitForPendingFinalizers();
                regKey = PPLMain.PPLRegistry.Registry.CurrentUser.CreateSubKey( reg );
                regKey.SetValue( var, openFileDialog.FileName );
            }
        }

        private void importButton_Click( object sender, EventArgs e )
        {
            maxMiss = (double)mergeThreshold.Value;
            if ( ! File.Exists( inputPath.Text ) )
            {
                PPLMessageBox.Show( "DXF Input file not found." );
                return;
            } 
            try
            {

                SharpDxf.DxfDocument thisDXF = new SharpDxf.DxfDocument();
                // The DXF is loaded before DoClosePole, so a file that fails to parse leaves the
                // current pole open.
                thisDXF.Load( inputPath.Text );

                cPPLMain.DoClosePole();
                cPPLMain.CreateNewPole( PPLMain.POLE_TYPE.POLE_TYPE_lattice );
                PPLLatticeStructure thisPole = cPPLMain.GetPole() as PPLLatticeStructure;
                // Builds the tree the beams refer to: a Main section holding the Nodes, Beams and
                // Materials groups, with the single DfltMat material that every beam names.
                PPLLatticeSection mainSection = new PPLLatticeSection( cPPLMain.cSchema ); thisPole.AddChild( mainSection ); mainSection.SetValue( "Name", "Main" );
                PPLLatticeGroup nodeGroup = new PPLLatticeGroup( cPPLMain.cSchema ); mainSection.AddChild( nodeGroup ); nodeGroup.SetValue( "Name", "Nodes" );
                PPLLatticeGroup beamGroup = new PPLLatticeGroup( cPPLMain.cSchema ); mainSection.AddChild( beamGroup ); beamGroup.SetValue( "Name", "Beams" );
                PPLLatticeGroup materials = new PPLLatticeGroup( cPPLMain.cSchema ); mainSection.AddChild( materials ); materials.SetValue( "Name", "Materials" );
                PPLMaterial material = new PPLMaterial( cPPLMain.cSchema ); materials.AddChild( material ); material.SetValue( "Name", "DfltMat" );

                double offsetX = 0;
                double offsetY = 0;
                double offsetZ = 0;
                // Centres the model on X and Z and shifts it so the lowest Y sits at 0. For
                // example, X spanning -2 to 6 gives offsetX = -2, so X then runs from -4 to 4, and
                // a minimum Y of 10 gives offsetY = -10.
                if ( snapToOrigin.Checked )
                {
                    double minX = 1e19;
                    double maxX = -1e19;
                    double minZ = 1e19;
                    double maxZ = -1e19;
                    double minY = 1e19;
                    foreach ( SharpDxf.Entities.Line line in thisDXF.Lines )
                    {
                        minX = Math.Min( line.StartPoint.X, Math.Min( line.EndPoint.X, minX ) );
                        minZ = Math.Min( line.StartPoint.Z, Math.Min( line.EndPoint.Z, minZ ) );
                        maxX = Math.Max( line.StartPoint.X, Math.Max( line.EndPoint.X, maxX ) );
                        maxZ = Math.Max( line.StartPoint.Z, Math.Max( line.EndPoint.Z, maxZ ) );
                        minY = Math.Min( line.StartPoint.Y, Math.Min( line.EndPoint.Y, minY ) );
                    }
                    offsetX = -( ( maxX + minX ) / 2 );
                    offsetZ = -( ( maxZ + minZ ) / 2 );
                    offsetY = -minY;
                }

                foreach ( SharpDxf.Entities.Line line in thisDXF.Lines )
                {
                    // DXF Z is passed as the node's Y and DXF Y as its Z, so the DXF axis whose
                    // minimum the snap moves to zero becomes the model's Z. Offsets are added in
                    // DXF units before conversion.
                    PPLNode node1 = FindNode( nodeGroup, Units( line.StartPoint.X + offsetX ), Units( line.StartPoint.Z + offsetZ ), Units( line.StartPoint.Y + offsetY ) );
                    PPLNode node2 = FindNode( nodeGroup, Units( line.EndPoint.X + offsetX ), Units( line.EndPoint.Z + offsetZ ), Units( line.EndPoint.Y + offsetY ) );
                    PPLBeam thisBeam = new PPLBeam( cPPLMain.cSchema );
                    // Beams reference their nodes and material by name, not by object.
                    thisBeam.SetValue( "Node1", node1.GetValueString( "Name" ) );
                    thisBeam.SetValue( "Node2", node2.GetValueString( "Name" ) );
                    thisBeam.SetValue( "Material", material.GetValueString( "Name" ) );
                    beamGroup.AddChild( thisBeam );
                }

                cPPLMain.PoleCreatedOrVersioned(); cPPLMain.RebuildAllDisplays();
            }
            catch ( Exception ex )
            {
                PPLMessageBox.Show( "Error processing DXF file:" + ex.Message );
            }
            // Reached after success and after a caught error alike, so once the file exists the
            // dialog closes with OK.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Converts a DXF length to inches by the selected unit, so the case order must match the
        /// combo items. For example, 2 with Feet selected returns 24. Any other index returns the
        /// input unchanged.
        /// </summary>
        private double Units( double pInput )
        {
            switch ( comboUnits.SelectedIndex )
            {
                case 0: // Feet
                    return PPLGridModel.Attribute.FeetToInches( pInput );
                case 1: // Meters
                    return PPLGridModel.Attribute.MetersToInches( pInput );
                case 2: // Inches
                    return pInput;
                case 3: // Centimeters
                    return PPLGridModel.Attribute.CentimetersToInches( pInput );
                case 4: // Millimeters
                    return PPLGridModel.Attribute.MillimetersToInches( pInput );
                default:
                    return pInput;
            }
        }

        /// <summary>
        /// A linear scan that returns the first node within maxMiss of the point, not the nearest
        /// one. The per-axis tests reject far nodes cheaply before the distance is computed. Each
        /// lookup costs time linear in the node count, so a whole import grows quadratically with
        /// the number of lines.
        /// </summary>
        private PPLNode FindNode( PPLLatticeGroup pNodes, double pX, double pY, double pZ )
        {
            foreach ( PPLElement thisNode in pNodes.Children )
            {
                if ( thisNode is PPLNode )
                {
                    double thisX = thisNode.CoordinateX;
                    if ( Math.Abs( thisX - pX ) > maxMiss ) continue;
                    double thisY = thisNode.CoordinateY;
                    if ( Math.Abs( thisY - pY ) > maxMiss ) continue;
                    double thisZ = thisNode.CoordinateZ;
                    if ( Math.Abs( thisZ - pZ ) > maxMiss ) continue;


                    double distance = Math.Sqrt( Math.Pow( thisX - pX, 2 ) + Math.Pow( thisY - pY, 2 ) + Math.Pow( thisZ - pZ, 2 ) );
                    if ( distance > maxMiss ) continue;

                    return thisNode as PPLNode;
                }
            }
            PPLNode newNode = new PPLNode( cPPLMain.cSchema );
            // Names count the group's children: with 3 already present, the new node is N0004.
            // Past 9999, the format simply adds digits.
            newNode.SetValue( "Name", "N" + ( pNodes.Children.Count + 1 ).ToString( "0000" ) );
            newNode.CoordinateX = pX;
            newNode.CoordinateY = pY;
            newNode.CoordinateZ = pZ;
            pNodes.AddChild( newNode );
            return newNode;
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. It wires the Load handler that fills the path from the registry and
        /// sets the starting values of the merge threshold and the snap checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.inputPathLabel = new System.Windows.Forms.Label();
            this.inputPath = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboUnits = new System.Windows.Forms.ComboBox();
            this.importButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.mergeThreshold = new System.Windows.Forms.NumericUpDown();
            this.snapToOrigin = new System.Windows.Forms.CheckBox();
            ( (System.ComponentModel.ISupportInitialize)( this.mergeThreshold ) ).BeginInit();
            this.SuspendLayout();
            // 
            // inputPathLabel
            // 
            this.inputPathLabel.AutoSize = true;
            this.inputPathLabel.Location = new System.Drawing.Point( 9, 11 );
            this.inputPathLabel.Name = "inputPathLabel";
            this.inputPathLabel.Size = new System.Drawing.Size( 83, 13 );
            this.inputPathLabel.TabIndex = 0;
            this.inputPathLabel.Text = "DXF Input Path:";
            // 
            // inputPath
            // 
            this.inputPath.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.inputPath.Location = new System.Drawing.Point( 98, 6 );
            this.inputPath.Name = "inputPath";
            this.inputPath.Size = new System.Drawing.Size( 431, 20 );
            this.inputPath.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.browseButton.Location = new System.Drawing.Point( 534, 6 );
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size( 33, 20 );
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "···";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler( this.browseButton_Click );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 58, 35 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 34, 13 );
            this.label1.TabIndex = 3;
            this.label1.Text = "Units:";
            // 
            // comboUnits
            // 
            this.comboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnits.FormattingEnabled = true;
            this.comboUnits.Items.AddRange( new object[] {
            "Feet",
            "Meters",
            "Inches",
            "Centimeters",
            "Millimeters"} );
            this.comboUnits.Location = new System.Drawing.Point( 98, 31 );
            this.comboUnits.Name = "comboUnits";
            this.comboUnits.Size = new System.Drawing.Size( 176, 21 );
            this.comboUnits.TabIndex = 4;
            // 
            // importButton
            // 
            this.importButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.importButton.Location = new System.Drawing.Point( 459, 71 );
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size( 111, 32 );
            this.importButton.TabIndex = 5;
            this.importButton.Text = "Import";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler( this.importButton_Click );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 16, 59 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 76, 13 );
            this.label2.TabIndex = 6;
            this.label2.Text = "Merge Thresh:";
            // 
            // mergeThreshold
            // 
            this.mergeThreshold.DecimalPlaces = 2;
            this.mergeThreshold.Increment = new decimal( new int[] {
            1,
            0,
            0,
            65536} );
            this.mergeThreshold.Location = new System.Drawing.Point( 99, 57 );
            this.mergeThreshold.Maximum = new decimal( new int[] {
            10000,
            0,
            0,
            0} );
            this.mergeThreshold.Name = "mergeThreshold";
            this.mergeThreshold.Size = new System.Drawing.Size( 68, 20 );
            this.mergeThreshold.TabIndex = 7;
            this.mergeThreshold.Value = new decimal( new int[] {
            5,
            0,
            0,
            65536} );
            // 
            // snapToOrigin
            // 
            this.snapToOrigin.AutoSize = true;
            this.snapToOrigin.Checked = true;
            this.snapToOrigin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.snapToOrigin.Location = new System.Drawing.Point( 194, 58 );
            this.snapToOrigin.Name = "snapToOrigin";
            this.snapToOrigin.Size = new System.Drawing.Size( 147, 17 );
            this.snapToOrigin.TabIndex = 8;
            this.snapToOrigin.Text = "Adjust origin to groundline";
            this.snapToOrigin.UseVisualStyleBackColor = true;
            // 
            // DxfImporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 571, 105 );
            this.Controls.Add( this.snapToOrigin );
            this.Controls.Add( this.mergeThreshold );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.importButton );
            this.Controls.Add( this.comboUnits );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.browseButton );
            this.Controls.Add( this.inputPath );
            this.Controls.Add( this.inputPathLabel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DxfImporter";
            this.Text = "DxfImporter";
            this.Load += new System.EventHandler( this.DxfImporter_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.mergeThreshold ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
    }
}

namespace SqlImportExport {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class masterDataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public WoodPoleDamageOrDecayDataTable WoodPoleDamageOrDecay {
            get {
                return this.tableWoodPoleDamageOrDecay;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            masterDataSet cln = ((masterDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Anchor"] != null)) {
                    base.Tables.Add(new AnchorDataTable(ds.Tables["Anchor"]));
                }
                if ((ds.Tables["Beam"] != null)) {
                    base.Tables.Add(new BeamDataTable(ds.Tables["Beam"]));
                }
                if ((ds.Tables["BeamLoad"] != null)) {
                    base.Tables.Add(new BeamLoadDataTable(ds.Tables["BeamLoad"]));
                }
                if ((ds.Tables["CapacityAdjustment"] != null)) {
                    base.Tables.Add(new CapacityAdjustmentDataTable(ds.Tables["CapacityAdjustment"]));
                }
                if ((ds.Tables["Clearance"] != null)) {
                    base.Tables.Add(new ClearanceDataTable(ds.Tables["Clearance"]));
                }
                if ((ds.Tables["CompositePole"] != null)) {
                    base.Tables.Add(new CompositePoleDataTable(ds.Tables["CompositePole"]));
                }
                if ((ds.Tables["ConcretePole"] != null)) {
                    base.Tables.Add(new ConcretePoleDataTable(ds.Tables["ConcretePole"]));
                }
                if ((ds.Tables["Crossarm"] != null)) {
                    base.Tables.Add(new CrossarmDataTable(ds.Tables["Crossarm"]));
                }
                if ((ds.Tables["GenericEquipment"] != null)) {
                    base.Tables.Add(new GenericEquipmentDataTable(ds.Tables["GenericEquipment"]));
                }
                if ((ds.Tables["GuyBrace"] != null)) {
                    base.Tables.Add(new GuyBraceDataTable(ds.Tables["GuyBrace"]));
                }
                if ((ds.Tables["Insulator"] != null)) {
                    base.Tables.Add(new InsulatorDataTable(ds.Tables["Insulator"]));
                }
                if ((ds.Tables["LatticeGroup"] != null)) {
                    base.Tables.Add(new LatticeGroupDataTable(ds.Tables["LatticeGroup"]));
                }
                if ((ds.Tables["LatticeSection"] != null)) {
                    base.Tables.Add(new LatticeSectionDataTable(ds.Tables["LatticeSection"]));
                }
                if ((ds.Tables["LatticeStructure"] != null)) {
                    base.Tables.Add(new LatticeStructureDataTable(ds.Tables["LatticeStructure"]));
                }
                if ((ds.Tables["LinkedURI"] != null)) {
                    base.Tables.Add(new LinkedURIDataTable(ds.Tables["LinkedURI"]));
                }
                if ((ds.Tables["LoadCase"] != null)) {
                    base.Tables.Add(new LoadCaseDataTable(ds.Tables["LoadCase"]));
                }
                if ((ds.Tables["Material"] != null)) {
                    base.Tables.Add(new MaterialDataTable(ds.Tables["Material"]));
                }
                if ((ds.Tables["MultiPoleStructure"] != null)) {
                    base.Tables.Add(new MultiPoleStructureDataTable(ds.Tables["MultiPoleStructure"]));
                }
                if ((ds.Tables["Node"] != null)) {
                    base.Tables.Add(new NodeDataTable(ds.Tables["Node"]));
                }
                if ((ds.Tables["NodeConstraint"] != null)) {
                    base.Tables.Add(new NodeConstraintDataTable(ds.Tables["NodeConstraint"]));
                }
                if ((ds.Tables["NodeJunction"] != null)) {
                    base.Tables.Add(new NodeJunctionDataTable(ds.Tables["NodeJunction"]));
                }
                if ((ds.Tables["NodeLoad"] != null)) {
                    base.Tables.Add(new NodeLoadDataTable(ds.Tables["NodeLoad"]));
                }
                if ((ds.Tables["Notes"] != null)) {
                    base.Tables.Add(new NotesDataTable(ds.Tables["Notes"]));
                }
                if ((ds.Tables["OCalcProAnalysis"] != null)) {
                    base.Tables.Add(new OCalcProAnalysisDataTable(ds.Tables["OCalcProAnalysis"]));
                }
                if ((ds.Tables["PoleInfoPoint"] != null)) {
                    base.Tables.Add(new PoleInfoPointDataTable(ds.Tables["PoleInfoPoint"]));
                }
                if ((ds.Tables["PoleRestoration"] != null)) {
                    base.Tables.Add(new PoleRestorationDataTable(ds.Tables["PoleRestoration"]));
                }
                if ((ds.Tables["PoleSegment"] != null)) {
                    base.Tables.Add(new PoleSegmentDataTable(ds.Tables["PoleSegment"]));
                }
                if ((ds.Tables["PowerEquipment"] != null)) {
                    base.Tables.Add(new PowerEquipmentDataTable(ds.Tables["PowerEquipment"]));
                }
                if ((ds.Tables["Riser"] != null)) {
                    base.Tables.Add(new RiserDataTable(ds.Tables["Riser"]));
                }
                if ((ds.Tables["SegmentedPole"] != null)) {
                    base.Tables.Add(new SegmentedPoleDataTable(ds.Tables["SegmentedPole"]));
                }
                if ((ds.Tables["Span"] != null)) {
                    base.Tables.Add(new SpanDataTable(ds.Tables["Span"]));
                }
                if ((ds.Tables["SpanAddition"] != null)) {
                    base.Tables.Add(new SpanAdditionDataTable(ds.Tables["SpanAddition"]));
                }
                if ((ds.Tables["SpanBundle"] != null)) {
                    base.Tables.Add(new SpanBundleDataTable(ds.Tables["SpanBundle"]));
                }
                if ((ds.Tables["SteelPole"] != null)) {
                    base.Tables.Add(new SteelPoleDataTable(ds.Tables["SteelPole"]));
                }
                if ((ds.Tables["Streetlight"] != null)) {
                    base.Tables.Add(new StreetlightDataTable(ds.Tables["Streetlight"]));
                }
                if ((ds.Tables["Tap"] != null)) {
                    base.Tables.Add(new TapDataTable(ds.Tables["Tap"]));
                }
                if ((ds.Tables["testTable"] != null)) {
                    base.Tables.Add(new testTableDataTable(ds.Tables["testTable"]));
                }
                if ((ds.Tables["WoodPole"] != null)) {
                    base.Tables.Add(new WoodPoleDataTable(ds.Tables["WoodPole"]));
                }
                if ((ds.Tables["WoodPoleDamageOrDecay"] != null)) {
                    base.Tables.Add(new WoodPoleDamageOrDecayDataTable(ds.Tables["WoodPoleDamageOrDecay"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableAnchor = ((AnchorDataTable)(base.Tables["Anchor"]));
            if ((initTable == true)) {
                if ((this.tableAnchor != null)) {
                    this.tableAnchor.InitVars();
                }
            }
            this.tableBeam = ((BeamDataTable)(base.Tables["Beam"]));
            if ((initTable == true)) {
                if ((this.tableBeam != null)) {
                    this.tableBeam.InitVars();
                }
            }
            this.tableBeamLoad = ((BeamLoadDataTable)(base.Tables["BeamLoad"]));
            if ((initTable == true)) {
                if ((this.tableBeamLoad != null)) {
                    this.tableBeamLoad.InitVars();
                }
            }
            this.tableCapacityAdjustment = ((CapacityAdjustmentDataTable)(base.Tables["CapacityAdjustment"]));
            if ((initTable == true)) {
                if ((this.tableCapacityAdjustment != null)) {
                    this.tableCapacityAdjustment.InitVars();
                }
            }
            this.tableClearance = ((ClearanceDataTable)(base.Tables["Clearance"]));
            if ((initTable == true)) {
                if ((this.tableClearance != null)) {
                    this.tableClearance.InitVars();
                }
            }
            this.tableCompositePole = ((CompositePoleDataTable)(base.Tables["CompositePole"]));
            if ((initTable == true)) {
                if ((this.tableCompositePole != null)) {
                    this.tableCompositePole.InitVars();
                }
            }
            this.tableConcretePole = ((ConcretePoleDataTable)(base.Tables["ConcretePole"]));
            if ((initTable == true)) {
                if ((this.tableConcretePole != null)) {
                    this.tableConcretePole.InitVars();
                }
            }
            this.tableCrossarm = ((CrossarmDataTable)(base.Tables["Crossarm"]));
            if ((initTable == true)) {
                if ((this.tableCrossarm != null)) {
                    this.tableCrossarm.InitVars();
                }
            }
            this.tableGenericEquipment = ((GenericEquipmentDataTable)(base.Tables["GenericEquipment"]));
            if ((initTable == true)) {
                if ((this.tableGenericEquipment != null)) {
                    this.tableGenericEquipment.InitVars();
                }
            }
            this.tableGuyBrace = ((GuyBraceDataTable)(base.Tables["GuyBrace"]));
            if ((initTable == true)) {
                if ((this.tableGuyBrace != null)) {
                    this.tableGuyBrace.InitVars();
                }
            }
            this.tableInsulator = ((InsulatorDataTable)(base.Tables["Insulator"]));
            if ((initTable == true)) {
                if ((this.tableInsulator != null)) {
                    this.tableInsulator.InitVars();
                }
            }
            this.tableLatticeGroup = ((LatticeGroupDataTable)(base.Tables["LatticeGroup"]));
            if ((initTable == true)) {
                if ((this.tableLatticeGroup != null)) {
                    this.tableLatticeGroup.InitVars();
                }
            }
            this.tableLatticeSection = ((LatticeSectionDataTable)(base.Tables["LatticeSection"]));
            if ((initTable == true)) {
                if ((this.tableLatticeSection != null)) {
                    this.tableLatticeSection.InitVars();
                }
            }
            this.tableLatticeStructure = ((LatticeStructureDataTable)(base.Tables["LatticeStructure"]));
            if ((initTable == true)) {
                if ((this.tableLatticeStructure != null)) {
                    this.tableLatticeStructure.InitVars();
                }
            }
            this.tableLinkedURI = ((LinkedURIDataTable)(base.Tables["LinkedURI"]));
            if ((initTable == true)) {
                if ((this.tableLinkedURI != null)) {
                    this.tableLinkedURI.InitVars();
                }
            }
            this.tableLoadCase = ((LoadCaseDataTable)(base.Tables["LoadCase"]));
            if ((initTable == true)) {
                if ((this.tableLoadCase != null)) {
                    this.tableLoadCase.InitVars();
                }
            }
            this.tableMaterial = ((MaterialDataTable)(base.Tables["Material"]));
            if ((initTable == true)) {
                if ((this.tableMaterial != null)) {
                    this.tableMaterial.InitVars();
                }
            }
            this.tableMultiPoleStructure = ((MultiPoleStructureDataTable)(base.Tables["MultiPoleStructure"]));
            if ((initTable == true)) {
                if ((this.tableMultiPoleStructure != null)) {
                    this.tableMultiPoleStructure.InitVars();
                }
            }
            this.tableNode = ((NodeDataTable)(base.Tables["Node"]));
            if ((initTable == true)) {
                if ((this.tableNode != null)) {
                    this.tableNode.InitVars();
                }
            }
            this.tableNodeConstraint = ((NodeConstraintDataTable)(base.Tables["NodeConstraint"]));
            if ((initTable == true)) {
                if ((this.tableNodeConstraint != null)) {
                    this.tableNodeConstraint.InitVars();
                }
            }
            this.tableNodeJunction = ((NodeJunctionDataTable)(base.Tables["NodeJunction"]));
            if ((initTable == true)) {
                if ((this.tableNodeJunction != null)) {
                    this.tableNodeJunction.InitVars();
                }
            }
            this.tableNodeLoad = ((NodeLoadDataTable)(base.Tables["NodeLoad"]));
            if ((initTable == true)) {
                if ((this.tableNodeLoad != null)) {
                    this.tableNodeLoad.InitVars();
                }
            }
            this.tableNotes = ((NotesDataTable)(base.Tables["Notes"]));
            if ((initTable == true)) {
                if ((this.tableNotes != null)) {
                    this.tableNotes.InitVars();
                }
            }
            this.tableOCalcProAnalysis = ((OCalcProAnalysisDataTable)(base.Tables["OCalcProAnalysis"]));
            if ((initTable == true)) {
                if ((this.tableOCalcProAnalysis != null)) {
                    this.tableOCalcProAnalysis.InitVars();
                }
            }
            this.tablePoleInfoPoint = ((PoleInfoPointDataTable)(base.Tables["PoleInfoPoint"]));
            if ((initTable == true)) {
                if ((this.tablePoleInfoPoint != null)) {
                    this.tablePoleInfoPoint.InitVars();
                }
            }
            this.tablePoleRestoration = ((PoleRestorationDataTable)(base.Tables["PoleRestoration"]));
            if ((initTable == true)) {
                if ((this.tablePoleRestoration != null)) {
                    this.tablePoleRestoration.InitVars();
                }
            }
            this.tablePoleSegment = ((PoleSegmentDataTable)(base.Tables["PoleSegment"]));
            if ((initTable == true)) {
                if ((this.tablePoleSegment != null)) {
                    this.tablePoleSegment.InitVars();
                }
            }
            this.tablePowerEquipment = ((PowerEquipmentDataTable)(base.Tables["PowerEquipment"]));
            if ((initTable == true)) {
                if ((this.tablePowerEquipment != null)) {
                    this.tablePowerEquipment.InitVars();
                }
            }
            this.tableRiser = ((RiserDataTable)(base.Tables["Riser"]));
            if ((initTable == true)) {
                if ((this.tableRiser != null)) {
                    this.tableRiser.InitVars();
                }
            }
            this.tableSegmentedPole = ((SegmentedPoleDataTable)(base.Tables["SegmentedPole"]));
            if ((initTable == true)) {
                if ((this.tableSegmentedPole != null)) {
                    this.tableSegmentedPole.InitVars();
                }
            }
            this.tableSpan = ((SpanDataTable)(base.Tables["Span"]));
            if ((initTable == true)) {
                if ((this.tableSpan != null)) {
                    this.tableSpan.InitVars();
                }
            }
            this.tableSpanAddition = ((SpanAdditionDataTable)(base.Tables["SpanAddition"]));
            if ((initTable == true)) {
                if ((this.tableSpanAddition != null)) {
                    this.tableSpanAddition.InitVars();
                }
            }
            this.tableSpanBundle = ((SpanBundleDataTable)(base.Tables["SpanBundle"]));
            if ((initTable == true)) {
                if ((this.tableSpanBundle != null)) {
                    this.tableSpanBundle.InitVars();
                }
            }
            this.tableSteelPole = ((SteelPoleDataTable)(base.Tables["SteelPole"]));
            if ((initTable == true)) {
                if ((this.tableSteelPole != null)) {
                    this.tableSteelPole.InitVars();
                }
            }
            this.tableStreetlight = ((StreetlightDataTable)(base.Tables["Streetlight"]));
            if ((initTable == true)) {
                if ((this.tableStreetlight != null)) {
                    this.tableStreetlight.InitVars();
                }
            }
            this.tableTap = ((TapDataTable)(base.Tables["Tap"]));
            if ((initTable == true)) {
                if ((this.tableTap != null)) {
                    this.tableTap.InitVars();
                }
            }
            this.tabletestTable = ((testTableDataTable)(base.Tables["testTable"]));
            if ((initTable == true)) {
                if ((this.tabletestTable != null)) {
                    this.tabletestTable.InitVars();
                }
            }
            this.tableWoodPole = ((WoodPoleDataTable)(base.Tables["WoodPole"]));
            if ((initTable == true)) {
                if ((this.tableWoodPole != null)) {
                    this.tableWoodPole.InitVars();
                }
            }
            this.tableWoodPoleDamageOrDecay = ((WoodPoleDamageOrDecayDataTable)(base.Tables["WoodPoleDamageOrDecay"]));
            if ((initTable == true)) {
                if ((this.tableWoodPoleDamageOrDecay != null)) {
                    this.tableWoodPoleDamageOrDecay.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "masterDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/masterDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAnchor = new AnchorDataTable();
            base.Tables.Add(this.tableAnchor);
            this.tableBeam = new BeamDataTable();
            base.Tables.Add(this.tableBeam);
            this.tableBeamLoad = new BeamLoadDataTable();
            base.Tables.Add(this.tableBeamLoad);
            this.tableCapacityAdjustment = new CapacityAdjustmentDataTable();
            base.Tables.Add(this.tableCapacityAdjustment);
            this.tableClearance = new ClearanceDataTable();
            base.Tables.Add(this.tableClearance);
            this.tableCompositePole = new CompositePoleDataTable();
            base.Tables.Add(this.tableCompositePole);
            this.tableConcretePole = new ConcretePoleDataTable();
            base.Tables.Add(this.tableConcretePole);
            this.tableCrossarm = new CrossarmDataTable();
            base.Tables.Add(this.tableCrossarm);
            this.tableGenericEquipment = new GenericEquipmentDataTable();
            base.Tables.Add(this.tableGenericEquipment);
            this.tableGuyBrace = new GuyBraceDataTable();
            base.Tables.Add(this.tableGuyBrace);
            this.tableInsulator = new InsulatorDataTable();
            base.Tables.Add(this.tableInsulator);
            this.tableLatticeGroup = new LatticeGroupDataTable();
            base.Tables.Add(this.tableLatticeGroup);
            this.tableLatticeSection = new LatticeSectionDataTable();
            base.Tables.Add(this.tableLatticeSection);
            this.tableLatticeStructure = new LatticeStructureDataTable();
            base.Tables.Add(this.tableLatticeStructure);
            this.tableLinkedURI = new LinkedURIDataTable();
            base.Tables.Add(this.tableLinkedURI);
            this.tableLoadCase = new LoadCaseDataTable();
            base.Tables.Add(this.tableLoadCase);
            this.tableMaterial = new MaterialDataTable();
            base.Tables.Add(this.tableMaterial);
            this.tableMultiPoleStructure = new MultiPoleStructureDataTable();
            base.Tables.Add(this.tableMultiPoleStructure);
            this.tableNode = new NodeDataTable();
            base.Tables.Add(this.tableNode);
            this.tableNodeConstraint = new NodeConstraintDataTable();
            base.Tables.Add(this.tableNodeConstraint);
            this.tableNodeJunction = new NodeJunctionDataTable();
            base.Tables.Add(this.tableNodeJunction);
            this.tableNodeLoad = new NodeLoadDataTable();
            base.Tables.Add(this.tableNodeLoad);
            this.tableNotes = new NotesDataTable();
            base.Tables.Add(this.tableNotes);
            this.tableOCalcProAnalysis = new OCalcProAnalysisDataTable();
            base.Tables.Add(this.tableOCalcProAnalysis);
            this.tablePoleInfoPoint = new PoleInfoPointDataTable();
            base.Tables.Add(this.tablePoleInfoPoint);
            this.tablePoleRestoration = new PoleRestorationDataTable();
            base.Tables.Add(this.tablePoleRestoration);
            this.tablePoleSegment = new PoleSegmentDataTable();
            base.Tables.Add(this.tablePoleSegment);
            this.tablePowerEquipment = new PowerEquipmentDataTable();
            base.Tables.Add(this.tablePowerEquipment);
            this.tableRiser = new RiserDataTable();
            base.Tables.Add(this.tableRiser);
            this.tableSegmentedPole = new SegmentedPoleDataTable();
            base.Tables.Add(this.tableSegmentedPole);
            this.tableSpan = new SpanDataTable();
            base.Tables.Add(this.tableSpan);
            this.tableSpanAddition = new SpanAdditionDataTable();
            base.Tables.Add(this.tableSpanAddition);
            this.tableSpanBundle = new SpanBundleDataTable();
            base.Tables.Add(this.tableSpanBundle);
            this.tableSteelPole = new SteelPoleDataTable();
            base.Tables.Add(this.tableSteelPole);
            this.tableStreetlight = new StreetlightDataTable();
            base.Tables.Add(this.tableStreetlight);
            this.tableTap = new TapDataTable();
            base.Tables.Add(this.tableTap);
            this.tabletestTable = new testTableDataTable();
            base.Tables.Add(this.tabletestTable);
            this.tableWoodPole = new WoodPoleDataTable();
            base.Tables.Add(this.tableWoodPole);
            this.tableWoodPoleDamageOrDecay = new WoodPoleDamageOrDecayDataTable();
            base.Tables.Add(this.tableWoodPoleDamageOrDecay);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAnchor() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBeam() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBeamLoad() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeCapacityAdjustment() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeClearance() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeCompositePole() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeConcretePole() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeCrossarm() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGenericEquipment() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeGuyBrace() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeInsulator() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLatticeGroup() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLatticeSection() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLatticeStructure() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLinkedURI() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLoadCase() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMaterial() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMultiPoleStructure() {
            return false;
        }
    }
}

#pragma warning restore 1591

namespace SqlImportExport {
    
    public partial class masterDataSet : System.Data.DataSet {
        
        public partial class CrossarmDataTable : System.Data.TypedTableBase<CrossarmRow> {
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn CoordinateZColumn {
                get {
                    return this.columnCoordinateZ;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn CoordinateAColumn {
                get {
                    return this.columnCoordinateA;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn CountColumn {
                get {
                    return this.columnCount;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn BracedColumn {
                get {
                    return this.columnBraced;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn BraceOffsetColumn {
                get {
                    return this.columnBraceOffset;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn BraceDropColumn {
                get {
                    return this.columnBraceDrop;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn LengthInInchesColumn {
                get {
                    return this.columnLengthInInches;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn HeightInInchesColumn {
                get {
                    return this.columnHeightInInches;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DepthInInchesColumn {
                get {
                    return this.columnDepthInInches;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn TiltColumn {
                get {
                    return this.columnTilt;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn VerticalOffsetColumn {
                get {
                    return this.columnVerticalOffset;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn HorizontalOffsetColumn {
                get {
                    return this.columnHorizontalOffset;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn LateralOffsetColumn {
                get {
                    return this.columnLateralOffset;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn WeightColumn {
                get {
                    return this.columnWeight;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn Modulus_of_RuptureColumn {
                get {
                    return this.columnModulus_of_Rupture;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn Modulus_of_ElasticityColumn {
                get {
                    return this.columnModulus_of_Elasticity;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn WindDragCoefColumn {
                get {
                    return this.columnWindDragCoef;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn Analysis_ModeColumn {
                get {
                    return this.columnAnalysis_Mode;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AllowableMomentVerticalColumn {
                get {
                    return this.columnAllowableMomentVertical;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AllowableMomentLongitudinalColumn {
                get {
                    return this.columnAllowableMomentLongitudinal;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AllowableLoadTransverseColumn {
                get {
                    return this.columnAllowableLoadTransverse;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AllowableLoadLongitudinalColumn {
                get {
                    return this.columnAllowableLoadLongitudinal;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn OverrideStrengthColumn {
                get {
                    return this.columnOverrideStrength;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn StrengthFactorColumn {
                get {
                    return this.columnStrengthFactor;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn Analysis_MethodColumn {
                get {
                    return this.columnAnalysis_Method;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn OffsetColumn {
                get {
                    return this.columnOffset;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn MaterialColumn {
                get {
                    return this.columnMaterial;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn SpeciesColumn {
                get {
                    return this.columnSpecies;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ArmMaterialColumn {
                get {
                    return this.columnArmMaterial;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn BraceMaterialColumn {
                get {
                    return this.columnBraceMaterial;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrossarmRow this[int index] {
                get {
                    return ((CrossarmRow)(this.Rows[index]));
                }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CrossarmRowChangeEventHandler CrossarmRowChanging;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CrossarmRowChangeEventHandler CrossarmRowChanged;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CrossarmRowChangeEventHandler CrossarmRowDeleting;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CrossarmRowChangeEventHandler CrossarmRowDeleted;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCrossarmRow(CrossarmRow row) {
                this.Rows.Add(row);
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrossarmRow AddCrossarmRow(System.Guid Guid, System.Guid AnalysisId, System.Guid AttachedTo, bool ActiveVersion, bool TreeNodeExpanded, decimal CoordinateX, string Description, string Owner, decimal CoordinateZ, decimal CoordinateA, string Type, decimal Count, string Braced, decimal BraceOffset, decimal BraceDrop, decimal LengthInInches, decimal HeightInInches, decimal DepthInInches, decimal Tilt, decimal VerticalOffset, decimal HorizontalOffset, decimal LateralOffset, decimal Weight, decimal Modulus_of_Rupture, decimal Modulus_of_Elasticity, decimal WindDragCoef, string Analysis_Mode, decimal AllowableMomentVertical, decimal AllowableMomentLongitudinal, decimal AllowableLoadTransverse, decimal AllowableLoadLongitudinal, bool OverrideStrength, decimal StrengthFactor, string Analysis_Method, decimal Offset, string Material, string Species, string ArmMaterial, string BraceMaterial) {
                CrossarmRow rowCrossarmRow = ((CrossarmRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Guid,
                        AnalysisId,
                        AttachedTo,
                        ActiveVersion,
                        TreeNodeExpanded,
                        CoordinateX,
                        Description,
                        Owner,
                        CoordinateZ,
                        CoordinateA,
                        Type,
                        Count,
                        Braced,
                        BraceOffset,
                        BraceDrop,
                        LengthInInches,
                        HeightInInches,
                        DepthInInches,
                        Tilt,
                        VerticalOffset,
                        HorizontalOffset,
                        LateralOffset,
                        Weight,
                        Modulus_of_Rupture,
                        Modulus_of_Elasticity,
                        WindDragCoef,
                        Analysis_Mode,
                        AllowableMomentVertical,
                        AllowableMomentLongitudinal,
                        AllowableLoadTransverse,
                        AllowableLoadLongitudinal,
                        OverrideStrength,
                        StrengthFactor,
                        Analysis_Method,
                        Offset,
                        Material,
                        Species,
                        ArmMaterial,
                        BraceMaterial};
                rowCrossarmRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCrossarmRow);
                return rowCrossarmRow;
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrossarmRow FindByGuid(System.Guid Guid) {
                return ((CrossarmRow)(this.Rows.Find(new object[] {
                            Guid})));
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override System.Data.DataTable Clone() {
                CrossarmDataTable cln = ((CrossarmDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Data.DataTable CreateInstance() {
                return new CrossarmDataTable();
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnGuid = base.Columns["Guid"];
                this.columnAnalysisId = base.Columns["AnalysisId"];
                this.columnAttachedTo = base.Columns["AttachedTo"];
                this.columnActiveVersion = base.Columns["ActiveVersion"];
                this.columnTreeNodeExpanded = base.Columns["TreeNodeExpanded"];
                this.columnCoordinateX = base.Columns["CoordinateX"];
                this.columnDescription = base.Columns["Description"];
                this.columnOwner = base.Columns["Owner"];
                this.columnCoordinateZ = base.Columns["CoordinateZ"];
                this.columnCoordinateA = base.Columns["CoordinateA"];
                this.columnType = base.Columns["Type"];
                this.columnCount = base.Columns["Count"];
                this.columnBraced = base.Columns["Braced"];
                this.columnBraceOffset = base.Columns["BraceOffset"];
                this.columnBraceDrop = base.Columns["BraceDrop"];
                this.columnLengthInInches = base.Columns["LengthInInches"];
                this.columnHeightInInches = base.Columns["HeightInInches"];
                this.columnDepthInInches = base.Columns["DepthInInches"];
                this.columnTilt = base.Columns["Tilt"];
                this.columnVerticalOffset = base.Columns["VerticalOffset"];
                this.columnHorizontalOffset = base.Columns["HorizontalOffset"];
                this.columnLateralOffset = base.Columns["LateralOffset"];
                this.columnWeight = base.Columns["Weight"];
                this.columnModulus_of_Rupture = base.Columns["Modulus_of_Rupture"];
                this.columnModulus_of_Elasticity = base.Columns["Modulus_of_Elasticity"];
                this.columnWindDragCoef = base.Columns["WindDragCoef"];
                this.columnAnalysis_Mode = base.Columns["Analysis_Mode"];
                this.columnAllowableMomentVertical = base.Columns["AllowableMomentVertical"];
                this.columnAllowableMomentLongitudinal = base.Columns["AllowableMomentLongitudinal"];
                this.columnAllowableLoadTransverse = base.Columns["AllowableLoadTransverse"];
                this.columnAllowableLoadLongitudinal = base.Columns["AllowableLoadLongitudinal"];
                this.columnOverrideStrength = base.Columns["OverrideStrength"];
                this.columnStrengthFactor = base.Columns["StrengthFactor"];
                this.columnAnalysis_Method = base.Columns["Analysis_Method"];
                this.columnOffset = base.Columns["Offset"];
                this.columnMaterial = base.Columns["Material"];
                this.columnSpecies = base.Columns["Species"];
                this.columnArmMaterial = base.Columns["ArmMaterial"];
                this.columnBraceMaterial = base.Columns["BraceMaterial"];
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnGuid = new System.Data.DataColumn("Guid", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuid);
                this.columnAnalysisId = new System.Data.DataColumn("AnalysisId", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnalysisId);
                this.columnAttachedTo = new System.Data.DataColumn("AttachedTo", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttachedTo);
                this.columnActiveVersion = new System.Data.DataColumn("ActiveVersion", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnActiveVersion);
                this.columnTreeNodeExpanded = new System.Data.DataColumn("TreeNodeExpanded", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTreeNodeExpanded);
                this.columnCoordinateX = new System.Data.DataColumn("CoordinateX", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoordinateX);
                this.columnDescription = new System.Data.DataColumn("Description", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnOwner = new System.Data.DataColumn("Owner", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
                this.columnCoordinateZ = new System.Data.DataColumn("CoordinateZ", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoordinateZ);
                this.columnCoordinateA = new System.Data.DataColumn("CoordinateA", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoordinateA);
                this.columnType = new System.Data.DataColumn("Type", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnCount = new System.Data.DataColumn("Count", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCount);
                this.columnBraced = new System.Data.DataColumn("Braced", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBraced);
                this.columnBraceOffset = new System.Data.DataColumn("BraceOffset", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBraceOffset);
                this.columnBraceDrop = new System.Data.DataColumn("BraceDrop", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBraceDrop);
                this.columnLengthInInches = new System.Data.DataColumn("LengthInInches", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLengthInInches);
                this.columnHeightInInches = new System.Data.DataColumn("HeightInInches", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeightInInches);
                this.columnDepthInInches = new System.Data.DataColumn("DepthInInches", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepthInInches);
                this.columnTilt = new System.Data.DataColumn("Tilt", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTilt);
                this.columnVerticalOffset = new System.Data.DataColumn("VerticalOffset", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnVerticalOffset);
                this.columnHorizontalOffset = new System.Data.DataColumn("HorizontalOffset", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnHorizontalOffset);
                this.columnLateralOffset = new System.Data.DataColumn("LateralOffset", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLateralOffset);
                this.columnWeight = new System.Data.DataColumn("Weight", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeight);
                this.columnModulus_of_Rupture = new System.Data.DataColumn("Modulus_of_Rupture", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModulus_of_Rupture);
                this.columnModulus_of_Elasticity = new System.Data.DataColumn("Modulus_of_Elasticity", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModulus_of_Elasticity);
                this.columnWindDragCoef = new System.Data.DataColumn("WindDragCoef", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWindDragCoef);
                this.columnAnalysis_Mode = new System.Data.DataColumn("Analysis_Mode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnalysis_Mode);
                this.columnAllowableMomentVertical = new System.Data.DataColumn("AllowableMomentVertical", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowableMomentVertical);
                this.columnAllowableMomentLongitudinal = new System.Data.DataColumn("AllowableMomentLongitudinal", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowableMomentLongitudinal);
                this.columnAllowableLoadTransverse = new System.Data.DataColumn("AllowableLoadTransverse", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowableLoadTransverse);
                this.columnAllowableLoadLongitudinal = new System.Data.DataColumn("AllowableLoadLongitudinal", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowableLoadLongitudinal);
                this.columnOverrideStrength = new System.Data.DataColumn("OverrideStrength", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverrideStrength);
                this.columnStrengthFactor = new System.Data.DataColumn("StrengthFactor", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStrengthFactor);
                this.columnAnalysis_Method = new System.Data.DataColumn("Analysis_Method", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnalysis_Method);
                this.columnOffset = new System.Data.DataColumn("Offset", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOffset);
                this.columnMaterial = new System.Data.DataColumn("Material", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnSpecies = new System.Data.DataColumn("Species", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecies);
                this.columnArmMaterial = new System.Data.DataColumn("ArmMaterial", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnArmMaterial);
                this.columnBraceMaterial = new System.Data.DataColumn("BraceMaterial", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBraceMaterial);
                this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
                                this.columnGuid}, true));
                this.columnGuid.AllowDBNull = false;
                this.columnGuid.Unique = true;
                this.columnAnalysisId.AllowDBNull = false;
                this.columnAttachedTo.AllowDBNull = false;
                this.columnActiveVersion.AllowDBNull = false;
                this.columnTreeNodeExpanded.AllowDBNull = false;
                this.columnDescription.MaxLength = 120;
                this.columnOwner.MaxLength = 120;
                this.columnType.MaxLength = 32;
                this.columnBraced.MaxLength = 32;
                this.columnAnalysis_Mode.MaxLength = 32;
                this.columnAnalysis_Method.MaxLength = 32;
                this.columnMaterial.MaxLength = 32;
                this.columnSpecies.MaxLength = 120;
                this.columnArmMaterial.MaxLength = 80;
                this.columnBraceMaterial.MaxLength = 80;
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrossarmRow NewCrossarmRow() {
                return ((CrossarmRow)(this.NewRow()));
            }
        }
    }
}

#pragma warning restore 1591

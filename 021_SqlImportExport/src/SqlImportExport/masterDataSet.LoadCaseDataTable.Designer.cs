namespace SqlImportExport {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class masterDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class LoadCaseDataTable : global::System.Data.TypedTableBase<LoadCaseRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ReportingAngleColumn {
                get {
                    return this.columnReportingAngle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SpanCapSignalColumn {
                get {
                    return this.columnSpanCapSignal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ArmCapSignalColumn {
                get {
                    return this.columnArmCapSignal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn GuyCapSignalColumn {
                get {
                    return this.columnGuyCapSignal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CarryCapacityUpColumn {
                get {
                    return this.columnCarryCapacityUp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public LoadCaseRow this[int index] {
                get {
                    return ((LoadCaseRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event LoadCaseRowChangeEventHandler LoadCaseRowChanging {
                add {
                    this.cLoadCaseRowChanging = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Combine(this.cLoadCaseRowChanging, value)));
                }
                remove {
                    this.cLoadCaseRowChanging = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Remove(this.cLoadCaseRowChanging, value)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event LoadCaseRowChangeEventHandler LoadCaseRowChanged {
                add {
                    this.cLoadCaseRowChanged = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Combine(this.cLoadCaseRowChanged, value)));
                }
                remove {
                    this.cLoadCaseRowChanged = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Remove(this.cLoadCaseRowChanged, value)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event LoadCaseRowChangeEventHandler LoadCaseRowDeleting {
                add {
                    this.cLoadCaseRowDeleting = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Combine(this.cLoadCaseRowDeleting, value)));
                }
                remove {
                    this.cLoadCaseRowDeleting = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Remove(this.cLoadCaseRowDeleting, value)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event LoadCaseRowChangeEventHandler LoadCaseRowDeleted {
                add {
                    this.cLoadCaseRowDeleted = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Combine(this.cLoadCaseRowDeleted, value)));
                }
                remove {
                    this.cLoadCaseRowDeleted = ((LoadCaseRowChangeEventHandler)(global::System.Delegate.Remove(this.cLoadCaseRowDeleted, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddLoadCaseRow(LoadCaseRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public LoadCaseRow AddLoadCaseRow(
                        System.Guid Guid, 
                        System.Guid AnalysisId, 
                        System.Guid AttachedTo, 
                        bool ActiveVersion, 
                        bool TreeNodeExpanded, 
                        string Name, 
                        string Method, 
                        string Deflection, 
                        string Fixity, 
                        string Solver, 
                        string District, 
                        decimal Radial_Ice, 
                        decimal Ice_Density, 
                        decimal Wind_Speed, 
                        decimal Horiz_Wind_Pres, 
                        decimal Temperature, 
                        decimal TempMin, 
                        decimal TempMax, 
                        string WindType, 
                        string Construction_Grade, 
                        string Crossing_Conditions, 
                        string Installation_or_Replacement, 
                        bool Override_Wind, 
                        decimal NomWindAngle, 
                        string Terrian_Exposure, 
                        decimal Force_Coef, 
                        decimal Strength_Reduction_Factor, 
                        decimal Load_Duration_Factor, 
                        decimal Immaturity_Factor, 
                        decimal Shaving_Factor, 
                        decimal Processing_Factor, 
                        decimal Degradation_Factor, 
                        string Shear_Area, 
                        string COL_250_Rule, 
                        decimal Vertical_LF, 
                        decimal TransWind_LF, 
                        decimal TransTension_LF, 
                        decimal GeneralLongitude_LF, 
                        decimal DeadendLongitude_LF, 
                        decimal Guy_Vertical_LF, 
                        decimal Guy_TransWind_LF, 
                        decimal Guy_TransTension_LF, 
                        decimal Guy_GeneralLongitude_LF, 
                        decimal Guy_DeadendLongitude_LF, 
                        decimal Anchor_Vertical_LF, 
                        decimal Anchor_TransWind_LF, 
                        decimal Anchor_TransTension_LF, 
                        decimal Anchor_GeneralLongitude_LF, 
                        decimal Anchor_DeadendLongitude_LF, 
                        decimal Pole_Strength_Factor, 
                        decimal Crossarm_Strength_Factor, 
                        decimal Guy_Strength_Factor, 
                        decimal Anchor_Strength_Factor, 
                        decimal PoleCapacityThreshhold, 
                        decimal Guy_Inadequate_Thresh, 
                        decimal Guy_At_Cap_Thresh, 
                        decimal Guy_Near_Cap_Thresh, 
                        decimal Span_Cap_Thresh, 
                        bool Apply_FSR, 
                        decimal BucklingConstUnguyed, 
                        decimal BucklingConstGuyed, 
                        string SectionHeightMethod, 
                        decimal BucklingSectionPercentBCH, 
                        string ReportingAngleMode, 
                        decimal ReportingAngle, 
                        bool SpanCapSignal, 
                        bool ArmCapSignal, 
                        bool GuyCapSignal, 
                        bool CarryCapacityUp) {
                LoadCaseRow rowLoadCaseRow = ((LoadCaseRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Guid,
                        AnalysisId,
                        AttachedTo,
                        ActiveVersion,
                        TreeNodeExpanded,
                        Name,
                        Method,
                        Deflection,
                        Fixity,
                        Solver,
                        District,
                        Radial_Ice,
                        Ice_Density,
                        Wind_Speed,
                        Horiz_Wind_Pres,
                        Temperature,
                        TempMin,
                        TempMax,
                        WindType,
                        Construction_Grade,
                        Crossing_Conditions,
                        Installation_or_Replacement,
                        Override_Wind,
                        NomWindAngle,
                        Terrian_Exposure,
                        Force_Coef,
                        Strength_Reduction_Factor,
                        Load_Duration_Factor,
                        Immaturity_Factor,
                        Shaving_Factor,
                        Processing_Factor,
                        Degradation_Factor,
                        Shear_Area,
                        COL_250_Rule,
                        Vertical_LF,
                        TransWind_LF,
                        TransTension_LF,
                        GeneralLongitude_LF,
                        DeadendLongitude_LF,
                        Guy_Vertical_LF,
                        Guy_TransWind_LF,
                        Guy_TransTension_LF,
                        Guy_GeneralLongitude_LF,
                        Guy_DeadendLongitude_LF,
                        Anchor_Vertical_LF,
                        Anchor_TransWind_LF,
                        Anchor_TransTension_LF,
                        Anchor_GeneralLongitude_LF,
                        Anchor_DeadendLongitude_LF,
                        Pole_Strength_Factor,
                        Crossarm_Strength_Factor,
                        Guy_Strength_Factor,
                        Anchor_Strength_Factor,
                        PoleCapacityThreshhold,
                        Guy_Inadequate_Thresh,
                        Guy_At_Cap_Thresh,
                        Guy_Near_Cap_Thresh,
                        Span_Cap_Thresh,
                        Apply_FSR,
                        BucklingConstUnguyed,
                        BucklingConstGuyed,
                        SectionHeightMethod,
                        BucklingSectionPercentBCH,
                        ReportingAngleMode,
                        ReportingAngle,
                        SpanCapSignal,
                        ArmCapSignal,
                        GuyCapSignal,
                        CarryCapacityUp};
                rowLoadCaseRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLoadCaseRow);
                return rowLoadCaseRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public LoadCaseRow FindByGuid(System.Guid Guid) {
                return ((LoadCaseRow)(this.Rows.Find(new object[] {
                            Guid})));
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LoadCaseDataTable cln = ((LoadCaseDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LoadCaseDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnGuid = base.Columns["Guid"];
                this.columnAnalysisId = base.Columns["AnalysisId"];
                this.columnAttachedTo = base.Columns["AttachedTo"];
                this.columnActiveVersion = base.Columns["ActiveVersion"];
                this.columnTreeNodeExpanded = base.Columns["TreeNodeExpanded"];
                this.columnName = base.Columns["Name"];
                this.columnMethod = base.Columns["Method"];
                this.columnDeflection = base.Columns["Deflection"];
                this.columnFixity = base.Columns["Fixity"];
                this.columnSolver = base.Columns["Solver"];
                this.columnDistrict = base.Columns["District"];
                this.columnRadial_Ice = base.Columns["Radial_Ice"];
                this.columnIce_Density = base.Columns["Ice_Density"];
                this.columnWind_Speed = base.Columns["Wind_Speed"];
                this.columnHoriz_Wind_Pres = base.Columns["Horiz_Wind_Pres"];
                this.columnTemperature = base.Columns["Temperature"];
                this.columnTempMin = base.Columns["TempMin"];
                this.columnTempMax = base.Columns["TempMax"];
                this.columnWindType = base.Columns["WindType"];
                this.columnConstruction_Grade = base.Columns["Construction_Grade"];
                this.columnCrossing_Conditions = base.Columns["Crossing_Conditions"];
                this.columnInstallation_or_Replacement = base.Columns["Installation_or_Replacement"];
                this.columnOverride_Wind = base.Columns["Override_Wind"];
                this.columnNomWindAngle = base.Columns["NomWindAngle"];
                this.columnTerrian_Exposure = base.Columns["Terrian_Exposure"];
                this.columnForce_Coef = base.Columns["Force_Coef"];
                this.columnStrength_Reduction_Factor = base.Columns["Strength_Reduction_Factor"];
                this.columnLoad_Duration_Factor = base.Columns["Load_Duration_Factor"];
                this.columnImmaturity_Factor = base.Columns["Immaturity_Factor"];
                this.columnShaving_Factor = base.Columns["Shaving_Factor"];
                this.columnProcessing_Factor = base.Columns["Processing_Factor"];
                this.columnDegradation_Factor = base.Columns["Degradation_Factor"];
                this.columnShear_Area = base.Columns["Shear_Area"];
                this.columnCOL_250_Rule = base.Columns["COL_250_Rule"];
                this.columnVertical_LF = base.Columns["Vertical_LF"];
                this.columnTransWind_LF = base.Columns["TransWind_LF"];
                this.columnTransTension_LF = base.Columns["TransTension_LF"];
                this.columnGeneralLongitude_LF = base.Columns["GeneralLongitude_LF"];
                this.columnDeadendLongitude_LF = base.Columns["DeadendLongitude_LF"];
                this.columnGuy_Vertical_LF = base.Columns["Guy_Vertical_LF"];
                this.columnGuy_TransWind_LF = base.Columns["Guy_TransWind_LF"];
                this.columnGuy_TransTension_LF = base.Columns["Guy_TransTension_LF"];
                this.columnGuy_GeneralLongitude_LF = base.Columns["Guy_GeneralLongitude_LF"];
                this.columnGuy_DeadendLongitude_LF = base.Columns["Guy_DeadendLongitude_LF"];
                this.columnAnchor_Vertical_LF = base.Columns["Anchor_Vertical_LF"];
                this.columnAnchor_TransWind_LF = base.Columns["Anchor_TransWind_LF"];
                this.columnAnchor_TransTension_LF = base.Columns["Anchor_TransTension_LF"];
                this.columnAnchor_GeneralLongitude_LF = base.Columns["Anchor_GeneralLongitude_LF"];
                this.columnAnchor_DeadendLongitude_LF = base.Columns["Anchor_DeadendLongitude_LF"];
                this.columnPole_Strength_Factor = base.Columns["Pole_Strength_Factor"];
                this.columnCrossarm_Strength_Factor = base.Columns["Crossarm_Strength_Factor"];
                this.columnGuy_Strength_Factor = base.Columns["Guy_Strength_Factor"];
                this.columnAnchor_Strength_Factor = base.Columns["Anchor_Strength_Factor"];
                this.columnPoleCapacityThreshhold = base.Columns["PoleCapacityThreshhold"];
                this.columnGuy_Inadequate_Thresh = base.Columns["Guy_Inadequate_Thresh"];
                this.columnGuy_At_Cap_Thresh = base.Columns["Guy_At_Cap_Thresh"];
                this.columnGuy_Near_Cap_Thresh = base.Columns["Guy_Near_Cap_Thresh"];
                this.columnSpan_Cap_Thresh = base.Columns["Span_Cap_Thresh"];
                this.columnApply_FSR = base.Columns["Apply_FSR"];
                this.columnBucklingConstUnguyed = base.Columns["BucklingConstUnguyed"];
                this.columnBucklingConstGuyed = base.Columns["BucklingConstGuyed"];
                this.columnSectionHeightMethod = base.Columns["SectionHeightMethod"];
                this.columnBucklingSectionPercentBCH = base.Columns["BucklingSectionPercentBCH"];
                this.columnReportingAngleMode = base.Columns["ReportingAngleMode"];
                this.columnReportingAngle = base.Columns["ReportingAngle"];
                this.columnSpanCapSignal = base.Columns["SpanCapSignal"];
                this.columnArmCapSignal = base.Columns["ArmCapSignal"];
                this.columnGuyCapSignal = base.Columns["GuyCapSignal"];
                this.columnCarryCapacityUp = base.Columns["CarryCapacityUp"];
            }
        }
    }
}

#pragma warning restore 1591

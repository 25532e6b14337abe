namespace SqlImportExport.masterDataSetTableAdapters {
    
    
    public partial class SpanBundleTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        ///Insert command.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(global::System.Guid Guid, global::System.Guid AnalysisId, global::System.Guid AttachedTo, bool ActiveVersion, bool TreeNodeExpanded, global::System.Nullable<decimal> CoordinateX, global::System.Nullable<decimal> CoordinateZ, string SpanType, string Owner, string Type, string Construction, string BundleIceMode, string BundleWindMode, global::System.Nullable<decimal> CoordinateA, global::System.Nullable<decimal> SpanDistanceInInches, global::System.Nullable<decimal> SpanEndHeightDelta, global::System.Nullable<decimal> MidspanDeflection, string Tension_Type, global::System.Nullable<decimal> Tension, string TensionTable, global::System.Nullable<decimal> SlackTension, global::System.Nullable<decimal> RatedStrength, global::System.Nullable<decimal> ConductorDiameter, global::System.Nullable<bool> OverrideTemp, global::System.Nullable<decimal> Temperature, global::System.Nullable<decimal> TempMin, global::System.Nullable<decimal> TempMax, global::System.Nullable<decimal> PoundsPerInch, global::System.Nullable<decimal> ModulusOfElasticity, global::System.Nullable<decimal> PercentSolid, global::System.Nullable<decimal> ThermalCoefficient, global::System.Nullable<decimal> CreepCoefficient, global::System.Nullable<decimal> IceAccumulationFactor, global::System.Nullable<decimal> WindTensionFactor, global::System.Nullable<decimal> WindDragCoef, global::System.Nullable<decimal> VerticalOffset, global::System.Nullable<decimal> HorizontalOffset, global::System.Nullable<bool> StopAtTap, global::System.Nullable<bool> HasInlineBox, global::System.Nullable<decimal> BoxOffset, global::System.Nullable<decimal> BoxLength, global::System.Nullable<decimal> BoxDiameter, global::System.Nullable<decimal> BoxWeight, global::System.Nullable<bool> HasDripLoop, global::System.Nullable<decimal> DripLoopOffset, global::System.Nullable<decimal> DripLoopLength, global::System.Nullable<decimal> DripLoopHeight, string Modifier) {
            this.Adapter.InsertCommand.Parameters[0].Value = ((System.Guid)(Guid));
            this.Adapter.InsertCommand.Parameters[1].Value = ((System.Guid)(AnalysisId));
            this.Adapter.InsertCommand.Parameters[2].Value = ((System.Guid)(AttachedTo));
            this.Adapter.InsertCommand.Parameters[3].Value = ((bool)(ActiveVersion));
            this.Adapter.InsertCommand.Parameters[4].Value = ((bool)(TreeNodeExpanded));
            if ((CoordinateX.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((decimal)(CoordinateX.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((CoordinateZ.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((decimal)(CoordinateZ.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((SpanType == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(SpanType));
            }
            if ((Owner == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(Owner));
            }
            if ((Type == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Type));
            }
            if ((Construction == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(Construction));
            }
            if ((BundleIceMode == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(BundleIceMode));
            }
            if ((BundleWindMode == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(BundleWindMode));
            }
            if ((CoordinateA.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((decimal)(CoordinateA.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((SpanDistanceInInches.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((decimal)(SpanDistanceInInches.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((SpanEndHeightDelta.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((decimal)(SpanEndHeightDelta.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((MidspanDeflection.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(MidspanDeflection.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((Tension_Type == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(Tension_Type));
            }
            if ((Tension.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((decimal)(Tension.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((TensionTable == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(TensionTable));
            }
            if ((SlackTension.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((decimal)(SlackTension.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((RatedStrength.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((decimal)(RatedStrength.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((ConductorDiameter.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((decimal)(ConductorDiameter.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((OverrideTemp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((bool)(OverrideTemp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Temperature.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((decimal)(Temperature.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((TempMin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((decimal)(TempMin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((TempMax.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((decimal)(TempMax.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((PoundsPerInch.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((decimal)(PoundsPerInch.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((ModulusOfElasticity.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((decimal)(ModulusOfElasticity.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((PercentSolid.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((decimal)(PercentSolid.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((ThermalCoefficient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((decimal)(ThermalCoefficient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((CreepCoefficient.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((decimal)(CreepCoefficient.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((IceAccumulationFactor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((decimal)(IceAccumulationFactor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((WindTensionFactor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((decimal)(WindTensionFactor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((WindDragCoef.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((decimal)(WindDragCoef.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((VerticalOffset.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((decimal)(VerticalOffset.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((HorizontalOffset.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((decimal)(HorizontalOffset.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((StopAtTap.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((bool)(StopAtTap.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((HasInlineBox.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((bool)(HasInlineBox.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((BoxOffset.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((decimal)(BoxOffset.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((BoxLength.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((decimal)(BoxLength.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((BoxDiameter.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((decimal)(BoxDiameter.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((BoxWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((decimal)(BoxWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((HasDripLoop.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((bool)(HasDripLoop.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((DripLoopOffset.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((decimal)(DripLoopOffset.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((DripLoopLength.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((decimal)(DripLoopLength.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((DripLoopHeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((decimal)(DripLoopHeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((Modifier == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(Modifier));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = ((int)(this.Adapter.InsertCommand.ExecuteNonQuery()));
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

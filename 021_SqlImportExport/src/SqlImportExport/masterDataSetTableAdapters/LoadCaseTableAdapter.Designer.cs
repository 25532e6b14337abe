namespace SqlImportExport.masterDataSetTableAdapters {
    public partial class LoadCaseTableAdapter : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(System.Guid Guid, System.Guid AnalysisId, System.Guid AttachedTo, bool ActiveVersion, bool TreeNodeExpanded, string Name, string Method, string Deflection, string Fixity, string Solver, string District, System.Nullable<decimal> Radial_Ice, System.Nullable<decimal> Ice_Density, System.Nullable<decimal> Wind_Speed, System.Nullable<decimal> Horiz_Wind_Pres, System.Nullable<decimal> Temperature, System.Nullable<decimal> TempMin, System.Nullable<decimal> TempMax, string WindType, string Construction_Grade, string Crossing_Conditions, string Installation_or_Replacement, System.Nullable<bool> Override_Wind, System.Nullable<decimal> NomWindAngle, string Terrian_Exposure, System.Nullable<decimal> Force_Coef, System.Nullable<decimal> Strength_Reduction_Factor, System.Nullable<decimal> Load_Duration_Factor, System.Nullable<decimal> Immaturity_Factor, System.Nullable<decimal> Shaving_Factor, System.Nullable<decimal> Processing_Factor, System.Nullable<decimal> Degradation_Factor, string Shear_Area, string COL_250_Rule, System.Nullable<decimal> Vertical_LF, System.Nullable<decimal> TransWind_LF, System.Nullable<decimal> TransTension_LF, System.Nullable<decimal> GeneralLongitude_LF, System.Nullable<decimal> DeadendLongitude_LF, System.Nullable<decimal> Guy_Vertical_LF, System.Nullable<decimal> Guy_TransWind_LF, System.Nullable<decimal> Guy_TransTension_LF, System.Nullable<decimal> Guy_GeneralLongitude_LF, System.Nullable<decimal> Guy_DeadendLongitude_LF, System.Nullable<decimal> Anchor_Vertical_LF, System.Nullable<decimal> Anchor_TransWind_LF, System.Nullable<decimal> Anchor_TransTension_LF, System.Nullable<decimal> Anchor_GeneralLongitude_LF, System.Nullable<decimal> Anchor_DeadendLongitude_LF, System.Nullable<decimal> Pole_Strength_Factor, System.Nullable<decimal> Crossarm_Strength_Factor, System.Nullable<decimal> Guy_Strength_Factor, System.Nullable<decimal> Anchor_Strength_Factor, System.Nullable<decimal> PoleCapacityThreshhold, System.Nullable<decimal> Guy_Inadequate_Thresh, System.Nullable<decimal> Guy_At_Cap_Thresh, System.Nullable<decimal> Guy_Near_Cap_Thresh, System.Nullable<decimal> Span_Cap_Thresh, System.Nullable<bool> Apply_FSR, System.Nullable<decimal> BucklingConstUnguyed, System.Nullable<decimal> BucklingConstGuyed, string SectionHeightMethod, System.Nullable<decimal> BucklingSectionPercentBCH, string ReportingAngleMode, System.Nullable<decimal> ReportingAngle, System.Nullable<bool> SpanCapSignal, System.Nullable<bool> ArmCapSignal, System.Nullable<bool> GuyCapSignal, System.Nullable<bool> CarryCapacityUp) {
            this.Adapter.InsertCommand.Parameters[0].Value = ((System.Guid)(Guid));
            this.Adapter.InsertCommand.Parameters[1].Value = ((System.Guid)(AnalysisId));
            this.Adapter.InsertCommand.Parameters[2].Value = ((System.Guid)(AttachedTo));
            this.Adapter.InsertCommand.Parameters[3].Value = ((bool)(ActiveVersion));
            this.Adapter.InsertCommand.Parameters[4].Value = ((bool)(TreeNodeExpanded));
            if ((Name == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(Name));
            }
            if ((Method == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(Method));
            }
            if ((Deflection == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(Deflection));
            }
            if ((Fixity == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(Fixity));
            }
            if ((Solver == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Solver));
            }
            if ((District == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(District));
            }
            if ((Radial_Ice.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((decimal)(Radial_Ice.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((Ice_Density.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((decimal)(Ice_Density.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((Wind_Speed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((decimal)(Wind_Speed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((Horiz_Wind_Pres.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((decimal)(Horiz_Wind_Pres.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((Temperature.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((decimal)(Temperature.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((TempMin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(TempMin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((TempMax.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((decimal)(TempMax.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((WindType == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(WindType));
            }
            if ((Construction_Grade == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(Construction_Grade));
            }
            if ((Crossing_Conditions == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(Crossing_Conditions));
            }
            if ((Installation_or_Replacement == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(Installation_or_Replacement));
            }
            if ((Override_Wind.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((bool)(Override_Wind.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((NomWindAngle.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((decimal)(NomWindAngle.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Terrian_Exposure == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(Terrian_Exposure));
            }
            if ((Force_Coef.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((decimal)(Force_Coef.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Strength_Reduction_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((decimal)(Strength_Reduction_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((Load_Duration_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((decimal)(Load_Duration_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((Immaturity_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((decimal)(Immaturity_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((Shaving_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((decimal)(Shaving_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((Processing_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((decimal)(Processing_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((Degradation_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((decimal)(Degradation_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((Shear_Area == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(Shear_Area));
            }
            if ((COL_250_Rule == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(COL_250_Rule));
            }
            if ((Vertical_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((decimal)(Vertical_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((TransWind_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((decimal)(TransWind_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((TransTension_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((decimal)(TransTension_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((GeneralLongitude_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((decimal)(GeneralLongitude_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((DeadendLongitude_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((decimal)(DeadendLongitude_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((Guy_Vertical_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((decimal)(Guy_Vertical_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((Guy_TransWind_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((decimal)(Guy_TransWind_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((Guy_TransTension_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((decimal)(Guy_TransTension_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((Guy_GeneralLongitude_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((decimal)(Guy_GeneralLongitude_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((Guy_DeadendLongitude_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((decimal)(Guy_DeadendLongitude_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((Anchor_Vertical_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((decimal)(Anchor_Vertical_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((Anchor_TransWind_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((decimal)(Anchor_TransWind_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((Anchor_TransTension_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((decimal)(Anchor_TransTension_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((Anchor_GeneralLongitude_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((decimal)(Anchor_GeneralLongitude_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((Anchor_DeadendLongitude_LF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((decimal)(Anchor_DeadendLongitude_LF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((Pole_Strength_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((decimal)(Pole_Strength_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((Crossarm_Strength_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((decimal)(Crossarm_Strength_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((Guy_Strength_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((decimal)(Guy_Strength_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((Anchor_Strength_Factor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((decimal)(Anchor_Strength_Factor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((PoleCapacityThreshhold.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((decimal)(PoleCapacityThreshhold.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((Guy_Inadequate_Thresh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((decimal)(Guy_Inadequate_Thresh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((Guy_At_Cap_Thresh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((decimal)(Guy_At_Cap_Thresh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((Guy_Near_Cap_Thresh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((decimal)(Guy_Near_Cap_Thresh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((Span_Cap_Thresh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((decimal)(Span_Cap_Thresh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((Apply_FSR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((bool)(Apply_FSR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((BucklingConstUnguyed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((decimal)(BucklingConstUnguyed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((BucklingConstGuyed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((decimal)(BucklingConstGuyed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((SectionHeightMethod == null)) {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = ((string)(SectionHeightMethod));
            }
            if ((BucklingSectionPercentBCH.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((decimal)(BucklingSectionPercentBCH.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((ReportingAngleMode == null)) {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = ((string)(ReportingAngleMode));
            }
            if ((ReportingAngle.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((decimal)(ReportingAngle.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((SpanCapSignal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((bool)(SpanCapSignal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((ArmCapSignal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((bool)(ArmCapSignal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((GuyCapSignal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((bool)(GuyCapSignal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((CarryCapacityUp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((bool)(CarryCapacityUp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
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

/*
 * Sends a one-row update to the database through Adapter.UpdateCommand, taking each column twice:
 * once as the value to store and once as the value the row held when it was read. Update fills the
 * command's parameters by position. It turns each null string or empty Nullable into DBNull, and
 * gives each nullable original a 0/1 flag saying whether that original was null. It then runs the
 * command on the command's own connection. It opens that connection only when it is not already
 * open, and closes it afterwards only if it started closed. The method depends on UpdateCommand
 * already holding at least 137 parameters in the order its indexes assume.
 */
namespace SqlImportExport.masterDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class SpanBundleTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Writes one row by filling the slots of Adapter.UpdateCommand and executing it, and
        /// returns the affected-row count from ExecuteNonQuery. The 95 arguments come in two runs:
        /// 48 new column values, then 47 Original_ values describing the row as it was read. New
        /// values fill slots 0 to 47 one to one; originals fill 48 to 136, with each nullable
        /// original taking two slots. Every slot is rewritten on every branch, so nothing from an
        /// earlier call carries over. The method is virtual, so a subclass can replace it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(
                System.Guid Guid, 
                System.Guid AnalysisId, 
                System.Guid AttachedTo, 
                bool ActiveVersion, 
                bool TreeNodeExpanded, 
                global::System.Nullable<decimal> CoordinateX, 
                global::System.Nullable<decimal> CoordinateZ, 
                string SpanType, 
                string Owner, 
                string Type, 
                string Construction, 
                string BundleIceMode, 
                string BundleWindMode, 
                global::System.Nullable<decimal> CoordinateA, 
                global::System.Nullable<decimal> SpanDistanceInInches, 
                global::System.Nullable<decimal> SpanEndHeightDelta, 
                global::System.Nullable<decimal> MidspanDeflection, 
                string Tension_Type, 
                global::System.Nullable<decimal> Tension, 
                string TensionTable, 
                global::System.Nullable<decimal> SlackTension, 
                global::System.Nullable<decimal> RatedStrength, 
                global::System.Nullable<decimal> ConductorDiameter, 
                global::System.Nullable<bool> OverrideTemp, 
                global::System.Nullable<decimal> Temperature, 
                global::System.Nullable<decimal> TempMin, 
                global::System.Nullable<decimal> TempMax, 
                global::System.Nullable<decimal> PoundsPerInch, 
                global::System.Nullable<decimal> ModulusOfElasticity, 
                global::System.Nullable<decimal> PercentSolid, 
                global::System.Nullable<decimal> ThermalCoefficient, 
                global::System.Nullable<decimal> CreepCoefficient, 
                global::System.Nullable<decimal> IceAccumulationFactor, 
                global::System.Nullable<decimal> WindTensionFactor, 
                global::System.Nullable<decimal> WindDragCoef, 
                global::System.Nullable<decimal> VerticalOffset, 
                global::System.Nullable<decimal> HorizontalOffset, 
                global::System.Nullable<bool> StopAtTap, 
                global::System.Nullable<bool> HasInlineBox, 
                global::System.Nullable<decimal> BoxOffset, 
                global::System.Nullable<decimal> BoxLength, 
                global::System.Nullable<decimal> BoxDiameter, 
                global::System.Nullable<decimal> BoxWeight, 
                global::System.Nullable<bool> HasDripLoop, 
                global::System.Nullable<decimal> DripLoopOffset, 
                global::System.Nullable<decimal> DripLoopLength, 
                global::System.Nullable<decimal> DripLoopHeight, 
                string Modifier, 
                System.Guid Original_Guid, 
                System.Guid Original_AnalysisId, 
                System.Guid Original_AttachedTo, 
                bool Original_ActiveVersion, 
                bool Original_TreeNodeExpanded, 
                global::System.Nullable<decimal> Original_CoordinateX, 
                global::System.Nullable<decimal> Original_CoordinateZ, 
                string Original_SpanType, 
                string Original_Owner, 
                string Original_Type, 
                string Original_Construction, 
                string Original_BundleIceMode, 
                string Original_BundleWindMode, 
                global::System.Nullable<decimal> Original_CoordinateA, 
                global::System.Nullable<decimal> Original_SpanDistanceInInches, 
                global::System.Nullable<decimal> Original_SpanEndHeightDelta, 
                global::System.Nullable<decimal> Original_MidspanDeflection, 
                string Original_Tension_Type, 
                global::System.Nullable<decimal> Original_Tension, 
                global::System.Nullable<decimal> Original_SlackTension, 
                global::System.Nullable<decimal> Original_RatedStrength, 
                global::System.Nullable<decimal> Original_ConductorDiameter, 
                global::System.Nullable<bool> Original_OverrideTemp, 
                global::System.Nullable<decimal> Original_Temperature, 
                global::System.Nullable<decimal> Original_TempMin, 
                global::System.Nullable<decimal> Original_TempMax, 
                global::System.Nullable<decimal> Original_PoundsPerInch, 
                global::System.Nullable<decimal> Original_ModulusOfElasticity, 
                global::System.Nullable<decimal> Original_PercentSolid, 
                global::System.Nullable<decimal> Original_ThermalCoefficient, 
                global::System.Nullable<decimal> Original_CreepCoefficient, 
                global::System.Nullable<decimal> Original_IceAccumulationFactor, 
                global::System.Nullable<decimal> Original_WindTensionFactor, 
                global::System.Nullable<decimal> Original_WindDragCoef, 
                global::System.Nullable<decimal> Original_VerticalOffset, 
                global::System.Nullable<decimal> Original_HorizontalOffset, 
                global::System.Nullable<bool> Original_StopAtTap, 
                global::System.Nullable<bool> Original_HasInlineBox, 
                global::System.Nullable<decimal> Original_BoxOffset, 
                global::System.Nullable<decimal> Original_BoxLength, 
                global::System.Nullable<decimal> Original_BoxDiameter, 
                global::System.Nullable<decimal> Original_BoxWeight, 
                global::System.Nullable<bool> Original_HasDripLoop, 
                global::System.Nullable<decimal> Original_DripLoopOffset, 
                global::System.Nullable<decimal> Original_DripLoopLength, 
                global::System.Nullable<decimal> Original_DripLoopHeight, 
                string Original_Modifier) {
            // Slot n in 0 to 47 holds the nth argument. The three Guid and two bool columns at the
            // start are value types that cannot be null, so they are written directly with no
            // DBNull branch.
            this.Adapter.UpdateCommand.Parameters[0].Value = ((System.Guid)(Guid));
            this.Adapter.UpdateCommand.Parameters[1].Value = ((System.Guid)(AnalysisId));
            this.Adapter.UpdateCommand.Parameters[2].Value = ((System.Guid)(AttachedTo));
            // A plain bool is boxed as true or false, so this signature has no way to store NULL
            // in ActiveVersion or TreeNodeExpanded.
            this.Adapter.UpdateCommand.Parameters[3].Value = ((bool)(ActiveVersion));
            this.Adapter.UpdateCommand.Parameters[4].Value = ((bool)(TreeNodeExpanded));
            // Each Nullable<decimal> follows one pattern: HasValue picks between the boxed decimal
            // and DBNull.Value. ADO.NET treats a parameter whose Value is a null reference
            // differently from one holding DBNull.Value, so the explicit DBNull is what asks for a
            // database NULL.
            if ((CoordinateX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((decimal)(CoordinateX.Value));
            }
            else {
                // Example: CoordinateX = null puts DBNull in slot 5, while CoordinateX = 3.25m
                // puts the boxed decimal 3.25 there.
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((CoordinateZ.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((decimal)(CoordinateZ.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            // String columns test for a null reference instead of HasValue, so the DBNull branch
            // comes first. Only null becomes DBNull; any other string is passed through unchanged.
            if ((SpanType == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(SpanType));
            }
            if ((Owner == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(Owner));
            }
            if ((Type == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(Type));
            }
            if ((Construction == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(Construction));
            }
            // Slots 7 to 12 hold the six text columns SpanType through BundleWindMode. Their order
            // has to line up with the command's parameter order, or each value lands in the wrong
            // column.
            if ((BundleIceMode == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(BundleIceMode));
            }
            if ((BundleWindMode == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(BundleWindMode));
            }
            // Numeric columns resume at slot 13 with CoordinateA. Slot order follows the argument
            // list, not a grouping by name, so CoordinateA is not next to CoordinateX and
            // CoordinateZ.
            if ((CoordinateA.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((decimal)(CoordinateA.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            // Measurements such as SpanDistanceInInches are passed as decimal with no unit
            // conversion or range check, so whatever scale the caller uses is what is stored.
            if ((SpanDistanceInInches.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((decimal)(SpanDistanceInInches.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((SpanEndHeightDelta.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((decimal)(SpanEndHeightDelta.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((MidspanDeflection.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((decimal)(MidspanDeflection.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            // Tension_Type is a string in slot 17 among numeric slots. It uses the null-reference
            // test, not HasValue.
            if ((Tension_Type == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(Tension_Type));
            }
            if ((Tension.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((decimal)(Tension.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            // TensionTable has a new-value slot, 19, but no Original_ argument. Unlike its
            // neighbours, it therefore adds nothing to the original-value block that starts at 48.
            if ((TensionTable == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(TensionTable));
            }
            if ((SlackTension.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((decimal)(SlackTension.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((RatedStrength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((decimal)(RatedStrength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((ConductorDiameter.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((decimal)(ConductorDiameter.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            // Nullable<bool> columns use the same HasValue test as decimals. An empty OverrideTemp
            // is sent as DBNull, which is distinct from false; false is sent as a boxed false.
            if ((OverrideTemp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((bool)(OverrideTemp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Temperature.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((decimal)(Temperature.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            // TempMin, TempMax and Temperature are stored independently. No check here compares
            // them or keeps Temperature between the limits.
            if ((TempMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((decimal)(TempMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((TempMax.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((decimal)(TempMax.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // Slots 27 to 34 hold eight decimal coefficients and factors, each handled with the
            // same HasValue-or-DBNull pattern.
            if ((PoundsPerInch.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((decimal)(PoundsPerInch.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((ModulusOfElasticity.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((decimal)(ModulusOfElasticity.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((PercentSolid.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((decimal)(PercentSolid.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((ThermalCoefficient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((decimal)(ThermalCoefficient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((CreepCoefficient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((decimal)(CreepCoefficient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((IceAccumulationFactor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((decimal)(IceAccumulationFactor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((WindTensionFactor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((decimal)(WindTensionFactor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((WindDragCoef.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((decimal)(WindDragCoef.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            // The two offsets take slots 35 and 36.
            if ((VerticalOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((decimal)(VerticalOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((HorizontalOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((decimal)(HorizontalOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            // StopAtTap, HasInlineBox and HasDripLoop are the nullable flags among the new values,
            // at slots 37, 38 and 43.
            if ((StopAtTap.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((bool)(StopAtTap.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            // The box measurements in slots 39 to 42 are sent whatever HasInlineBox holds. For
            // example, HasInlineBox = false with BoxLength = 12 stores both as given, because the
            // method enforces no link between a flag and its measurements.
            if ((HasInlineBox.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((bool)(HasInlineBox.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((BoxOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((decimal)(BoxOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((BoxLength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((decimal)(BoxLength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((BoxDiameter.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((decimal)(BoxDiameter.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((BoxWeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((decimal)(BoxWeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            // The same holds for HasDripLoop and the drip loop values in slots 44 to 46: each is
            // written on its own.
            if ((HasDripLoop.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((bool)(HasDripLoop.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((DripLoopOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((decimal)(DripLoopOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((DripLoopLength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((decimal)(DripLoopLength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((DripLoopHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((decimal)(DripLoopHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            // Modifier is the last new value, at slot 47, and the original-value block begins
            // right after it at 48. Inserting a column anywhere above shifts every later index in
            // this method by one.
            if ((Modifier == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(Modifier));
            }
            // Slots 48 to 52 take the five non-nullable originals directly, with no null flag.
            // Original_Guid is set apart from the new Guid in slot 0, so the two can differ when a
            // row's key itself is being changed.
            this.Adapter.UpdateCommand.Parameters[48].Value = ((System.Guid)(Original_Guid));
            this.Adapter.UpdateCommand.Parameters[49].Value = ((System.Guid)(Original_AnalysisId));
            this.Adapter.UpdateCommand.Parameters[50].Value = ((System.Guid)(Original_AttachedTo));
            // The original bools have no null state to report, so they also get a single slot
            // each.
            this.Adapter.UpdateCommand.Parameters[51].Value = ((bool)(Original_ActiveVersion));
            this.Adapter.UpdateCommand.Parameters[52].Value = ((bool)(Original_TreeNodeExpanded));
            // From here on, each nullable original takes two slots: a flag, then the value. The
            // flag is 0 when a value is present and 1 when it is null. This passes whether the
            // original was null as its own value, separate from the value slot. Example:
            // Original_CoordinateX = 7.5m gives slot 53 = 0 and slot 54 = 7.5.
            if ((Original_CoordinateX.HasValue == true)) {
                // The flag is cast to object, so it is sent as a boxed int, not a bool.
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((decimal)(Original_CoordinateX.Value));
            }
            else {
                // A null original gives flag 1 and DBNull as the value. For Original_CoordinateX =
                // null, that is slot 53 = 1 and slot 54 = DBNull.
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            // The kth nullable original, counting Original_CoordinateX as k = 0, sits at 53 + 2k
            // for its flag and 54 + 2k for its value. Original_CoordinateZ is k = 1, hence slots
            // 55 and 56.
            if ((Original_CoordinateZ.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((decimal)(Original_CoordinateZ.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            // For strings the branches swap order because the test is for null, but the flag keeps
            // the same meaning: 1 for null, 0 for present.
            if ((Original_SpanType == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(Original_SpanType));
            }
            if ((Original_Owner == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(Original_Owner));
            }
            if ((Original_Type == null)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((string)(Original_Type));
            }
            if ((Original_Construction == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(Original_Construction));
            }
            // Original_BundleIceMode is k = 6, so it takes slots 65 and 66.
            if ((Original_BundleIceMode == null)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(Original_BundleIceMode));
            }
            if ((Original_BundleWindMode == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(Original_BundleWindMode));
            }
            // Original_CoordinateA is k = 8: 53 + 16 = 69 for the flag and 70 for the value.
            if ((Original_CoordinateA.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((decimal)(Original_CoordinateA.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_SpanDistanceInInches.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((decimal)(Original_SpanDistanceInInches.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_SpanEndHeightDelta.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((decimal)(Original_SpanEndHeightDelta.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Original_MidspanDeflection.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((decimal)(Original_MidspanDeflection.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            // Original_Tension_Type is k = 12, giving slots 77 and 78.
            if ((Original_Tension_Type == null)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(Original_Tension_Type));
            }
            // Original_Tension is k = 13, giving slots 79 and 80.
            if ((Original_Tension.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((decimal)(Original_Tension.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            // Original_TensionTable does not exist, so Original_SlackTension follows
            // Original_Tension directly at 81 and 82. In the new-value block, TensionTable's slot
            // 19 sits between Tension (18) and SlackTension (20). The two blocks therefore cannot
            // be mapped onto each other with one fixed offset.
            if ((Original_SlackTension.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((decimal)(Original_SlackTension.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((Original_RatedStrength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((decimal)(Original_RatedStrength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Original_ConductorDiameter.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((decimal)(Original_ConductorDiameter.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            // A nullable original bool gets a flag too. Original_OverrideTemp = false gives slot
            // 87 = 0 and slot 88 = false, while null gives slot 87 = 1 and DBNull in slot 88.
            if ((Original_OverrideTemp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((bool)(Original_OverrideTemp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_Temperature.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((decimal)(Original_Temperature.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            if ((Original_TempMin.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((decimal)(Original_TempMin.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            // Original_TempMax is k = 20, giving slots 93 and 94.
            if ((Original_TempMax.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((decimal)(Original_TempMax.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_PoundsPerInch.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((decimal)(Original_PoundsPerInch.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((Original_ModulusOfElasticity.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((decimal)(Original_ModulusOfElasticity.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_PercentSolid.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((decimal)(Original_PercentSolid.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            // Original_ThermalCoefficient is k = 24, giving slots 101 and 102.
            if ((Original_ThermalCoefficient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((decimal)(Original_ThermalCoefficient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            if ((Original_CreepCoefficient.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((decimal)(Original_CreepCoefficient.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((Original_IceAccumulationFactor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((decimal)(Original_IceAccumulationFactor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            if ((Original_WindTensionFactor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((decimal)(Original_WindTensionFactor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            if ((Original_WindDragCoef.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((decimal)(Original_WindDragCoef.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            if ((Original_VerticalOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((decimal)(Original_VerticalOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            if ((Original_HorizontalOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((decimal)(Original_HorizontalOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            // Original_StopAtTap is k = 31, giving slots 115 and 116. The flag pairs for the other
            // nullable bools follow at 117, 127 and their value slots.
            if ((Original_StopAtTap.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((bool)(Original_StopAtTap.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            // Original_HasInlineBox takes 117 and 118, just ahead of the four box measurement
            // pairs at 119 to 126.
            if ((Original_HasInlineBox.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((bool)(Original_HasInlineBox.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_BoxOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((decimal)(Original_BoxOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_BoxLength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((decimal)(Original_BoxLength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_BoxDiameter.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((decimal)(Original_BoxDiameter.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_BoxWeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((decimal)(Original_BoxWeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            // Original_HasDripLoop is k = 38, giving slots 127 and 128.
            if ((Original_HasDripLoop.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((bool)(Original_HasDripLoop.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            if ((Original_DripLoopOffset.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((decimal)(Original_DripLoopOffset.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            if ((Original_DripLoopLength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((decimal)(Original_DripLoopLength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            if ((Original_DripLoopHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((decimal)(Original_DripLoopHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            // Original_Modifier is the last pair, k = 41: 53 + 82 = 135 and 136. Slot 136 is the
            // highest index used, so the command needs at least 137 parameters. If it has fewer,
            // indexing past the end throws here, before any connection is opened.
            if ((Original_Modifier == null)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((string)(Original_Modifier));
            }
            // The state is read before anything is opened so the finally block can tell whether
            // this call opened the connection itself.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // The bitwise test looks only at the Open flag of the ConnectionState value. When the
            // caller already holds the connection open, Open is skipped and the connection is
            // reused as it is.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // If Open throws, for instance because the server cannot be reached, it does so
                // before the try. The finally block then does not run, and nothing was opened that
                // needs closing.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            // Declared outside the try so the count is still in scope after the finally block.
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the statement affected. A result of 0
                // is returned like any other count and raises no error here, so the caller has to
                // check it to learn that no row was changed.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // Only a connection that was Closed before the call is closed again. A caller that
                // opened the connection itself, for example to run several updates in a row, finds
                // it still open. Because this runs in finally, the close also happens when
                // ExecuteNonQuery throws, and the exception then propagates to the caller.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // The count is returned only when the command ran without an exception; on failure the
            // method has no return value.
            return returnValue;
        }
    }
}

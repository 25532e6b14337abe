// Stand-in for the host library's element kinds: the span bundle's and the load case's attributes that the
// SQL plug-in's (021) typed DataSet and table adapters read and write as table columns.
namespace PPL_Lib
{
    public partial class PPLSpanBundle
    {
        private static object[] cDefaults_021 = {
            "CoordinateX", 0.0, "CoordinateZ", 0.0, "SpanType", "", "Owner", "", "Type", "",
            "Construction", "", "BundleIceMode", "", "BundleWindMode", "", "CoordinateA", 0.0,
            "SpanDistanceInInches", 0.0, "SpanEndHeightDelta", 0.0, "MidspanDeflection", 0.0,
            "Tension Type", "", "Tension", 0.0, "TensionTable", "", "SlackTension", 0.0,
            "RatedStrength", 0.0, "ConductorDiameter", 0.0, "OverrideTemp", false, "Temperature", 0.0,
            "TempMin", 0.0, "TempMax", 0.0, "PoundsPerInch", 0.0, "ModulusOfElasticity", 0.0,
            "PercentSolid", 0.0, "ThermalCoefficient", 0.0, "CreepCoefficient", 0.0,
            "IceAccumulationFactor", 0.0, "WindTensionFactor", 0.0, "WindDragCoef", 0.0,
            "VerticalOffset", 0.0, "HorizontalOffset", 0.0, "StopAtTap", false, "HasInlineBox", false,
            "BoxOffset", 0.0, "BoxLength", 0.0, "BoxDiameter", 0.0, "BoxWeight", 0.0, "HasDripLoop", false,
            "DripLoopOffset", 0.0, "DripLoopLength", 0.0, "DripLoopHeight", 0.0, "Modifier", "" };
    }

    public partial class PPLLoadCase : PPLElement
    {
        public static string SchemaKey = "LoadCase";
        private static object[] cDefaults = {
            "Name", "", "Method", "", "Deflection", "", "Fixity", "", "Solver", "", "District", "",
            "Radial Ice", 0.0, "Ice Density", 0.0, "Wind Speed", 0.0, "Horiz Wind Pres", 0.0,
            "Temperature", 0.0, "TempMin", 0.0, "TempMax", 0.0, "WindType", "", "Construction Grade", "",
            "Crossing Conditions", "", "Installation or Replacement", "", "Override Wind", false,
            "NomWindAngle", 0.0, "Terrian Exposure", "", "Force Coef", 0.0, "Strength Reduction Factor", 0.0,
            "Load Duration Factor", 0.0, "Immaturity Factor", 0.0, "Shaving Factor", 0.0,
            "Processing Factor", 0.0, "Degradation Factor", 0.0, "Shear Area", "", "250 Rule", "",
            "Vertical LF", 0.0, "TransWind LF", 0.0, "TransTension LF", 0.0, "GeneralLongitude LF", 0.0,
            "DeadendLongitude LF", 0.0, "Guy Vertical LF", 0.0, "Guy TransWind LF", 0.0,
            "Guy TransTension LF", 0.0, "Guy GeneralLongitude LF", 0.0, "Guy DeadendLongitude LF", 0.0,
            "Anchor Vertical LF", 0.0, "Anchor TransWind LF", 0.0, "Anchor TransTension LF", 0.0,
            "Anchor GeneralLongitude LF", 0.0, "Anchor DeadendLongitude LF", 0.0,
            "Pole Strength Factor", 0.0, "Crossarm Strength Factor", 0.0, "Guy Strength Factor", 0.0,
            "Anchor Strength Factor", 0.0, "PoleCapacityThreshhold", 0.0, "Guy Inadequate Thresh", 0.0,
            "Guy At Cap Thresh", 0.0, "Guy Near Cap Thresh", 0.0, "Span Cap Thresh", 0.0, "Apply FSR", false,
            "BucklingConstUnguyed", 0.0, "BucklingConstGuyed", 0.0, "SectionHeightMethod", "",
            "BucklingSectionPercentBCH", 0.0, "ReportingAngleMode", "", "ReportingAngle", 0.0,
            "SpanCapSignal", false, "ArmCapSignal", false, "GuyCapSignal", false, "CarryCapacityUp", false };
        public PPLLoadCase(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }
}

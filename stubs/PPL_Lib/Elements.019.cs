// Stand-in for the host library's element attributes that the typed element helpers (019) read and
// write: name and default per element kind, the default's type typing the stored value.
namespace PPL_Lib
{
    public partial class PPLAnchor
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "CoordinateZ", 0.0, "CoordinateX", 0.0, "CoordinateA", 0.0, "DeltaHeight", 0.0,
            "OffsetAngle", 0.0, "RodDiameterInInches", 0.0, "RodLengthAboveGLInInches", 0.0, "RodDescription", "",
            "RodStrength", 0.0, "MergeAnchors", false, "SoilClass", "", "HoldingStrength", 0.0
        };
    }

    public partial class PPLBeam
    {
        private static object[] cDefaults_019 =
        {
            "Name", "", "Node1", "", "Node2", "", "Material", "", "Mode", "", "BeamType", "",
            "OverrideRendering", false, "BeamRenderDiam", 0.0
        };
    }

    public partial class PPLBeamLoad
    {
        private static object[] cDefaults_019 =
        {
            "Name", "", "Type", "", "LoadX", 0.0, "LoadY", 0.0, "LoadZ", 0.0, "Offset", 0.0
        };
    }

    public partial class PPLCapacityAdjustment
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "HeightInInches", 0.0, "CoordinateZ", 0.0, "CoordinateA", 0.0, "MomentCapacity", 0.0,
            "BucklingCapacity", 0.0
        };
    }

    public partial class PPLClearance
    {
        private static object[] cDefaults_019 =
        {
            "Group", "", "Render", false, "Mode", "", "SagMinimum", 0.0, "SagNominal", 0.0, "SagMaximum", 0.0
        };
    }

    public partial class PPLCompositePole
    {
        private static object[] cDefaults_019 =
        {
            "Structure Type", "", "CatalogName", "", "Pole Code", "", "Shape", "", "Faces", 0, "Mount", "",
            "PedestalRadius", 0.0, "BuryDepthInInches", 0.0, "LineOfLead", 0.0, "LeanDirection", 0.0,
            "LeanAmount", 0.0, "RadiusAtTipInInches", 0.0, "RadiusAtBaseInInches", 0.0, "SoilClass", "",
            "OverturnMoment", 0.0, "Modulus of Elasticity", 0.0, "PoissonsRatio", 0.0, "WindDragCoef", 0.0,
            "ThermalCoefficient", 0.0, "Density", 0.0, "Characteristic Shear Strength", 0.0,
            "Characteristic Compression Strength", 0.0, "Effective Length", 0.0, "Material Constant", 0.0,
            "Offset", 0.0, "Aux Data 1", "", "Aux Data 2", "", "Aux Data 3", "", "Aux Data 4", "",
            "Aux Data 5", "", "Aux Data 6", "", "Aux Data 7", "", "Aux Data 8", "", "ThicknessTable", "",
            "PedestalMomentCapacity", 0.0, "PedestalBucklingCapacity", 0.0, "DistToGrade", 0.0,
            "MomentCapacityTable", "", "BucklingCapacityTable", ""
        };
    }

    public partial class PPLConcretePole
    {
        private static object[] cDefaults_019 =
        {
            "Structure Type", "", "CatalogName", "", "Pole Code", "", "Shape", "", "Faces", 0, "Mount", "",
            "PedestalRadius", 0.0, "BuryDepthInInches", 0.0, "LineOfLead", 0.0, "LeanDirection", 0.0,
            "LeanAmount", 0.0, "RadiusAtTipInInches", 0.0, "RadiusAtBaseInInches", 0.0, "SoilClass", "",
            "OverturnMoment", 0.0, "Modulus of Elasticity", 0.0, "PoissonsRatio", 0.0, "WindDragCoef", 0.0,
            "ThermalCoefficient", 0.0, "Density", 0.0, "Characteristic Shear Strength", 0.0,
            "Characteristic Compression Strength", 0.0, "Effective Length", 0.0, "Material Constant", 0.0,
            "Offset", 0.0, "Aux Data 1", "", "Aux Data 2", "", "Aux Data 3", "", "Aux Data 4", "",
            "Aux Data 5", "", "Aux Data 6", "", "Aux Data 7", "", "Aux Data 8", "", "ThicknessTable", "",
            "PedestalMomentCapacity", 0.0, "PedestalBucklingCapacity", 0.0, "DistToGrade", 0.0,
            "MomentCapacityTable", "", "BucklingCapacityTable", "", "Torque", 0.0
        };
    }

    public partial class PPLCrossArm
    {
        private static object[] cDefaults_019 =
        {
            "CoordinateX", 0.0, "Owner", "", "CoordinateZ", 0.0, "CoordinateA", 0.0, "Type", "", "Count", 0,
            "Braced", "", "BraceAll", false, "BraceOffset", 0.0, "BraceDrop", 0.0, "LengthInInches", 0.0,
            "HeightInInches", 0.0, "DepthInInches", 0.0, "Tilt", 0.0, "VerticalOffset", 0.0,
            "HorizontalOffset", 0.0, "LateralOffset", 0.0, "Weight", 0.0, "Modulus of Rupture", 0.0,
            "Modulus of Elasticity", 0.0, "PoissonsRatio", 0.0, "WindDragCoef", 0.0, "ThermalCoefficient", 0.0,
            "Analysis Mode", "", "AllowableMomentVertical", 0.0, "AllowableMomentLongitudinal", 0.0,
            "AllowableLoadTransverse", 0.0, "AllowableLoadLongitudinal", 0.0, "OverrideStrength", false,
            "StrengthFactor", 0.0, "Analysis Method", "", "Offset", 0.0, "Material", "", "Species", "",
            "ArmMaterial", "", "BraceMaterial", ""
        };
    }

    public partial class PPLGenericEquipment
    {
        private static object[] cDefaults_019 =
        {
            "CoordinateX", 0.0, "Owner", "", "CoordinateZ", 0.0, "CoordinateZ_Rel", 0.0, "CoordinateA", 0.0,
            "Parent Gap", 0.0, "Shape", "", "Points", "", "DiameterOrWidthInInches", 0.0, "DepthInInches", 0.0,
            "HeightInInches", 0.0, "Pitch", 0.0, "Roll", 0.0, "Yaw", 0.0, "Weight", 0.0, "WindDragCoef", 0.0,
            "Color", "", "ShowLabel", false, "TextColor", ""
        };
    }

    public partial class PPLGuyBrace
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "Type", "", "CoordinateZ", 0.0, "StrutHeightInInches", 0.0, "StrutLengthInInches", 0.0,
            "StrutDiameter", 0.0, "StrutWeightPerIn", 0.0, "StrutCapacity", 0.0, "StrutBendingMomentMax", 0.0,
            "StrutFixity", "", "MergeStruts", false, "DeltaHeightInInches", 0.0, "Diameter", 0.0,
            "PercentSolid", 0.0, "PreTension", 0.0, "VerticalOffset", 0.0, "HorizontalOffset", 0.0,
            "LateralOffset", 0.0, "Tension Mode", "", "Tension", 0.0, "RTS Strength", 0.0, "PoundsPerInch", 0.0,
            "ModulusOfElasticity", 0.0, "PoissonsRatio", 0.0, "WindDragCoef", 0.0, "ThermalCoefficient", 0.0,
            "GuyMaterial", "", "StrutMaterial", ""
        };
    }

    public partial class PPLLatticeStructure
    {
        private static object[] cDefaults_019 =
        {
            "LineOfLead", 0.0, "NodeRenderDiam", 0.0, "BeamRenderDiam", 0.0, "RenderLoads", false,
            "GravitationalAccellerationX", 0.0, "GravitationalAccellerationY", 0.0,
            "GravitationalAccellerationZ", 0.0
        };
    }

    public partial class PPLLinkedURI
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "URI", "", "Viewer", ""
        };
    }

    public partial class PPLMultiPoleStructure
    {
        private static object[] cDefaults_019 =
        {
            "Pole Number", "", "Owner", "", "LineOfLead", 0.0, "ReportingMode", ""
        };
    }

    public partial class PPLNodeConstraint
    {
        private static object[] cDefaults_019 =
        {
            "Name", "", "LateralConstraints", "", "RotationConstraints", "", "RotationHinges", "",
            "SettleHeaveX", 0.0, "SettleHeaveY", 0.0, "SettleHeaveZ", 0.0, "RackingXX", 0.0, "RackingYY", 0.0,
            "RackingZZ", 0.0
        };
    }

    public partial class PPLNodeLoad
    {
        private static object[] cDefaults_019 =
        {
            "Name", "", "LoadX", 0.0, "LoadY", 0.0, "LoadZ", 0.0, "MomentX", 0.0, "MomentY", 0.0, "MomentZ", 0.0
        };
    }

    public partial class PPLNotes
    {
        private static object[] cDefaults_019 =
        {
            "Type", "", "Owner", "", "Author", "", "Date", "", "Contents", "", "Grid", "", "SplitPercent", 0.0
        };
    }

    public partial class PPLPoleInfoPoint
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "CoordinateZ", 0.0, "CoordinateA", 0.0
        };
    }

    public partial class PPLRestoration
    {
        private static object[] cDefaults_019 =
        {
            "Type", "", "Owner", "", "LengthInInches", 0.0, "MomentCapacityTable", "", "CoordinateZ", 0.0,
            "CoordinateA", 0.0
        };
    }

    public partial class PPLRiser
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "CoordinateA", 0.0, "DiameterInInches", 0.0, "OffsetInInches", 0.0,
            "LengthAboveGLInInches", 0.0, "PoundsPerInch", 0.0, "Apply Wind", false, "WindDragCoef", 0.0,
            "Wind Shadowing", false, "Self Supporting", false
        };
    }

    public partial class PPLSegment
    {
        private static object[] cDefaults_019 =
        {
            "Name", "", "CoordinateZ", 0.0, "Type", "", "Color", "", "LengthInInches", 0.0,
            "LapLengthInInches", 0.0, "LapMode", "", "RadiusAtTipInInches", 0.0, "RadiusAtBaseInInches", 0.0,
            "Weight", 0.0, "Shape", "", "Faces", 0, "ThicknessTable", "", "Modulus of Elasticity", 0.0,
            "PoissonsRatio", 0.0, "WindDragCoef", 0.0, "ThermalCoefficient", 0.0, "MomentCapacityTable", "",
            "BucklingCapacityTable", "", "MaterialTip", "", "MaterialBase", "", "Blend by", ""
        };
    }

    public partial class PPLSegmentedPole
    {
        private static object[] cDefaults_019 =
        {
            "Structure Type", "", "OverlapCombineCap", false, "LineOfLead", 0.0, "LeanDirection", 0.0,
            "LeanAmount", 0.0, "OverturnMoment", 0.0, "Aux Data 1", "", "Aux Data 2", "", "Aux Data 3", "",
            "Aux Data 4", "", "Aux Data 5", "", "Aux Data 6", "", "Aux Data 7", "", "Aux Data 8", ""
        };
    }

    public partial class PPLSpanAddition
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "Type", "", "OffsetInches", 0.0, "Size", 0.0, "Weight", 0.0, "WindDragCoef", 0.0,
            "LoopOrientation", "", "LoopPosition", "", "LeadOne", false, "LeadOnePosition", "",
            "LeadOneOffset", 0.0, "LeadTwo", false, "LeadTwoPosition", "", "LeadTwoOffset", 0.0
        };
    }

    public partial class PPLSteelPole
    {
        private static object[] cDefaults_019 =
        {
            "Structure Type", "", "CatalogName", "", "Pole Code", "", "Shape", "", "Faces", 0, "Mount", "",
            "PedestalRadius", 0.0, "BuryDepthInInches", 0.0, "LineOfLead", 0.0, "LeanDirection", 0.0,
            "LeanAmount", 0.0, "RadiusAtTipInInches", 0.0, "RadiusAtBaseInInches", 0.0, "SoilClass", "",
            "OverturnMoment", 0.0, "Modulus of Elasticity", 0.0, "PoissonsRatio", 0.0, "WindDragCoef", 0.0,
            "ThermalCoefficient", 0.0, "Density", 0.0, "Characteristic Shear Strength", 0.0,
            "Characteristic Compression Strength", 0.0, "Effective Length", 0.0, "Material Constant", 0.0,
            "Offset", 0.0, "Aux Data 1", "", "Aux Data 2", "", "Aux Data 3", "", "Aux Data 4", "",
            "Aux Data 5", "", "Aux Data 6", "", "Aux Data 7", "", "Aux Data 8", "", "ThicknessTable", "",
            "PedestalMomentCapacity", 0.0, "PedestalBucklingCapacity", 0.0, "DistToGrade", 0.0,
            "MomentCapacityTable", "", "BucklingCapacityTable", ""
        };
    }

    public partial class PPLStreetlight
    {
        private static object[] cDefaults_019 =
        {
            "CoordinateX", 0.0, "Owner", "", "Type", "", "CoordinateZ", 0.0, "CoordinateA", 0.0,
            "LengthInInches", 0.0, "ArmDiameterInInches", 0.0, "ArmRiseInInches", 0.0, "CanDiameterInInches", 0.0,
            "CanHeightInInches", 0.0, "Weight", 0.0, "WindDragCoef", 0.0
        };
    }

    public partial class PPLTap
    {
        private static object[] cDefaults_019 =
        {
            "Owner", "", "CoordinateA", 0.0, "OffsetInches", 0.0
        };
    }

    public partial class PPLTransformer
    {
        private static object[] cDefaults_019 =
        {
            "CoordinateX", 0.0, "Owner", "", "CoordinateZ", 0.0, "CoordinateA", 0.0, "Pole Gap", 0.0, "Type", "",
            "Mount", "", "Qty", 0, "Array Angle", 0.0, "Rack Spacing", 0.0, "DiameterInInches", 0.0,
            "HeightInInches", 0.0, "DepthInInches", 0.0, "Weight", 0.0, "WindDragCoef", 0.0
        };
    }

    public partial class PPLWoodPoleDamageOrDecay
    {
        private static object[] cDefaults_019 =
        {
            "Type", "", "Owner", "", "WidthInInches", 0.0, "HeightInInches", 0.0, "DepthInInches", 0.0,
            "ShellThicknessInInches", 0.0, "ReducedCircumference", 0.0, "EntryWidthInInches", 0.0,
            "CoordinateZ", 0.0, "CoordinateA", 0.0
        };
    }

    public partial class PPLWoodPole
    {
        private static object[] cDefaults_019 =
        {
            "Structure Type", "", "Species Code", "", "BuryDepthInInches", 0.0, "LineOfLead", 0.0,
            "LeanDirection", 0.0, "LeanAmount", 0.0, "RadiusAtTipInInches", 0.0, "GLCircumMethod", "",
            "Circum6ft", 0.0, "MeasuredRadiusGL", 0.0, "ApplyEffectiveRadiusGL", false, "EffectiveRadiusGL", 0.0,
            "StrengthRemainingGL", 0.0, "SoilClass", "", "OverturnMoment", 0.0, "Modulus of Rupture", 0.0,
            "Modulus of Elasticity", 0.0, "PoissonsRatio", 0.0, "WindDragCoef", 0.0, "ThermalCoefficient", 0.0,
            "Density", 0.0, "Characteristic Shear Strength", 0.0, "Characteristic Compression Strength", 0.0,
            "Effective Length", 0.0, "Material Constant", 0.0, "PoleMfgLength", 480.0, "Table No", "", "Offset", 0.0,
            "Aux Data 1", "", "Aux Data 2", "", "Aux Data 3", "", "Aux Data 4", "", "Aux Data 5", "",
            "Aux Data 6", "", "Aux Data 7", "", "Aux Data 8", "", "BucklingConstant", 0.0,
            "UseMomentCapacityTable", false, "MomentCapacityTable", ""
        };
    }

    public partial class PPLSpan
    {
        private static object[] cDefaults_019 =
        {
            "CoordinateX", 0.0, "CoordinateZ", 0.0, "SpanType", "", "Owner", "", "Type", "", "CoordinateA", 0.0,
            "SpanDistanceInInches", 0.0, "SpanEndHeightDelta", 0.0, "MidspanDeflection", 0.0, "Tension Type", "",
            "Tension", 0.0, "TensionTable", "", "SlackTension", 0.0, "RatedStrength", 0.0,
            "ConductorDiameter", 0.0, "OverrideTemp", false, "Temperature", 0.0, "TempMin", 0.0, "TempMax", 0.0,
            "PoundsPerInch", 0.0, "ModulusOfElasticity", 0.0, "PercentSolid", 0.0, "ThermalCoefficient", 0.0,
            "CreepCoefficient", 0.0, "IceAccumulationFactor", 0.0, "WindTensionFactor", 0.0, "WindDragCoef", 0.0,
            "VerticalOffset", 0.0, "HorizontalOffset", 0.0, "StopAtTap", false, "HasInlineBox", false,
            "BoxOffset", 0.0, "BoxLength", 0.0, "BoxDiameter", 0.0, "BoxWeight", 0.0, "HasDripLoop", false,
            "DripLoopOffset", 0.0, "DripLoopLength", 0.0, "DripLoopHeight", 0.0, "Modifier", ""
        };
    }
}

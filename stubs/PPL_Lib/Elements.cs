// Stand-in for the host library's element kinds. Each class names its schema key and the attributes
// (name, default) that project code reads or writes on it; the schema is built from these lists.
namespace PPL_Lib
{
    public partial class PPLElement
    {
        private static object[] cDefaults = { "Description", "" };
    }

    public partial class PPLGroundLine : PPLElement
    {
        public static string SchemaKey = "GroundLine";
        private static object[] cDefaults = {  };
        public PPLGroundLine(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public abstract partial class PPLPole : PPLElement
    {
        private static object[] cDefaults = { "Owner", "", "Pole Number", "", "LengthInInches", 480.0, "Class", "", "Species", "" };
        public PPLPole(PPLSchema pSchema) : base(pSchema) { }
    }

    public partial class PPLWoodPole : PPLPole
    {
        public static string SchemaKey = "WoodPole";
        private static object[] cDefaults = {  };
        public PPLWoodPole(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLSteelPole : PPLPole
    {
        public static string SchemaKey = "SteelPole";
        private static object[] cDefaults = {  };
        public PPLSteelPole(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLConcretePole : PPLPole
    {
        public static string SchemaKey = "ConcretePole";
        private static object[] cDefaults = {  };
        public PPLConcretePole(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLCompositePole : PPLPole
    {
        public static string SchemaKey = "CompositePole";
        private static object[] cDefaults = {  };
        public PPLCompositePole(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLSegmentedPole : PPLPole
    {
        public static string SchemaKey = "SegmentedPole";
        private static object[] cDefaults = {  };
        public PPLSegmentedPole(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLLatticeStructure : PPLPole
    {
        public static string SchemaKey = "LatticeStructure";
        private static object[] cDefaults = {  };
        public PPLLatticeStructure(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLMultiPoleStructure : PPLElement
    {
        public static string SchemaKey = "MultiPoleStructure";
        private static object[] cDefaults = {  };
        public PPLMultiPoleStructure(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLSpan : PPLElement
    {
        public static string SchemaKey = "Span";
        private static object[] cDefaults = {  };
        public PPLSpan(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLInsulator : PPLElement
    {
        public static string SchemaKey = "Insulator";
        private static object[] cDefaults = {  };
        public PPLInsulator(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLCrossArm : PPLElement
    {
        public static string SchemaKey = "Crossarm";
        private static object[] cDefaults = {  };
        public PPLCrossArm(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLGuyBrace : PPLElement
    {
        public static string SchemaKey = "GuyBrace";
        private static object[] cDefaults = {  };
        public PPLGuyBrace(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLAnchor : PPLElement
    {
        public static string SchemaKey = "Anchor";
        private static object[] cDefaults = {  };
        public PPLAnchor(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLTransformer : PPLElement
    {
        public static string SchemaKey = "Transformer";
        private static object[] cDefaults = {  };
        public PPLTransformer(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLStreetlight : PPLElement
    {
        public static string SchemaKey = "Streetlight";
        private static object[] cDefaults = {  };
        public PPLStreetlight(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLGenericEquipment : PPLElement
    {
        public static string SchemaKey = "GenericEquipment";
        private static object[] cDefaults = {  };
        public PPLGenericEquipment(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLNotes : PPLElement
    {
        public static string SchemaKey = "Notes";
        private static object[] cDefaults = {  };
        public PPLNotes(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLEnvironment : PPLElement
    {
        public static string SchemaKey = "Environment";
        private static object[] cDefaults = { "Name", "" };
        public PPLEnvironment(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLTap : PPLElement
    {
        public static string SchemaKey = "Tap";
        private static object[] cDefaults = {  };
        public PPLTap(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLRiser : PPLElement
    {
        public static string SchemaKey = "Riser";
        private static object[] cDefaults = {  };
        public PPLRiser(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLSpanBundle : PPLElement
    {
        public static string SchemaKey = "SpanBundle";
        private static object[] cDefaults = {  };
        public PPLSpanBundle(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLSpanAddition : PPLElement
    {
        public static string SchemaKey = "SpanAddition";
        private static object[] cDefaults = {  };
        public PPLSpanAddition(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLSegment : PPLElement
    {
        public static string SchemaKey = "Segment";
        private static object[] cDefaults = {  };
        public PPLSegment(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLRestoration : PPLElement
    {
        public static string SchemaKey = "Restoration";
        private static object[] cDefaults = {  };
        public PPLRestoration(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLPoleInfoPoint : PPLElement
    {
        public static string SchemaKey = "PoleInfoPoint";
        private static object[] cDefaults = {  };
        public PPLPoleInfoPoint(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLLinkedURI : PPLElement
    {
        public static string SchemaKey = "LinkedURI";
        private static object[] cDefaults = {  };
        public PPLLinkedURI(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLNode : PPLElement
    {
        public static string SchemaKey = "Node";
        private static object[] cDefaults = {  };
        public PPLNode(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLNodeLoad : PPLElement
    {
        public static string SchemaKey = "NodeLoad";
        private static object[] cDefaults = {  };
        public PPLNodeLoad(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLNodeConstraint : PPLElement
    {
        public static string SchemaKey = "NodeConstraint";
        private static object[] cDefaults = {  };
        public PPLNodeConstraint(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLBeam : PPLElement
    {
        public static string SchemaKey = "Beam";
        private static object[] cDefaults = {  };
        public PPLBeam(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLBeamLoad : PPLElement
    {
        public static string SchemaKey = "BeamLoad";
        private static object[] cDefaults = {  };
        public PPLBeamLoad(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLMaterial : PPLElement
    {
        public static string SchemaKey = "Material";
        private static object[] cDefaults = {  };
        public PPLMaterial(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLLatticeGroup : PPLElement
    {
        public static string SchemaKey = "LatticeGroup";
        private static object[] cDefaults = {  };
        public PPLLatticeGroup(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLLatticeSection : PPLElement
    {
        public static string SchemaKey = "LatticeSection";
        private static object[] cDefaults = {  };
        public PPLLatticeSection(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLWoodPoleDamageOrDecay : PPLElement
    {
        public static string SchemaKey = "WoodPoleDamageOrDecay";
        private static object[] cDefaults = {  };
        public PPLWoodPoleDamageOrDecay(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLCapacityAdjustment : PPLElement
    {
        public static string SchemaKey = "CapacityAdjustment";
        private static object[] cDefaults = {  };
        public PPLCapacityAdjustment(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLCatalogFolder : PPLElement
    {
        public static string SchemaKey = "CatalogFolder";
        private static object[] cDefaults = { "Name", "" };
        public PPLCatalogFolder(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }
    }

    public partial class PPLClearance : PPLElement
    {
        public static string SchemaKey = "Clearance";
        private static object[] cDefaults = { };
        public PPLClearance(PPLSchema pSchema) : base(pSchema) { }
        public override string GetSchemaKey() { return SchemaKey; }

        /// <summary>What a plug-in may hand the host to supply clearance sags; the stand-in host asks for none.</summary>
        public class ClearanceSagProvider
        {
        }
    }
}

namespace SqlImportExport {

    public partial class masterDataSet : global::System.Data.DataSet {

        private AnchorDataTable tableAnchor;
        private BeamDataTable tableBeam;
        private BeamLoadDataTable tableBeamLoad;
        private CapacityAdjustmentDataTable tableCapacityAdjustment;
        private ClearanceDataTable tableClearance;
        private CompositePoleDataTable tableCompositePole;
        private ConcretePoleDataTable tableConcretePole;
        private CrossarmDataTable tableCrossarm;
        private GenericEquipmentDataTable tableGenericEquipment;
        private GuyBraceDataTable tableGuyBrace;
        private InsulatorDataTable tableInsulator;
        private LatticeGroupDataTable tableLatticeGroup;
        private LatticeSectionDataTable tableLatticeSection;
        private LatticeStructureDataTable tableLatticeStructure;
        private LinkedURIDataTable tableLinkedURI;
        private LoadCaseDataTable tableLoadCase;
        private MaterialDataTable tableMaterial;
        private MultiPoleStructureDataTable tableMultiPoleStructure;
        private NodeDataTable tableNode;
        private NodeConstraintDataTable tableNodeConstraint;
        private NodeJunctionDataTable tableNodeJunction;
        private NodeLoadDataTable tableNodeLoad;
        private NotesDataTable tableNotes;
        private OCalcProAnalysisDataTable tableOCalcProAnalysis;
        private PoleInfoPointDataTable tablePoleInfoPoint;
        private PoleRestorationDataTable tablePoleRestoration;
        private PoleSegmentDataTable tablePoleSegment;
        private PowerEquipmentDataTable tablePowerEquipment;
        private RiserDataTable tableRiser;
        private SegmentedPoleDataTable tableSegmentedPole;
        private SpanDataTable tableSpan;
        private SpanAdditionDataTable tableSpanAddition;
        private SpanBundleDataTable tableSpanBundle;
        private SteelPoleDataTable tableSteelPole;
        private StreetlightDataTable tableStreetlight;
        private TapDataTable tableTap;
        private testTableDataTable tabletestTable;
        private WoodPoleDataTable tableWoodPole;
        private WoodPoleDamageOrDecayDataTable tableWoodPoleDamageOrDecay;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        public masterDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>The Anchor table; its columns come from the server when filled.</summary>
        public partial class AnchorDataTable : global::System.Data.DataTable {

            public AnchorDataTable() {
                this.TableName = "Anchor";
            }

            internal AnchorDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Beam table; its columns come from the server when filled.</summary>
        public partial class BeamDataTable : global::System.Data.DataTable {

            public BeamDataTable() {
                this.TableName = "Beam";
            }

            internal BeamDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The BeamLoad table; its columns come from the server when filled.</summary>
        public partial class BeamLoadDataTable : global::System.Data.DataTable {

            public BeamLoadDataTable() {
                this.TableName = "BeamLoad";
            }

            internal BeamLoadDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The CapacityAdjustment table; its columns come from the server when filled.</summary>
        public partial class CapacityAdjustmentDataTable : global::System.Data.DataTable {

            public CapacityAdjustmentDataTable() {
                this.TableName = "CapacityAdjustment";
            }

            internal CapacityAdjustmentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Clearance table; its columns come from the server when filled.</summary>
        public partial class ClearanceDataTable : global::System.Data.DataTable {

            public ClearanceDataTable() {
                this.TableName = "Clearance";
            }

            internal ClearanceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The CompositePole table; its columns come from the server when filled.</summary>
        public partial class CompositePoleDataTable : global::System.Data.DataTable {

            public CompositePoleDataTable() {
                this.TableName = "CompositePole";
            }

            internal CompositePoleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The ConcretePole table; its columns come from the server when filled.</summary>
        public partial class ConcretePoleDataTable : global::System.Data.DataTable {

            public ConcretePoleDataTable() {
                this.TableName = "ConcretePole";
            }

            internal ConcretePoleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The GenericEquipment table; its columns come from the server when filled.</summary>
        public partial class GenericEquipmentDataTable : global::System.Data.DataTable {

            public GenericEquipmentDataTable() {
                this.TableName = "GenericEquipment";
            }

            internal GenericEquipmentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The GuyBrace table; its columns come from the server when filled.</summary>
        public partial class GuyBraceDataTable : global::System.Data.DataTable {

            public GuyBraceDataTable() {
                this.TableName = "GuyBrace";
            }

            internal GuyBraceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Insulator table; its columns come from the server when filled.</summary>
        public partial class InsulatorDataTable : global::System.Data.DataTable {

            public InsulatorDataTable() {
                this.TableName = "Insulator";
            }

            internal InsulatorDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The LatticeGroup table; its columns come from the server when filled.</summary>
        public partial class LatticeGroupDataTable : global::System.Data.DataTable {

            public LatticeGroupDataTable() {
                this.TableName = "LatticeGroup";
            }

            internal LatticeGroupDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The LatticeSection table; its columns come from the server when filled.</summary>
        public partial class LatticeSectionDataTable : global::System.Data.DataTable {

            public LatticeSectionDataTable() {
                this.TableName = "LatticeSection";
            }

            internal LatticeSectionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The LatticeStructure table; its columns come from the server when filled.</summary>
        public partial class LatticeStructureDataTable : global::System.Data.DataTable {

            public LatticeStructureDataTable() {
                this.TableName = "LatticeStructure";
            }

            internal LatticeStructureDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The LinkedURI table; its columns come from the server when filled.</summary>
        public partial class LinkedURIDataTable : global::System.Data.DataTable {

            public LinkedURIDataTable() {
                this.TableName = "LinkedURI";
            }

            internal LinkedURIDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Material table; its columns come from the server when filled.</summary>
        public partial class MaterialDataTable : global::System.Data.DataTable {

            public MaterialDataTable() {
                this.TableName = "Material";
            }

            internal MaterialDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The MultiPoleStructure table; its columns come from the server when filled.</summary>
        public partial class MultiPoleStructureDataTable : global::System.Data.DataTable {

            public MultiPoleStructureDataTable() {
                this.TableName = "MultiPoleStructure";
            }

            internal MultiPoleStructureDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Node table; its columns come from the server when filled.</summary>
        public partial class NodeDataTable : global::System.Data.DataTable {

            public NodeDataTable() {
                this.TableName = "Node";
            }

            internal NodeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The NodeConstraint table; its columns come from the server when filled.</summary>
        public partial class NodeConstraintDataTable : global::System.Data.DataTable {

            public NodeConstraintDataTable() {
                this.TableName = "NodeConstraint";
            }

            internal NodeConstraintDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The NodeJunction table; its columns come from the server when filled.</summary>
        public partial class NodeJunctionDataTable : global::System.Data.DataTable {

            public NodeJunctionDataTable() {
                this.TableName = "NodeJunction";
            }

            internal NodeJunctionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The NodeLoad table; its columns come from the server when filled.</summary>
        public partial class NodeLoadDataTable : global::System.Data.DataTable {

            public NodeLoadDataTable() {
                this.TableName = "NodeLoad";
            }

            internal NodeLoadDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Notes table; its columns come from the server when filled.</summary>
        public partial class NotesDataTable : global::System.Data.DataTable {

            public NotesDataTable() {
                this.TableName = "Notes";
            }

            internal NotesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The OCalcProAnalysis table; its columns come from the server when filled.</summary>
        public partial class OCalcProAnalysisDataTable : global::System.Data.DataTable {

            public OCalcProAnalysisDataTable() {
                this.TableName = "OCalcProAnalysis";
            }

            internal OCalcProAnalysisDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The PoleInfoPoint table; its columns come from the server when filled.</summary>
        public partial class PoleInfoPointDataTable : global::System.Data.DataTable {

            public PoleInfoPointDataTable() {
                this.TableName = "PoleInfoPoint";
            }

            internal PoleInfoPointDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The PoleRestoration table; its columns come from the server when filled.</summary>
        public partial class PoleRestorationDataTable : global::System.Data.DataTable {

            public PoleRestorationDataTable() {
                this.TableName = "PoleRestoration";
            }

            internal PoleRestorationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The PoleSegment table; its columns come from the server when filled.</summary>
        public partial class PoleSegmentDataTable : global::System.Data.DataTable {

            public PoleSegmentDataTable() {
                this.TableName = "PoleSegment";
            }

            internal PoleSegmentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The PowerEquipment table; its columns come from the server when filled.</summary>
        public partial class PowerEquipmentDataTable : global::System.Data.DataTable {

            public PowerEquipmentDataTable() {
                this.TableName = "PowerEquipment";
            }

            internal PowerEquipmentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Riser table; its columns come from the server when filled.</summary>
        public partial class RiserDataTable : global::System.Data.DataTable {

            public RiserDataTable() {
                this.TableName = "Riser";
            }

            internal RiserDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The SegmentedPole table; its columns come from the server when filled.</summary>
        public partial class SegmentedPoleDataTable : global::System.Data.DataTable {

            public SegmentedPoleDataTable() {
                this.TableName = "SegmentedPole";
            }

            internal SegmentedPoleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Span table; its columns come from the server when filled.</summary>
        public partial class SpanDataTable : global::System.Data.DataTable {

            public SpanDataTable() {
                this.TableName = "Span";
            }

            internal SpanDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The SpanAddition table; its columns come from the server when filled.</summary>
        public partial class SpanAdditionDataTable : global::System.Data.DataTable {

            public SpanAdditionDataTable() {
                this.TableName = "SpanAddition";
            }

            internal SpanAdditionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The SpanBundle table; its columns come from the server when filled.</summary>
        public partial class SpanBundleDataTable : global::System.Data.DataTable {

            public SpanBundleDataTable() {
                this.TableName = "SpanBundle";
            }

            internal SpanBundleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The SteelPole table; its columns come from the server when filled.</summary>
        public partial class SteelPoleDataTable : global::System.Data.DataTable {

            public SteelPoleDataTable() {
                this.TableName = "SteelPole";
            }

            internal SteelPoleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Streetlight table; its columns come from the server when filled.</summary>
        public partial class StreetlightDataTable : global::System.Data.DataTable {

            public StreetlightDataTable() {
                this.TableName = "Streetlight";
            }

            internal StreetlightDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The Tap table; its columns come from the server when filled.</summary>
        public partial class TapDataTable : global::System.Data.DataTable {

            public TapDataTable() {
                this.TableName = "Tap";
            }

            internal TapDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The testTable table; its columns come from the server when filled.</summary>
        public partial class testTableDataTable : global::System.Data.DataTable {

            public testTableDataTable() {
                this.TableName = "testTable";
            }

            internal testTableDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The WoodPole table; its columns come from the server when filled.</summary>
        public partial class WoodPoleDataTable : global::System.Data.DataTable {

            public WoodPoleDataTable() {
                this.TableName = "WoodPole";
            }

            internal WoodPoleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        /// <summary>The WoodPoleDamageOrDecay table; its columns come from the server when filled.</summary>
        public partial class WoodPoleDamageOrDecayDataTable : global::System.Data.DataTable {

            public WoodPoleDamageOrDecayDataTable() {
                this.TableName = "WoodPoleDamageOrDecay";
            }

            internal WoodPoleDamageOrDecayDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
            }
        }

        public partial class CrossarmDataTable : global::System.Data.TypedTableBase<CrossarmRow> {

            private global::System.Data.DataColumn columnGuid;
            private global::System.Data.DataColumn columnAnalysisId;
            private global::System.Data.DataColumn columnAttachedTo;
            private global::System.Data.DataColumn columnActiveVersion;
            private global::System.Data.DataColumn columnTreeNodeExpanded;
            private global::System.Data.DataColumn columnCoordinateX;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnOwner;
            private global::System.Data.DataColumn columnCoordinateZ;
            private global::System.Data.DataColumn columnCoordinateA;
            private global::System.Data.DataColumn columnType;
            private global::System.Data.DataColumn columnCount;
            private global::System.Data.DataColumn columnBraced;
            private global::System.Data.DataColumn columnBraceOffset;
            private global::System.Data.DataColumn columnBraceDrop;
            private global::System.Data.DataColumn columnLengthInInches;
            private global::System.Data.DataColumn columnHeightInInches;
            private global::System.Data.DataColumn columnDepthInInches;
            private global::System.Data.DataColumn columnTilt;
            private global::System.Data.DataColumn columnVerticalOffset;
            private global::System.Data.DataColumn columnHorizontalOffset;
            private global::System.Data.DataColumn columnLateralOffset;
            private global::System.Data.DataColumn columnWeight;
            private global::System.Data.DataColumn columnModulus_of_Rupture;
            private global::System.Data.DataColumn columnModulus_of_Elasticity;
            private global::System.Data.DataColumn columnWindDragCoef;
            private global::System.Data.DataColumn columnAnalysis_Mode;
            private global::System.Data.DataColumn columnAllowableMomentVertical;
            private global::System.Data.DataColumn columnAllowableMomentLongitudinal;
            private global::System.Data.DataColumn columnAllowableLoadTransverse;
            private global::System.Data.DataColumn columnAllowableLoadLongitudinal;
            private global::System.Data.DataColumn columnOverrideStrength;
            private global::System.Data.DataColumn columnStrengthFactor;
            private global::System.Data.DataColumn columnAnalysis_Method;
            private global::System.Data.DataColumn columnOffset;
            private global::System.Data.DataColumn columnMaterial;
            private global::System.Data.DataColumn columnSpecies;
            private global::System.Data.DataColumn columnArmMaterial;
            private global::System.Data.DataColumn columnBraceMaterial;

            public CrossarmDataTable() {
                this.TableName = "Crossarm";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CrossarmDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn GuidColumn {
                get {
                    return this.columnGuid;
                }
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CrossarmRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CrossarmRow);
            }
        }

        public partial class CrossarmRow : global::System.Data.DataRow {

            private CrossarmDataTable tableCrossarm;

            internal CrossarmRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCrossarm = ((CrossarmDataTable)(this.Table));
            }
        }

        public delegate void CrossarmRowChangeEventHandler(object sender, CrossarmRowChangeEvent e);

        public class CrossarmRowChangeEvent : global::System.EventArgs {

            private CrossarmRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CrossarmRowChangeEvent(CrossarmRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CrossarmRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class LoadCaseDataTable : global::System.Data.TypedTableBase<LoadCaseRow> {

            private global::System.Data.DataColumn columnGuid;
            private global::System.Data.DataColumn columnAnalysisId;
            private global::System.Data.DataColumn columnAttachedTo;
            private global::System.Data.DataColumn columnActiveVersion;
            private global::System.Data.DataColumn columnTreeNodeExpanded;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnMethod;
            private global::System.Data.DataColumn columnDeflection;
            private global::System.Data.DataColumn columnFixity;
            private global::System.Data.DataColumn columnSolver;
            private global::System.Data.DataColumn columnDistrict;
            private global::System.Data.DataColumn columnRadial_Ice;
            private global::System.Data.DataColumn columnIce_Density;
            private global::System.Data.DataColumn columnWind_Speed;
            private global::System.Data.DataColumn columnHoriz_Wind_Pres;
            private global::System.Data.DataColumn columnTemperature;
            private global::System.Data.DataColumn columnTempMin;
            private global::System.Data.DataColumn columnTempMax;
            private global::System.Data.DataColumn columnWindType;
            private global::System.Data.DataColumn columnConstruction_Grade;
            private global::System.Data.DataColumn columnCrossing_Conditions;
            private global::System.Data.DataColumn columnInstallation_or_Replacement;
            private global::System.Data.DataColumn columnOverride_Wind;
            private global::System.Data.DataColumn columnNomWindAngle;
            private global::System.Data.DataColumn columnTerrian_Exposure;
            private global::System.Data.DataColumn columnForce_Coef;
            private global::System.Data.DataColumn columnStrength_Reduction_Factor;
            private global::System.Data.DataColumn columnLoad_Duration_Factor;
            private global::System.Data.DataColumn columnImmaturity_Factor;
            private global::System.Data.DataColumn columnShaving_Factor;
            private global::System.Data.DataColumn columnProcessing_Factor;
            private global::System.Data.DataColumn columnDegradation_Factor;
            private global::System.Data.DataColumn columnShear_Area;
            private global::System.Data.DataColumn columnCOL_250_Rule;
            private global::System.Data.DataColumn columnVertical_LF;
            private global::System.Data.DataColumn columnTransWind_LF;
            private global::System.Data.DataColumn columnTransTension_LF;
            private global::System.Data.DataColumn columnGeneralLongitude_LF;
            private global::System.Data.DataColumn columnDeadendLongitude_LF;
            private global::System.Data.DataColumn columnGuy_Vertical_LF;
            private global::System.Data.DataColumn columnGuy_TransWind_LF;
            private global::System.Data.DataColumn columnGuy_TransTension_LF;
            private global::System.Data.DataColumn columnGuy_GeneralLongitude_LF;
            private global::System.Data.DataColumn columnGuy_DeadendLongitude_LF;
            private global::System.Data.DataColumn columnAnchor_Vertical_LF;
            private global::System.Data.DataColumn columnAnchor_TransWind_LF;
            private global::System.Data.DataColumn columnAnchor_TransTension_LF;
            private global::System.Data.DataColumn columnAnchor_GeneralLongitude_LF;
            private global::System.Data.DataColumn columnAnchor_DeadendLongitude_LF;
            private global::System.Data.DataColumn columnPole_Strength_Factor;
            private global::System.Data.DataColumn columnCrossarm_Strength_Factor;
            private global::System.Data.DataColumn columnGuy_Strength_Factor;
            private global::System.Data.DataColumn columnAnchor_Strength_Factor;
            private global::System.Data.DataColumn columnPoleCapacityThreshhold;
            private global::System.Data.DataColumn columnGuy_Inadequate_Thresh;
            private global::System.Data.DataColumn columnGuy_At_Cap_Thresh;
            private global::System.Data.DataColumn columnGuy_Near_Cap_Thresh;
            private global::System.Data.DataColumn columnSpan_Cap_Thresh;
            private global::System.Data.DataColumn columnApply_FSR;
            private global::System.Data.DataColumn columnBucklingConstUnguyed;
            private global::System.Data.DataColumn columnBucklingConstGuyed;
            private global::System.Data.DataColumn columnSectionHeightMethod;
            private global::System.Data.DataColumn columnBucklingSectionPercentBCH;
            private global::System.Data.DataColumn columnReportingAngleMode;
            private global::System.Data.DataColumn columnReportingAngle;
            private global::System.Data.DataColumn columnSpanCapSignal;
            private global::System.Data.DataColumn columnArmCapSignal;
            private global::System.Data.DataColumn columnGuyCapSignal;
            private global::System.Data.DataColumn columnCarryCapacityUp;

            private LoadCaseRowChangeEventHandler cLoadCaseRowChanging;
            private LoadCaseRowChangeEventHandler cLoadCaseRowChanged;
            private LoadCaseRowChangeEventHandler cLoadCaseRowDeleting;
            private LoadCaseRowChangeEventHandler cLoadCaseRowDeleted;

            public LoadCaseDataTable() {
                this.TableName = "LoadCase";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal LoadCaseDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn GuidColumn {
                get {
                    return this.columnGuid;
                }
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LoadCaseRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(LoadCaseRow);
            }

            private void InitClass() {
                this.columnGuid = new global::System.Data.DataColumn("Guid", typeof(System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuid);
                this.columnAnalysisId = new global::System.Data.DataColumn("AnalysisId", typeof(System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnalysisId);
                this.columnAttachedTo = new global::System.Data.DataColumn("AttachedTo", typeof(System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttachedTo);
                this.columnActiveVersion = new global::System.Data.DataColumn("ActiveVersion", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActiveVersion);
                this.columnTreeNodeExpanded = new global::System.Data.DataColumn("TreeNodeExpanded", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTreeNodeExpanded);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMethod = new global::System.Data.DataColumn("Method", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMethod);
                this.columnDeflection = new global::System.Data.DataColumn("Deflection", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeflection);
                this.columnFixity = new global::System.Data.DataColumn("Fixity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFixity);
                this.columnSolver = new global::System.Data.DataColumn("Solver", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolver);
                this.columnDistrict = new global::System.Data.DataColumn("District", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDistrict);
                this.columnRadial_Ice = new global::System.Data.DataColumn("Radial_Ice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRadial_Ice);
                this.columnIce_Density = new global::System.Data.DataColumn("Ice_Density", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIce_Density);
                this.columnWind_Speed = new global::System.Data.DataColumn("Wind_Speed", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWind_Speed);
                this.columnHoriz_Wind_Pres = new global::System.Data.DataColumn("Horiz_Wind_Pres", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHoriz_Wind_Pres);
                this.columnTemperature = new global::System.Data.DataColumn("Temperature", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperature);
                this.columnTempMin = new global::System.Data.DataColumn("TempMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempMin);
                this.columnTempMax = new global::System.Data.DataColumn("TempMax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempMax);
                this.columnWindType = new global::System.Data.DataColumn("WindType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWindType);
                this.columnConstruction_Grade = new global::System.Data.DataColumn("Construction_Grade", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstruction_Grade);
                this.columnCrossing_Conditions = new global::System.Data.DataColumn("Crossing_Conditions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrossing_Conditions);
                this.columnInstallation_or_Replacement = new global::System.Data.DataColumn("Installation_or_Replacement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInstallation_or_Replacement);
                this.columnOverride_Wind = new global::System.Data.DataColumn("Override_Wind", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverride_Wind);
                this.columnNomWindAngle = new global::System.Data.DataColumn("NomWindAngle", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNomWindAngle);
                this.columnTerrian_Exposure = new global::System.Data.DataColumn("Terrian_Exposure", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTerrian_Exposure);
                this.columnForce_Coef = new global::System.Data.DataColumn("Force_Coef", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForce_Coef);
                this.columnStrength_Reduction_Factor = new global::System.Data.DataColumn("Strength_Reduction_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStrength_Reduction_Factor);
                this.columnLoad_Duration_Factor = new global::System.Data.DataColumn("Load_Duration_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoad_Duration_Factor);
                this.columnImmaturity_Factor = new global::System.Data.DataColumn("Immaturity_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImmaturity_Factor);
                this.columnShaving_Factor = new global::System.Data.DataColumn("Shaving_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShaving_Factor);
                this.columnProcessing_Factor = new global::System.Data.DataColumn("Processing_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProcessing_Factor);
                this.columnDegradation_Factor = new global::System.Data.DataColumn("Degradation_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDegradation_Factor);
                this.columnShear_Area = new global::System.Data.DataColumn("Shear_Area", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShear_Area);
                this.columnCOL_250_Rule = new global::System.Data.DataColumn("COL_250_Rule", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_250_Rule);
                this.columnVertical_LF = new global::System.Data.DataColumn("Vertical_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVertical_LF);
                this.columnTransWind_LF = new global::System.Data.DataColumn("TransWind_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransWind_LF);
                this.columnTransTension_LF = new global::System.Data.DataColumn("TransTension_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransTension_LF);
                this.columnGeneralLongitude_LF = new global::System.Data.DataColumn("GeneralLongitude_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeneralLongitude_LF);
                this.columnDeadendLongitude_LF = new global::System.Data.DataColumn("DeadendLongitude_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeadendLongitude_LF);
                this.columnGuy_Vertical_LF = new global::System.Data.DataColumn("Guy_Vertical_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_Vertical_LF);
                this.columnGuy_TransWind_LF = new global::System.Data.DataColumn("Guy_TransWind_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_TransWind_LF);
                this.columnGuy_TransTension_LF = new global::System.Data.DataColumn("Guy_TransTension_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_TransTension_LF);
                this.columnGuy_GeneralLongitude_LF = new global::System.Data.DataColumn("Guy_GeneralLongitude_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_GeneralLongitude_LF);
                this.columnGuy_DeadendLongitude_LF = new global::System.Data.DataColumn("Guy_DeadendLongitude_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_DeadendLongitude_LF);
                this.columnAnchor_Vertical_LF = new global::System.Data.DataColumn("Anchor_Vertical_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnchor_Vertical_LF);
                this.columnAnchor_TransWind_LF = new global::System.Data.DataColumn("Anchor_TransWind_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnchor_TransWind_LF);
                this.columnAnchor_TransTension_LF = new global::System.Data.DataColumn("Anchor_TransTension_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnchor_TransTension_LF);
                this.columnAnchor_GeneralLongitude_LF = new global::System.Data.DataColumn("Anchor_GeneralLongitude_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnchor_GeneralLongitude_LF);
                this.columnAnchor_DeadendLongitude_LF = new global::System.Data.DataColumn("Anchor_DeadendLongitude_LF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnchor_DeadendLongitude_LF);
                this.columnPole_Strength_Factor = new global::System.Data.DataColumn("Pole_Strength_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPole_Strength_Factor);
                this.columnCrossarm_Strength_Factor = new global::System.Data.DataColumn("Crossarm_Strength_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrossarm_Strength_Factor);
                this.columnGuy_Strength_Factor = new global::System.Data.DataColumn("Guy_Strength_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_Strength_Factor);
                this.columnAnchor_Strength_Factor = new global::System.Data.DataColumn("Anchor_Strength_Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnchor_Strength_Factor);
                this.columnPoleCapacityThreshhold = new global::System.Data.DataColumn("PoleCapacityThreshhold", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPoleCapacityThreshhold);
                this.columnGuy_Inadequate_Thresh = new global::System.Data.DataColumn("Guy_Inadequate_Thresh", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_Inadequate_Thresh);
                this.columnGuy_At_Cap_Thresh = new global::System.Data.DataColumn("Guy_At_Cap_Thresh", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_At_Cap_Thresh);
                this.columnGuy_Near_Cap_Thresh = new global::System.Data.DataColumn("Guy_Near_Cap_Thresh", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuy_Near_Cap_Thresh);
                this.columnSpan_Cap_Thresh = new global::System.Data.DataColumn("Span_Cap_Thresh", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpan_Cap_Thresh);
                this.columnApply_FSR = new global::System.Data.DataColumn("Apply_FSR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApply_FSR);
                this.columnBucklingConstUnguyed = new global::System.Data.DataColumn("BucklingConstUnguyed", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBucklingConstUnguyed);
                this.columnBucklingConstGuyed = new global::System.Data.DataColumn("BucklingConstGuyed", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBucklingConstGuyed);
                this.columnSectionHeightMethod = new global::System.Data.DataColumn("SectionHeightMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectionHeightMethod);
                this.columnBucklingSectionPercentBCH = new global::System.Data.DataColumn("BucklingSectionPercentBCH", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBucklingSectionPercentBCH);
                this.columnReportingAngleMode = new global::System.Data.DataColumn("ReportingAngleMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportingAngleMode);
                this.columnReportingAngle = new global::System.Data.DataColumn("ReportingAngle", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportingAngle);
                this.columnSpanCapSignal = new global::System.Data.DataColumn("SpanCapSignal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpanCapSignal);
                this.columnArmCapSignal = new global::System.Data.DataColumn("ArmCapSignal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArmCapSignal);
                this.columnGuyCapSignal = new global::System.Data.DataColumn("GuyCapSignal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuyCapSignal);
                this.columnCarryCapacityUp = new global::System.Data.DataColumn("CarryCapacityUp", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCarryCapacityUp);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnGuid}, true));
                this.columnGuid.AllowDBNull = false;
                this.columnAnalysisId.AllowDBNull = false;
                this.columnAttachedTo.AllowDBNull = false;
                this.columnActiveVersion.AllowDBNull = false;
                this.columnTreeNodeExpanded.AllowDBNull = false;
            }
        }

        public partial class LoadCaseRow : global::System.Data.DataRow {

            private LoadCaseDataTable tableLoadCase;

            internal LoadCaseRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLoadCase = ((LoadCaseDataTable)(this.Table));
            }
        }

        public delegate void LoadCaseRowChangeEventHandler(object sender, LoadCaseRowChangeEvent e);

        public class LoadCaseRowChangeEvent : global::System.EventArgs {

            private LoadCaseRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public LoadCaseRowChangeEvent(LoadCaseRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LoadCaseRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

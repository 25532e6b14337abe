/*
 * Wraps an OBRAVONode so that its position, parameters, merge settings and rendering options can
 * be read and edited as typed properties. Each accessor forwards to the element with one fixed
 * key, using GetValueString, GetValueDouble or GetValueBoolean for reads and SetValue for writes.
 * The wrapper holds nothing besides the element reference.
 */
using System.ComponentModel;
using OBRAVO_Lib;
namespace RenvoNia {
    public class OBRAVONodeHelper {
        /// <summary>
        /// Assigned once in the constructor. A null node is not rejected here and fails on first
        /// property access.
        /// </summary>
        private OBRAVONode cElement;
        public OBRAVONodeHelper(OBRAVONode pElement) {
            cElement = pElement;
        }
        public OBRAVONode Element {
            get {
                return cElement;
            }
        }
        [Description("Description")]
        [Category("Standard")]
        public string Description {
            get {
                return cElement.GetValueString("Description");
            }
            set {
                cElement.SetValue("Description", value);
            }
        }
        [Description("Name")]
        [Category("Standard")]
        public string Name {
            get {
                return cElement.GetValueString("Name");
            }
            set {
                cElement.SetValue("Name", value);
            }
        }
        [Description("CoordinateX")]
        [Category("Standard")]
        public double CoordinateX {
            get {
                // CoordinateX, CoordinateY and CoordinateZ are three separate keys, so moving a
                // node through this wrapper takes three SetValue calls, one per axis.
                return cElement.GetValueDouble("CoordinateX");
            }
            set {
                cElement.SetValue("CoordinateX", value);
            }
        }
        [Description("CoordinateY")]
        [Category("Standard")]
        public double CoordinateY {
            get {
                return cElement.GetValueDouble("CoordinateY");
            }
            set {
                cElement.SetValue("CoordinateY", value);
            }
        }
        [Description("CoordinateZ")]
        [Category("Standard")]
        public double CoordinateZ {
            get {
                return cElement.GetValueDouble("CoordinateZ");
            }
            set {
                cElement.SetValue("CoordinateZ", value);
            }
        }
        [Description("NodeRadius")]
        [Category("Parameters")]
        public double NodeRadius {
            get {
                // NodeRadius, under Parameters, is a different key from NodeRenderDiam, under
                // Rendering, and writing one does not change the other here.
                return cElement.GetValueDouble("NodeRadius");
            }
            set {
                cElement.SetValue("NodeRadius", value);
            }
        }
        [Description("ShearStrength")]
        [Category("Parameters")]
        public double ShearStrength {
            get {
                return cElement.GetValueDouble("ShearStrength");
            }
            set {
                cElement.SetValue("ShearStrength", value);
            }
        }
        [Description("MergeNode")]
        [Category("Merge Nodes")]
        public bool MergeNode {
            // MergeNode and MergeTollerance are stored independently. The wrapper neither checks
            // that the tolerance is positive nor ignores it when MergeNode is false. The key uses
            // the spelling MergeTollerance, which must match the stored entry.
            get {
                return cElement.GetValueBoolean("MergeNode");
            }
            set {
                cElement.SetValue("MergeNode", value);
            }
        }
        [Description("MergeTollerance")]
        [Category("Merge Nodes")]
        public double MergeTollerance {
            get {
                return cElement.GetValueDouble("MergeTollerance");
            }
            set {
                cElement.SetValue("MergeTollerance", value);
            }
        }
        [Description("OverrideRendering")]
        [Category("Rendering")]
        public bool OverrideRendering {
            // OverrideRendering and NodeRenderDiam are also independent entries, so setting the
            // diameter writes it whether or not the override flag is on.
            get {
                return cElement.GetValueBoolean("OverrideRendering");
            }
            set {
                cElement.SetValue("OverrideRendering", value);
            }
        }
        [Description("NodeRenderDiam")]
        [Category("Rendering")]
        public double NodeRenderDiam {
            get {
                return cElement.GetValueDouble("NodeRenderDiam");
            }
            set {
                cElement.SetValue("NodeRenderDiam", value);
            }
        }

    }
}

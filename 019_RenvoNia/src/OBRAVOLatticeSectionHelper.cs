/*
 * Wraps an OBRAVOLatticeSection as typed properties, using the same keys and categories as the
 * lattice group wrapper plus a CoordinateZ value under Standard. Every accessor is a direct call
 * into the element's keyed store, by string, double or boolean, with no caching or validation.
 * Values set here are therefore visible to anything else holding the same element, and reads here
 * reflect whatever the element currently holds.
 */
using System.ComponentModel;
using OBRAVO_Lib;
namespace RenvoNia {
    public class OBRAVOLatticeSectionHelper {
        /// <summary>
        /// Set once in the constructor and not null-checked, so a null section only fails when a
        /// property is first used.
        /// </summary>
        private OBRAVOLatticeSection cElement;
        public OBRAVOLatticeSectionHelper(OBRAVOLatticeSection pElement) {
            cElement = pElement;
        }
        public OBRAVOLatticeSection Element {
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
        [Description("CoordinateZ")]
        [Category("Standard")]
        public double CoordinateZ {
            // CoordinateZ is the only positional value this wrapper exposes; no X or Y accessor is
            // provided for a section.
            get {
                return cElement.GetValueDouble("CoordinateZ");
            }
            set {
                cElement.SetValue("CoordinateZ", value);
            }
        }
        [Description("Width")]
        [Category("Standard")]
        public double Width {
            get {
                return cElement.GetValueDouble("Width");
            }
            // No range or sign check is made here, so a zero or negative Width, Depth or Height
            // passes straight to SetValue.
            set {
                cElement.SetValue("Width", value);
            }
        }
        [Description("Depth")]
        [Category("Standard")]
        public double Depth {
            get {
                return cElement.GetValueDouble("Depth");
            }
            set {
                cElement.SetValue("Depth", value);
            }
        }
        [Description("Height")]
        [Category("Standard")]
        public double Height {
            get {
                return cElement.GetValueDouble("Height");
            }
            set {
                cElement.SetValue("Height", value);
            }
        }
        [Description("OverrideRendering")]
        [Category("Rendering")]
        public bool OverrideRendering {
            // The rendering flags and diameters are stored independently. The setters write their
            // values whether or not OverrideRendering is set.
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
        [Description("BeamRenderDiam")]
        [Category("Rendering")]
        public double BeamRenderDiam {
            get {
                return cElement.GetValueDouble("BeamRenderDiam");
            }
            set {
                cElement.SetValue("BeamRenderDiam", value);
            }
        }
        [Description("RenderLoads")]
        [Category("Rendering")]
        public bool RenderLoads {
            get {
                return cElement.GetValueBoolean("RenderLoads");
            }
            set {
                cElement.SetValue("RenderLoads", value);
            }
        }
    }
}

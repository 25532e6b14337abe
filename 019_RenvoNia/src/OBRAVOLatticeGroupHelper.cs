/*
 * Wraps an OBRAVOLatticeGroup so that its stored values appear as typed properties, with names and
 * sizes under the Standard category and display options under Rendering. Each getter calls
 * GetValueString, GetValueDouble or GetValueBoolean with a fixed key, and each setter calls
 * SetValue with the same key, so the element remains the only place the data lives.
 */
using System.ComponentModel;
using OBRAVO_Lib;
namespace RenvoNia {
    public class OBRAVOLatticeGroupHelper {
        /// <summary>
        /// Assigned only in the constructor. There is no null check, so a null element surfaces as
        /// a NullReferenceException on the first property access.
        /// </summary>
        private OBRAVOLatticeGroup cElement;
        public OBRAVOLatticeGroupHelper(OBRAVOLatticeGroup pElement) {
            cElement = pElement;
        }
        /// <summary>
        /// Hands back the very object given to the constructor, not a copy.
        /// </summary>
        public OBRAVOLatticeGroup Element {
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
        [Description("Width")]
        [Category("Standard")]
        public double Width {
            // Width, Depth and Height are read and written one at a time, and nothing here keeps
            // them consistent with each other or rejects zero or negative sizes.
            get {
                return cElement.GetValueDouble("Width");
            }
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
            // OverrideRendering is a separate stored flag. The setters for NodeRenderDiam,
            // BeamRenderDiam and RenderLoads below write their values whether or not this flag is
            // set.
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

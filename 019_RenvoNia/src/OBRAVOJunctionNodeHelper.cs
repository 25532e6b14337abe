/*
 * Presents an OBRAVOJunctionNode as a set of typed properties, each of which forwards to the
 * wrapped element's string-keyed value store through GetValueString, GetValueDouble or SetValue.
 * The helper keeps no copy of any value, so every read goes to the element and every write lands
 * on it at once. The Description and Category attributes are System.ComponentModel metadata that
 * property-browsing UIs read to label and group the properties. Side is the one property that is
 * not a straight pass-through: it is stored as text and mapped to and from the Side_val enum by
 * two private switch methods.
 */
using System.ComponentModel;
using OBRAVO_Lib;
namespace RenvoNia {
    public class OBRAVOJunctionNodeHelper {
        /// <summary>
        /// The only state the helper holds, assigned once by the constructor and never replaced. A
        /// null pElement is accepted here and only fails with a NullReferenceException when a
        /// property is first read or written.
        /// </summary>
        private OBRAVOJunctionNode cElement;
        public OBRAVOJunctionNodeHelper(OBRAVOJunctionNode pElement) {
            cElement = pElement;
        }
        /// <summary>
        /// Returns the same object that was passed to the constructor, read-only, for code that
        /// needs the element rather than the typed view.
        /// </summary>
        public OBRAVOJunctionNode Element {
            get {
                return cElement;
            }
        }
        [Description("Description")]
        [Category("Standard")]
        public string Description {
            get {
                // The key string must match the name the element stores the value under; the
                // property name itself plays no part in the lookup.
                return cElement.GetValueString("Description");
            }
            set {
                cElement.SetValue("Description", value);
            }
        }
        [Description("Owner")]
        [Category("Standard")]
        public string Owner {
            get {
                return cElement.GetValueString("Owner");
            }
            set {
                cElement.SetValue("Owner", value);
            }
        }
        [Description("Node")]
        [Category("Standard")]
        public string Node {
            get {
                return cElement.GetValueString("Node");
            }
            set {
                cElement.SetValue("Node", value);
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
        [Description("CoordinateA")]
        [Category("Standard")]
        public double CoordinateA {
            get {
                return cElement.GetValueDouble("CoordinateA");
            }
            set {
                cElement.SetValue("CoordinateA", value);
            }
        }
        /// <summary>
        /// Each member's Description text is identical to the stored string it maps to, so a UI
        /// that shows descriptions shows the stored text.
        /// </summary>
        public enum Side_val {
            [Description("Tip")]
            Tip,
            [Description("Street")]
            Street,
            [Description("Field")]
            Field,
            [Description("Inline")]
            Inline,
            [Description("Front")]
            Front,
            [Description("Back")]
            Back,
            [Description("Both")]
            Both
        }
        /// <summary>
        /// Maps the stored text back to the enum with an exact, case-sensitive match. For example,
        /// "Front" gives Side_val.Front, while "front", an empty string or null falls to the
        /// default and throws, so a bad stored Side value makes the Side getter throw.
        /// </summary>
        private Side_val String_to_Side_val(string pKey) {
            switch (pKey) {
                case "Tip":
                    return Side_val.Tip;
                case "Street":
                    return Side_val.Street;
                case "Field":
                    return Side_val.Field;
                case "Inline":
                    return Side_val.Inline;
                case "Front":
                    return Side_val.Front;
                case "Back":
                    return Side_val.Back;
                case "Both":
                    return Side_val.Both;
                default:
                    throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Inverse of String_to_Side_val. The default only fires for an integer cast to Side_val
        /// that is not one of the seven named members, for example (Side_val)7.
        /// </summary>
        private string Side_val_to_String(Side_val pKey) {
            switch (pKey) {
                case Side_val.Tip:
                    return "Tip";
                case Side_val.Street:
                    return "Street";
                case Side_val.Field:
                    return "Field";
                case Side_val.Inline:
                    return "Inline";
                case Side_val.Front:
                    return "Front";
                case Side_val.Back:
                    return "Back";
                case Side_val.Both:
                    return "Both";
                default:
                    throw new System.Exception("enum value unexpected");
            }
        }
        [Description("Side")]
        [Category("Standard")]
        public Side_val Side {
            get {
                // Reading throws if the stored text is not exactly one of the seven names.
                return String_to_Side_val(cElement.GetValueString("Side"));
            }
            set {
                // Setting Side_val.Both writes the text "Both", which the getter reads back as
                // Side_val.Both.
                cElement.SetValue("Side", Side_val_to_String(value));
            }
        }
        [Description("CoordinateX")]
        [Category("Standard")]
        public double CoordinateX {
            get {
                return cElement.GetValueDouble("CoordinateX");
            }
            set {
                cElement.SetValue("CoordinateX", value);
            }
        }
        [Description("WidthInInches")]
        [Category("Standard")]
        public double WidthInInches {
            get {
                return cElement.GetValueDouble("WidthInInches");
            }
            set {
                cElement.SetValue("WidthInInches", value);
            }
        }
        [Description("Weight")]
        [Category("Standard")]
        public double Weight {
            get {
                return cElement.GetValueDouble("Weight");
            }
            set {
                cElement.SetValue("Weight", value);
            }
        }

    }
}

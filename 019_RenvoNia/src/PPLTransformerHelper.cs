/*
 * Wraps a transformer element so that each of its stored entries reads and writes as a typed
 * property, passing a fixed key to the element's GetValue or SetValue calls. Two entries, Type and
 * Mount, are stored as text and converted to nested enums by paired switches that throw on
 * anything unlisted; Qty is the one integer entry. The wrapped element is the only state, and
 * every getter goes back to it, so nothing is cached.
 */
using System;
using System.Windows;
using System.ComponentModel;
using PPL_Lib;

namespace RenvoNia
{
    /// <summary>
    /// Each property forwards to the element from the constructor; the helper itself holds no
    /// values.
    /// </summary>
    public class PPLTransformerHelper
    {
        // Constructor for new structure
        public PPLTransformerHelper(PPLTransformer pElement)
        {
            cElement = pElement;
        }

        /// <summary>
        /// Set once in the constructor, so the helper never switches elements; a null passed there
        /// fails on the first property access.
        /// </summary>
        private PPLTransformer cElement;

        public PPLTransformer Element
        {
            get
            {
                return cElement;
            }
        }


        #region Input Category Standard
        // Implementation for CoordinateX
        [Category("Standard")]
        [Description("CoordinateX")]
        public double CoordinateX
        {
            get
            {
                return cElement.GetValueDouble("CoordinateX");
            }
            set
            {
                cElement.SetValue("CoordinateX", value);
            }

        }

        // Implementation for Description
        [Category("Standard")]
        [Description("Description")]
        public string Description
        {
            get
            {
                return cElement.GetValueString("Description");
            }
            set
            {
                cElement.SetValue("Description", value);
            }

        }

        // Implementation for Owner
        [Category("Standard")]
        [Description("Owner")]
        public string Owner
        {
            get
            {
                return cElement.GetValueString("Owner");
            }
            set
            {
                cElement.SetValue("Owner", value);
            }

        }

        // Implementation for CoordinateZ
        [Category("Standard")]
        [Description("CoordinateZ")]
        public double CoordinateZ
        {
            get
            {
                return cElement.GetValueDouble("CoordinateZ");
            }
            set
            {
                cElement.SetValue("CoordinateZ", value);
            }

        }

        // Implementation for CoordinateA
        [Category("Standard")]
        [Description("CoordinateA")]
        public double CoordinateA
        {
            get
            {
                return cElement.GetValueDouble("CoordinateA");
            }
            set
            {
                cElement.SetValue("CoordinateA", value);
            }

        }

        // Implementation for Pole_Gap
        [Category("Standard")]
        [Description("Pole Gap")]
        public double Pole_Gap
        {
            get
            {
                // The key "Pole Gap" has a space where the property has an underscore; the string
                // must stay as the element names the entry.
                return cElement.GetValueDouble("Pole Gap");
            }
            set
            {
                cElement.SetValue("Pole Gap", value);
            }

        }

        // Implementation for Type
        [Category("Standard")]
        [Description("Type")]
        public Type_val Type
        {
            get
            {
                // Converts on each read; if the stored text is not one of the six types, or is
                // null, this getter throws.
                return String_to_Type_val(cElement.GetValueString("Type"));
            }
            set
            {
                cElement.SetValue("Type", Type_val_to_String(value));
            }

        }

                /// <summary>
        /// Enum Conversion From String for Type_val
        /// </summary>
        private Type_val String_to_Type_val(string pKey)
        {
            // Matching is exact and case-sensitive; "switch" in lower case or a trailing space
            // falls to the default branch.
            switch (pKey)
            {
                case "Transformer":
                    return Type_val.Transformer;
                case "Regulator":
                    return Type_val.Regulator;
                case "Capacitor":
                    return Type_val.Capacitor;
                case "Switch":
                    return Type_val.Switch;
                case "Fuse":
                    return Type_val.Fuse;
                case "Box":
                    return Type_val.Box;
                // default with error
                default:
                    // A plain Exception, thrown from inside the Type getter, so code reading Type
                    // must expect it when the stored text is unknown.
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Enum Converter To String for Type_val
        /// </summary>
        private string Type_val_to_String(Type_val pKey)
        {
            // Inverse of String_to_Type_val; adding a type means adding a case to both, or reads
            // or writes of it will throw.
            switch (pKey)
            {
                case Type_val.Transformer:
                    return "Transformer";
                case Type_val.Regulator:
                    return "Regulator";
                case Type_val.Capacitor:
                    return "Capacitor";
                case Type_val.Switch:
                    return "Switch";
                case Type_val.Fuse:
                    return "Fuse";
                case Type_val.Box:
                    return "Box";
                //default with error
                default:
                    throw new Exception("enum value unexpected");
            }
        }


        // Implementation for Mount
        [Category("Standard")]
        [Description("Mount")]
        public Mount_val Mount
        {
            get
            {
                // Same read-and-convert pattern as Type, limited to "Pole" and "Rack".
                return String_to_Mount_val(cElement.GetValueString("Mount"));
            }
            set
            {
                // The converter runs before SetValue, so an out-of-range value throws and leaves
                // the stored mount unchanged.
                cElement.SetValue("Mount", Mount_val_to_String(value));
            }

        }

                /// <summary>
        /// Enum Conversion From String for Mount_val
        /// </summary>
        private Mount_val String_to_Mount_val(string pKey)
        {
            // Only two texts are accepted; any other stored value, including empty, throws below.
            switch (pKey)
            {
                case "Pole":
                    return Mount_val.Pole;
                case "Rack":
                    return Mount_val.Rack;
                // default with error
                default:
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Enum Converter To String for Mount_val
        /// </summary>
        private string Mount_val_to_String(Mount_val pKey)
        {
            switch (pKey)
            {
                case Mount_val.Pole:
                    return "Pole";
                case Mount_val.Rack:
                    return "Rack";
                //default with error
                default:
                    // Reachable only for an integer cast outside Pole and Rack.
                    throw new Exception("enum value unexpected");
            }
        }


        // Implementation for Qty
        [Category("Standard")]
        [Description("Qty")]
        public int Qty
        {
            get
            {
                // The only integer entry in this helper, read with the element's integer accessor
                // and written back as an int. There is no range check, so zero or negative counts
                // pass through.
                return cElement.GetValueInt("Qty");
            }
            set
            {
                cElement.SetValue("Qty", value);
            }

        }

        // Implementation for Array_Angle
        [Category("Standard")]
        [Description("Array Angle")]
        public double Array_Angle
        {
            get
            {
                // The key "Array Angle" differs from the property name by a space. As with every
                // double here, the value is stored as given, with no unit conversion.
                return cElement.GetValueDouble("Array Angle");
            }
            set
            {
                cElement.SetValue("Array Angle", value);
            }

        }

        // Implementation for Rack_Spacing
        [Category("Standard")]
        [Description("Rack Spacing")]
        public double Rack_Spacing
        {
            get
            {
                // Read and written whatever Mount holds; the helper does not link rack spacing to
                // the mount choice.
                return cElement.GetValueDouble("Rack Spacing");
            }
            set
            {
                cElement.SetValue("Rack Spacing", value);
            }

        }

        // Implementation for DiameterInInches
        [Category("Standard")]
        [Description("DiameterInInches")]
        public double DiameterInInches
        {
            get
            {
                return cElement.GetValueDouble("DiameterInInches");
            }
            set
            {
                cElement.SetValue("DiameterInInches", value);
            }

        }

        // Implementation for HeightInInches
        [Category("Standard")]
        [Description("HeightInInches")]
        public double HeightInInches
        {
            get
            {
                return cElement.GetValueDouble("HeightInInches");
            }
            set
            {
                cElement.SetValue("HeightInInches", value);
            }

        }

        // Implementation for DepthInInches
        [Category("Standard")]
        [Description("DepthInInches")]
        public double DepthInInches
        {
            get
            {
                return cElement.GetValueDouble("DepthInInches");
            }
            set
            {
                cElement.SetValue("DepthInInches", value);
            }

        }

        // Implementation for Weight
        [Category("Standard")]
        [Description("Weight")]
        public double Weight
        {
            get
            {
                return cElement.GetValueDouble("Weight");
            }
            set
            {
                cElement.SetValue("Weight", value);
            }

        }

        // Implementation for WindDragCoef
        [Category("Standard")]
        [Description("WindDragCoef")]
        public double WindDragCoef
        {
            get
            {
                return cElement.GetValueDouble("WindDragCoef");
            }
            set
            {
                cElement.SetValue("WindDragCoef", value);
            }

        }

        #endregion
        #region Input Enums

        // Enum definition for Type_val
        public enum Type_val
        {
            /// <summary>
            /// Nested in PPLTransformerHelper, so it is a separate type from the streetlight and
            /// guy-brace Type_val enums despite the shared name. The Description attributes are not
            /// read by the converters.
            /// </summary>
            [Description("Transformer")]
            Transformer,
            [Description("Regulator")]
            Regulator,
            [Description("Capacitor")]
            Capacitor,
            [Description("Switch")]
            Switch,
            [Description("Fuse")]
            Fuse,
            [Description("Box")]
            Box,
        }

        // Enum definition for Mount_val
        public enum Mount_val
        {
            /// <summary>
            /// Underlying values follow declaration order (Pole is 0, Rack is 1), while storage
            /// uses the texts from the converters, so reordering members does not change what the
            /// element holds.
            /// </summary>
            [Description("Pole")]
            Pole,
            [Description("Rack")]
            Rack,
        }

        #endregion
        #region Output Category N/A
        #endregion
        #region Output Enums
        #endregion
    }
}

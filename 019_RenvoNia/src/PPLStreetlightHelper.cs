/*
 * Presents a streetlight element's stored entries as typed properties, with each getter and setter
 * passing one named key straight to the element's GetValue or SetValue call. The Type entry is
 * stored as text and mapped to the nested Type_val enum by two switch converters that throw on
 * unlisted input. Category and Description attributes label the properties for a property grid,
 * and every property here is in "Standard".
 */
using System;
using System.Windows;
using System.ComponentModel;
using PPL_Lib;

namespace RenvoNia
{
    /// <summary>
    /// Keeps no copies of values: the element given to the constructor is the only state, and every
    /// property read goes back to it.
    /// </summary>
    public class PPLStreetlightHelper
    {
        // Constructor for new structure
        public PPLStreetlightHelper(PPLStreetlight pElement)
        {
            // No null check is made; a null element fails with a NullReferenceException only on
            // the first property access.
            cElement = pElement;
        }

        private PPLStreetlight cElement;

        public PPLStreetlight Element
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
                // Key and property name match for every entry in this class, so each key is the
                // property name spelled as a string.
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

        // Implementation for Type
        [Category("Standard")]
        [Description("Type")]
        public Type_val Type
        {
            get
            {
                // Converts on each read; text outside the five listed types, or null, makes the
                // getter throw.
                return String_to_Type_val(cElement.GetValueString("Type"));
            }
            set
            {
                // If conversion throws, SetValue is never called and the stored type stays as it
                // was.
                cElement.SetValue("Type", Type_val_to_String(value));
            }

        }

                /// <summary>
        /// Enum Conversion From String for Type_val
        /// </summary>
        private Type_val String_to_Type_val(string pKey)
        {
            // Matches exact, case-sensitive text; a null key falls to the default branch.
            switch (pKey)
            {
                case "General":
                    return Type_val.General;
                case "Decorative":
                    return Type_val.Decorative;
                // Stored texts with spaces map to underscored members: "Spot Light" becomes
                // Spot_Light here and turns back into "Spot Light" through Type_val_to_String.
                case "Spot Light":
                    return Type_val.Spot_Light;
                case "Flood Light":
                    return Type_val.Flood_Light;
                case "Traffic Signal":
                    return Type_val.Traffic_Signal;
                // default with error
                default:
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Enum Converter To String for Type_val
        /// </summary>
        private string Type_val_to_String(Type_val pKey)
        {
            // Must list the same texts as String_to_Type_val; a member added to Type_val needs a
            // case in both switches.
            switch (pKey)
            {
                case Type_val.General:
                    return "General";
                case Type_val.Decorative:
                    return "Decorative";
                case Type_val.Spot_Light:
                    return "Spot Light";
                case Type_val.Flood_Light:
                    return "Flood Light";
                case Type_val.Traffic_Signal:
                    return "Traffic Signal";
                //default with error
                default:
                    // Reachable only from an integer cast outside the five declared members.
                    throw new Exception("enum value unexpected");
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

        // Implementation for LengthInInches
        [Category("Standard")]
        [Description("LengthInInches")]
        public double LengthInInches
        {
            get
            {
                // Doubles pass through unchanged; the helper applies no unit conversion or limits.
                return cElement.GetValueDouble("LengthInInches");
            }
            set
            {
                cElement.SetValue("LengthInInches", value);
            }

        }

        // Implementation for ArmDiameterInInches
        [Category("Standard")]
        [Description("ArmDiameterInInches")]
        public double ArmDiameterInInches
        {
            get
            {
                return cElement.GetValueDouble("ArmDiameterInInches");
            }
            set
            {
                cElement.SetValue("ArmDiameterInInches", value);
            }

        }

        // Implementation for ArmRiseInInches
        [Category("Standard")]
        [Description("ArmRiseInInches")]
        public double ArmRiseInInches
        {
            get
            {
                return cElement.GetValueDouble("ArmRiseInInches");
            }
            set
            {
                cElement.SetValue("ArmRiseInInches", value);
            }

        }

        // Implementation for CanDiameterInInches
        [Category("Standard")]
        [Description("CanDiameterInInches")]
        public double CanDiameterInInches
        {
            get
            {
                return cElement.GetValueDouble("CanDiameterInInches");
            }
            set
            {
                cElement.SetValue("CanDiameterInInches", value);
            }

        }

        // Implementation for CanHeightInInches
        [Category("Standard")]
        [Description("CanHeightInInches")]
        public double CanHeightInInches
        {
            get
            {
                return cElement.GetValueDouble("CanHeightInInches");
            }
            set
            {
                cElement.SetValue("CanHeightInInches", value);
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
            /// This Type_val is nested in PPLStreetlightHelper and is a different type from the
            /// Type_val in the other helpers, even though the name is shared.
            /// </summary>
            [Description("General")]
            General,
            [Description("Decorative")]
            Decorative,
            /// <summary>
            /// The Description attributes repeat the stored texts, but the converters use their own
            /// literals, so editing an attribute alone changes nothing that is stored.
            /// </summary>
            [Description("Spot Light")]
            Spot_Light,
            [Description("Flood Light")]
            Flood_Light,
            [Description("Traffic Signal")]
            Traffic_Signal,
        }

        #endregion
        #region Output Category N/A
        #endregion
        #region Output Enums
        #endregion
    }
}

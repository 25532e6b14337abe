/*
 * Exposes a guy-brace element's stored values as typed properties. Each property reads or writes
 * one named entry on the wrapped element through its GetValue and SetValue calls, with no caching
 * in between. Text entries that hold a fixed set of choices become nested enums through paired
 * switch converters, one per direction, which throw on anything they do not list. The Category and
 * Description attributes on each property let a property grid group and label the entries; the
 * #region blocks play no part in that grouping. The only state is the wrapped element, fixed at
 * construction.
 */
using System;
using System.Windows;
using System.ComponentModel;
using PPL_Lib;

namespace RenvoNia
{
    /// <summary>
    /// Holds no values of its own: every property forwards to the element passed to the
    /// constructor. Reads always go back to that element, so a property returns whatever the
    /// element holds for its key at that moment.
    /// </summary>
    public class PPLGuyBraceHelper
    {
        // Constructor for new structure
        public PPLGuyBraceHelper(PPLGuyBrace pElement)
        {
            // The argument is stored without a null check. A null element is accepted here and
            // fails with a NullReferenceException only when a property is first read or written.
            cElement = pElement;
        }

        /// <summary>
        /// Written only by the constructor, so a helper stays bound to one element for its whole
        /// life; to work on another element, build a new helper.
        /// </summary>
        private PPLGuyBrace cElement;

        /// <summary>
        /// Read-only handle to the wrapped element, for callers that need members the helper does
        /// not wrap.
        /// </summary>
        public PPLGuyBrace Element
        {
            get
            {
                return cElement;
            }
        }


        #region Input Category Standard
        // Implementation for Description
        [Category("Standard")]
        [Description("Description")]
        public string Description
        {
            get
            {
                // The key passed here is the exact entry name on the element. Property name and
                // key match for most entries but not all (see Tension_Mode and RTS_Strength), so
                // renaming a property must leave the key text alone.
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
                // The stored text is converted on every read. If the element holds text outside
                // the five listed choices, or null, the getter throws instead of returning a
                // default.
                return String_to_Type_val(cElement.GetValueString("Type"));
            }
            set
            {
                // Conversion runs before SetValue, so when it throws the element keeps its old
                // value.
                cElement.SetValue("Type", Type_val_to_String(value));
            }

        }

                /// <summary>
        /// Enum Conversion From String for Type_val
        /// </summary>
        private Type_val String_to_Type_val(string pKey)
        {
            // Matching is exact and case-sensitive: "Span/Head" maps to Span_Head, while
            // "span/head", "Span Head" or a trailing space fall to the default branch. A null key
            // also reaches the default, since no case matches null.
            switch (pKey)
            {
                case "Down":
                    return Type_val.Down;
                // The stored text uses a slash, which cannot appear in an identifier, so this is
                // the one entry whose text and enum name differ. Both converters must keep the
                // same spelling for a round trip to return the value that went in.
                case "Span/Head":
                    return Type_val.Span_Head;
                case "Sidewalk":
                    return Type_val.Sidewalk;
                case "Crossarm":
                    return Type_val.Crossarm;
                case "Pushbrace":
                    return Type_val.Pushbrace;
                // default with error
                default:
                    // Thrown as a plain Exception, so callers cannot catch it by a narrower type;
                    // any getter read of an unlisted value surfaces here.
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Enum Converter To String for Type_val
        /// </summary>
        private string Type_val_to_String(Type_val pKey)
        {
            // The inverse of String_to_Type_val. Adding a member to Type_val needs a case in both
            // switches; otherwise reads of the new text throw and writes of the new value throw.
            switch (pKey)
            {
                case Type_val.Down:
                    return "Down";
                case Type_val.Span_Head:
                    return "Span/Head";
                case Type_val.Sidewalk:
                    return "Sidewalk";
                case Type_val.Crossarm:
                    return "Crossarm";
                case Type_val.Pushbrace:
                    return "Pushbrace";
                //default with error
                default:
                    // Reached only for values outside the declared members, for example
                    // (Type_val)7 from a cast, since each declared member has its own case.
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
                // Doubles pass through unchanged: the helper does no unit conversion or range
                // checking, so the unit is whatever the element uses for this key.
                return cElement.GetValueDouble("CoordinateZ");
            }
            set
            {
                cElement.SetValue("CoordinateZ", value);
            }

        }

        #endregion
        #region Input Category Sidewalk
        // Implementation for StrutHeightInInches
        [Category("Sidewalk")]
        [Description("StrutHeightInInches")]
        public double StrutHeightInInches
        {
            get
            {
                // Strut entries are grouped under "Sidewalk" only by their attribute. The helper
                // does not check Type, so these can be read and written whatever brace type is
                // set.
                return cElement.GetValueDouble("StrutHeightInInches");
            }
            set
            {
                cElement.SetValue("StrutHeightInInches", value);
            }

        }

        // Implementation for StrutLengthInInches
        [Category("Sidewalk")]
        [Description("StrutLengthInInches")]
        public double StrutLengthInInches
        {
            get
            {
                return cElement.GetValueDouble("StrutLengthInInches");
            }
            set
            {
                cElement.SetValue("StrutLengthInInches", value);
            }

        }

        // Implementation for StrutDiameter
        [Category("Sidewalk")]
        [Description("StrutDiameter")]
        public double StrutDiameter
        {
            get
            {
                return cElement.GetValueDouble("StrutDiameter");
            }
            set
            {
                cElement.SetValue("StrutDiameter", value);
            }

        }

        // Implementation for StrutWeightPerIn
        [Category("Sidewalk")]
        [Description("StrutWeightPerIn")]
        public double StrutWeightPerIn
        {
            get
            {
                return cElement.GetValueDouble("StrutWeightPerIn");
            }
            set
            {
                cElement.SetValue("StrutWeightPerIn", value);
            }

        }

        // Implementation for StrutCapacity
        [Category("Sidewalk")]
        [Description("StrutCapacity")]
        public double StrutCapacity
        {
            get
            {
                return cElement.GetValueDouble("StrutCapacity");
            }
            set
            {
                cElement.SetValue("StrutCapacity", value);
            }

        }

        // Implementation for StrutBendingMomentMax
        [Category("Sidewalk")]
        [Description("StrutBendingMomentMax")]
        public double StrutBendingMomentMax
        {
            get
            {
                return cElement.GetValueDouble("StrutBendingMomentMax");
            }
            set
            {
                cElement.SetValue("StrutBendingMomentMax", value);
            }

        }

        // Implementation for StrutFixity
        [Category("Sidewalk")]
        [Description("StrutFixity")]
        public StrutFixity_val StrutFixity
        {
            get
            {
                // Same pattern as Type: read the text, convert it, and throw if it is not "Fixed"
                // or "Pinned".
                return String_to_StrutFixity_val(cElement.GetValueString("StrutFixity"));
            }
            set
            {
                cElement.SetValue("StrutFixity", StrutFixity_val_to_String(value));
            }

        }

                /// <summary>
        /// Enum Conversion From String for StrutFixity_val
        /// </summary>
        private StrutFixity_val String_to_StrutFixity_val(string pKey)
        {
            // Only two texts are accepted, matched exactly; "fixed" in lower case or an empty
            // string ends in the exception below.
            switch (pKey)
            {
                case "Fixed":
                    return StrutFixity_val.Fixed;
                case "Pinned":
                    return StrutFixity_val.Pinned;
                // default with error
                default:
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Enum Converter To String for StrutFixity_val
        /// </summary>
        private string StrutFixity_val_to_String(StrutFixity_val pKey)
        {
            // Each StrutFixity_val member has its own case here, so the default can only be hit by
            // a cast integer outside the declared values.
            switch (pKey)
            {
                case StrutFixity_val.Fixed:
                    return "Fixed";
                case StrutFixity_val.Pinned:
                    return "Pinned";
                //default with error
                default:
                    throw new Exception("enum value unexpected");
            }
        }


        // Implementation for MergeStruts
        [Category("Sidewalk")]
        [Description("MergeStruts")]
        public bool MergeStruts
        {
            get
            {
                // Read with the element's boolean accessor and written back as a bool rather than
                // as text, unlike the enum-backed entries.
                return cElement.GetValueBoolean("MergeStruts");
            }
            set
            {
                cElement.SetValue("MergeStruts", value);
            }

        }

        #endregion
        #region Input Category Standard
        // Implementation for DeltaHeightInInches
        [Category("Standard")]
        [Description("DeltaHeightInInches")]
        public double DeltaHeightInInches
        {
            get
            {
                // This region reuses the "Standard" name. Grouping comes from the Category
                // attribute, so in a grid these properties appear with Description, Owner, Type
                // and CoordinateZ, even though they sit after the Sidewalk block.
                return cElement.GetValueDouble("DeltaHeightInInches");
            }
            set
            {
                cElement.SetValue("DeltaHeightInInches", value);
            }

        }

        // Implementation for Diameter
        [Category("Standard")]
        [Description("Diameter")]
        public double Diameter
        {
            get
            {
                return cElement.GetValueDouble("Diameter");
            }
            set
            {
                cElement.SetValue("Diameter", value);
            }

        }

        // Implementation for PercentSolid
        [Category("Standard")]
        [Description("PercentSolid")]
        public double PercentSolid
        {
            get
            {
                return cElement.GetValueDouble("PercentSolid");
            }
            set
            {
                cElement.SetValue("PercentSolid", value);
            }

        }

        // Implementation for PreTension
        [Category("Standard")]
        [Description("PreTension")]
        public double PreTension
        {
            get
            {
                return cElement.GetValueDouble("PreTension");
            }
            set
            {
                cElement.SetValue("PreTension", value);
            }

        }

        #endregion
        #region Input Category Control
        // Implementation for VerticalOffset
        [Category("Control")]
        [Description("VerticalOffset")]
        public double VerticalOffset
        {
            get
            {
                return cElement.GetValueDouble("VerticalOffset");
            }
            set
            {
                cElement.SetValue("VerticalOffset", value);
            }

        }

        // Implementation for HorizontalOffset
        [Category("Control")]
        [Description("HorizontalOffset")]
        public double HorizontalOffset
        {
            get
            {
                return cElement.GetValueDouble("HorizontalOffset");
            }
            set
            {
                cElement.SetValue("HorizontalOffset", value);
            }

        }

        // Implementation for LateralOffset
        [Category("Control")]
        [Description("LateralOffset")]
        public double LateralOffset
        {
            get
            {
                return cElement.GetValueDouble("LateralOffset");
            }
            set
            {
                cElement.SetValue("LateralOffset", value);
            }

        }

        // Implementation for Tension_Mode
        [Category("Control")]
        [Description("Tension Mode")]
        public Tension_Mode_val Tension_Mode
        {
            get
            {
                // The element key contains a space ("Tension Mode") while the property uses an
                // underscore. The key string, not the property name, must match the stored entry.
                return String_to_Tension_Mode_val(cElement.GetValueString("Tension Mode"));
            }
            set
            {
                cElement.SetValue("Tension Mode", Tension_Mode_val_to_String(value));
            }

        }

                /// <summary>
        /// Enum Conversion From String for Tension_Mode_val
        /// </summary>
        private Tension_Mode_val String_to_Tension_Mode_val(string pKey)
        {
            // Accepts exactly "Calculated" or "Manual"; anything else, including null, throws.
            switch (pKey)
            {
                case "Calculated":
                    return Tension_Mode_val.Calculated;
                case "Manual":
                    return Tension_Mode_val.Manual;
                // default with error
                default:
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Enum Converter To String for Tension_Mode_val
        /// </summary>
        private string Tension_Mode_val_to_String(Tension_Mode_val pKey)
        {
            // Mirror of the converter above; the two must list the same texts for a value written
            // here to read back unchanged.
            switch (pKey)
            {
                case Tension_Mode_val.Calculated:
                    return "Calculated";
                case Tension_Mode_val.Manual:
                    return "Manual";
                //default with error
                default:
                    throw new Exception("enum value unexpected");
            }
        }


        // Implementation for Tension
        [Category("Control")]
        [Description("Tension")]
        public double Tension
        {
            get
            {
                // Read and written directly, whatever Tension_Mode holds; the helper does not tie
                // the two together.
                return cElement.GetValueDouble("Tension");
            }
            set
            {
                cElement.SetValue("Tension", value);
            }

        }

        #endregion
        #region Input Category Standard
        // Implementation for RTS_Strength
        [Category("Standard")]
        [Description("RTS Strength")]
        public double RTS_Strength
        {
            get
            {
                // Another key with a space: the property RTS_Strength maps to the entry "RTS
                // Strength".
                return cElement.GetValueDouble("RTS Strength");
            }
            set
            {
                cElement.SetValue("RTS Strength", value);
            }

        }

        #endregion
        #region Input Category Phys. Consts
        // Implementation for PoundsPerInch
        [Category("Phys. Consts")]
        [Description("PoundsPerInch")]
        public double PoundsPerInch
        {
            get
            {
                // Constants under "Phys. Consts" are ordinary read-write entries; nothing here
                // keeps them fixed or validates them.
                return cElement.GetValueDouble("PoundsPerInch");
            }
            set
            {
                cElement.SetValue("PoundsPerInch", value);
            }

        }

        // Implementation for ModulusOfElasticity
        [Category("Phys. Consts")]
        [Description("ModulusOfElasticity")]
        public double ModulusOfElasticity
        {
            get
            {
                return cElement.GetValueDouble("ModulusOfElasticity");
            }
            set
            {
                cElement.SetValue("ModulusOfElasticity", value);
            }

        }

        // Implementation for PoissonsRatio
        [Category("Phys. Consts")]
        [Description("PoissonsRatio")]
        public double PoissonsRatio
        {
            get
            {
                return cElement.GetValueDouble("PoissonsRatio");
            }
            set
            {
                cElement.SetValue("PoissonsRatio", value);
            }

        }

        // Implementation for WindDragCoef
        [Category("Phys. Consts")]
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

        // Implementation for ThermalCoefficient
        [Category("Phys. Consts")]
        [Description("ThermalCoefficient")]
        public double ThermalCoefficient
        {
            get
            {
                return cElement.GetValueDouble("ThermalCoefficient");
            }
            set
            {
                cElement.SetValue("ThermalCoefficient", value);
            }

        }

        #endregion
        #region Input Category Material Override
        // Implementation for GuyMaterial
        [Category("Material Override")]
        [Description("GuyMaterial")]
        public string GuyMaterial
        {
            get
            {
                // Plain text with no conversion, so any string, including an empty one, is stored
                // as given.
                return cElement.GetValueString("GuyMaterial");
            }
            set
            {
                cElement.SetValue("GuyMaterial", value);
            }

        }

        // Implementation for StrutMaterial
        [Category("Material Override")]
        [Description("StrutMaterial")]
        public string StrutMaterial
        {
            get
            {
                return cElement.GetValueString("StrutMaterial");
            }
            set
            {
                cElement.SetValue("StrutMaterial", value);
            }

        }

        #endregion
        #region Input Enums

        // Enum definition for StrutFixity_val
        public enum StrutFixity_val
        {
            /// <summary>
            /// The Description attributes on enum members repeat the stored texts, but neither
            /// converter reads them. Changing an attribute here does not change what is written to
            /// the element.
            /// </summary>
            [Description("Fixed")]
            Fixed,
            [Description("Pinned")]
            Pinned,
        }

        // Enum definition for Tension_Mode_val
        public enum Tension_Mode_val
        {
            [Description("Calculated")]
            Calculated,
            [Description("Manual")]
            Manual,
        }

        // Enum definition for Type_val
        public enum Type_val
        {
            /// <summary>
            /// Member order sets the underlying integers (Down is 0, Pushbrace is 4). The
            /// converters match by name, so reordering changes those integers but not the stored
            /// text.
            /// </summary>
            [Description("Down")]
            Down,
            /// <summary>
            /// Description "Span/Head" matches the text the converters use for this member, though
            /// the converters take it from their own literal, not from this attribute.
            /// </summary>
            [Description("Span/Head")]
            Span_Head,
            [Description("Sidewalk")]
            Sidewalk,
            [Description("Crossarm")]
            Crossarm,
            [Description("Pushbrace")]
            Pushbrace,
        }

        #endregion
        #region Output Category N/A
        #endregion
        #region Output Enums
        #endregion
    }
}

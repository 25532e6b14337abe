/*
 * Wraps a PPLWoodPole and exposes its named attributes as typed .NET properties, so the element's
 * values can be read and edited as ordinary fields. Each property getter fetches the value by a
 * string key through GetValueString, GetValueDouble or GetValueBoolean, and each setter writes it
 * back with SetValue under the same key. The Category and Description attributes from
 * System.ComponentModel group and label the properties for tools that read them, such as a
 * property grid. Three enumerations are stored on the element as plain strings, and paired private
 * converters translate in each direction, throwing on any text or value they do not list. The
 * helper keeps no copy of any value, so every read and write goes straight to the wrapped element
 * and other changes to it show up at once.
 */
using System;
using System.ComponentModel;
using PPL_Lib;

namespace RenvoNia
{
    /// <summary>
    /// A thin adapter holding a single element reference; it adds no validation, caching or events
    /// of its own, so whatever the element accepts through SetValue is what gets stored.
    /// </summary>
    public class PPLWoodPoleHelper
    {
        /// <summary>
        /// The wrapped pole that every property reads from and writes to; it is set only by the
        /// constructor and never replaced, so a helper stays bound to one element for its whole
        /// life.
        /// </summary>
        PPLWoodPole cElement;
        /// <summary>
        /// The element is stored as given without a null check; a null argument would build a
        /// helper whose every property access fails with a NullReferenceException.
        /// </summary>
        public PPLWoodPoleHelper(PPLWoodPole pElement)
        {
            cElement = pElement;
        }
        /// <summary>
        /// Returns the same instance passed to the constructor, letting callers reach members of
        /// the element that this helper does not wrap, with edits made either way landing in one
        /// place.
        /// </summary>
        public PPLWoodPole Element
        {
            get
            {
                return cElement;
            }
        }
        /// <summary>
        /// The key string is repeated in the getter and the setter; both must stay identical so
        /// that a value written here reads back through the same property.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("Pole Number")]
        public String Pole_Number
        {
            get
            {
                return cElement.GetValueString("Pole Number");
            }
            set
            {
                cElement.SetValue("Pole Number", value);
            }
        }
        /// <summary>
        /// Stored and returned as raw text with no conversion, so any string, including an empty
        /// one, passes through unchanged.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("Owner")]
        public String Owner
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
        /// <summary>
        /// Each member carries a Description equal to its stored text, but the converters below do
        /// not read these attributes; adding or renaming a member means updating the enum and both
        /// switch statements to keep them in step.
        /// </summary>
        public enum Structure_Type_val
        {

            [Description("Auto")]
            Auto,
            [Description("Tangent")]
            Tangent,
            [Description("Angle")]
            Angle,
            [Description("Deadend")]
            Deadend,
            [Description("Junction")]
            Junction,
        }
        /// <summary>
        /// Matches the stored text exactly and case-sensitively, so "Deadend" gives Deadend while
        /// "deadend", an empty string or null falls to the default and throws, which makes reading
        /// Structure_Type fail for any stored text outside these five.
        /// </summary>
        private Structure_Type_val String_to_Structure_Type_val(String pKey)
        {
            switch (pKey)
            {
                case "Auto":
                    return Structure_Type_val.Auto;
                case "Tangent":
                    return Structure_Type_val.Tangent;
                case "Angle":
                    return Structure_Type_val.Angle;
                case "Deadend":
                    return Structure_Type_val.Deadend;
                case "Junction":
                    return Structure_Type_val.Junction;
                default:
                    // Throws a plain System.Exception rather than a more specific type, so callers
                    // that catch it cannot tell it apart from other failures by type alone.
                    throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Every named member has a case, so the default is reached only by an out-of-range value
        /// such as (Structure_Type_val)7 produced by a cast.
        /// </summary>
        private String Structure_Type_val_to_String(Structure_Type_val pKey)
        {
            switch (pKey)
            {
                case Structure_Type_val.Auto:
                    return "Auto";
                case Structure_Type_val.Tangent:
                    return "Tangent";
                case Structure_Type_val.Angle:
                    return "Angle";
                case Structure_Type_val.Deadend:
                    return "Deadend";
                case Structure_Type_val.Junction:
                    return "Junction";
                default:
                    throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// The setter converts before storing, so writes made through this property can only put
        /// one of the five listed strings on the element.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("Structure Type")]
        public Structure_Type_val Structure_Type
        {
            get
            {
                return String_to_Structure_Type_val(cElement.GetValueString("Structure Type"));
            }
            set
            {
                cElement.SetValue("Structure Type", Structure_Type_val_to_String(value));
            }
        }
        /// <summary>
        /// Kept as free text rather than an enum, so no list of allowed classes is enforced here.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("Class")]
        public String Class
        {
            get
            {
                return cElement.GetValueString("Class");
            }
            set
            {
                cElement.SetValue("Class", value);
            }
        }
        /// <summary>
        /// Reads and writes a Double under a key whose name states inches; no unit conversion
        /// happens in this class, so callers must supply and expect inches.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("LengthInInches")]
        public Double LengthInInches
        {
            get
            {
                return cElement.GetValueDouble("LengthInInches");
            }
            set
            {
                cElement.SetValue("LengthInInches", value);
            }
        }
        [CategoryAttribute("Standard"), DescriptionAttribute("Species")]
        public String Species
        {
            get
            {
                return cElement.GetValueString("Species");
            }
            set
            {
                cElement.SetValue("Species", value);
            }
        }
        [CategoryAttribute("Standard"), DescriptionAttribute("Species Code")]
        public String Species_Code
        {
            get
            {
                return cElement.GetValueString("Species Code");
            }
            set
            {
                cElement.SetValue("Species Code", value);
            }
        }
        /// <summary>
        /// Like LengthInInches, the value is passed through untouched, so its unit follows the key
        /// name and is not checked here.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("BuryDepthInInches")]
        public Double BuryDepthInInches
        {
            get
            {
                return cElement.GetValueDouble("BuryDepthInInches");
            }
            set
            {
                cElement.SetValue("BuryDepthInInches", value);
            }
        }
        /// <summary>
        /// A numeric value moved through GetValueDouble and the Double overload of SetValue; no
        /// range is imposed in this class.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("LineOfLead")]
        public Double LineOfLead
        {
            get
            {
                return cElement.GetValueDouble("LineOfLead");
            }
            set
            {
                cElement.SetValue("LineOfLead", value);
            }
        }
        /// <summary>
        /// LeanDirection and LeanAmount are stored as separate keys, and nothing here ties one to
        /// the other.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("LeanDirection")]
        public Double LeanDirection
        {
            get
            {
                return cElement.GetValueDouble("LeanDirection");
            }
            set
            {
                cElement.SetValue("LeanDirection", value);
            }
        }
        [CategoryAttribute("Standard"), DescriptionAttribute("LeanAmount")]
        public Double LeanAmount
        {
            get
            {
                return cElement.GetValueDouble("LeanAmount");
            }
            set
            {
                cElement.SetValue("LeanAmount", value);
            }
        }
        /// <summary>
        /// First of the properties grouped under the Circumference category; the category label
        /// only affects how tools group them.
        /// </summary>
        [CategoryAttribute("Circumference"), DescriptionAttribute("RadiusAtTipInInches")]
        public Double RadiusAtTipInInches
        {
            get
            {
                return cElement.GetValueDouble("RadiusAtTipInInches");
            }
            set
            {
                cElement.SetValue("RadiusAtTipInInches", value);
            }
        }
        /// <summary>
        /// The member name By_Specs uses an underscore while the stored text "By Specs" uses a
        /// space, so Enum.ToString or Enum.Parse would not round-trip; the two converters below
        /// bridge the difference.
        /// </summary>
        public enum GLCircumMethod_val
        {

            [Description("By Specs")]
            By_Specs,
            [Description("Measured")]
            Measured,
        }
        /// <summary>
        /// "By Specs" maps to By_Specs and "Measured" to Measured; the underscore spelling
        /// "By_Specs" is not accepted and throws like any other unknown text.
        /// </summary>
        private GLCircumMethod_val String_to_GLCircumMethod_val(String pKey)
        {
            switch (pKey)
            {
                case "By Specs":
                    return GLCircumMethod_val.By_Specs;
                case "Measured":
                    return GLCircumMethod_val.Measured;
                default:
                    throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Produces the spaced spelling, so a value set through GLCircumMethod is stored as "By
        /// Specs" and reads back as By_Specs.
        /// </summary>
        private String GLCircumMethod_val_to_String(GLCircumMethod_val pKey)
        {
            switch (pKey)
            {
                case GLCircumMethod_val.By_Specs:
                    return "By Specs";
                case GLCircumMethod_val.Measured:
                    return "Measured";
                default:
                    throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Reading throws whenever the stored text is neither of the two listed strings, because
        /// the getter hands the text straight to the converter.
        /// </summary>
        [CategoryAttribute("Circumference"), DescriptionAttribute("GLCircumMethod")]
        public GLCircumMethod_val GLCircumMethod
        {
            get
            {
                return String_to_GLCircumMethod_val(cElement.GetValueString("GLCircumMethod"));
            }
            set
            {
                cElement.SetValue("GLCircumMethod", GLCircumMethod_val_to_String(value));
            }
        }
        /// <summary>
        /// Kept as a separate key from MeasuredRadiusGL and EffectiveRadiusGL; this class does not
        /// derive any of them from another.
        /// </summary>
        [CategoryAttribute("Circumference"), DescriptionAttribute("Circum6ft")]
        public Double Circum6ft
        {
            get
            {
                return cElement.GetValueDouble("Circum6ft");
            }
            set
            {
                cElement.SetValue("Circum6ft", value);
            }
        }
        [CategoryAttribute("Circumference"), DescriptionAttribute("MeasuredRadiusGL")]
        public Double MeasuredRadiusGL
        {
            get
            {
                return cElement.GetValueDouble("MeasuredRadiusGL");
            }
            set
            {
                cElement.SetValue("MeasuredRadiusGL", value);
            }
        }
        /// <summary>
        /// A Boolean passed through GetValueBoolean and the Boolean overload of SetValue;
        /// EffectiveRadiusGL is stored separately, and nothing here links the two.
        /// </summary>
        [CategoryAttribute("Circumference"), DescriptionAttribute("ApplyEffectiveRadiusGL")]
        public Boolean ApplyEffectiveRadiusGL
        {
            get
            {
                return cElement.GetValueBoolean("ApplyEffectiveRadiusGL");
            }
            set
            {
                cElement.SetValue("ApplyEffectiveRadiusGL", value);
            }
        }
        [CategoryAttribute("Circumference"), DescriptionAttribute("EffectiveRadiusGL")]
        public Double EffectiveRadiusGL
        {
            get
            {
                return cElement.GetValueDouble("EffectiveRadiusGL");
            }
            set
            {
                cElement.SetValue("EffectiveRadiusGL", value);
            }
        }
        /// <summary>
        /// Another plain Double pass-through; any computation behind this value lies outside this
        /// helper.
        /// </summary>
        [CategoryAttribute("Circumference"), DescriptionAttribute("StrengthRemainingGL")]
        public Double StrengthRemainingGL
        {
            get
            {
                return cElement.GetValueDouble("StrengthRemainingGL");
            }
            set
            {
                cElement.SetValue("StrengthRemainingGL", value);
            }
        }
        /// <summary>
        /// Ten members: Class_0 to Class_8 plus Unsset, whose member name and stored text share the
        /// same spelling; changing one without the other would make reads of that value throw.
        /// </summary>
        public enum SoilClass_val
        {

            [Description("Class 0")]
            Class_0,
            [Description("Class 1")]
            Class_1,
            [Description("Class 2")]
            Class_2,
            [Description("Class 3")]
            Class_3,
            [Description("Class 4")]
            Class_4,
            [Description("Class 5")]
            Class_5,
            [Description("Class 6")]
            Class_6,
            [Description("Class 7")]
            Class_7,
            [Description("Class 8")]
            Class_8,
            [Description("Unsset")]
            Unsset,
        }
        /// <summary>
        /// Each "Class n" string for n from 0 to 8 maps to Class_n, for example "Class 3" to
        /// Class_3, and "Unsset" maps to Unsset; text such as "Class 9" or "Class3" reaches the
        /// default and throws.
        /// </summary>
        private SoilClass_val String_to_SoilClass_val(String pKey)
        {
            switch (pKey)
            {
                case "Class 0":
                    return SoilClass_val.Class_0;
                case "Class 1":
                    return SoilClass_val.Class_1;
                case "Class 2":
                    return SoilClass_val.Class_2;
                case "Class 3":
                    return SoilClass_val.Class_3;
                case "Class 4":
                    return SoilClass_val.Class_4;
                case "Class 5":
                    return SoilClass_val.Class_5;
                case "Class 6":
                    return SoilClass_val.Class_6;
                case "Class 7":
                    return SoilClass_val.Class_7;
                case "Class 8":
                    return SoilClass_val.Class_8;
                case "Unsset":
                    return SoilClass_val.Unsset;
                default:
                    throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// The reverse mapping writes the space-separated form, so a value stored through SoilClass
        /// is always one that String_to_SoilClass_val accepts.
        /// </summary>
        private String SoilClass_val_to_String(SoilClass_val pKey)
        {
            switch (pKey)
            {
                case SoilClass_val.Class_0:
                    return "Class 0";
                case SoilClass_val.Class_1:
                    return "Class 1";
                case SoilClass_val.Class_2:
                    return "Class 2";
                case SoilClass_val.Class_3:
                    return "Class 3";
                case SoilClass_val.Class_4:
                    return "Class 4";
                case SoilClass_val.Class_5:
                    return "Class 5";
                case SoilClass_val.Class_6:
                    return "Class 6";
                case SoilClass_val.Class_7:
                    return "Class 7";
                case SoilClass_val.Class_8:
                    return "Class 8";
                case SoilClass_val.Unsset:
                    return "Unsset";
                default:
                    throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Listed under the Overturn category with OverturnMoment; reading fails with an exception
        /// if the stored soil text is not one of the ten known strings.
        /// </summary>
        [CategoryAttribute("Overturn"), DescriptionAttribute("SoilClass")]
        public SoilClass_val SoilClass
        {
            get
            {
                return String_to_SoilClass_val(cElement.GetValueString("SoilClass"));
            }
            set
            {
                cElement.SetValue("SoilClass", SoilClass_val_to_String(value));
            }
        }
        /// <summary>
        /// Stored as a plain Double; it is not recomputed from SoilClass or any other property in
        /// this class.
        /// </summary>
        [CategoryAttribute("Overturn"), DescriptionAttribute("OverturnMoment")]
        public Double OverturnMoment
        {
            get
            {
                return cElement.GetValueDouble("OverturnMoment");
            }
            set
            {
                cElement.SetValue("OverturnMoment", value);
            }
        }
        /// <summary>
        /// The property name uses underscores while the key keeps spaces, "Modulus of Rupture"; the
        /// key, not the property name, must match what the element stores.
        /// </summary>
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("Modulus of Rupture")]
        public Double Modulus_of_Rupture
        {
            get
            {
                return cElement.GetValueDouble("Modulus of Rupture");
            }
            set
            {
                cElement.SetValue("Modulus of Rupture", value);
            }
        }
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("Modulus of Elasticity")]
        public Double Modulus_of_Elasticity
        {
            get
            {
                return cElement.GetValueDouble("Modulus of Elasticity");
            }
            set
            {
                cElement.SetValue("Modulus of Elasticity", value);
            }
        }
        /// <summary>
        /// Physical constants in this group are plain Double pass-throughs with no limits checked
        /// here.
        /// </summary>
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("PoissonsRatio")]
        public Double PoissonsRatio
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
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("WindDragCoef")]
        public Double WindDragCoef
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
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("ThermalCoefficient")]
        public Double ThermalCoefficient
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
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("Density")]
        public Double Density
        {
            get
            {
                return cElement.GetValueDouble("Density");
            }
            set
            {
                cElement.SetValue("Density", value);
            }
        }
        /// <summary>
        /// The category label names the AS/NZS 7000 standard; the four properties under it are
        /// plain Double pass-throughs like the rest.
        /// </summary>
        [CategoryAttribute("AS/NZS 7000"), DescriptionAttribute("Characteristic Shear Strength")]
        public Double Characteristic_Shear_Strength
        {
            get
            {
                return cElement.GetValueDouble("Characteristic Shear Strength");
            }
            set
            {
                cElement.SetValue("Characteristic Shear Strength", value);
            }
        }
        [CategoryAttribute("AS/NZS 7000"), DescriptionAttribute("Characteristic Compression Strength")]
        public Double Characteristic_Compression_Strength
        {
            get
            {
                return cElement.GetValueDouble("Characteristic Compression Strength");
            }
            set
            {
                cElement.SetValue("Characteristic Compression Strength", value);
            }
        }
        /// <summary>
        /// The key "Effective Length" contains a space, matching the description text, while the
        /// property name swaps it for an underscore.
        /// </summary>
        [CategoryAttribute("AS/NZS 7000"), DescriptionAttribute("Effective Length")]
        public Double Effective_Length
        {
            get
            {
                return cElement.GetValueDouble("Effective Length");
            }
            set
            {
                cElement.SetValue("Effective Length", value);
            }
        }
        [CategoryAttribute("AS/NZS 7000"), DescriptionAttribute("Material Constant")]
        public Double Material_Constant
        {
            get
            {
                return cElement.GetValueDouble("Material Constant");
            }
            set
            {
                cElement.SetValue("Material Constant", value);
            }
        }
        /// <summary>
        /// Grouped under Phys. Consts, yet stored under its own key apart from LengthInInches; this
        /// class never compares or links the two.
        /// </summary>
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("PoleMfgLength")]
        public Double PoleMfgLength
        {
            get
            {
                return cElement.GetValueDouble("PoleMfgLength");
            }
            set
            {
                cElement.SetValue("PoleMfgLength", value);
            }
        }
        /// <summary>
        /// Kept as a string, so values are not checked as numbers even though the name suggests a
        /// number.
        /// </summary>
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("Table No")]
        public String Table_No
        {
            get
            {
                return cElement.GetValueString("Table No");
            }
            set
            {
                cElement.SetValue("Table No", value);
            }
        }
        /// <summary>
        /// The only property in the Multi Pole category; a plain Double pass-through.
        /// </summary>
        [CategoryAttribute("Multi Pole"), DescriptionAttribute("Offset")]
        public Double Offset
        {
            get
            {
                return cElement.GetValueDouble("Offset");
            }
            set
            {
                cElement.SetValue("Offset", value);
            }
        }
        /// <summary>
        /// Eight numbered free-text slots, Aux_Data_1 through Aux_Data_8, each bound to the key
        /// "Aux Data n" with the same number; the text is stored exactly as given.
        /// </summary>
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 1")]
        public String Aux_Data_1
        {
            get
            {
                return cElement.GetValueString("Aux Data 1");
            }
            set
            {
                cElement.SetValue("Aux Data 1", value);
            }
        }
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 2")]
        public String Aux_Data_2
        {
            get
            {
                return cElement.GetValueString("Aux Data 2");
            }
            set
            {
                cElement.SetValue("Aux Data 2", value);
            }
        }
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 3")]
        public String Aux_Data_3
        {
            get
            {
                return cElement.GetValueString("Aux Data 3");
            }
            set
            {
                cElement.SetValue("Aux Data 3", value);
            }
        }
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 4")]
        public String Aux_Data_4
        {
            get
            {
                return cElement.GetValueString("Aux Data 4");
            }
            set
            {
                cElement.SetValue("Aux Data 4", value);
            }
        }
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 5")]
        public String Aux_Data_5
        {
            get
            {
                return cElement.GetValueString("Aux Data 5");
            }
            set
            {
                cElement.SetValue("Aux Data 5", value);
            }
        }
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 6")]
        public String Aux_Data_6
        {
            get
            {
                return cElement.GetValueString("Aux Data 6");
            }
            set
            {
                cElement.SetValue("Aux Data 6", value);
            }
        }
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 7")]
        public String Aux_Data_7
        {
            get
            {
                return cElement.GetValueString("Aux Data 7");
            }
            set
            {
                cElement.SetValue("Aux Data 7", value);
            }
        }
        [CategoryAttribute("User Data"), DescriptionAttribute("Aux Data 8")]
        public String Aux_Data_8
        {
            get
            {
                return cElement.GetValueString("Aux Data 8");
            }
            set
            {
                cElement.SetValue("Aux Data 8", value);
            }
        }
        /// <summary>
        /// Listed last under Phys. Consts although the other properties of that category sit
        /// earlier; the order in this file does not decide how tools sort the properties.
        /// </summary>
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("BucklingConstant")]
        public Double BucklingConstant
        {
            get
            {
                return cElement.GetValueDouble("BucklingConstant");
            }
            set
            {
                cElement.SetValue("BucklingConstant", value);
            }
        }
        /// <summary>
        /// The flag and the MomentCapacityTable text below are stored under separate keys, and this
        /// class never reads one when setting the other, so callers must keep them consistent.
        /// </summary>
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("UseMomentCapacityTable")]
        public Boolean UseMomentCapacityTable
        {
            get
            {
                return cElement.GetValueBoolean("UseMomentCapacityTable");
            }
            set
            {
                cElement.SetValue("UseMomentCapacityTable", value);
            }
        }
        /// <summary>
        /// Held as a single string; any structure inside it is not parsed or checked by this
        /// helper.
        /// </summary>
        [CategoryAttribute("Phys. Consts"), DescriptionAttribute("MomentCapacityTable")]
        public String MomentCapacityTable
        {
            get
            {
                return cElement.GetValueString("MomentCapacityTable");
            }
            set
            {
                cElement.SetValue("MomentCapacityTable", value);
            }
        }
    }
}

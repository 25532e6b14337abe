/*
 * Gives typed get/set access to a PPLSteelPole's named values by forwarding each property to the
 * wrapped element's GetValueString, GetValueDouble or GetValueInt and to SetValue under a fixed
 * string key. Beyond the element reference, the helper keeps no state of its own. Enum-typed
 * properties go through private pairs of switch methods that turn the stored text into a nested
 * enum value and back, throwing on any text or value they do not list. The Category and
 * Description attributes from System.ComponentModel group and label the properties for tools that
 * read those attributes. The element must be passed to the constructor, because every property
 * reads or writes through it.
 */
using System;
using PPL_Lib;
using RenvoNia;
using System.ComponentModel;

namespace RenvoNia
{
    public class PPLSteelPoleHelper
    {
        /// <summary>
        /// The single wrapped element that every property reads from and writes to. Nothing is
        /// cached here, so each getter returns whatever the element holds at that moment.
        /// </summary>
        private PPLSteelPole cElement;
        /// <summary>
        /// Nothing checks pElement here. Every property dereferences cElement, so a null element is
        /// accepted at construction and only fails with an exception on the first property access.
        /// </summary>
        public PPLSteelPoleHelper(PPLSteelPole pElement)
        {
            cElement = pElement;
        }

        /// <summary>
        /// Returns the same reference the helper wraps, so values changed directly on this element
        /// are seen by the helper's getters, and values set through the helper show up on it.
        /// </summary>
        public PPLSteelPole Element
        {
            get
            {
                return cElement;
            }
        }

        /// <summary>
        /// The key string must match the element's stored key exactly, spaces included. Only the C#
        /// property name swaps spaces for underscores, so "Pole Number" is read and written as
        /// Pole_Number.
        /// </summary>
        [Category("Standard"), Description("Pole Number")]
        public string Pole_Number
        {
            get
            {
                // Returns the element's string for the key without any trimming or null check, so
                // an unset value comes back as whatever GetValueString yields.
                return cElement.GetValueString("Pole Number");
            }
            set
            {
                cElement.SetValue("Pole Number", value);
            }
        }

        [Category("Standard"), Description("Owner")]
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

        /// <summary>
        /// The getter parses the stored text into Structure_Type_val, and the setter writes the
        /// matching text back. For example, stored "Deadend" reads as Structure_Type_val.Deadend
        /// (value 3), and setting Deadend writes "Deadend".
        /// </summary>
        [Description("Structure Type"), Category("Standard")]
        public Structure_Type_val Structure_Type
        {
            get
            {
                // Throws if the stored text is not one of the five listed names, so reading this
                // property on an element whose value is empty or unrecognised raises an exception
                // instead of returning a default.
                return String_to_Structure_Type_val(cElement.GetValueString("Structure Type"));
            }

            set
            {
                cElement.SetValue("Structure Type", Structure_Type_val_to_String(value));
            }
        }
        /// <summary>
        /// Matches are exact and case-sensitive: "deadend" or "Deadend " falls to the default and
        /// throws. A null pKey matches no case in a C# string switch, so it also reaches the
        /// default and throws.
        /// </summary>
        private Structure_Type_val String_to_Structure_Type_val(string pKey)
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
                    throw new Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// The inverse of the parser above. The default branch is reached only by values outside
        /// 0–4, such as (Structure_Type_val)7, because each declared member has its own case.
        /// </summary>
        private string Structure_Type_val_to_String(Structure_Type_val pKey)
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
                    throw new Exception("enum value unexpected");
            }
        }
        [Category("Standard"), Description("Class")]
        public string Class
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
        /// Read and written through the element's double accessors. The helper applies no unit
        /// conversion or range check, so any double, including negative or zero, is passed straight
        /// to SetValue.
        /// </summary>
        [Category("Standard"), Description("LengthInInches")]
        public double LengthInInches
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

        /// <summary>
        /// Stored as plain text. The helper neither looks this name up nor ties it to the other
        /// properties.
        /// </summary>
        [Category("Standard"), Description("CatalogName")]
        public string CatalogName
        {
            get
            {
                return cElement.GetValueString("CatalogName");
            }
            set
            {
                cElement.SetValue("CatalogName", value);
            }
        }

        /// <summary>
        /// The stored text uses spaces, dots and hyphens, which enum names cannot contain, so each
        /// becomes an underscore. For example, "CSA C22.3 No. 1-10" maps to CSA_C22_3_No__1_10,
        /// where the double underscore comes from the dot and space after "No".
        /// </summary>
        [Category("Standard"), Description("Pole Code")]
        public Pole_Code_val Pole_Code
        {
            get
            {
                return String_to_Pole_Code_val(cElement.GetValueString("Pole Code"));
            }

            set
            {
                cElement.SetValue("Pole Code", Pole_Code_val_to_String(value));
            }
        }
        /// <summary>
        /// Only these three exact strings parse. Any other code text stored on the element makes
        /// the Pole_Code getter throw "string does not match enum value".
        /// </summary>
        private Pole_Code_val String_to_Pole_Code_val(string pKey)
        {
            switch (pKey)
            {
                case "NESC C2-2007":
                    return Pole_Code_val.NESC_C2_2007;
                case "GO 95":
                    return Pole_Code_val.GO_95;
                case "CSA C22.3 No. 1-10":
                    return Pole_Code_val.CSA_C22_3_No__1_10;
                default:
                    throw new Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Writes back the same text the parser accepts, so a value set here reads back as the same
        /// enum member.
        /// </summary>
        private string Pole_Code_val_to_String(Pole_Code_val pKey)
        {
            switch (pKey)
            {
                case Pole_Code_val.NESC_C2_2007:
                    return "NESC C2-2007";
                case Pole_Code_val.GO_95:
                    return "GO 95";
                case Pole_Code_val.CSA_C22_3_No__1_10:
                    return "CSA C22.3 No. 1-10";
                default:
                    throw new Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Two shapes are recognised. Text other than "Round" or "Polygonal" in the element makes
        /// the getter throw.
        /// </summary>
        [Category("Standard"), Description("Shape")]
        public Shape_val Shape
        {
            get
            {
                return String_to_Shape_val(cElement.GetValueString("Shape"));
            }

            set
            {
                cElement.SetValue("Shape", Shape_val_to_String(value));
            }
        }
        private Shape_val String_to_Shape_val(string pKey)
        {
            switch (pKey)
            {
                case "Round":
                    return Shape_val.Round;
                case "Polygonal":
                    return Shape_val.Polygonal;
                default:
                    throw new Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Each member maps to its own name. Only an out-of-range cast such as (Shape_val)2 reaches
        /// the default.
        /// </summary>
        private string Shape_val_to_String(Shape_val pKey)
        {
            switch (pKey)
            {
                case Shape_val.Round:
                    return "Round";
                case Shape_val.Polygonal:
                    return "Polygonal";
                default:
                    throw new Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Read with the element's int accessor and written with the int overload of SetValue. The
        /// helper does not tie this count to Shape, so Faces can be set whether Shape is Round or
        /// Polygonal.
        /// </summary>
        [Category("Standard"), Description("Faces")]
        public int Faces
        {
            get
            {
                return cElement.GetValueInt("Faces");
            }
            set
            {
                cElement.SetValue("Faces", value);
            }
        }

        /// <summary>
        /// Stored as "Embedded" or "Pedestal". Other text on the element makes the getter throw.
        /// </summary>
        [Category("Installation"), Description("Mount")]
        public Mount_val Mount
        {
            get
            {
                return String_to_Mount_val(cElement.GetValueString("Mount"));
            }

            set
            {
                cElement.SetValue("Mount", Mount_val_to_String(value));
            }
        }
        /// <summary>
        /// Exact text match, so a stored "embedded" in lower case throws instead of mapping to
        /// Embedded.
        /// </summary>
        private Mount_val String_to_Mount_val(string pKey)
        {
            switch (pKey)
            {
                case "Embedded":
                    return Mount_val.Embedded;
                case "Pedestal":
                    return Mount_val.Pedestal;
                default:
                    throw new Exception("string does not match enum value");
            }
        }
        private string Mount_val_to_String(Mount_val pKey)
        {
            switch (pKey)
            {
                case Mount_val.Embedded:
                    return "Embedded";
                case Mount_val.Pedestal:
                    return "Pedestal";
                default:
                    throw new Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Stored as a double under the same key. The helper does not require Mount to be Pedestal
        /// before this value is read or written.
        /// </summary>
        [Category("Installation"), Description("PedestalRadius")]
        public double PedestalRadius
        {
            get
            {
                return cElement.GetValueDouble("PedestalRadius");
            }
            set
            {
                cElement.SetValue("PedestalRadius", value);
            }
        }

        /// <summary>
        /// Like every double property here, the value is forwarded unchanged, and the getter
        /// returns whatever GetValueDouble yields for the key.
        /// </summary>
        [Category("Standard"), Description("BuryDepthInInches")]
        public double BuryDepthInInches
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
        /// Plain double pass-through. No related property is recalculated when this is set.
        /// </summary>
        [Category("Standard"), Description("LineOfLead")]
        public double LineOfLead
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
        /// LeanDirection and LeanAmount are separate keys, and setting one does not change the
        /// other.
        /// </summary>
        [Category("Standard"), Description("LeanDirection")]
        public double LeanDirection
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

        [Category("Standard"), Description("LeanAmount")]
        public double LeanAmount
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
        /// The tip and base radii are stored independently. The helper does not check that one is
        /// larger than the other.
        /// </summary>
        [Category("Circumference"), Description("RadiusAtTipInInches")]
        public double RadiusAtTipInInches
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

        [Category("Circumference"), Description("RadiusAtBaseInInches")]
        public double RadiusAtBaseInInches
        {
            get
            {
                return cElement.GetValueDouble("RadiusAtBaseInInches");
            }
            set
            {
                cElement.SetValue("RadiusAtBaseInInches", value);
            }
        }

        /// <summary>
        /// Ten stored texts map to SoilClass_val. "Unsset" is matched letter for letter, so its
        /// spelling must stay the same in the enum, in both switches and in the stored data, or
        /// round trips will throw.
        /// </summary>
        [Category("Overturn"), Description("SoilClass")]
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
        /// For Class 0 through Class 8 the digit in the text equals the enum's integer value: for
        /// example, "Class 3" gives Class_3, which is 3. "Unsset" maps to 9.
        /// </summary>
        private SoilClass_val String_to_SoilClass_val(string pKey)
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
                    throw new Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Each declared member returns the text the parser accepts. Only integers outside 0–9 cast
        /// to this enum reach the default and throw.
        /// </summary>
        private string SoilClass_val_to_String(SoilClass_val pKey)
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
                    throw new Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Stored as a double. Nothing here derives it from SoilClass or the other values in this
        /// category.
        /// </summary>
        [Category("Overturn"), Description("OverturnMoment")]
        public double OverturnMoment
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
        /// The key contains spaces ("Modulus of Elasticity"), while the property name uses
        /// underscores. Renaming the key string would point the property at a different stored
        /// value.
        /// </summary>
        [Category("Phys. Consts"), Description("Modulus of Elasticity")]
        public double Modulus_of_Elasticity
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
        /// Plain double pass-through with no range check.
        /// </summary>
        [Category("Phys. Consts"), Description("PoissonsRatio")]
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

        /// <summary>
        /// Plain double pass-through under the key "WindDragCoef".
        /// </summary>
        [Category("Phys. Consts"), Description("WindDragCoef")]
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

        /// <summary>
        /// Plain double pass-through under the key "ThermalCoefficient".
        /// </summary>
        [Category("Phys. Consts"), Description("ThermalCoefficient")]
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

        /// <summary>
        /// Plain double pass-through under the key "Density".
        /// </summary>
        [Category("Phys. Consts"), Description("Density")]
        public double Density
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
        /// The four values in this category are plain doubles under keys with spaces, and the
        /// helper neither validates nor combines them.
        /// </summary>
        [Category("AS/NZS 7000"), Description("Characteristic Shear Strength")]
        public double Characteristic_Shear_Strength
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

        /// <summary>
        /// Plain double pass-through, independent of Characteristic_Shear_Strength.
        /// </summary>
        [Category("AS/NZS 7000"), Description("Characteristic Compression Strength")]
        public double Characteristic_Compression_Strength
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
        /// Stored separately from LengthInInches and not computed from it here.
        /// </summary>
        [Category("AS/NZS 7000"), Description("Effective Length")]
        public double Effective_Length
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

        /// <summary>
        /// Plain double pass-through under the key "Material Constant".
        /// </summary>
        [Category("AS/NZS 7000"), Description("Material Constant")]
        public double Material_Constant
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
        /// Plain double pass-through under the key "Offset".
        /// </summary>
        [Category("Multi Pole"), Description("Offset")]
        public double Offset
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
        /// Aux Data 1 through 8 are free-text fields written and read unchanged. Each uses its own
        /// numbered key, so the number in the property name must match the number in the key
        /// string.
        /// </summary>
        [Category("User Data"), Description("Aux Data 1")]
        public string Aux_Data_1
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

        /// <summary>
        /// Same pattern as Aux_Data_1, under the key "Aux Data 2".
        /// </summary>
        [Category("User Data"), Description("Aux Data 2")]
        public string Aux_Data_2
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

        /// <summary>
        /// Same pattern as Aux_Data_1, under the key "Aux Data 3".
        /// </summary>
        [Category("User Data"), Description("Aux Data 3")]
        public string Aux_Data_3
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

        /// <summary>
        /// Same pattern as Aux_Data_1, under the key "Aux Data 4".
        /// </summary>
        [Category("User Data"), Description("Aux Data 4")]
        public string Aux_Data_4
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

        /// <summary>
        /// Same pattern as Aux_Data_1, under the key "Aux Data 5".
        /// </summary>
        [Category("User Data"), Description("Aux Data 5")]
        public string Aux_Data_5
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

        /// <summary>
        /// Same pattern as Aux_Data_1, under the key "Aux Data 6".
        /// </summary>
        [Category("User Data"), Description("Aux Data 6")]
        public string Aux_Data_6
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

        /// <summary>
        /// Same pattern as Aux_Data_1, under the key "Aux Data 7".
        /// </summary>
        [Category("User Data"), Description("Aux Data 7")]
        public string Aux_Data_7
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

        /// <summary>
        /// Same pattern as Aux_Data_1, under the key "Aux Data 8".
        /// </summary>
        [Category("User Data"), Description("Aux Data 8")]
        public string Aux_Data_8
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
        /// The table is handled as one opaque string. The helper does not parse or check its
        /// contents, so any format rules belong to whatever reads the element.
        /// </summary>
        [Category("Standard"), Description("ThicknessTable")]
        public string ThicknessTable
        {
            get
            {
                return cElement.GetValueString("ThicknessTable");
            }
            set
            {
                cElement.SetValue("ThicknessTable", value);
            }
        }

        /// <summary>
        /// Stored as a double. The helper does not compare it with MomentCapacityTable or with
        /// Mount.
        /// </summary>
        [Category("Installation"), Description("PedestalMomentCapacity")]
        public double PedestalMomentCapacity
        {
            get
            {
                return cElement.GetValueDouble("PedestalMomentCapacity");
            }
            set
            {
                cElement.SetValue("PedestalMomentCapacity", value);
            }
        }

        /// <summary>
        /// Plain double pass-through under the key "PedestalBucklingCapacity".
        /// </summary>
        [Category("Installation"), Description("PedestalBucklingCapacity")]
        public double PedestalBucklingCapacity
        {
            get
            {
                return cElement.GetValueDouble("PedestalBucklingCapacity");
            }
            set
            {
                cElement.SetValue("PedestalBucklingCapacity", value);
            }
        }

        /// <summary>
        /// Plain double pass-through under the key "DistToGrade".
        /// </summary>
        [Category("Installation"), Description("DistToGrade")]
        public double DistToGrade
        {
            get
            {
                return cElement.GetValueDouble("DistToGrade");
            }
            set
            {
                cElement.SetValue("DistToGrade", value);
            }
        }

        /// <summary>
        /// Like ThicknessTable, this is an opaque string, and the helper does no parsing on either
        /// get or set.
        /// </summary>
        [Category("Capacity"), Description("MomentCapacityTable")]
        public string MomentCapacityTable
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

        /// <summary>
        /// Stored and returned as text, with no link to PedestalBucklingCapacity in this class.
        /// </summary>
        [Category("Capacity"), Description("BucklingCapacityTable")]
        public string BucklingCapacityTable
        {
            get
            {
                return cElement.GetValueString("BucklingCapacityTable");
            }
            set
            {
                cElement.SetValue("BucklingCapacityTable", value);
            }
        }

        /// <summary>
        /// The Description attributes on the enum members repeat the stored text, but the
        /// conversion methods do not read them. Changing a Description alone does not change what
        /// is written to or accepted from the element.
        /// </summary>
        public enum Mount_val
        {
        [Description("Embedded")]
        Embedded=0, 
        [Description("Pedestal")]
        Pedestal=1
        }

        /// <summary>
        /// The explicit integer values fix each member's number. The conversion switches work on
        /// members, not on the numbers, so renumbering does not affect the stored text.
        /// </summary>
        public enum Pole_Code_val
        {
        [Description("NESC C2-2007")]
        NESC_C2_2007=0, 
        [Description("GO 95")]
        GO_95=1, 
        [Description("CSA C22.3 No. 1-10")]
        CSA_C22_3_No__1_10=2
        }

        /// <summary>
        /// Adding a member here requires a new case in both Shape conversion methods, otherwise
        /// setting that member throws "enum value unexpected".
        /// </summary>
        public enum Shape_val
        {
        [Description("Round")]
        Round=0, 
        [Description("Polygonal")]
        Polygonal=1
        }

        /// <summary>
        /// Members and the texts in the two SoilClass switches must stay in step. A member with no
        /// case makes the setter throw, and a stored text with no case makes the getter throw.
        /// </summary>
        public enum SoilClass_val
        {
        [Description("Class 0")]
        Class_0=0, 
        [Description("Class 1")]
        Class_1=1, 
        [Description("Class 2")]
        Class_2=2, 
        [Description("Class 3")]
        Class_3=3, 
        [Description("Class 4")]
        Class_4=4, 
        [Description("Class 5")]
        Class_5=5, 
        [Description("Class 6")]
        Class_6=6, 
        [Description("Class 7")]
        Class_7=7, 
        [Description("Class 8")]
        Class_8=8, 
        [Description("Unsset")]
        Unsset=9
        }

        /// <summary>
        /// Auto is 0, so default(Structure_Type_val) is Auto and converts to the text "Auto" when
        /// set.
        /// </summary>
        public enum Structure_Type_val
        {
        [Description("Auto")]
        Auto=0, 
        [Description("Tangent")]
        Tangent=1, 
        [Description("Angle")]
        Angle=2, 
        [Description("Deadend")]
        Deadend=3, 
        [Description("Junction")]
        Junction=4
        }
    }
}

/*
 * Exposes the named values of one PPLCompositePole as typed .NET properties. Each getter reads the
 * wrapped element by a fixed string key through GetValueString, GetValueDouble or GetValueInt, and
 * each setter writes back with SetValue under the same key, so the helper holds no copy of any
 * value. Five properties take a fixed set of text choices; for each, a nested enum and a private
 * pair of switch-based converters translate between enum members and the exact stored strings. The
 * Description and Category attributes label each property and group the properties under headings
 * such as Standard, Installation and Overturn.
 */
using System;
using PPL_Lib;
using System.ComponentModel;

namespace RenvoNia
{
    public class PPLCompositePoleHelper
    {
        /// <summary>
        /// The single piece of state; every property reads and writes through this reference, so
        /// two helpers built on the same element see each other's changes.
        /// </summary>
        private PPLCompositePole cElement;
        /// <summary>
        /// Stores the reference as given with no null check; a null element only fails later, on
        /// the first property access.
        /// </summary>
        public PPLCompositePoleHelper(PPLCompositePole pElement)
        { cElement = pElement; }

        /// <summary>
        /// Returns the same instance passed to the constructor, for callers that need the
        /// underlying element rather than its typed view.
        /// </summary>
        public PPLCompositePole Element
        { get { return cElement; } }

        /// <summary>
        /// The string passed to the element is the storage key and the Description text is only a
        /// label; changing the literal changes which stored value is read and written.
        /// </summary>
        [Description("Pole Number"), Category("Standard")]
        public string Pole_Number
        { get { return cElement.GetValueString("Pole Number"); } set { cElement.SetValue("Pole Number", value); } }
        [Description("Owner"), Category("Standard")]
        public string Owner
        { get { return cElement.GetValueString("Owner"); } set { cElement.SetValue("Owner", value); } }
        /// <summary>
        /// Reading runs the stored string through String_to_Structure_Type_val, and writing runs
        /// the enum through Structure_Type_val_to_String before SetValue, so only the five listed
        /// spellings reach or leave the element through this property.
        /// </summary>
        [Description("Structure Type"), Category("Standard")]
        public Structure_Type_val Structure_Type { get { return String_to_Structure_Type_val(cElement.GetValueString("Structure Type")); } set { cElement.SetValue("Structure Type", Structure_Type_val_to_String(value)); } }
        /// <summary>
        /// Member names match the stored strings exactly, so the converters below are a one-to-one
        /// rename; a new member needs a case in both converters or it throws.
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
        /// Turns the raw stored text into an enum member; the match is exact and case-sensitive, so
        /// "tangent" or "Tangent " falls through to the throw.
        /// </summary>
        private Structure_Type_val String_to_Structure_Type_val(string pKey)
        {
            // A null string matches no case in a C# string switch, so a null stored value also
            // reaches the throw rather than returning a default.
            switch (pKey)
            {
                case "Auto": return Structure_Type_val.Auto;
                case "Tangent": return Structure_Type_val.Tangent;
                case "Angle": return Structure_Type_val.Angle;
                case "Deadend": return Structure_Type_val.Deadend;
                case "Junction": return Structure_Type_val.Junction;
            }
            // Any unmatched input ends here, so the Structure_Type getter throws instead of
            // returning Auto or another fallback.
            throw new Exception("string does not match enum value");
        }
        /// <summary>
        /// Inverse of String_to_Structure_Type_val; together the two keep a round trip stable, e.g.
        /// Deadend writes "Deadend" and reading "Deadend" gives Deadend back.
        /// </summary>
        private string Structure_Type_val_to_String(Structure_Type_val pKey)
        {
            switch (pKey)
            {
                case Structure_Type_val.Auto: return "Auto";
                case Structure_Type_val.Tangent: return "Tangent";
                case Structure_Type_val.Angle: return "Angle";
                case Structure_Type_val.Deadend: return "Deadend";
                case Structure_Type_val.Junction: return "Junction";
            }
            // Reached only by a value outside the declared members, such as a cast integer; the
            // exception comes before SetValue runs, so the element is left unchanged.
            throw new Exception("enum value unexpected");
        }
        [Description("Class"), Category("Standard")]
        public string Class
        { get { return cElement.GetValueString("Class"); } set { cElement.SetValue("Class", value); } }
        /// <summary>
        /// The key carries no space while the enum-backed and several string keys do; each literal
        /// must match its stored key exactly as written.
        /// </summary>
        [Description("LengthInInches"), Category("Standard")]
        public double LengthInInches
        { get { return cElement.GetValueDouble("LengthInInches"); } set { cElement.SetValue("LengthInInches", value); } }
        [Description("CatalogName"), Category("Standard")]
        public string CatalogName
        { get { return cElement.GetValueString("CatalogName"); } set { cElement.SetValue("CatalogName", value); } }
        /// <summary>
        /// Same read/convert and convert/write path as Structure_Type, with the converters below
        /// mapping between the stored text and Pole_Code_val.
        /// </summary>
        [Description("Pole Code"), Category("Standard")]
        public Pole_Code_val Pole_Code { get { return String_to_Pole_Code_val(cElement.GetValueString("Pole Code")); } set { cElement.SetValue("Pole Code", Pole_Code_val_to_String(value)); } }
        /// <summary>
        /// GO_95 cannot contain a space as an identifier, so the underscore form stands in the enum
        /// and its Description keeps the spaced text.
        /// </summary>
        public enum Pole_Code_val
        {
            [Description("NESC")]
            NESC,
            [Description("GO 95")]
            GO_95,
        }
        /// <summary>
        /// Maps "GO 95" to GO_95; a stored "GO_95" with an underscore matches no case and throws,
        /// so stored text must use the space.
        /// </summary>
        private Pole_Code_val String_to_Pole_Code_val(string pKey)
        {
            switch (pKey)
            {
                case "NESC": return Pole_Code_val.NESC;
                case "GO 95": return Pole_Code_val.GO_95;
            }
            throw new Exception("string does not match enum value");
        }
        /// <summary>
        /// Worked case: setting Pole_Code to GO_95 returns "GO 95", so SetValue("Pole Code", "GO
        /// 95") is called, and reading that back yields GO_95 again.
        /// </summary>
        private string Pole_Code_val_to_String(Pole_Code_val pKey)
        {
            switch (pKey)
            {
                case Pole_Code_val.NESC: return "NESC";
                case Pole_Code_val.GO_95: return "GO 95";
            }
            throw new Exception("enum value unexpected");
        }
        /// <summary>
        /// Two stored spellings are accepted, "Round" and "Polygonal"; any other stored text makes
        /// this getter throw.
        /// </summary>
        [Description("Shape"), Category("Standard")]
        public Shape_val Shape { get { return String_to_Shape_val(cElement.GetValueString("Shape")); } set { cElement.SetValue("Shape", Shape_val_to_String(value)); } }
        public enum Shape_val
        {
            [Description("Round")]
            Round,
            [Description("Polygonal")]
            Polygonal,
        }
        /// <summary>
        /// Case-sensitive, with no trimming; the throw also covers null or empty stored values.
        /// </summary>
        private Shape_val String_to_Shape_val(string pKey)
        {
            switch (pKey)
            {
                case "Round": return Shape_val.Round;
                case "Polygonal": return Shape_val.Polygonal;
            }
            throw new Exception("string does not match enum value");
        }
        /// <summary>
        /// Throws only for an integer cast into Shape_val that is neither member; SetValue is not
        /// reached in that case.
        /// </summary>
        private string Shape_val_to_String(Shape_val pKey)
        {
            switch (pKey)
            {
                case Shape_val.Round: return "Round";
                case Shape_val.Polygonal: return "Polygonal";
            }
            throw new Exception("enum value unexpected");
        }
        /// <summary>
        /// Read and written as an int through GetValueInt and the int overload of SetValue, unlike
        /// the double-valued measurements around it.
        /// </summary>
        [Description("Faces"), Category("Standard")]
        public int Faces
        { get { return cElement.GetValueInt("Faces"); } set { cElement.SetValue("Faces", value); } }
        /// <summary>
        /// Listed under the Installation category while most other properties sit under Standard;
        /// the category only groups properties for display and does not affect the key.
        /// </summary>
        [Description("Mount"), Category("Installation")]
        public Mount_val Mount { get { return String_to_Mount_val(cElement.GetValueString("Mount")); } set { cElement.SetValue("Mount", Mount_val_to_String(value)); } }
        public enum Mount_val
        {
            [Description("Embedded")]
            Embedded,
            [Description("Pedestal")]
            Pedestal,
        }
        /// <summary>
        /// Accepts "Embedded" and "Pedestal" exactly; anything else, null included, throws.
        /// </summary>
        private Mount_val String_to_Mount_val(string pKey)
        {
            switch (pKey)
            {
                case "Embedded": return Mount_val.Embedded;
                case "Pedestal": return Mount_val.Pedestal;
            }
            throw new Exception("string does not match enum value");
        }
        /// <summary>
        /// Inverse of String_to_Mount_val, keeping the stored text equal to the member name.
        /// </summary>
        private string Mount_val_to_String(Mount_val pKey)
        {
            switch (pKey)
            {
                case Mount_val.Embedded: return "Embedded";
                case Mount_val.Pedestal: return "Pedestal";
            }
            throw new Exception("enum value unexpected");
        }
        /// <summary>
        /// Plain double pass-through: the value goes to SetValue as given, with no range check or
        /// unit conversion here.
        /// </summary>
        [Description("PedestalRadius"), Category("Installation")]
        public double PedestalRadius
        { get { return cElement.GetValueDouble("PedestalRadius"); } set { cElement.SetValue("PedestalRadius", value); } }
        /// <summary>
        /// As with every numeric property, what the getter returns for a missing or non-numeric
        /// stored value is left to GetValueDouble on the element.
        /// </summary>
        [Description("BuryDepthInInches"), Category("Standard")]
        public double BuryDepthInInches
        { get { return cElement.GetValueDouble("BuryDepthInInches"); } set { cElement.SetValue("BuryDepthInInches", value); } }
        [Description("LineOfLead"), Category("Standard")]
        public double LineOfLead
        { get { return cElement.GetValueDouble("LineOfLead"); } set { cElement.SetValue("LineOfLead", value); } }
        [Description("LeanDirection"), Category("Standard")]
        public double LeanDirection
        { get { return cElement.GetValueDouble("LeanDirection"); } set { cElement.SetValue("LeanDirection", value); } }
        [Description("LeanAmount"), Category("Standard")]
        public double LeanAmount
        { get { return cElement.GetValueDouble("LeanAmount"); } set { cElement.SetValue("LeanAmount", value); } }
        [Description("RadiusAtTipInInches"), Category("Circumference")]
        public double RadiusAtTipInInches
        { get { return cElement.GetValueDouble("RadiusAtTipInInches"); } set { cElement.SetValue("RadiusAtTipInInches", value); } }
        [Description("RadiusAtBaseInInches"), Category("Circumference")]
        public double RadiusAtBaseInInches
        { get { return cElement.GetValueDouble("RadiusAtBaseInInches"); } set { cElement.SetValue("RadiusAtBaseInInches", value); } }
        /// <summary>
        /// Uses the same converter pattern as the other enum-backed properties, over ten stored
        /// strings, so its getter throws on any other text.
        /// </summary>
        [Description("SoilClass"), Category("Overturn")]
        public SoilClass_val SoilClass { get { return String_to_SoilClass_val(cElement.GetValueString("SoilClass")); } set { cElement.SetValue("SoilClass", SoilClass_val_to_String(value)); } }
        /// <summary>
        /// Nine "Class N" members for N from 0 to 8 plus Unsset; each identifier replaces the space
        /// in the stored text with an underscore.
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
        /// Example: stored "Class 3" returns Class_3, while "Class_3" or "class 3" matches nothing
        /// and reaches the throw.
        /// </summary>
        private SoilClass_val String_to_SoilClass_val(string pKey)
        {
            switch (pKey)
            {
                case "Class 0": return SoilClass_val.Class_0;
                case "Class 1": return SoilClass_val.Class_1;
                case "Class 2": return SoilClass_val.Class_2;
                case "Class 3": return SoilClass_val.Class_3;
                case "Class 4": return SoilClass_val.Class_4;
                case "Class 5": return SoilClass_val.Class_5;
                case "Class 6": return SoilClass_val.Class_6;
                case "Class 7": return SoilClass_val.Class_7;
                case "Class 8": return SoilClass_val.Class_8;
                // Stored text must be spelled exactly "Unsset" to map to this member; a
                // differently spelled value throws.
                case "Unsset": return SoilClass_val.Unsset;
            }
            throw new Exception("string does not match enum value");
        }
        /// <summary>
        /// Each member maps back to the text String_to_SoilClass_val accepts, so writing then
        /// reading any member returns that member.
        /// </summary>
        private string SoilClass_val_to_String(SoilClass_val pKey)
        {
            switch (pKey)
            {
                case SoilClass_val.Class_0: return "Class 0";
                case SoilClass_val.Class_1: return "Class 1";
                case SoilClass_val.Class_2: return "Class 2";
                case SoilClass_val.Class_3: return "Class 3";
                case SoilClass_val.Class_4: return "Class 4";
                case SoilClass_val.Class_5: return "Class 5";
                case SoilClass_val.Class_6: return "Class 6";
                case SoilClass_val.Class_7: return "Class 7";
                case SoilClass_val.Class_8: return "Class 8";
                case SoilClass_val.Unsset: return "Unsset";
            }
            throw new Exception("enum value unexpected");
        }
        /// <summary>
        /// Grouped with SoilClass under Overturn; the helper stores the two independently and
        /// computes nothing from them.
        /// </summary>
        [Description("OverturnMoment"), Category("Overturn")]
        public double OverturnMoment
        { get { return cElement.GetValueDouble("OverturnMoment"); } set { cElement.SetValue("OverturnMoment", value); } }
        /// <summary>
        /// Several keys contain spaces ("Modulus of Elasticity") and others do not
        /// ("PoissonsRatio"); each literal must be kept exactly as it is.
        /// </summary>
        [Description("Modulus of Elasticity"), Category("Phys. Consts")]
        public double Modulus_of_Elasticity
        { get { return cElement.GetValueDouble("Modulus of Elasticity"); } set { cElement.SetValue("Modulus of Elasticity", value); } }
        [Description("PoissonsRatio"), Category("Phys. Consts")]
        public double PoissonsRatio
        { get { return cElement.GetValueDouble("PoissonsRatio"); } set { cElement.SetValue("PoissonsRatio", value); } }
        [Description("WindDragCoef"), Category("Phys. Consts")]
        public double WindDragCoef
        { get { return cElement.GetValueDouble("WindDragCoef"); } set { cElement.SetValue("WindDragCoef", value); } }
        [Description("ThermalCoefficient"), Category("Phys. Consts")]
        public double ThermalCoefficient
        { get { return cElement.GetValueDouble("ThermalCoefficient"); } set { cElement.SetValue("ThermalCoefficient", value); } }
        [Description("Density"), Category("Phys. Consts")]
        public double Density
        { get { return cElement.GetValueDouble("Density"); } set { cElement.SetValue("Density", value); } }
        /// <summary>
        /// The category string contains a slash; it is only a grouping label and is never used as a
        /// storage key.
        /// </summary>
        [Description("Characteristic Shear Strength"), Category("AS/NZS 7000")]
        public double Characteristic_Shear_Strength
        { get { return cElement.GetValueDouble("Characteristic Shear Strength"); } set { cElement.SetValue("Characteristic Shear Strength", value); } }
        [Description("Characteristic Compression Strength"), Category("AS/NZS 7000")]
        public double Characteristic_Compression_Strength
        { get { return cElement.GetValueDouble("Characteristic Compression Strength"); } set { cElement.SetValue("Characteristic Compression Strength", value); } }
        [Description("Effective Length"), Category("AS/NZS 7000")]
        public double Effective_Length
        { get { return cElement.GetValueDouble("Effective Length"); } set { cElement.SetValue("Effective Length", value); } }
        [Description("Material Constant"), Category("AS/NZS 7000")]
        public double Material_Constant
        { get { return cElement.GetValueDouble("Material Constant"); } set { cElement.SetValue("Material Constant", value); } }
        /// <summary>
        /// Sole member of the Multi Pole category; stored and returned as a double with no
        /// conversion.
        /// </summary>
        [Description("Offset"), Category("Multi Pole")]
        public double Offset
        { get { return cElement.GetValueDouble("Offset"); } set { cElement.SetValue("Offset", value); } }
        /// <summary>
        /// The eight Aux Data properties differ only in their key number; each reads and writes
        /// free text with no validation.
        /// </summary>
        [Description("Aux Data 1"), Category("User Data")]
        public string Aux_Data_1
        { get { return cElement.GetValueString("Aux Data 1"); } set { cElement.SetValue("Aux Data 1", value); } }
        [Description("Aux Data 2"), Category("User Data")]
        public string Aux_Data_2
        { get { return cElement.GetValueString("Aux Data 2"); } set { cElement.SetValue("Aux Data 2", value); } }
        [Description("Aux Data 3"), Category("User Data")]
        public string Aux_Data_3
        { get { return cElement.GetValueString("Aux Data 3"); } set { cElement.SetValue("Aux Data 3", value); } }
        [Description("Aux Data 4"), Category("User Data")]
        public string Aux_Data_4
        { get { return cElement.GetValueString("Aux Data 4"); } set { cElement.SetValue("Aux Data 4", value); } }
        [Description("Aux Data 5"), Category("User Data")]
        public string Aux_Data_5
        { get { return cElement.GetValueString("Aux Data 5"); } set { cElement.SetValue("Aux Data 5", value); } }
        [Description("Aux Data 6"), Category("User Data")]
        public string Aux_Data_6
        { get { return cElement.GetValueString("Aux Data 6"); } set { cElement.SetValue("Aux Data 6", value); } }
        [Description("Aux Data 7"), Category("User Data")]
        public string Aux_Data_7
        { get { return cElement.GetValueString("Aux Data 7"); } set { cElement.SetValue("Aux Data 7", value); } }
        [Description("Aux Data 8"), Category("User Data")]
        public string Aux_Data_8
        { get { return cElement.GetValueString("Aux Data 8"); } set { cElement.SetValue("Aux Data 8", value); } }
        /// <summary>
        /// Held as a single string; this helper does not parse or check its contents.
        /// </summary>
        [Description("ThicknessTable"), Category("Standard")]
        public string ThicknessTable
        { get { return cElement.GetValueString("ThicknessTable"); } set { cElement.SetValue("ThicknessTable", value); } }
        [Description("PedestalMomentCapacity"), Category("Installation")]
        public double PedestalMomentCapacity
        { get { return cElement.GetValueDouble("PedestalMomentCapacity"); } set { cElement.SetValue("PedestalMomentCapacity", value); } }
        [Description("PedestalBucklingCapacity"), Category("Installation")]
        public double PedestalBucklingCapacity
        { get { return cElement.GetValueDouble("PedestalBucklingCapacity"); } set { cElement.SetValue("PedestalBucklingCapacity", value); } }
        [Description("DistToGrade"), Category("Installation")]
        public double DistToGrade
        { get { return cElement.GetValueDouble("DistToGrade"); } set { cElement.SetValue("DistToGrade", value); } }
        /// <summary>
        /// The two capacity tables are read and written as whole strings, like ThicknessTable; any
        /// structure inside them is handled elsewhere.
        /// </summary>
        [Description("MomentCapacityTable"), Category("Capacity")]
        public string MomentCapacityTable
        { get { return cElement.GetValueString("MomentCapacityTable"); } set { cElement.SetValue("MomentCapacityTable", value); } }
        [Description("BucklingCapacityTable"), Category("Capacity")]
        public string BucklingCapacityTable
        { get { return cElement.GetValueString("BucklingCapacityTable"); } set { cElement.SetValue("BucklingCapacityTable", value); } }
    }
}

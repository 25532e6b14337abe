/*
 * Wraps one PPLNodeConstraint and exposes its stored values as typed properties with
 * component-model Category and Description attributes. Three properties hold axis combinations as
 * comma-separated strings on the element, and each has a nested enum plus two private switch
 * methods that translate between the string and the enum. The remaining numeric properties pass
 * doubles through by key. No state is kept besides the wrapped element, so reads reflect its
 * current values and writes go straight into it.
 */
using System;
using PPL_Lib;

namespace RenvoNia
{
    public class PPLNodeConstraintHelper
    {
        /// <summary>
        /// Element returns the wrapped constraint so callers can reach anything not wrapped here.
        /// </summary>
        PPLNodeConstraint cElement; public PPLNodeConstraint Element { get { return cElement; } }
        /// <summary>
        /// Stored without a null check; a null element surfaces only when a property is used.
        /// </summary>
        public PPLNodeConstraintHelper(PPLNodeConstraint pElement)
        {
            cElement = pElement;
        }
        [System.ComponentModel.Description("Description")]
        [System.ComponentModel.Category("Standard")]
        public string Description { get { return cElement.GetValueString("Description"); }set{cElement.SetValue("Description", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("Name")]
        public string Name { get { return cElement.GetValueString("Name"); }set{cElement.SetValue("Name", value);} }
        /// <summary>
        /// An enum of eight fixed combinations rather than a flags enum, so the members cannot be
        /// OR-ed together; X_Y is a member of its own, not X combined with Y.
        /// </summary>
        public enum LateralConstraints_val
        {
            [System.ComponentModel.Description("None")]
            None,
            [System.ComponentModel.Description("X,Y,Z")]
            X_Y_Z,
            [System.ComponentModel.Description("X")]
            X,
            [System.ComponentModel.Description("Y")]
            Y,
            [System.ComponentModel.Description("Z")]
            Z,
            [System.ComponentModel.Description("X,Y")]
            X_Y,
            [System.ComponentModel.Description("X,Z")]
            X_Z,
            [System.ComponentModel.Description("Y,Z")]
            Y_Z,
        }
        [System.ComponentModel.Description("LateralConstraints")]
        [System.ComponentModel.Category("Standard")]
        public LateralConstraints_val LateralConstraints
        {
            // The string read from the element must be one of the eight exact spellings, or
            // String_to_LateralConstraints_val throws.
            get { return String_to_LateralConstraints_val( cElement.GetValueString("LateralConstraints")); }
            set { cElement.SetValue("LateralConstraints", LateralConstraints_val_to_String(value)); }
        }
        /// <summary>
        /// Order and spacing are fixed. "X,Y" gives X_Y, but "Y,X" or "X, Y" with a space matches
        /// no case and throws System.Exception, and so does lower case.
        /// </summary>
        LateralConstraints_val String_to_LateralConstraints_val(string pKey)
        {
            switch(pKey)
            {
            case "None": return LateralConstraints_val.None;
            case "X,Y,Z": return LateralConstraints_val.X_Y_Z;
            case "X": return LateralConstraints_val.X;
            case "Y": return LateralConstraints_val.Y;
            case "Z": return LateralConstraints_val.Z;
            case "X,Y": return LateralConstraints_val.X_Y;
            case "X,Z": return LateralConstraints_val.X_Z;
            case "Y,Z": return LateralConstraints_val.Y_Z;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Writes the canonical spelling, axes in X, Y, Z order with no spaces, so a value set here
        /// always reads back as the same member.
        /// </summary>
        string LateralConstraints_val_to_String(LateralConstraints_val pKey)
        {
            switch(pKey)
            {
            case LateralConstraints_val.None: return "None";
            case LateralConstraints_val.X_Y_Z: return "X,Y,Z";
            case LateralConstraints_val.X: return "X";
            case LateralConstraints_val.Y: return "Y";
            case LateralConstraints_val.Z: return "Z";
            case LateralConstraints_val.X_Y: return "X,Y";
            case LateralConstraints_val.X_Z: return "X,Z";
            case LateralConstraints_val.Y_Z: return "Y,Z";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Same eight-member layout as LateralConstraints, with doubled axis letters in the stored
        /// strings.
        /// </summary>
        public enum RotationConstraints_val
        {
            [System.ComponentModel.Description("None")]
            None,
            [System.ComponentModel.Description("XX,YY,ZZ")]
            XX_YY_ZZ,
            [System.ComponentModel.Description("XX")]
            XX,
            [System.ComponentModel.Description("YY")]
            YY,
            [System.ComponentModel.Description("ZZ")]
            ZZ,
            [System.ComponentModel.Description("XX,YY")]
            XX_YY,
            [System.ComponentModel.Description("XX,ZZ")]
            XX_ZZ,
            [System.ComponentModel.Description("YY,ZZ")]
            YY_ZZ,
        }
        [System.ComponentModel.Description("RotationConstraints")]
        [System.ComponentModel.Category("Standard")]
        public RotationConstraints_val RotationConstraints
        {
            // Throws on read if the stored text is not one of the eight spellings listed in
            // String_to_RotationConstraints_val.
            get { return String_to_RotationConstraints_val( cElement.GetValueString("RotationConstraints")); }
            set { cElement.SetValue("RotationConstraints", RotationConstraints_val_to_String(value)); }
        }
        /// <summary>
        /// "XX,ZZ" gives XX_ZZ, while "ZZ,XX" or a single-letter "X" throws, because only these
        /// exact strings are matched.
        /// </summary>
        RotationConstraints_val String_to_RotationConstraints_val(string pKey)
        {
            switch(pKey)
            {
            case "None": return RotationConstraints_val.None;
            case "XX,YY,ZZ": return RotationConstraints_val.XX_YY_ZZ;
            case "XX": return RotationConstraints_val.XX;
            case "YY": return RotationConstraints_val.YY;
            case "ZZ": return RotationConstraints_val.ZZ;
            case "XX,YY": return RotationConstraints_val.XX_YY;
            case "XX,ZZ": return RotationConstraints_val.XX_ZZ;
            case "YY,ZZ": return RotationConstraints_val.YY_ZZ;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// An integer cast to RotationConstraints_val outside the defined members hits the default
        /// case and throws, so nothing is written.
        /// </summary>
        string RotationConstraints_val_to_String(RotationConstraints_val pKey)
        {
            switch(pKey)
            {
            case RotationConstraints_val.None: return "None";
            case RotationConstraints_val.XX_YY_ZZ: return "XX,YY,ZZ";
            case RotationConstraints_val.XX: return "XX";
            case RotationConstraints_val.YY: return "YY";
            case RotationConstraints_val.ZZ: return "ZZ";
            case RotationConstraints_val.XX_YY: return "XX,YY";
            case RotationConstraints_val.XX_ZZ: return "XX,ZZ";
            case RotationConstraints_val.YY_ZZ: return "YY,ZZ";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// A separate enum type with the same members and strings as RotationConstraints_val, so
        /// values of one cannot be assigned to the other without a cast.
        /// </summary>
        public enum RotationHinges_val
        {
            [System.ComponentModel.Description("None")]
            None,
            [System.ComponentModel.Description("XX,YY,ZZ")]
            XX_YY_ZZ,
            [System.ComponentModel.Description("XX")]
            XX,
            [System.ComponentModel.Description("YY")]
            YY,
            [System.ComponentModel.Description("ZZ")]
            ZZ,
            [System.ComponentModel.Description("XX,YY")]
            XX_YY,
            [System.ComponentModel.Description("XX,ZZ")]
            XX_ZZ,
            [System.ComponentModel.Description("YY,ZZ")]
            YY_ZZ,
        }
        [System.ComponentModel.Description("RotationHinges")]
        [System.ComponentModel.Category("Standard")]
        public RotationHinges_val RotationHinges
        {
            // Converted on every access with no caching, so an unrecognised stored string throws
            // each time it is read.
            get { return String_to_RotationHinges_val( cElement.GetValueString("RotationHinges")); }
            set { cElement.SetValue("RotationHinges", RotationHinges_val_to_String(value)); }
        }
        /// <summary>
        /// Same exact-match rule as the other two converters: "YY,ZZ" gives YY_ZZ, and any other
        /// order or spacing throws.
        /// </summary>
        RotationHinges_val String_to_RotationHinges_val(string pKey)
        {
            switch(pKey)
            {
            case "None": return RotationHinges_val.None;
            case "XX,YY,ZZ": return RotationHinges_val.XX_YY_ZZ;
            case "XX": return RotationHinges_val.XX;
            case "YY": return RotationHinges_val.YY;
            case "ZZ": return RotationHinges_val.ZZ;
            case "XX,YY": return RotationHinges_val.XX_YY;
            case "XX,ZZ": return RotationHinges_val.XX_ZZ;
            case "YY,ZZ": return RotationHinges_val.YY_ZZ;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Writes the canonical comma-separated spelling that String_to_RotationHinges_val reads
        /// back.
        /// </summary>
        string RotationHinges_val_to_String(RotationHinges_val pKey)
        {
            switch(pKey)
            {
            case RotationHinges_val.None: return "None";
            case RotationHinges_val.XX_YY_ZZ: return "XX,YY,ZZ";
            case RotationHinges_val.XX: return "XX";
            case RotationHinges_val.YY: return "YY";
            case RotationHinges_val.ZZ: return "ZZ";
            case RotationHinges_val.XX_YY: return "XX,YY";
            case RotationHinges_val.XX_ZZ: return "XX,ZZ";
            case RotationHinges_val.YY_ZZ: return "YY,ZZ";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// The three translation values are plain doubles, each under its own key, with no checks
        /// in the helper.
        /// </summary>
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("SettleHeaveX")]
        public double SettleHeaveX { get { return cElement.GetValueDouble("SettleHeaveX"); }set{cElement.SetValue("SettleHeaveX", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("SettleHeaveY")]
        public double SettleHeaveY { get { return cElement.GetValueDouble("SettleHeaveY"); }set{cElement.SetValue("SettleHeaveY", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("SettleHeaveZ")]
        public double SettleHeaveZ { get { return cElement.GetValueDouble("SettleHeaveZ"); }set{cElement.SetValue("SettleHeaveZ", value);} }
        /// <summary>
        /// The three rotation values pass through as doubles in the same way.
        /// </summary>
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("RackingXX")]
        public double RackingXX { get { return cElement.GetValueDouble("RackingXX"); }set{cElement.SetValue("RackingXX", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("RackingYY")]
        public double RackingYY { get { return cElement.GetValueDouble("RackingYY"); }set{cElement.SetValue("RackingYY", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("RackingZZ")]
        public double RackingZZ { get { return cElement.GetValueDouble("RackingZZ"); }set{cElement.SetValue("RackingZZ", value);} }
    }
}

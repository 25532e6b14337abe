/*
 * Wraps one PPLBeamLoad and exposes its stored values as typed properties with component-model
 * Category and Description attributes. Each accessor goes straight to the element by key, so
 * nothing is cached here. Type is stored as a string and mapped to and from Type_val by two
 * private switches that throw on anything they do not recognise.
 */
using System;
using PPL_Lib;

namespace RenvoNia
{
    public class PPLBeamLoadHelper
    {
        /// <summary>
        /// Element hands back the wrapped load for access to values not surfaced here.
        /// </summary>
        PPLBeamLoad cElement; public PPLBeamLoad Element { get { return cElement; } }
        /// <summary>
        /// No null check; a null load fails on the first property access.
        /// </summary>
        public PPLBeamLoadHelper(PPLBeamLoad pElement)
        {
            cElement = pElement;
        }
        [System.ComponentModel.Description("Description")]
        [System.ComponentModel.Category("Standard")]
        public string Description { get { return cElement.GetValueString("Description"); }set{cElement.SetValue("Description", value);} }
        [System.ComponentModel.Description("Name")]
        [System.ComponentModel.Category("Standard")]
        public string Name { get { return cElement.GetValueString("Name"); }set{cElement.SetValue("Name", value);} }
        /// <summary>
        /// The Description strings equal the stored text, but conversion relies on the switch
        /// cases, not on these attributes.
        /// </summary>
        public enum Type_val
        {
            [System.ComponentModel.Description("Uniform")]
            Uniform,
            [System.ComponentModel.Description("Point")]
            Point,
        }
        [System.ComponentModel.Description("Type")]
        [System.ComponentModel.Category("Standard")]
        public Type_val Type
        {
            get { return String_to_Type_val( cElement.GetValueString("Type")); }
            set { cElement.SetValue("Type", Type_val_to_String(value)); }
        }
        /// <summary>
        /// Exact, case-sensitive match: "Point" gives Point, while "point" or an empty string
        /// throws System.Exception.
        /// </summary>
        Type_val String_to_Type_val(string pKey)
        {
            switch(pKey)
            {
            case "Uniform": return Type_val.Uniform;
            case "Point": return Type_val.Point;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// Inverse of String_to_Type_val; an out-of-range cast value throws before SetValue is
        /// called.
        /// </summary>
        string Type_val_to_String(Type_val pKey)
        {
            switch(pKey)
            {
            case Type_val.Uniform: return "Uniform";
            case Type_val.Point: return "Point";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// The three load components are plain doubles stored under separate keys, with no unit or
        /// sign conversion in the helper.
        /// </summary>
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("LoadX")]
        public double LoadX { get { return cElement.GetValueDouble("LoadX"); }set{cElement.SetValue("LoadX", value);} }
        [System.ComponentModel.Description("LoadY")]
        [System.ComponentModel.Category("Standard")]
        public double LoadY { get { return cElement.GetValueDouble("LoadY"); }set{cElement.SetValue("LoadY", value);} }
        [System.ComponentModel.Description("LoadZ")]
        [System.ComponentModel.Category("Standard")]
        public double LoadZ { get { return cElement.GetValueDouble("LoadZ"); }set{cElement.SetValue("LoadZ", value);} }
        /// <summary>
        /// Passed through unchanged as a double.
        /// </summary>
        [System.ComponentModel.Description("Offset")]
        [System.ComponentModel.Category("Standard")]
        public double Offset { get { return cElement.GetValueDouble("Offset"); }set{cElement.SetValue("Offset", value);} }
    }
}

/*
 * Wraps one PPLBeam and exposes its stored values as typed properties, each tagged with
 * System.ComponentModel Category and Description attributes that component-model tools read for
 * grouping and labels. Every property reads and writes straight through the wrapped element by a
 * string key, so the helper holds no copy of the data and a change made on the element elsewhere
 * shows up on the next read. Mode and BeamType are stored on the element as display strings, and
 * private switch methods translate them to and from nested enums in both directions.
 */
using System;
using PPL_Lib;

namespace RenvoNia
{
    public class PPLBeamHelper
    {
        /// <summary>
        /// The wrapped element is the only state; Element returns it so callers can reach values
        /// this helper does not wrap.
        /// </summary>
        PPLBeam cElement; public PPLBeam Element { get { return cElement; } }
        /// <summary>
        /// The element is stored as given with no null check, so a null element only fails when a
        /// property is first read or written.
        /// </summary>
        public PPLBeamHelper(PPLBeam pElement)
        {
            cElement = pElement;
        }
        [System.ComponentModel.Description("Description")]
        [System.ComponentModel.Category("Standard")]
        public string Description { get { return cElement.GetValueString("Description"); }set{cElement.SetValue("Description", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("Name")]
        public string Name { get { return cElement.GetValueString("Name"); }set{cElement.SetValue("Name", value);} }
        [System.ComponentModel.Description("Node1")]
        [System.ComponentModel.Category("Standard")]
        public string Node1 { get { return cElement.GetValueString("Node1"); }set{cElement.SetValue("Node1", value);} }
        [System.ComponentModel.Description("Node2")]
        [System.ComponentModel.Category("Standard")]
        public string Node2 { get { return cElement.GetValueString("Node2"); }set{cElement.SetValue("Node2", value);} }
        [System.ComponentModel.Description("Material")]
        [System.ComponentModel.Category("Standard")]
        public string Material { get { return cElement.GetValueString("Material"); }set{cElement.SetValue("Material", value);} }
        /// <summary>
        /// Each member's Description text matches the string stored on the element, but the
        /// conversions below use their own switch cases, not these attributes, so both must be
        /// edited together.
        /// </summary>
        public enum Mode_val
        {
            [System.ComponentModel.Description("Standard")]
            Standard,
            [System.ComponentModel.Description("Compression Only")]
            Compression_Only,
            [System.ComponentModel.Description("Tension Only")]
            Tension_Only,
        }
        [System.ComponentModel.Description("Mode")]
        [System.ComponentModel.Category("Standard")]
        public Mode_val Mode
        {
            // The stored string must match a case in String_to_Mode_val exactly, or this getter
            // throws instead of returning a default.
            get { return String_to_Mode_val( cElement.GetValueString("Mode")); }
            set { cElement.SetValue("Mode", Mode_val_to_String(value)); }
        }
        /// <summary>
        /// Matching is exact and case-sensitive: "Compression Only" gives Compression_Only, while
        /// "compression only" or "Compression_Only" falls to the default case and throws
        /// System.Exception.
        /// </summary>
        Mode_val String_to_Mode_val(string pKey)
        {
            switch(pKey)
            {
            case "Standard": return Mode_val.Standard;
            case "Compression Only": return Mode_val.Compression_Only;
            case "Tension Only": return Mode_val.Tension_Only;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        /// <summary>
        /// The inverse of String_to_Mode_val, so a value written and read back round-trips; an
        /// integer cast to Mode_val outside the three members throws before anything is written.
        /// </summary>
        string Mode_val_to_String(Mode_val pKey)
        {
            switch(pKey)
            {
            case Mode_val.Standard: return "Standard";
            case Mode_val.Compression_Only: return "Compression Only";
            case Mode_val.Tension_Only: return "Tension Only";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Only "Frame" and "Truss" are accepted when reading the element; any other stored string
        /// makes the getter throw.
        /// </summary>
        public enum BeamType_val
        {
            [System.ComponentModel.Description("Frame")]
            Frame,
            [System.ComponentModel.Description("Truss")]
            Truss,
        }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("BeamType")]
        public BeamType_val BeamType
        {
            // Same read path as Mode: GetValueString returns the raw text, and the converter maps
            // it or throws.
            get { return String_to_BeamType_val( cElement.GetValueString("BeamType")); }
            set { cElement.SetValue("BeamType", BeamType_val_to_String(value)); }
        }
        BeamType_val String_to_BeamType_val(string pKey)
        {
            switch(pKey)
            {
            case "Frame": return BeamType_val.Frame;
            case "Truss": return BeamType_val.Truss;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        string BeamType_val_to_String(BeamType_val pKey)
        {
            switch(pKey)
            {
            case BeamType_val.Frame: return "Frame";
            case BeamType_val.Truss: return "Truss";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        /// <summary>
        /// Stored as a boolean value on the element, so no string conversion is involved.
        /// </summary>
        [System.ComponentModel.Description("OverrideRendering")]
        [System.ComponentModel.Category("Rendering")]
        public bool OverrideRendering { get { return cElement.GetValueBoolean("OverrideRendering"); }set{cElement.SetValue("OverrideRendering", value);} }
        /// <summary>
        /// Read and written as a double, with no range check in the helper.
        /// </summary>
        [System.ComponentModel.Category("Rendering")]
        [System.ComponentModel.Description("BeamRenderDiam")]
        public double BeamRenderDiam { get { return cElement.GetValueDouble("BeamRenderDiam"); }set{cElement.SetValue("BeamRenderDiam", value);} }
    }
}

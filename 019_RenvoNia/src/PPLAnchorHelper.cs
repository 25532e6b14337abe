/*
 * Exposes the named values of a PPL_Lib.PPLAnchor as typed properties, so callers read and write
 * an anchor's fields without handling key strings. Every getter fetches its value from the wrapped
 * element by key on each call, and every setter writes straight back with SetValue, so the helper
 * keeps no copy of its own. The soil class is stored on the element as text and is mapped to the
 * nested enum and back by a pair of private switch methods, which throw when a value falls outside
 * the listed set.
 */
using System;
using System.ComponentModel;

namespace RenvoNia
{
    /// <summary>
    /// Help and documentation for <see cref="PPLAnchorHelper">PPLAnchorHelper</see>.
    /// </summary>
    public class PPLAnchorHelper
    {
        /// <summary>
        /// Each member's Description text is the exact string the element stores; both converters
        /// below repeat these strings, so adding or renaming a member means changing all three
        /// places together.
        /// </summary>
        public enum SoilClass_val
        {
            [Description("Class 0")]  Class_0, 
            [Description("Class 1")]  Class_1, 
            [Description("Class 2")]  Class_2, 
            [Description("Class 3")]  Class_3, 
            [Description("Class 4")]  Class_4, 
            [Description("Class 5")]  Class_5, 
            [Description("Class 6")]  Class_6, 
            [Description("Class 7")]  Class_7, 
            [Description("Class 8")]  Class_8, 
            [Description("Unsset")]   Unsset 
        }
        /// <summary>
        /// Set only by the constructor and never checked for null; every property dereferences it,
        /// so a helper built with null throws a NullReferenceException on first property access
        /// rather than at construction.
        /// </summary>
        private PPL_Lib.PPLAnchor cElement = null;
        public PPLAnchorHelper(PPL_Lib.PPLAnchor pElement) { cElement = pElement; }
        public PPL_Lib.PPLAnchor Element { get { return cElement; } }

        /// <summary>
        /// Category and Description give each property its group and caption in tools that read
        /// these attributes; the string passed to GetValueString and SetValue is the element's key
        /// and must match it exactly.
        /// </summary>
        [Category("Standard"), Description("Description")]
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
        /// The double properties share one pattern: a read goes through GetValueDouble and a write
        /// hands the double to SetValue, with no range check in this class.
        /// </summary>
        [Category("Standard"), Description("CoordinateZ")]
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

        [Category("Standard"), Description("CoordinateX")]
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

        [Category("Standard"), Description("CoordinateA")]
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

        [Category("Standard"), Description("DeltaHeight")]
        public double DeltaHeight
        {
            get
            {
                return cElement.GetValueDouble("DeltaHeight");
            }
            set
            {
                cElement.SetValue("DeltaHeight", value);
            }
        }

        [Category("Standard"), Description("OffsetAngle")]
        public double OffsetAngle
        {
            get
            {
                return cElement.GetValueDouble("OffsetAngle");
            }
            set
            {
                cElement.SetValue("OffsetAngle", value);
            }
        }

        [Category("Standard"), Description("RodDiameterInInches")]
        public double RodDiameterInInches
        {
            get
            {
                return cElement.GetValueDouble("RodDiameterInInches");
            }
            set
            {
                cElement.SetValue("RodDiameterInInches", value);
            }
        }

        [Category("Standard"), Description("RodLengthAboveGLInInches")]
        public double RodLengthAboveGLInInches
        {
            get
            {
                return cElement.GetValueDouble("RodLengthAboveGLInInches");
            }
            set
            {
                cElement.SetValue("RodLengthAboveGLInInches", value);
            }
        }

        [Category("Standard"), Description("RodDescription")]
        public string RodDescription
        {
            get
            {
                return cElement.GetValueString("RodDescription");
            }
            set
            {
                cElement.SetValue("RodDescription", value);
            }
        }

        [Category("Standard"), Description("RodStrength")]
        public double RodStrength
        {
            get
            {
                return cElement.GetValueDouble("RodStrength");
            }
            set
            {
                cElement.SetValue("RodStrength", value);
            }
        }

        [Category("Standard"), Description("MergeAnchors")]
        public bool MergeAnchors
        {
            get
            {
                return cElement.GetValueBoolean("MergeAnchors");
            }
            set
            {
                cElement.SetValue("MergeAnchors", value);
            }
        }

        /// <summary>
        /// Unlike the other properties, this one converts on both paths: stored text "Class 4"
        /// reads as Class_4, and setting Class_7 stores "Class 7".
        /// </summary>
        [Category("Standard"), Description("SoilClass")]
        public SoilClass_val SoilClass 
        { 
            get 
            { 
                // Throws when the stored text is not one of the ten listed strings, so reading can
                // fail on an element whose soil class was written elsewhere with other text.
                return String_to_SoilClass_val(cElement.GetValueString("SoilClass"));
            } 
            set 
            {
                cElement.SetValue("SoilClass", SoilClass_val_to_String(value));
            } 
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "class 2", or "Class 2 " with a trailing space,
        /// falls through to the throw, and a null key matches no case and throws as well.
        /// </summary>
        private SoilClass_val String_to_SoilClass_val(string pKey)
        { 
            switch (pKey)
            {
                case "Class 0"              : return SoilClass_val.Class_0;
                case "Class 1"              : return SoilClass_val.Class_1;
                case "Class 2"              : return SoilClass_val.Class_2;
                case "Class 3"              : return SoilClass_val.Class_3;
                case "Class 4"              : return SoilClass_val.Class_4;
                case "Class 5"              : return SoilClass_val.Class_5;
                case "Class 6"              : return SoilClass_val.Class_6;
                case "Class 7"              : return SoilClass_val.Class_7;
                case "Class 8"              : return SoilClass_val.Class_8;
                case "Unsset"               : return SoilClass_val.Unsset;
            }
            throw new System.Exception("string does not match enum value");
        }

        /// <summary>
        /// Every named member has a case, so the throw is reached only by a value cast from an
        /// integer outside the declared members, for example (SoilClass_val)42.
        /// </summary>
        private string SoilClass_val_to_String(SoilClass_val pKey)
        {
            switch (pKey)
            { 
                case SoilClass_val.Class_0  : return "Class 0";
                case SoilClass_val.Class_1  : return "Class 1";
                case SoilClass_val.Class_2  : return "Class 2";
                case SoilClass_val.Class_3  : return "Class 3";
                case SoilClass_val.Class_4  : return "Class 4";
                case SoilClass_val.Class_5  : return "Class 5";
                case SoilClass_val.Class_6  : return "Class 6";
                case SoilClass_val.Class_7  : return "Class 7";
                case SoilClass_val.Class_8  : return "Class 8";
                case SoilClass_val.Unsset   : return "Unsset";
            }
            throw new System.Exception("enum value unexpected");
        }

        /// <summary>
        /// Read and written as a plain double; nothing in this class derives it from SoilClass or
        /// the rod fields.
        /// </summary>
        [Category("Standard"), Description("HoldingStrength")]
        public double HoldingStrength
        {
            get
            {
                return cElement.GetValueDouble("HoldingStrength");
            }
            set
            {
                cElement.SetValue("HoldingStrength", value);
            }
        }
    }
}

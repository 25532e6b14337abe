/*
 * Presents a PPL_Lib.PPLSegmentedPole as typed properties, each reading its value from the element
 * by key on every get and writing it back with SetValue on every set, so the helper keeps no state
 * beyond the wrapped element. The structure type is kept on the element as text and mapped to and
 * from the nested enum by two private switch methods that throw on values outside the five listed.
 * The remaining properties pass strings, doubles and a Boolean through unchanged, grouped under
 * three attribute categories: Standard, Overturn and User Data.
 */
using System;
using System.ComponentModel;

namespace RenvoNia
{
    /// <summary>
	/// Help and documentation for <see cref="PPLSegmentedPoleHelper">PPLSegmentedPoleHelper</see>.
	/// </summary>
    public class PPLSegmentedPoleHelper
    {
        /// <summary>
        /// Each Description matches the text stored on the element and the case labels in both
        /// converters below; the three must change together or reads and writes of Structure_Type
        /// will throw.
        /// </summary>
        public enum Structure_Type_val
        {
            [Description("Auto")] Auto, 
            [Description("Tangent")] Tangent, 
            [Description("Angle")] Angle, 
            [Description("Deadend")] Deadend, 
            [Description("Junction")] Junction 
        }

        /// <summary>
        /// Assigned once by the constructor without a null check; every property dereferences it,
        /// so a null element surfaces as a NullReferenceException on first property use.
        /// </summary>
        private PPL_Lib.PPLSegmentedPole cElement = null;
        public PPLSegmentedPoleHelper(PPL_Lib.PPLSegmentedPole pElement) { cElement = pElement; }
        public PPL_Lib.PPLSegmentedPole Element { get { return cElement; } }

        /// <summary>
        /// The property name uses underscores while the element key keeps its space, "Pole Number";
        /// only the key string decides which stored value is touched, so renaming the property is
        /// harmless but editing the key is not.
        /// </summary>
        [Category("Standard"), Description("Pole Number")]
        public string Pole_Number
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
        /// Stored text "Deadend" reads as Structure_Type_val.Deadend, and setting
        /// Structure_Type_val.Auto stores "Auto"; the getter throws if the element holds any other
        /// text.
        /// </summary>
        [Category("Standard"), Description("Structure Type")]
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
        /// The switch compares exactly and with case, so "deadend" or a null key matches no label
        /// and reaches the throw.
        /// </summary>
        private Structure_Type_val String_to_Structure_Type_val(string pKey)
        {
            switch (pKey)
            {
                case "Auto"        : return Structure_Type_val.Auto;
                case "Tangent"     : return Structure_Type_val.Tangent;
                case "Angle"       : return Structure_Type_val.Angle;
                case "Deadend"     : return Structure_Type_val.Deadend;
                case "Junction"    : return Structure_Type_val.Junction;
            }
            throw new System.Exception("string does not match enum value");
        }

        /// <summary>
        /// Each declared member has a label, so the throw is hit only by a value cast from an
        /// out-of-range integer, for example (Structure_Type_val)9.
        /// </summary>
        private string Structure_Type_val_to_String(Structure_Type_val pKey)
        {
            switch (pKey)
            {
                case Structure_Type_val.Auto      : return "Auto";
                case Structure_Type_val.Tangent   : return "Tangent";
                case Structure_Type_val.Angle     : return "Angle";
                case Structure_Type_val.Deadend   : return "Deadend";
                case Structure_Type_val.Junction  : return "Junction";
            }
            throw new System.Exception("enum value unexpected");
        }

        [Category("Standard"), Description("OverlapCombineCap")]
        public bool OverlapCombineCap
        {
            get
            {
                return cElement.GetValueBoolean("OverlapCombineCap");
            }
            set
            {
                cElement.SetValue("OverlapCombineCap", value);
            }
        }

        /// <summary>
        /// The double values here are handed to SetValue as given; this class applies no range or
        /// unit checks to what the caller sets.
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
        /// The only property in the Overturn category; it is a stored value read and written like
        /// the others, not computed in this class from the lean or line-of-lead values.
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
        /// Eight free-text slots, Aux Data 1 through Aux Data 8, each bound to its own key with the
        /// same space-separated spelling; the User Data category groups them apart from the
        /// Standard properties.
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
    }
}

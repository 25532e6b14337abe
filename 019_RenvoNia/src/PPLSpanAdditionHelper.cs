/*
 * Presents a PPLSpanAddition element as typed properties: free text, plain doubles, two Boolean
 * flags and five enum-valued settings. Each enum property keeps its value in the element as text.
 * Its getter reads the string and maps it through a String_to_ method, and its setter maps the
 * enum back through the matching _to_String method before calling SetValue. Because both
 * directions are hand-written switches, each pair must list the same strings, and a stored string
 * outside a list makes that getter throw. The Standard category holds the item's own values and
 * the Loop category holds the loop and two lead settings.
 */
using System;
using PPL_Lib;
using System.ComponentModel;
using static PPL_Lib.PPLElement;

namespace RenvoNia
{
    public class PPLSpanAdditionHelper
    {
        /// <summary>
        /// The wrapped element; every getter reads it afresh, so the helper never caches a value.
        /// </summary>
        PPLSpanAddition cElement;
        public PPLSpanAdditionHelper( PPLSpanAddition pElement )
        {
            cElement = pElement;
        }
        public PPLSpanAddition Element {
            get{
                return cElement;
            }
        }
        /// <summary>
        /// Member names replace the stored text's hyphen and spaces with underscores, so "Cut-Out"
        /// becomes Cut_Out. The Description attributes repeat the stored text, but the converters
        /// do not consult them.
        /// </summary>
        public enum Type_val{
            [Description( "Cut-Out" )]
            Cut_Out,
            [Description( "Splice" )]
            Splice,
            [Description( "Damper" )]
            Damper,
            [Description( "Aviation Ball" )]
            Aviation_Ball,
            [Description( "Perch Stopper" )]
            Perch_Stopper,
            [Description( "Maintenance Loop" )]
            Maintenance_Loop,
            [Description( "Other" )]
            Other
        }
        /// <summary>
        /// Two members only; the stored text is the member name unchanged.
        /// </summary>
        public enum LoopOrientation_val{
            [Description( "Vertical" )]
            Vertical,
            [Description( "Horizontal" )]
            Horizontal
        }
        /// <summary>
        /// LoopPosition_val, LeadOnePosition_val and LeadTwoPosition_val have the same three
        /// members and text but are distinct types. A value of one cannot be assigned to another's
        /// property without a cast, and each type has its own converter pair.
        /// </summary>
        public enum LoopPosition_val{
            [Description( "Plus" )]
            Plus,
            [Description( "Center" )]
            Center,
            [Description( "Minus" )]
            Minus
        }
        public enum LeadOnePosition_val{
            [Description( "Plus" )]
            Plus,
            [Description( "Center" )]
            Center,
            [Description( "Minus" )]
            Minus
        }
        public enum LeadTwoPosition_val{
            [Description( "Plus" )]
            Plus,
            [Description( "Center" )]
            Center,
            [Description( "Minus" )]
            Minus
        }

        [Category("Standard"),
        Description("Description")]
        public string Description{
            get{
                return cElement.GetValueString("Description");
            }
            set{
                cElement.SetValue("Description", value);
            }
        }

        [Category("Standard"),
        Description("Owner")]
        public string Owner{
            get{
                return cElement.GetValueString("Owner");
            }
            set{
                cElement.SetValue("Owner", value);
            }
        }

        /// <summary>
        /// Reading Type runs the stored text through String_to_Type_val, and setting it stores the
        /// text from Type_val_to_String; for example, assigning Type_val.Aviation_Ball writes
        /// "Aviation Ball" under the key "Type".
        /// </summary>
        [Category("Standard"),
        Description("Type")]
        public Type_val Type{
            get{
                return String_to_Type_val(cElement.GetValueString("Type"));
            }
            set{
                cElement.SetValue("Type", Type_val_to_String(value));
            }
        }
        /// <summary>
        /// Seven cases cover the seven members. The comparison is ordinal and case-sensitive, so
        /// "cut-out" or a null stored value falls to default and throws a plain Exception.
        /// </summary>
        Type_val String_to_Type_val( string pKey ) {
            switch ( pKey ) {
                case "Cut-Out":
                    return Type_val.Cut_Out;
                case "Splice":
                    return Type_val.Splice;
                case "Damper":
                    return Type_val.Damper;
                case "Aviation Ball":
                    return Type_val.Aviation_Ball;
                case "Perch Stopper":
                    return Type_val.Perch_Stopper;
                case "Maintenance Loop":
                    return Type_val.Maintenance_Loop;
                case "Other":
                    return Type_val.Other;
                default:
                    throw new Exception( "string does not match enum value" );
            }

        }
        /// <summary>
        /// Inverse of String_to_Type_val. The default branch is reachable only through a cast
        /// integer outside 0 to 6, such as (Type_val)7.
        /// </summary>
        String Type_val_to_String( Type_val pKey ) {
            switch ( pKey ) {
                case Type_val.Cut_Out:
                    return "Cut-Out";
                case Type_val.Splice:
                    return "Splice";
                case Type_val.Damper:
                    return "Damper";
                case Type_val.Aviation_Ball:
                    return "Aviation Ball";
                case Type_val.Perch_Stopper:
                    return "Perch Stopper";
                case Type_val.Maintenance_Loop:
                    return "Maintenance Loop";
                case Type_val.Other:
                    return "Other";
                default:
                    throw new Exception( "enum value unexpected" );
            }

        }
        /// <summary>
        /// OffsetInches, Size, Weight and WindDragCoef are plain doubles with no range check here;
        /// whatever value is set goes straight to SetValue, including zero or a negative number.
        /// </summary>
        [Category("Standard"),
        Description("OffsetInches")]
        public double OffsetInches{
            get{
                return cElement.GetValueDouble("OffsetInches");
            }
            set{
                cElement.SetValue("OffsetInches", value);
            }
        }

        [Category("Standard"),
        Description("Size")]
        public double Size{
            get{
                return cElement.GetValueDouble("Size");
            }
            set{
                cElement.SetValue("Size", value);
            }
        }

        [Category("Standard"),
        Description("Weight")]
        public double Weight{
            get{
                return cElement.GetValueDouble("Weight");
            }
            set{
                cElement.SetValue("Weight", value);
            }
        }

        [Category("Standard"),
        Description("WindDragCoef")]
        public double WindDragCoef{
            get{
                return cElement.GetValueDouble("WindDragCoef");
            }
            set{
                cElement.SetValue("WindDragCoef", value);
            }
        }

        /// <summary>
        /// First of the Loop properties. The getter accepts only "Vertical" or "Horizontal" as
        /// stored text and throws on anything else.
        /// </summary>
        [Category("Loop"),
        Description("LoopOrientation")]
        public LoopOrientation_val LoopOrientation{
            get{
                return String_to_LoopOrientation_val(cElement.GetValueString("LoopOrientation"));
            }
            set{
                cElement.SetValue("LoopOrientation", LoopOrientation_val_to_String(value));
            }
        }
        /// <summary>
        /// Two cases and a throwing default; the strings must equal those written by
        /// LoopOrientation_val_to_String so that a value written by the setter reads back
        /// unchanged.
        /// </summary>
        LoopOrientation_val String_to_LoopOrientation_val( string pKey ) {
            switch ( pKey ) {
                case "Vertical":
                    return LoopOrientation_val.Vertical;
                case "Horizontal":
                    return LoopOrientation_val.Horizontal;
                default:
                    throw new Exception( "string does not match enum value" );
            }

        }
        String LoopOrientation_val_to_String( LoopOrientation_val pKey ) {
            switch ( pKey ) {
                case LoopOrientation_val.Vertical:
                    return "Vertical";
                case LoopOrientation_val.Horizontal:
                    return "Horizontal";
                default:
                    throw new Exception( "enum value unexpected" );
            }

        }
        [Category("Loop"),
        Description("LoopPosition")]
        public LoopPosition_val LoopPosition{
            get{
                return String_to_LoopPosition_val(cElement.GetValueString("LoopPosition"));
            }
            set{
                cElement.SetValue("LoopPosition", LoopPosition_val_to_String(value));
            }
        }
        /// <summary>
        /// Maps the three position words. The lead converters below use the same three strings, so
        /// text stored for LoopPosition would also parse as a lead position.
        /// </summary>
        LoopPosition_val String_to_LoopPosition_val( string pKey ) {
            switch ( pKey ) {
                case "Plus":
                    return LoopPosition_val.Plus;
                case "Center":
                    return LoopPosition_val.Center;
                case "Minus":
                    return LoopPosition_val.Minus;
                default:
                    throw new Exception( "string does not match enum value" );
            }

        }
        /// <summary>
        /// Writes "Plus", "Center" or "Minus"; default fires only for a cast value outside 0 to 2.
        /// </summary>
        String LoopPosition_val_to_String( LoopPosition_val pKey ) {
            switch ( pKey ) {
                case LoopPosition_val.Plus:
                    return "Plus";
                case LoopPosition_val.Center:
                    return "Center";
                case LoopPosition_val.Minus:
                    return "Minus";
                default:
                    throw new Exception( "enum value unexpected" );
            }

        }
        /// <summary>
        /// LeadOne and LeadTwo are Booleans read with GetValueBoolean. This helper reads and writes
        /// their Position and Offset values independently of the flag, so setting LeadOne to false
        /// leaves LeadOnePosition and LeadOneOffset as they were.
        /// </summary>
        [Category("Loop"),
        Description("LeadOne")]
        public Boolean LeadOne{
            get{
                return cElement.GetValueBoolean("LeadOne");
            }
            set{
                cElement.SetValue("LeadOne", value);
            }
        }

        [Category("Loop"),
        Description("LeadOnePosition")]
        public LeadOnePosition_val LeadOnePosition{
            get{
                return String_to_LeadOnePosition_val(cElement.GetValueString("LeadOnePosition"));
            }
            set{
                cElement.SetValue("LeadOnePosition", LeadOnePosition_val_to_String(value));
            }
        }
        /// <summary>
        /// Same mapping as String_to_LoopPosition_val but returns LeadOnePosition_val; any stored
        /// string other than "Plus", "Center" or "Minus" throws.
        /// </summary>
        LeadOnePosition_val String_to_LeadOnePosition_val( string pKey ) {
            switch ( pKey ) {
                case "Plus":
                    return LeadOnePosition_val.Plus;
                case "Center":
                    return LeadOnePosition_val.Center;
                case "Minus":
                    return LeadOnePosition_val.Minus;
                default:
                    throw new Exception( "string does not match enum value" );
            }

        }
        /// <summary>
        /// Default fires only for an out-of-range cast such as (LeadOnePosition_val)3, since the
        /// three members take the values 0, 1 and 2.
        /// </summary>
        String LeadOnePosition_val_to_String( LeadOnePosition_val pKey ) {
            switch ( pKey ) {
                case LeadOnePosition_val.Plus:
                    return "Plus";
                case LeadOnePosition_val.Center:
                    return "Center";
                case LeadOnePosition_val.Minus:
                    return "Minus";
                default:
                    throw new Exception( "enum value unexpected" );
            }

        }
        /// <summary>
        /// A double stored under LeadOneOffset; nothing here ties its sign or size to the chosen
        /// LeadOnePosition.
        /// </summary>
        [Category("Loop"),
        Description("LeadOneOffset")]
        public double LeadOneOffset{
            get{
                return cElement.GetValueDouble("LeadOneOffset");
            }
            set{
                cElement.SetValue("LeadOneOffset", value);
            }
        }

        [Category("Loop"),
        Description("LeadTwo")]
        public Boolean LeadTwo{
            get{
                return cElement.GetValueBoolean("LeadTwo");
            }
            set{
                cElement.SetValue("LeadTwo", value);
            }
        }

        [Category("Loop"),
        Description("LeadTwoPosition")]
        public LeadTwoPosition_val LeadTwoPosition{
            get{
                return String_to_LeadTwoPosition_val(cElement.GetValueString("LeadTwoPosition"));
            }
            set{
                cElement.SetValue("LeadTwoPosition", LeadTwoPosition_val_to_String(value));
            }
        }
        /// <summary>
        /// Mirrors the LeadOne converter for the second lead. Changing the position words means
        /// editing this pair, the LeadOne pair and the LoopPosition pair together.
        /// </summary>
        LeadTwoPosition_val String_to_LeadTwoPosition_val( string pKey ) {
            switch ( pKey ) {
                case "Plus":
                    return LeadTwoPosition_val.Plus;
                case "Center":
                    return LeadTwoPosition_val.Center;
                case "Minus":
                    return LeadTwoPosition_val.Minus;
                default:
                    throw new Exception( "string does not match enum value" );
            }

        }
        /// <summary>
        /// Returns the same three words as the LeadOne and LoopPosition writers, so every position
        /// property stores its text in the same form.
        /// </summary>
        String LeadTwoPosition_val_to_String( LeadTwoPosition_val pKey ) {
            switch ( pKey ) {
                case LeadTwoPosition_val.Plus:
                    return "Plus";
                case LeadTwoPosition_val.Center:
                    return "Center";
                case LeadTwoPosition_val.Minus:
                    return "Minus";
                default:
                    throw new Exception( "enum value unexpected" );
            }

        }
        /// <summary>
        /// A double stored under LeadTwoOffset, read and written with no link to LeadTwo or
        /// LeadTwoPosition.
        /// </summary>
        [Category("Loop"),
        Description("LeadTwoOffset")]
        public double LeadTwoOffset{
            get{
                return cElement.GetValueDouble("LeadTwoOffset");
            }
            set{
                cElement.SetValue("LeadTwoOffset", value);
            }
        }
    }
}

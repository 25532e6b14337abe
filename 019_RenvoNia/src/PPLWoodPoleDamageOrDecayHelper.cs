/*
 * Wraps a PPLWoodPoleDamageOrDecay element as typed properties: a damage kind held as an enum,
 * text fields, a set of dimensions in inches and two coordinates. The Type getter converts the
 * element's stored text to Type_val through String_to_Type_val, and the setter converts back
 * through Type_val_to_String, so the ten strings in both switches must stay identical. Every other
 * property passes straight to GetValueString or GetValueDouble, and to SetValue, with a fixed key.
 * Each read goes to the element afresh.
 */
using System;
using PPL_Lib;
using System.ComponentModel;
using static PPL_Lib.PPLElement;

namespace RenvoNia
{
    public class PPLWoodPoleDamageOrDecayHelper
    {
        /// <summary>
        /// The only state here: the element passed to the constructor, which Element returns as is.
        /// </summary>
        PPLWoodPoleDamageOrDecay cElement;
        public PPLWoodPoleDamageOrDecayHelper( PPLWoodPoleDamageOrDecay pElement )
        {
            cElement = pElement;
        }
        public PPLWoodPoleDamageOrDecay Element {
            get{
                return cElement;
            }
        }
        /// <summary>
        /// Ten members, numbered 0 to 9 by default. The stored text uses spaces where the names use
        /// underscores, so Heart_Rot is stored as "Heart Rot". The Description attributes repeat
        /// that text but are not read by the converters.
        /// </summary>
        public enum Type_val{
            [Description( "Vehicle Scrape" )]
            Vehicle_Scrape,
            [Description( "Saw Cut" )]
            Saw_Cut,
            [Description( "Mower Cut" )]
            Mower_Cut,
            [Description( "Exposed Pocket" )]
            Exposed_Pocket,
            [Description( "Enclosed Pocket" )]
            Enclosed_Pocket,
            [Description( "Void" )]
            Void,
            [Description( "Heart Rot" )]
            Heart_Rot,
            [Description( "Shell Reduction" )]
            Shell_Reduction,
            [Description( "Woodpecker Hole" )]
            Woodpecker_Hole,
            [Description( "Woodpecker Nest" )]
            Woodpecker_Nest
        }

        /// <summary>
        /// The only property whose stored text is converted; an unrecognised stored string makes
        /// even a read of Type throw.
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
        /// Exact, case-sensitive match on ten strings. Null, empty or differently cased text such
        /// as "void" reaches default and throws a plain Exception.
        /// </summary>
        Type_val String_to_Type_val( string pKey ) {
            switch ( pKey ) {
                case "Vehicle Scrape":
                    return Type_val.Vehicle_Scrape;
                case "Saw Cut":
                    return Type_val.Saw_Cut;
                case "Mower Cut":
                    return Type_val.Mower_Cut;
                case "Exposed Pocket":
                    return Type_val.Exposed_Pocket;
                case "Enclosed Pocket":
                    return Type_val.Enclosed_Pocket;
                case "Void":
                    return Type_val.Void;
                case "Heart Rot":
                    return Type_val.Heart_Rot;
                case "Shell Reduction":
                    return Type_val.Shell_Reduction;
                case "Woodpecker Hole":
                    return Type_val.Woodpecker_Hole;
                case "Woodpecker Nest":
                    return Type_val.Woodpecker_Nest;
                default:
                    throw new Exception( "string does not match enum value" );
            }

        }
        /// <summary>
        /// Default is reached only through a cast integer outside 0 to 9, such as (Type_val)10.
        /// </summary>
        String Type_val_to_String( Type_val pKey ) {
            switch ( pKey ) {
                case Type_val.Vehicle_Scrape:
                    return "Vehicle Scrape";
                case Type_val.Saw_Cut:
                    return "Saw Cut";
                case Type_val.Mower_Cut:
                    return "Mower Cut";
                case Type_val.Exposed_Pocket:
                    return "Exposed Pocket";
                case Type_val.Enclosed_Pocket:
                    return "Enclosed Pocket";
                case Type_val.Void:
                    return "Void";
                case Type_val.Heart_Rot:
                    return "Heart Rot";
                case Type_val.Shell_Reduction:
                    return "Shell Reduction";
                case Type_val.Woodpecker_Hole:
                    return "Woodpecker Hole";
                case Type_val.Woodpecker_Nest:
                    return "Woodpecker Nest";
                default:
                    throw new Exception( "enum value unexpected" );
            }

        }
        /// <summary>
        /// Free text passed through with no conversion; unlike Type, any string can be stored and
        /// read back.
        /// </summary>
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
        /// The dimension properties are doubles passed through unchanged. This helper does no unit
        /// conversion and no range or consistency check among WidthInInches, HeightInInches,
        /// DepthInInches and ShellThicknessInInches.
        /// </summary>
        [Category("Standard"),
        Description("WidthInInches")]
        public double WidthInInches{
            get{
                return cElement.GetValueDouble("WidthInInches");
            }
            set{
                cElement.SetValue("WidthInInches", value);
            }
        }

        [Category("Standard"),
        Description("HeightInInches")]
        public double HeightInInches{
            get{
                return cElement.GetValueDouble("HeightInInches");
            }
            set{
                cElement.SetValue("HeightInInches", value);
            }
        }

        [Category("Standard"),
        Description("DepthInInches")]
        public double DepthInInches{
            get{
                return cElement.GetValueDouble("DepthInInches");
            }
            set{
                cElement.SetValue("DepthInInches", value);
            }
        }

        [Category("Standard"),
        Description("ShellThicknessInInches")]
        public double ShellThicknessInInches{
            get{
                return cElement.GetValueDouble("ShellThicknessInInches");
            }
            set{
                cElement.SetValue("ShellThicknessInInches", value);
            }
        }

        /// <summary>
        /// The key carries no InInches suffix, unlike its neighbours; it must still be written
        /// exactly as shown for the element to find it.
        /// </summary>
        [Category("Standard"),
        Description("ReducedCircumference")]
        public double ReducedCircumference{
            get{
                return cElement.GetValueDouble("ReducedCircumference");
            }
            set{
                cElement.SetValue("ReducedCircumference", value);
            }
        }

        [Category("Standard"),
        Description("EntryWidthInInches")]
        public double EntryWidthInInches{
            get{
                return cElement.GetValueDouble("EntryWidthInInches");
            }
            set{
                cElement.SetValue("EntryWidthInInches", value);
            }
        }

        /// <summary>
        /// CoordinateZ and CoordinateA are plain doubles read and written under their own keys;
        /// setting one leaves the other unchanged.
        /// </summary>
        [Category("Standard"),
        Description("CoordinateZ")]
        public double CoordinateZ{
            get{
                return cElement.GetValueDouble("CoordinateZ");
            }
            set{
                cElement.SetValue("CoordinateZ", value);
            }
        }

        [Category("Standard"),
        Description("CoordinateA")]
        public double CoordinateA{
            get{
                return cElement.GetValueDouble("CoordinateA");
            }
            set{
                cElement.SetValue("CoordinateA", value);
            }
        }
    }
}

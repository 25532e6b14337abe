/*
 * Wraps a PPLMultiPoleStructure element as typed properties, with ReportingMode turned from the
 * element's stored text into an enum and back. The getter passes the stored string through
 * String_to_ReportingMode_val, and the setter passes the enum through ReportingMode_val_to_String.
 * The two switch methods must therefore stay mirror images of each other.
 */
using System;
using PPL_Lib;
using System.ComponentModel;
using static PPL_Lib.PPLElement;

namespace RenvoNia
{
    public class PPLMultiPoleStructureHelper
    {
        PPLMultiPoleStructure cElement;
        public PPLMultiPoleStructureHelper( PPLMultiPoleStructure pElement )
        {
            cElement = pElement;
        }
        public PPLMultiPoleStructure Element {
            get{
                return cElement;
            }
        }
        /// <summary>
        /// The Description text on each member matches the string the converters use, but the
        /// converters never read these attributes; adding a member means editing both switches as
        /// well.
        /// </summary>
        public enum ReportingMode_val{
            [Description( "Active Leg" )]
            Active_Leg,
            [Description( "Worst Leg" )]
            Worst_Leg
        }

        [Category("Standard"),
        Description("Pole Number")]
        public string Pole_Number{
            get{
                return cElement.GetValueString("Pole Number");
            }
            set{
                cElement.SetValue("Pole Number", value);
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

        [Category("Standard"),
        Description("LineOfLead")]
        public double LineOfLead{
            get{
                return cElement.GetValueDouble("LineOfLead");
            }
            set{
                cElement.SetValue("LineOfLead", value);
            }
        }

        [Category("Standard"),
        Description("ReportingMode")]
        public ReportingMode_val ReportingMode{
            get{
                return String_to_ReportingMode_val(cElement.GetValueString("ReportingMode"));
            }
            set{
                cElement.SetValue("ReportingMode", ReportingMode_val_to_String(value));
            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so a null, empty or differently cased string such
        /// as "active leg" falls to default and throws; reading ReportingMode then fails on that
        /// element.
        /// </summary>
        ReportingMode_val String_to_ReportingMode_val( string pKey ) {
            switch ( pKey ) {
                case "Active Leg":
                    return ReportingMode_val.Active_Leg;
                case "Worst Leg":
                    return ReportingMode_val.Worst_Leg;
                default:
                    throw new Exception( "string does not match enum value" );
            }

        }
        /// <summary>
        /// The default branch is reached only by an integer cast outside the two members, whose
        /// values are 0 and 1, such as (ReportingMode_val)5.
        /// </summary>
        String ReportingMode_val_to_String( ReportingMode_val pKey ) {
            switch ( pKey ) {
                case ReportingMode_val.Active_Leg:
                    return "Active Leg";
                case ReportingMode_val.Worst_Leg:
                    return "Worst Leg";
                default:
                    throw new Exception( "enum value unexpected" );
            }

        }
    }
}

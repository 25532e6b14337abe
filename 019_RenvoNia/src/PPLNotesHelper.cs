/*
 * Wraps a PPL_Lib notes element so its named values appear as typed properties. Every getter and
 * setter goes straight to the element, using a key equal to the property's Description attribute.
 * Most values are strings and SplitPercent uses the element's double accessors. Type is translated
 * between the stored text and the Type_val enum by a pair of private switch methods, which are the
 * only place that spelling is defined.
 */
using System;
using System.ComponentModel;

using PPL_Lib;

namespace RenvoNia
{
	public class PPLNotesHelper
	{
		private PPL_Lib.PPLNotes cElement;
		public PPLNotesHelper(PPL_Lib.PPLNotes pElement)
		{
			cElement = pElement;
		}
		
		public PPL_Lib.PPLNotes Element
		{
			get
			{
				return cElement;
			}
		}
		
		public enum Type_val
		{
			[Description("Normal")] Normal,
			[Description("High Priority")] High_Priority,
			[Description("TBD Initial")] TBD_Initial,
			[Description("TBD Complete")] TBD_Complete,
			[Description("TBD Accepted")] TBD_Accepted,
		}
		/// <summary>
		/// Converts stored text back to the enum. The text uses spaces where the member names use
		/// underscores, so "High Priority" yields High_Priority; any other text, including null or
		/// different casing, throws.
		/// </summary>
		private Type_val String_to_Type_val(String pKey)
		{
			switch (pKey)
			{
				case "Normal": return Type_val.Normal;
				case "High Priority": return Type_val.High_Priority;
				case "TBD Initial": return Type_val.TBD_Initial;
				case "TBD Complete": return Type_val.TBD_Complete;
				case "TBD Accepted": return Type_val.TBD_Accepted;
			}
			throw new Exception("string does not match enum value");
		}
		/// <summary>
		/// Inverse of String_to_Type_val. A new Type_val member needs a case in both methods, or
		/// setting it throws here and reading its stored text throws there.
		/// </summary>
		private String Type_val_to_String(Type_val pKey)
		{
			switch (pKey)
			{
				case Type_val.Normal: return "Normal";
				case Type_val.High_Priority: return "High Priority";
				case Type_val.TBD_Initial: return "TBD Initial";
				case Type_val.TBD_Complete: return "TBD Complete";
				case Type_val.TBD_Accepted: return "TBD Accepted";
			}
			throw new Exception("enum value unexpected");
		}
		
		
		[Category("Standard")]
		[Description("Description")]
		public String Description
		{
			get { return cElement.GetValueString("Description"); }
			set { cElement.SetValue("Description", value); }
		}
		
		[Category("Standard")]
		[Description("Type")]
		public Type_val Type
		{
			get { return String_to_Type_val(cElement.GetValueString("Type")); }
			set { cElement.SetValue("Type", Type_val_to_String(value)); }
		}
		
		[Category("Standard")]
		[Description("Owner")]
		public String Owner
		{
			get { return cElement.GetValueString("Owner"); }
			set { cElement.SetValue("Owner", value); }
		}
		
		[Category("Standard")]
		[Description("Author")]
		public String Author
		{
			get { return cElement.GetValueString("Author"); }
			set { cElement.SetValue("Author", value); }
		}
		
		[Category("Standard")]
		[Description("Date")]
		public String Date
		{
			get { return cElement.GetValueString("Date"); }
			set { cElement.SetValue("Date", value); }
		}
		
		[Category("Standard")]
		[Description("Contents")]
		public String Contents
		{
			get { return cElement.GetValueString("Contents"); }
			set { cElement.SetValue("Contents", value); }
		}
		
		[Category("Standard")]
		[Description("Grid")]
		public String Grid
		{
			get { return cElement.GetValueString("Grid"); }
			set { cElement.SetValue("Grid", value); }
		}
		
		[Category("Standard")]
		[Description("SplitPercent")]
		public Double SplitPercent
		{
			get { return cElement.GetValueDouble("SplitPercent"); }
			set { cElement.SetValue("SplitPercent", value); }
		}
	}
}

/*
 * Exposes a PPL_Lib linked-URI element as typed properties, each reading or writing one named
 * value on the wrapped element, so the helper keeps no data of its own. Viewer is the only
 * non-string value: two private switch methods convert between the stored text and Viewer_val, and
 * they must be kept in step with the enum.
 */
using System;
using System.ComponentModel;

using PPL_Lib;

namespace RenvoNia
{
	public class PPLLinkedURIHelper
	{
		private PPL_Lib.PPLLinkedURI cElement;
		public PPLLinkedURIHelper(PPL_Lib.PPLLinkedURI pElement)
		{
			cElement = pElement;
		}
		
		public PPL_Lib.PPLLinkedURI Element
		{
			get
			{
				return cElement;
			}
		}
		
		public enum Viewer_val
		{
			[Description("Built in")] Built_in,
			[Description("External")] External,
		}
		/// <summary>
		/// Matching is exact and case-sensitive, so "built in", an empty string or null matches no
		/// case and throws, and the Viewer getter passes that exception on.
		/// </summary>
		private Viewer_val String_to_Viewer_val(String pKey)
		{
			switch (pKey)
			{
				case "Built in": return Viewer_val.Built_in;
				case "External": return Viewer_val.External;
			}
			throw new Exception("string does not match enum value");
		}
		private String Viewer_val_to_String(Viewer_val pKey)
		{
			switch (pKey)
			{
				case Viewer_val.Built_in: return "Built in";
				case Viewer_val.External: return "External";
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
		[Description("Owner")]
		public String Owner
		{
			get { return cElement.GetValueString("Owner"); }
			set { cElement.SetValue("Owner", value); }
		}
		
		[Category("Standard")]
		[Description("URI")]
		public String URI
		{
			get { return cElement.GetValueString("URI"); }
			set { cElement.SetValue("URI", value); }
		}
		
		[Category("Standard")]
		[Description("Viewer")]
		public Viewer_val Viewer
		{
			get { return String_to_Viewer_val(cElement.GetValueString("Viewer")); }
			set { cElement.SetValue("Viewer", Viewer_val_to_String(value)); }
		}
	}
}

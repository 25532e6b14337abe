/*
 * Presents a PPL_Lib pole info point as four properties in the Standard category: two strings and
 * the doubles CoordinateZ and CoordinateA. Each one is passed straight to the element's
 * GetValue/SetValue calls under the same key as its Description attribute, and nothing here
 * converts or checks the values.
 */
using System;
using System.ComponentModel;

using PPL_Lib;

namespace RenvoNia
{
	public class PPLPoleInfoPointHelper
	{
		private PPL_Lib.PPLPoleInfoPoint cElement;
		public PPLPoleInfoPointHelper(PPL_Lib.PPLPoleInfoPoint pElement)
		{
			cElement = pElement;
		}
		
		public PPL_Lib.PPLPoleInfoPoint Element
		{
			get
			{
				return cElement;
			}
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
		[Description("CoordinateZ")]
		public Double CoordinateZ
		{
			get { return cElement.GetValueDouble("CoordinateZ"); }
			set { cElement.SetValue("CoordinateZ", value); }
		}
		
		[Category("Standard")]
		[Description("CoordinateA")]
		public Double CoordinateA
		{
			get { return cElement.GetValueDouble("CoordinateA"); }
			set { cElement.SetValue("CoordinateA", value); }
		}
	}
}

/*
 * Wraps one PPL_Lib.PPLRiser and surfaces its dimensions under Standard and its load inputs under
 * Load Analysis as typed properties. Each property goes to the wrapped element through a string
 * key on every get and set, so values are never cached and no text-to-enum mapping is involved.
 */
using System.ComponentModel;

namespace RenvoNia
{
    public class PPLRiserHelper
    {
        /// <summary>
        /// The single shared reference; Element exposes it unchanged, so changes made directly on
        /// it show up through these properties.
        /// </summary>
        private PPL_Lib.PPLRiser cElement;

        public PPLRiserHelper(PPL_Lib.PPLRiser pElement)
        {
            cElement = pElement;
        }

        public PPL_Lib.PPLRiser Element { get { return cElement; } }


		[Category("Standard"),
		Description("Description")]
		public string Description
		{
			get { return cElement.GetValueString("Description"); }
			set { cElement.SetValue("Description", value); }
		}


		[Category("Standard"),
		Description("Owner")]
		public string Owner
		{
			get { return cElement.GetValueString("Owner"); }
			set { cElement.SetValue("Owner", value); }
		}


		[Category("Standard"),
		Description("CoordinateA")]
		public double CoordinateA
		{
			get { return cElement.GetValueDouble("CoordinateA"); }
			set { cElement.SetValue("CoordinateA", value); }
		}


		[Category("Standard"),
		Description("DiameterInInches")]
		public double DiameterInInches
		{
			get { return cElement.GetValueDouble("DiameterInInches"); }
			set { cElement.SetValue("DiameterInInches", value); }
		}


		[Category("Standard"),
		Description("OffsetInInches")]
		public double OffsetInInches
		{
			get { return cElement.GetValueDouble("OffsetInInches"); }
			set { cElement.SetValue("OffsetInInches", value); }
		}


		[Category("Standard"),
		Description("LengthAboveGLInInches")]
		public double LengthAboveGLInInches
		{
			get { return cElement.GetValueDouble("LengthAboveGLInInches"); }
			set { cElement.SetValue("LengthAboveGLInInches", value); }
		}


		[Category("Load Analysis"),
		Description("PoundsPerInch")]
		public double PoundsPerInch
		{
			// Units come only from the key name; the value is passed through as a raw double with
			// no conversion.
			get { return cElement.GetValueDouble("PoundsPerInch"); }
			set { cElement.SetValue("PoundsPerInch", value); }
		}


		[Category("Load Analysis"),
		Description("Apply Wind")]
		public bool Apply_Wind
		{
			// Keys with spaces, such as "Apply Wind", "Wind Shadowing" and "Self Supporting", map
			// to underscored property names; the key text, not the property name, is what is
			// passed to the element.
			get { return cElement.GetValueBoolean("Apply Wind"); }
			set { cElement.SetValue("Apply Wind", value); }
		}


		[Category("Load Analysis"),
		Description("WindDragCoef")]
		public double WindDragCoef
		{
			get { return cElement.GetValueDouble("WindDragCoef"); }
			set { cElement.SetValue("WindDragCoef", value); }
		}


		[Category("Load Analysis"),
		Description("Wind Shadowing")]
		public bool Wind_Shadowing
		{
			get { return cElement.GetValueBoolean("Wind Shadowing"); }
			set { cElement.SetValue("Wind Shadowing", value); }
		}


		[Category("Load Analysis"),
		Description("Self Supporting")]
		public bool Self_Supporting
		{
			get { return cElement.GetValueBoolean("Self Supporting"); }
			set { cElement.SetValue("Self Supporting", value); }
		}
	}
}

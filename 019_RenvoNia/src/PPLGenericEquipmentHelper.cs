/*
 * Presents one PPL_Lib.PPLGenericEquipment as typed properties for position, orientation, size,
 * weight, wind drag and display settings, grouped by CategoryAttribute into Standard and
 * Specifications. Every property reads or writes the wrapped element through a fixed string key at
 * the moment of access, so the helper holds no state beyond the element reference. Shape is the
 * one enumerated value: its text on the element is translated to Shape_val on read and back on
 * write, and text outside the three known names makes the read throw.
 */
using System.ComponentModel;

namespace RenvoNia
{
    public class PPLGenericEquipmentHelper
    {
        /// <summary>
        /// The only state; Element returns this same reference, so callers may change the
        /// underlying object directly and see the same values through these properties.
        /// </summary>
        private PPL_Lib.PPLGenericEquipment cElement;

        public PPLGenericEquipmentHelper(PPL_Lib.PPLGenericEquipment pElement)
        {
            cElement = pElement;
        }

        public PPL_Lib.PPLGenericEquipment Element { get { return cElement; } }


		[Category("Standard"),
		Description("CoordinateX")]
		public double CoordinateX
		{
			get { return cElement.GetValueDouble("CoordinateX"); }
			set { cElement.SetValue("CoordinateX", value); }
		}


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
		Description("CoordinateZ")]
		public double CoordinateZ
		{
			get { return cElement.GetValueDouble("CoordinateZ"); }
			set { cElement.SetValue("CoordinateZ", value); }
		}


		[Category("Standard"),
		Description("CoordinateZ_Rel")]
		public double CoordinateZ_Rel
		{
			get { return cElement.GetValueDouble("CoordinateZ_Rel"); }
			set { cElement.SetValue("CoordinateZ_Rel", value); }
		}


		[Category("Standard"),
		Description("CoordinateA")]
		public double CoordinateA
		{
			get { return cElement.GetValueDouble("CoordinateA"); }
			set { cElement.SetValue("CoordinateA", value); }
		}


		[Category("Standard"),
		Description("Parent Gap")]
		public double Parent_Gap
		{
			// The property name uses an underscore because a C# identifier cannot hold a space,
			// while the key passed to the element keeps the space as "Parent Gap".
			get { return cElement.GetValueDouble("Parent Gap"); }
			set { cElement.SetValue("Parent Gap", value); }
		}


		[Category("Specifications"),
		Description("Shape")]
		public Shape_val Shape
		{
			get { return String_to_Shape_val(cElement.GetValueString("Shape")); }
			set { cElement.SetValue("Shape", Shape_val_to_String(value)); }
		}

        /// <summary>
        /// The DescriptionAttribute text on each member matches the stored string, but the
        /// converters below do not read it; they use their own literals, so renaming a member or
        /// its stored text needs both switches changed to match.
        /// </summary>
        public enum Shape_val
        {
        
        [Description("Box")]Box,
			[Description("Cylinder")]Cylinder,
			[Description("Imported")]Imported
	}

        /// <summary>
        /// Case-sensitive exact match: "Cylinder" gives Shape_val.Cylinder, while "cylinder", an
        /// empty string or null falls through to the throw.
        /// </summary>
        private Shape_val String_to_Shape_val(string pKey)
		{
			switch (pKey)
			{
                
				case "Box": return Shape_val.Box;
				case "Cylinder": return Shape_val.Cylinder;
				case "Imported": return Shape_val.Imported;
			}
			throw new System.Exception("string does not match enum value");
		}

		/// <summary>
		/// A value cast from an integer outside the three members, such as (Shape_val)7, matches no
		/// case and reaches the throw, so the setter never calls SetValue.
		/// </summary>
		private string Shape_val_to_String(Shape_val pKey)
		{
			switch (pKey)
			{
               
				case Shape_val.Box: return "Box";
				case Shape_val.Cylinder: return "Cylinder";
				case Shape_val.Imported: return "Imported";
			}
			throw new System.Exception("enum value unexpected");
		}


		[Category("Specifications"),
		Description("Points")]
		public string Points
		{
			get { return cElement.GetValueString("Points"); }
			set { cElement.SetValue("Points", value); }
		}


		[Category("Specifications"),
		Description("DiameterOrWidthInInches")]
		public double DiameterOrWidthInInches
		{
			// Sizes are stored as raw doubles with no range or sign check here, so a negative
			// width is passed to the element unchanged.
			get { return cElement.GetValueDouble("DiameterOrWidthInInches"); }
			set { cElement.SetValue("DiameterOrWidthInInches", value); }
		}


		[Category("Specifications"),
		Description("DepthInInches")]
		public double DepthInInches
		{
			get { return cElement.GetValueDouble("DepthInInches"); }
			set { cElement.SetValue("DepthInInches", value); }
		}


		[Category("Specifications"),
		Description("HeightInInches")]
		public double HeightInInches
		{
			get { return cElement.GetValueDouble("HeightInInches"); }
			set { cElement.SetValue("HeightInInches", value); }
		}


		[Category("Standard"),
		Description("Pitch")]
		public double Pitch
		{
			get { return cElement.GetValueDouble("Pitch"); }
			set { cElement.SetValue("Pitch", value); }
		}


		[Category("Standard"),
		Description("Roll")]
		public double Roll
		{
			get { return cElement.GetValueDouble("Roll"); }
			set { cElement.SetValue("Roll", value); }
		}


		[Category("Standard"),
		Description("Yaw")]
		public double Yaw
		{
			get { return cElement.GetValueDouble("Yaw"); }
			set { cElement.SetValue("Yaw", value); }
		}


		[Category("Specifications"),
		Description("Weight")]
		public double Weight
		{
			get { return cElement.GetValueDouble("Weight"); }
			set { cElement.SetValue("Weight", value); }
		}


		[Category("Specifications"),
		Description("WindDragCoef")]
		public double WindDragCoef
		{
			get { return cElement.GetValueDouble("WindDragCoef"); }
			set { cElement.SetValue("WindDragCoef", value); }
		}


		[Category("Specifications"),
		Description("Color")]
		public string Color
		{
			get { return cElement.GetValueString("Color"); }
			set { cElement.SetValue("Color", value); }
		}


		[Category("Specifications"),
		Description("ShowLabel")]
		public bool ShowLabel
		{
			get { return cElement.GetValueBoolean("ShowLabel"); }
			set { cElement.SetValue("ShowLabel", value); }
		}


		[Category("Specifications"),
		Description("TextColor")]
		public string TextColor
		{
			get { return cElement.GetValueString("TextColor"); }
			set { cElement.SetValue("TextColor", value); }
		}
	}
}

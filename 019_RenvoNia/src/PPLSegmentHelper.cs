/*
 * Wraps a PPL_Lib segment element for editing through component-model attributes, with its values
 * spread over the Standard, Dimensions, Section, Capacity and Materials categories. Every property
 * passes through to the element's string, double or int accessors, using a key that matches its
 * Description attribute, including keys with spaces such as "Modulus of Elasticity" and "Blend
 * by". Type, LapMode, Shape and Blend_by are stored as text on the element and converted to nested
 * enums by private switch pairs. Those pairs are the only definition of the enum-to-text spelling,
 * so each pair and its enum must change together.
 */
using System;
using System.ComponentModel;

using PPL_Lib;

namespace RenvoNia
{
	public class PPLSegmentHelper
	{
		/// <summary>
		/// The element that every property reads and writes. It is set once in the constructor and
		/// never replaced, and it is not checked for null, so a null element fails only when a
		/// property is first used.
		/// </summary>
		private PPL_Lib.PPLSegment cElement;
		public PPLSegmentHelper(PPL_Lib.PPLSegment pElement)
		{
			cElement = pElement;
		}
		
		public PPL_Lib.PPLSegment Element
		{
			get
			{
				return cElement;
			}
		}
		
		public enum Blend_by_val
		{
			[Description("Height")] Height,
			[Description("Radius")] Radius,
			[Description("Area")] Area,
			[Description("Area Squared")] Area_Squared,
		}
		/// <summary>
		/// Exact, case-sensitive match on the stored text: "Area Squared" returns Area_Squared,
		/// while "AreaSquared" or null throws. The Blend_by getter therefore fails on any unlisted
		/// text.
		/// </summary>
		private Blend_by_val String_to_Blend_by_val(String pKey)
		{
			switch (pKey)
			{
				case "Height": return Blend_by_val.Height;
				case "Radius": return Blend_by_val.Radius;
				case "Area": return Blend_by_val.Area;
				case "Area Squared": return Blend_by_val.Area_Squared;
			}
			throw new Exception("string does not match enum value");
		}
		private String Blend_by_val_to_String(Blend_by_val pKey)
		{
			switch (pKey)
			{
				case Blend_by_val.Height: return "Height";
				case Blend_by_val.Radius: return "Radius";
				case Blend_by_val.Area: return "Area";
				case Blend_by_val.Area_Squared: return "Area Squared";
			}
			throw new Exception("enum value unexpected");
		}
		
		public enum LapMode_val
		{
			[Description("Top")] Top,
			[Description("Bottom")] Bottom,
			[Description("None")] None,
		}
		/// <summary>
		/// LapMode_val.None is an ordinary member stored as the literal text "None"; it does not
		/// stand for an absent value, and an empty stored string still throws.
		/// </summary>
		private LapMode_val String_to_LapMode_val(String pKey)
		{
			switch (pKey)
			{
				case "Top": return LapMode_val.Top;
				case "Bottom": return LapMode_val.Bottom;
				case "None": return LapMode_val.None;
			}
			throw new Exception("string does not match enum value");
		}
		private String LapMode_val_to_String(LapMode_val pKey)
		{
			switch (pKey)
			{
				case LapMode_val.Top: return "Top";
				case LapMode_val.Bottom: return "Bottom";
				case LapMode_val.None: return "None";
			}
			throw new Exception("enum value unexpected");
		}
		
		public enum Shape_val
		{
			[Description("Round")] Round,
			[Description("Polygonal")] Polygonal,
		}
		/// <summary>
		/// Only "Round" and "Polygonal" are accepted. Faces is a separate integer property, and no
		/// code in this class ties it to this value.
		/// </summary>
		private Shape_val String_to_Shape_val(String pKey)
		{
			switch (pKey)
			{
				case "Round": return Shape_val.Round;
				case "Polygonal": return Shape_val.Polygonal;
			}
			throw new Exception("string does not match enum value");
		}
		private String Shape_val_to_String(Shape_val pKey)
		{
			switch (pKey)
			{
				case Shape_val.Round: return "Round";
				case Shape_val.Polygonal: return "Polygonal";
			}
			throw new Exception("enum value unexpected");
		}
		
		/// <summary>
		/// Separate from the Type_val nested in the notes helper; the two enums share a name but
		/// have different members and are not interchangeable.
		/// </summary>
		public enum Type_val
		{
			[Description("Simple")] Simple,
			[Description("Advanced")] Advanced,
		}
		private Type_val String_to_Type_val(String pKey)
		{
			switch (pKey)
			{
				case "Simple": return Type_val.Simple;
				case "Advanced": return Type_val.Advanced;
			}
			throw new Exception("string does not match enum value");
		}
		/// <summary>
		/// Setting Type writes "Simple" or "Advanced". A Type_val cast from an out-of-range integer
		/// matches no case and throws before anything is written to the element.
		/// </summary>
		private String Type_val_to_String(Type_val pKey)
		{
			switch (pKey)
			{
				case Type_val.Simple: return "Simple";
				case Type_val.Advanced: return "Advanced";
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
		[Description("Name")]
		public String Name
		{
			get { return cElement.GetValueString("Name"); }
			set { cElement.SetValue("Name", value); }
		}
		
		[Category("Standard")]
		[Description("CoordinateZ")]
		public Double CoordinateZ
		{
			get { return cElement.GetValueDouble("CoordinateZ"); }
			set { cElement.SetValue("CoordinateZ", value); }
		}
		
		[Category("Standard")]
		[Description("Type")]
		public Type_val Type
		{
			get { return String_to_Type_val(cElement.GetValueString("Type")); }
			set { cElement.SetValue("Type", Type_val_to_String(value)); }
		}
		
		[Category("Standard")]
		[Description("Color")]
		public String Color
		{
			get { return cElement.GetValueString("Color"); }
			set { cElement.SetValue("Color", value); }
		}
		
		/// <summary>
		/// Dimension values are passed on as doubles exactly as given, with no unit conversion or
		/// range check, so zero or negative lengths reach the element unchanged.
		/// </summary>
		[Category("Dimensions")]
		[Description("LengthInInches")]
		public Double LengthInInches
		{
			get { return cElement.GetValueDouble("LengthInInches"); }
			set { cElement.SetValue("LengthInInches", value); }
		}
		
		[Category("Dimensions")]
		[Description("LapLengthInInches")]
		public Double LapLengthInInches
		{
			get { return cElement.GetValueDouble("LapLengthInInches"); }
			set { cElement.SetValue("LapLengthInInches", value); }
		}
		
		[Category("Dimensions")]
		[Description("LapMode")]
		public LapMode_val LapMode
		{
			get { return String_to_LapMode_val(cElement.GetValueString("LapMode")); }
			set { cElement.SetValue("LapMode", LapMode_val_to_String(value)); }
		}
		
		[Category("Dimensions")]
		[Description("RadiusAtTipInInches")]
		public Double RadiusAtTipInInches
		{
			get { return cElement.GetValueDouble("RadiusAtTipInInches"); }
			set { cElement.SetValue("RadiusAtTipInInches", value); }
		}
		
		[Category("Dimensions")]
		[Description("RadiusAtBaseInInches")]
		public Double RadiusAtBaseInInches
		{
			get { return cElement.GetValueDouble("RadiusAtBaseInInches"); }
			set { cElement.SetValue("RadiusAtBaseInInches", value); }
		}
		
		[Category("Dimensions")]
		[Description("Weight")]
		public Double Weight
		{
			get { return cElement.GetValueDouble("Weight"); }
			set { cElement.SetValue("Weight", value); }
		}
		
		[Category("Section")]
		[Description("Shape")]
		public Shape_val Shape
		{
			get { return String_to_Shape_val(cElement.GetValueString("Shape")); }
			set { cElement.SetValue("Shape", Shape_val_to_String(value)); }
		}
		
		/// <summary>
		/// Read and written with the element's integer accessors, unlike the dimension and capacity
		/// values, which use doubles.
		/// </summary>
		[Category("Section")]
		[Description("Faces")]
		public Int32 Faces
		{
			get { return cElement.GetValueInt("Faces"); }
			set { cElement.SetValue("Faces", value); }
		}
		
		/// <summary>
		/// ThicknessTable and the moment and buckling capacity tables are kept as opaque strings;
		/// this class does not parse them.
		/// </summary>
		[Category("Capacity")]
		[Description("ThicknessTable")]
		public String ThicknessTable
		{
			get { return cElement.GetValueString("ThicknessTable"); }
			set { cElement.SetValue("ThicknessTable", value); }
		}
		
		[Category("Capacity")]
		[Description("Modulus of Elasticity")]
		public Double Modulus_of_Elasticity
		{
			// The key keeps its spaces, "Modulus of Elasticity", although the property name uses
			// underscores; the element sees only the key string, never the property name.
			get { return cElement.GetValueDouble("Modulus of Elasticity"); }
			set { cElement.SetValue("Modulus of Elasticity", value); }
		}
		
		[Category("Capacity")]
		[Description("PoissonsRatio")]
		public Double PoissonsRatio
		{
			get { return cElement.GetValueDouble("PoissonsRatio"); }
			set { cElement.SetValue("PoissonsRatio", value); }
		}
		
		[Category("Capacity")]
		[Description("WindDragCoef")]
		public Double WindDragCoef
		{
			get { return cElement.GetValueDouble("WindDragCoef"); }
			set { cElement.SetValue("WindDragCoef", value); }
		}
		
		[Category("Capacity")]
		[Description("ThermalCoefficient")]
		public Double ThermalCoefficient
		{
			get { return cElement.GetValueDouble("ThermalCoefficient"); }
			set { cElement.SetValue("ThermalCoefficient", value); }
		}
		
		[Category("Capacity")]
		[Description("MomentCapacityTable")]
		public String MomentCapacityTable
		{
			get { return cElement.GetValueString("MomentCapacityTable"); }
			set { cElement.SetValue("MomentCapacityTable", value); }
		}
		
		[Category("Capacity")]
		[Description("BucklingCapacityTable")]
		public String BucklingCapacityTable
		{
			get { return cElement.GetValueString("BucklingCapacityTable"); }
			set { cElement.SetValue("BucklingCapacityTable", value); }
		}
		
		[Category("Materials")]
		[Description("MaterialTip")]
		public String MaterialTip
		{
			get { return cElement.GetValueString("MaterialTip"); }
			set { cElement.SetValue("MaterialTip", value); }
		}
		
		[Category("Materials")]
		[Description("MaterialBase")]
		public String MaterialBase
		{
			get { return cElement.GetValueString("MaterialBase"); }
			set { cElement.SetValue("MaterialBase", value); }
		}
		
		[Category("Materials")]
		[Description("Blend by")]
		public Blend_by_val Blend_by
		{
			// Stored under the key "Blend by", with a space. As with the other enum properties,
			// reading throws if the text is not one of the four Blend_by_val spellings.
			get { return String_to_Blend_by_val(cElement.GetValueString("Blend by")); }
			set { cElement.SetValue("Blend by", Blend_by_val_to_String(value)); }
		}
	}
}

/*
 * Exposes one PPL_Lib.PPLRestoration through typed properties that read and write the wrapped
 * element by string key on each access. The restoration type is kept on the element as text and
 * mapped to Type_val by a pair of switches, one per direction, which must list the same seven
 * names for a value to round-trip.
 */
using System.ComponentModel;

namespace RenvoNia
{
    public class PPLRestorationHelper
    {
        /// <summary>
        /// Assigned once by the constructor; Element returns this same instance.
        /// </summary>
        private PPL_Lib.PPLRestoration cElement;

        public PPLRestorationHelper(PPL_Lib.PPLRestoration pElement)
        {
            cElement = pElement;
        }

        public PPL_Lib.PPLRestoration Element { get { return cElement; } }


		[Category("Standard"),
		Description("Type")]
		public Type_val Type
		{
			get { return String_to_Type_val(cElement.GetValueString("Type")); }
			set { cElement.SetValue("Type", Type_val_to_String(value)); }
		}

        public enum Type_val
        {
        
        [Description("C")]C,
			[Description("C2")]C2,
			[Description("ET")]ET,
			[Description("FiberWrap")]FiberWrap,
			/// <summary>
			/// The member name replaces the space with an underscore; the stored text stays
			/// "FiberWrap II", and both converters hold that exact spelling.
			/// </summary>
			[Description("FiberWrap II")]FiberWrap_II,
			[Description("Truss")]Truss,
			[Description("Wrap")]Wrap
	}

        /// <summary>
        /// Reading "FiberWrap II" gives Type_val.FiberWrap_II; text such as "FiberWrap_II" or
        /// "fiberwrap" matches no case and the default throws.
        /// </summary>
        private Type_val String_to_Type_val(string pKey)
		{
			switch (pKey)
			{
                
				case "C": return Type_val.C;
				case "C2": return Type_val.C2;
				case "ET": return Type_val.ET;
				case "FiberWrap": return Type_val.FiberWrap;
				case "FiberWrap II": return Type_val.FiberWrap_II;
				case "Truss": return Type_val.Truss;
				case "Wrap": return Type_val.Wrap;
				default: throw new System.Exception("string does not match enum value");
			}
		}

		/// <summary>
		/// Writing a value outside the seven members throws before SetValue runs, so the element
		/// keeps its previous Type.
		/// </summary>
		private string Type_val_to_String(Type_val pKey)
		{
			switch (pKey)
			{
               
				case Type_val.C: return "C";
				case Type_val.C2: return "C2";
				case Type_val.ET: return "ET";
				case Type_val.FiberWrap: return "FiberWrap";
				case Type_val.FiberWrap_II: return "FiberWrap II";
				case Type_val.Truss: return "Truss";
				case Type_val.Wrap: return "Wrap";
				default: throw new System.Exception("enum value unexpected");
			}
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
		Description("LengthInInches")]
		public double LengthInInches
		{
			get { return cElement.GetValueDouble("LengthInInches"); }
			set { cElement.SetValue("LengthInInches", value); }
		}


		[Category("Standard"),
		Description("MomentCapacityTable")]
		public string MomentCapacityTable
		{
			// Stored and returned as plain text; its contents are not parsed or checked here.
			get { return cElement.GetValueString("MomentCapacityTable"); }
			set { cElement.SetValue("MomentCapacityTable", value); }
		}


		[Category("Standard"),
		Description("CoordinateZ")]
		public double CoordinateZ
		{
			get { return cElement.GetValueDouble("CoordinateZ"); }
			set { cElement.SetValue("CoordinateZ", value); }
		}


		[Category("Standard"),
		Description("CoordinateA")]
		public double CoordinateA
		{
			get { return cElement.GetValueDouble("CoordinateA"); }
			set { cElement.SetValue("CoordinateA", value); }
		}
	}
}

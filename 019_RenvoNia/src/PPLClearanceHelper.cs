/*
 * Wraps one PPL_Lib.PPLClearance and exposes its named values as typed properties, each getter
 * reading and each setter writing straight through to the wrapped element by a string key, with no
 * cached copy. Enumerated values are stored on the element as text, so the enum properties pass
 * through paired converters that turn the text into an enum member on read and back into the same
 * text on write.
 */
using System.ComponentModel;

namespace RenvoNia
{
    public partial class PPLClearanceHelper
    {
        /// <summary>
        /// Set once in the constructor and shared by every property; Element hands out this same
        /// instance, so writes through either path land on the same object.
        /// </summary>
        private PPL_Lib.PPLClearance cElement;

        public PPLClearanceHelper(PPL_Lib.PPLClearance pElement)
        {
            cElement = pElement;
        }

        public PPL_Lib.PPLClearance Element { get { return cElement; } }


		[Category("Standard"),
		Description("Description")]
		public string Description
		{
			get { return cElement.GetValueString("Description"); }
			set { cElement.SetValue("Description", value); }
		}


		[Category("Standard"),
		Description("Group")]
		public Group_val Group
		{
			get { return String_to_Group_val(cElement.GetValueString("Group")); }
			set { cElement.SetValue("Group", Group_val_to_String(value)); }
		}

        private Group_val String_to_Group_val(string pKey)
		{
			switch (pKey)
			{
				default: throw new System.Exception("string does not match enum value");
			}
		}

		private string Group_val_to_String(Group_val pKey)
		{
			switch (pKey)
			{
				default: throw new System.Exception("enum value unexpected");
			}
		}


		[Category("Standard"),
		Description("Render")]
		public bool Render
		{
			get { return cElement.GetValueBoolean("Render"); }
			set { cElement.SetValue("Render", value); }
		}


		[Category("Standard"),
		Description("Mode")]
		public Mode_val Mode
		{
			// A stored value of "Automatic" reads back as Mode_val.Automatic; any other text,
			// including a different letter case such as "automatic", makes the getter throw.
			get { return String_to_Mode_val(cElement.GetValueString("Mode")); }
			set { cElement.SetValue("Mode", Mode_val_to_String(value)); }
		}

        public enum Mode_val
        {
        
        [Description("Manual")]Manual,
			[Description("Automatic")]Automatic,
			[Description("External")]External
	}

        /// <summary>
        /// Matches only the exact, case-sensitive strings; a null key matches no case and falls
        /// through to the throw like any other unknown text.
        /// </summary>
        private Mode_val String_to_Mode_val(string pKey)
		{
			switch (pKey)
			{
                
				case "Manual": return Mode_val.Manual;
				case "Automatic": return Mode_val.Automatic;
				case "External": return Mode_val.External;
			}
			throw new System.Exception("string does not match enum value");
		}

		private string Mode_val_to_String(Mode_val pKey)
		{
			switch (pKey)
			{
               
				case Mode_val.Manual: return "Manual";
				case Mode_val.Automatic: return "Automatic";
				case Mode_val.External: return "External";
			}
			throw new System.Exception("enum value unexpected");
		}


		[Category("Standard"),
		Description("SagMinimum")]
		public double SagMinimum
		{
			// The three sag values are read and written independently; nothing here checks that
			// minimum, nominal and maximum stay in order.
			get { return cElement.GetValueDouble("SagMinimum"); }
			set { cElement.SetValue("SagMinimum", value); }
		}


		[Category("Standard"),
		Description("SagNominal")]
		public double SagNominal
		{
			get { return cElement.GetValueDouble("SagNominal"); }
			set { cElement.SetValue("SagNominal", value); }
		}


		[Category("Standard"),
		Description("SagMaximum")]
		public double SagMaximum
		{
			get { return cElement.GetValueDouble("SagMaximum"); }
			set { cElement.SetValue("SagMaximum", value); }
		}
	}
}

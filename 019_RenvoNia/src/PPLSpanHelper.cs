/*
 * Wraps one PPL_Lib.PPLSpan and exposes its named values as typed .NET properties. Each getter and
 * setter forwards to the element's GetValueDouble, GetValueString, GetValueBoolean or SetValue
 * under a fixed key string, so the helper keeps no copy of any value and every read reflects the
 * element's current contents. Category and Description attributes group the properties under
 * headings for tools that read those attributes. Three properties (SpanType, Tension_Type,
 * Modifier) are enums stored as text, and each goes through a pair of switch methods that turn the
 * stored string into the enum and back, throwing on anything they do not recognise.
 */
using System.ComponentModel;

namespace RenvoNia {

  /// <summary>
  /// Holds no state beyond the wrapped element, so several helpers built on the same element see
  /// each other's writes at once.
  /// </summary>
  public class PPLSpanHelper {


    /// <summary>
    /// Assigned only in the constructor, and every property dereferences it without a null check. A
    /// helper built with null therefore fails on the first property access rather than at
    /// construction.
    /// </summary>
    private PPL_Lib.PPLSpan cElement;

    /// <summary>
    /// Stores the reference as given, so writes through this helper land directly on the caller's
    /// PPLSpan object.
    /// </summary>
    public PPLSpanHelper(PPL_Lib.PPLSpan pElement) {
      cElement = pElement;
    }

    /// <summary>
    /// Returns the same instance passed to the constructor, letting callers reach element members
    /// that have no property here.
    /// </summary>
    public PPL_Lib.PPLSpan Element { get { return cElement; } }



        //Standard
    [System.ComponentModel.Category("Standard"), DescriptionAttribute("CoordinateX")]
    public double CoordinateX { 
      // The literal key is what ties this property to the stored value. Renaming the C# property
      // changes nothing stored, but editing the string makes it read a different entry.
      get { return cElement.GetValueDouble("CoordinateX"); } 
      // The double overload of SetValue is chosen here, while the bool properties further down
      // pass a bool under their own keys.
      set { cElement.SetValue("CoordinateX", value); }
      }

    [System.ComponentModel.Category("Standard"), DescriptionAttribute("CoordinateZ")]
    public double CoordinateZ { 
      get { return cElement.GetValueDouble("CoordinateZ"); } 
      set { cElement.SetValue("CoordinateZ", value); }
      }

    /// <summary>
    /// The Description texts match the strings used by the two converters below, but the converters
    /// do not read these attributes. Changing a Description alone therefore leaves the stored text
    /// unchanged. The trailing numbers are the implicit ordinal values, 0 to 9.
    /// </summary>
    public enum SpanType_val {
      [Description("Primary")]
      Primary, // 0
      [Description("Secondary")]
      Secondary, // 1
      [Description("Service")]
      Service, // 2
      [Description("Neutral")]
      Neutral, // 3
      [Description("Telco")]
      Telco, // 4
      [Description("CATV")]
      CATV, // 5
      [Description("Fiber")]
      Fiber, // 6
      [Description("Sub-Transmission")]
      Sub_Transmission, // 7
      [Description("Other")]
      Other, // 8
      [Description("Unknown")]
      Unknown, // 9
    }

    [System.ComponentModel.Category("Standard"), DescriptionAttribute("SpanType")]
    public SpanType_val SpanType {
      // Reading throws whenever the stored string is not one of the ten exact spellings, for
      // example "primary" in lower case or an empty string. Callers that display every property
      // will see that exception from this getter.
      get { return String_to_SpanType_val(cElement.GetValueString("SpanType")); }
      set { cElement.SetValue("SpanType", SpanType_val_to_String(value)); }
      }

    /// <summary>
    /// Matching is exact and case-sensitive, and a null key matches no case and falls to default.
    /// The stored text "Sub-Transmission" uses a hyphen, which maps to the member Sub_Transmission
    /// because a hyphen cannot appear in an identifier.
    /// </summary>
    private SpanType_val String_to_SpanType_val(string pKey) { 
        switch (pKey) { 
            case "Primary" : return SpanType_val.Primary;
            case "Secondary" : return SpanType_val.Secondary;
            case "Service" : return SpanType_val.Service;
            case "Neutral" : return SpanType_val.Neutral;
            case "Telco" : return SpanType_val.Telco;
            case "CATV" : return SpanType_val.CATV;
            case "Fiber" : return SpanType_val.Fiber;
            case "Sub-Transmission" : return SpanType_val.Sub_Transmission;
            case "Other" : return SpanType_val.Other;
            case "Unknown" : return SpanType_val.Unknown;
            default: throw new System.Exception("string does not match enum value");}
      }

    /// <summary>
    /// Inverse of the method above, and every named member has a case. Default is reached only by a
    /// value cast from an out-of-range integer, such as (SpanType_val)10, and then the setter
    /// throws before SetValue runs, leaving the element unchanged.
    /// </summary>
    private string SpanType_val_to_String(SpanType_val pKey) { 
        switch (pKey) { 
            case SpanType_val.Primary : return "Primary";
            case SpanType_val.Secondary : return "Secondary";
            case SpanType_val.Service : return "Service";
            case SpanType_val.Neutral : return "Neutral";
            case SpanType_val.Telco : return "Telco";
            case SpanType_val.CATV : return "CATV";
            case SpanType_val.Fiber : return "Fiber";
            case SpanType_val.Sub_Transmission : return "Sub-Transmission";
            case SpanType_val.Other : return "Other";
            case SpanType_val.Unknown : return "Unknown";
            default: throw new System.Exception("enum value unexpected");}
      }



    [System.ComponentModel.Category("Standard"), DescriptionAttribute("Owner")]
    public string Owner { 
      get { return cElement.GetValueString("Owner"); } 
      set { cElement.SetValue("Owner", value); }
      }

    [System.ComponentModel.Category("Standard"), DescriptionAttribute("Type")]
    public string Type { 
      get { return cElement.GetValueString("Type"); } 
      set { cElement.SetValue("Type", value); }
      }

    [System.ComponentModel.Category("Standard"), DescriptionAttribute("CoordinateA")]
    public double CoordinateA { 
      get { return cElement.GetValueDouble("CoordinateA"); } 
      set { cElement.SetValue("CoordinateA", value); }
      }

    [System.ComponentModel.Category("Standard"), DescriptionAttribute("SpanDistanceInInches")]
    public double SpanDistanceInInches { 
      // The helper performs no unit conversion. Whatever number is stored under this key is
      // returned and written as is.
      get { return cElement.GetValueDouble("SpanDistanceInInches"); } 
      set { cElement.SetValue("SpanDistanceInInches", value); }
      }

    [System.ComponentModel.Category("Standard"), DescriptionAttribute("SpanEndHeightDelta")]
    public double SpanEndHeightDelta { 
      get { return cElement.GetValueDouble("SpanEndHeightDelta"); } 
      set { cElement.SetValue("SpanEndHeightDelta", value); }
      }

    //Tension Sag
    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("MidspanDeflection")]
    public double MidspanDeflection { 
      get { return cElement.GetValueDouble("MidspanDeflection"); } 
      set { cElement.SetValue("MidspanDeflection", value); }
      }

    /// <summary>
    /// Display texts with spaces, such as "Sag to Tension", map to members with underscores, and
    /// the converters below carry that mapping explicitly.
    /// </summary>
    public enum Tension_Type_val {
      [Description("Static")]
      Static, // 0
      [Description("Slack")]
      Slack, // 1
      [Description("Table")]
      Table, // 2
      [Description("Sag to Tension")]
      Sag_to_Tension, // 3
      [Description("Tension to Sag")]
      Tension_to_Sag, // 4
    }

    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("Tension Type")]
    public Tension_Type_val Tension_Type {
      // The key for this property contains a space, unlike the other keys in this class, so it
      // must be spelled exactly "Tension Type".
      get { return String_to_Tension_Type_val(cElement.GetValueString("Tension Type")); }
      set { cElement.SetValue("Tension Type", Tension_Type_val_to_String(value)); }
      }

    /// <summary>
    /// Unmatched input leaves the switch without a return and reaches the throw after it. The
    /// outcome is the same as the default branches elsewhere, and null input also ends there.
    /// </summary>
    private Tension_Type_val String_to_Tension_Type_val(string pKey) { 
        switch (pKey) { 
            case "Static" : return Tension_Type_val.Static;
            case "Slack" : return Tension_Type_val.Slack;
            case "Table" : return Tension_Type_val.Table;
            case "Sag to Tension" : return Tension_Type_val.Sag_to_Tension;
            case "Tension to Sag" : return Tension_Type_val.Tension_to_Sag;
        }
      throw new System.Exception("string does not match enum value"); }

    /// <summary>
    /// Each of the five members has a case. Only a value cast from outside 0 to 4 reaches the
    /// default throw.
    /// </summary>
    private string Tension_Type_val_to_String(Tension_Type_val pKey) { 
        switch (pKey) { 
            case Tension_Type_val.Static : return "Static";
            case Tension_Type_val.Slack : return "Slack";
            case Tension_Type_val.Table : return "Table";
            case Tension_Type_val.Sag_to_Tension : return "Sag to Tension";
            case Tension_Type_val.Tension_to_Sag : return "Tension to Sag";
            default: throw new System.Exception("enum value unexpected");}
      }



    /// <summary>
    /// The stored tension and the Tension_Type selection are independent keys. Setting one does not
    /// change or validate the other.
    /// </summary>
    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("Tension")]
    public double Tension { 
      get { return cElement.GetValueDouble("Tension"); } 
      set { cElement.SetValue("Tension", value); }
      }

    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("TensionTable")]
    public string TensionTable { 
      // Returned as raw text. This class does not parse or check the table contents.
      get { return cElement.GetValueString("TensionTable"); } 
      set { cElement.SetValue("TensionTable", value); }
      }

    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("SlackTension")]
    public double SlackTension { 
      get { return cElement.GetValueDouble("SlackTension"); } 
      set { cElement.SetValue("SlackTension", value); }
      }

    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("RatedStrength")]
    public double RatedStrength { 
      get { return cElement.GetValueDouble("RatedStrength"); } 
      set { cElement.SetValue("RatedStrength", value); }
      }

    //Standard
    [System.ComponentModel.Category("Standard"), DescriptionAttribute("ConductorDiameter")]
    public double ConductorDiameter { 
      get { return cElement.GetValueDouble("ConductorDiameter"); } 
      set { cElement.SetValue("ConductorDiameter", value); }
      }

    //Temperature
    [System.ComponentModel.Category("Temperature"), DescriptionAttribute("OverrideTemp")]
    public bool OverrideTemp { 
      // Uses the Boolean accessor, so the key must hold a value the element can return as a bool.
      get { return cElement.GetValueBoolean("OverrideTemp"); } 
      set { cElement.SetValue("OverrideTemp", value); }
      }

    [System.ComponentModel.Category("Temperature"), DescriptionAttribute("Temperature")]
    public double Temperature { 
      // Temperature, TempMin and TempMax are written independently, and nothing here enforces
      // TempMin <= TempMax or that Temperature lies between them.
      get { return cElement.GetValueDouble("Temperature"); } 
      set { cElement.SetValue("Temperature", value); }
      }

    [System.ComponentModel.Category("Temperature"), DescriptionAttribute("TempMin")]
    public double TempMin { 
      get { return cElement.GetValueDouble("TempMin"); } 
      set { cElement.SetValue("TempMin", value); }
      }

    [System.ComponentModel.Category("Temperature"), DescriptionAttribute("TempMax")]
    public double TempMax { 
      get { return cElement.GetValueDouble("TempMax"); } 
      set { cElement.SetValue("TempMax", value); }
      }

    //Phys Const
    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("PoundsPerInch")]
    public double PoundsPerInch { 
      get { return cElement.GetValueDouble("PoundsPerInch"); } 
      set { cElement.SetValue("PoundsPerInch", value); }
      }

    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("ModulusOfElasticity")]
    public double ModulusOfElasticity { 
      get { return cElement.GetValueDouble("ModulusOfElasticity"); } 
      set { cElement.SetValue("ModulusOfElasticity", value); }
      }

    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("PercentSolid")]
    public double PercentSolid { 
      get { return cElement.GetValueDouble("PercentSolid"); } 
      set { cElement.SetValue("PercentSolid", value); }
      }

    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("ThermalCoefficient")]
    public double ThermalCoefficient { 
      get { return cElement.GetValueDouble("ThermalCoefficient"); } 
      set { cElement.SetValue("ThermalCoefficient", value); }
      }

    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("CreepCoefficient")]
    public double CreepCoefficient { 
      get { return cElement.GetValueDouble("CreepCoefficient"); } 
      set { cElement.SetValue("CreepCoefficient", value); }
      }

    //Tension Sag
    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("IceAccumulationFactor")]
    public double IceAccumulationFactor { 
      // This and the two wind properties below are plain pass-through doubles, with no range
      // checks applied by the helper.
      get { return cElement.GetValueDouble("IceAccumulationFactor"); } 
      set { cElement.SetValue("IceAccumulationFactor", value); }
      }

    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("WindTensionFactor")]
    public double WindTensionFactor { 
      get { return cElement.GetValueDouble("WindTensionFactor"); } 
      set { cElement.SetValue("WindTensionFactor", value); }
      }

    [System.ComponentModel.Category("Tension Sag"), DescriptionAttribute("WindDragCoef")]
    public double WindDragCoef { 
      get { return cElement.GetValueDouble("WindDragCoef"); } 
      set { cElement.SetValue("WindDragCoef", value); }
      }

    //Phys Const
    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("VerticalOffset")]
    public double VerticalOffset { 
      get { return cElement.GetValueDouble("VerticalOffset"); } 
      set { cElement.SetValue("VerticalOffset", value); }
      }

    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("HorizontalOffset")]
    public double HorizontalOffset { 
      get { return cElement.GetValueDouble("HorizontalOffset"); } 
      set { cElement.SetValue("HorizontalOffset", value); }
      }

    [System.ComponentModel.Category("Phys Const"), DescriptionAttribute("StopAtTap")]
    public bool StopAtTap { 
      // A boolean stored alongside the offset doubles under the same "Phys Const" category.
      get { return cElement.GetValueBoolean("StopAtTap"); } 
      set { cElement.SetValue("StopAtTap", value); }
      }

    //Junction
    [System.ComponentModel.Category("Junction"), DescriptionAttribute("HasInlineBox")]
    public bool HasInlineBox { 
      // Clearing this flag writes only this key, so BoxOffset, BoxLength, BoxDiameter and
      // BoxWeight keep their stored values.
      get { return cElement.GetValueBoolean("HasInlineBox"); } 
      set { cElement.SetValue("HasInlineBox", value); }
      }

    [System.ComponentModel.Category("Junction"), DescriptionAttribute("BoxOffset")]
    public double BoxOffset { 
      get { return cElement.GetValueDouble("BoxOffset"); } 
      set { cElement.SetValue("BoxOffset", value); }
      }

    [System.ComponentModel.Category("Junction"), DescriptionAttribute("BoxLength")]
    public double BoxLength { 
      get { return cElement.GetValueDouble("BoxLength"); } 
      set { cElement.SetValue("BoxLength", value); }
      }

    [System.ComponentModel.Category("Junction"), DescriptionAttribute("BoxDiameter")]
    public double BoxDiameter { 
      get { return cElement.GetValueDouble("BoxDiameter"); } 
      set { cElement.SetValue("BoxDiameter", value); }
      }

    [System.ComponentModel.Category("Junction"), DescriptionAttribute("BoxWeight")]
    public double BoxWeight { 
      get { return cElement.GetValueDouble("BoxWeight"); } 
      // Like the other junction fields, it is readable and writable whatever HasInlineBox holds.
      set { cElement.SetValue("BoxWeight", value); }
      }

    //DripLoop
    [System.ComponentModel.Category("DripLoop"), DescriptionAttribute("HasDripLoop")]
    public bool HasDripLoop { 
      // As with the inline box, turning this off leaves the three DripLoop sizes stored unchanged.
      get { return cElement.GetValueBoolean("HasDripLoop"); } 
      set { cElement.SetValue("HasDripLoop", value); }
      }

    [System.ComponentModel.Category("DripLoop"), DescriptionAttribute("DripLoopOffset")]
    public double DripLoopOffset { 
      get { return cElement.GetValueDouble("DripLoopOffset"); } 
      set { cElement.SetValue("DripLoopOffset", value); }
      }

    [System.ComponentModel.Category("DripLoop"), DescriptionAttribute("DripLoopLength")]
    public double DripLoopLength { 
      get { return cElement.GetValueDouble("DripLoopLength"); } 
      set { cElement.SetValue("DripLoopLength", value); }
      }

    [System.ComponentModel.Category("DripLoop"), DescriptionAttribute("DripLoopHeight")]
    public double DripLoopHeight { 
      get { return cElement.GetValueDouble("DripLoopHeight"); } 
      set { cElement.SetValue("DripLoopHeight", value); }
      }

    /// <summary>
    /// The member _See_Note_ stands for the stored text "(See Note)". The parentheses and space in
    /// that text become underscores in the identifier.
    /// </summary>
    public enum Modifier_val {
      [Description("Drop")]
      Drop, // 0
      [Description("Overlashed")]
      Overlashed, // 1
      [Description("Bundled")]
      Bundled, // 2
      [Description("Corrugated")]
      Corrugated, // 3
      [Description("Flexpipe")]
      Flexpipe, // 4
      [Description("Irregular")]
      Irregular, // 5
      [Description("None")]
      None, // 6
      [Description("(See Note)")]
      _See_Note_, // 7
    }

    [System.ComponentModel.Category("Standard"), DescriptionAttribute("Modifier")]
    public Modifier_val Modifier {
      // As with SpanType, reading throws if the stored text is anything other than the eight exact
      // spellings handled below.
      get { return String_to_Modifier_val(cElement.GetValueString("Modifier")); }
      set { cElement.SetValue("Modifier", Modifier_val_to_String(value)); }
      }

    private Modifier_val String_to_Modifier_val(string pKey) { 
        switch (pKey) { 
            case "Drop" : return Modifier_val.Drop;
            case "Overlashed" : return Modifier_val.Overlashed;
            case "Bundled" : return Modifier_val.Bundled;
            case "Corrugated" : return Modifier_val.Corrugated;
            case "Flexpipe" : return Modifier_val.Flexpipe;
            case "Irregular" : return Modifier_val.Irregular;
            case "None" : return Modifier_val.None;
            // The stored text includes the parentheses, so "See Note" without them does not match
            // and throws.
            case "(See Note)" : return Modifier_val._See_Note_;
            default: throw new System.Exception("string does not match enum value");}
      }

    private string Modifier_val_to_String(Modifier_val pKey) { 
        switch (pKey) { 
            case Modifier_val.Drop : return "Drop";
            case Modifier_val.Overlashed : return "Overlashed";
            case Modifier_val.Bundled : return "Bundled";
            case Modifier_val.Corrugated : return "Corrugated";
            case Modifier_val.Flexpipe : return "Flexpipe";
            case Modifier_val.Irregular : return "Irregular";
            case Modifier_val.None : return "None";
            // The reverse mapping writes the parentheses back, so a value read as _See_Note_
            // round-trips to the same stored string.
            case Modifier_val._See_Note_ : return "(See Note)";
            default: throw new System.Exception("enum value unexpected");}
      }


}

}

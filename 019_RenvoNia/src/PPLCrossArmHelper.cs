/*
 * Wraps one PPLCrossArm and exposes its named values as typed C# properties, each tagged with
 * System.ComponentModel Category and Description attributes that designers such as a property grid
 * read to group and label them. Every getter and setter passes straight through to the wrapped
 * element by a string key, so nothing is cached and a change made here shows on the element at
 * once. Enum-typed properties convert between the element's stored string and a nested enum
 * through a pair of private switch methods, and both directions throw System.Exception when no
 * case matches. The only state is the element reference handed to the constructor.
 */
using PPL_Lib;
using System.ComponentModel;

namespace RenvoNia
{
  public class PPLCrossArmHelper
  {
    /// <summary>
    /// The single wrapped element every property reads and writes; it is never checked for null, so
    /// a null element makes each property access throw a NullReferenceException.
    /// </summary>
    private PPLCrossArm cElement;

    public PPLCrossArmHelper(PPLCrossArm pElement)
    {
      cElement = pElement;
    }

    /// <summary>
    /// Hands back the same reference the helper holds, so changes made through it and through the
    /// properties below land on one object.
    /// </summary>
    public PPLCrossArm Element { get => cElement; }


    /// <summary>
    /// For every property in this class the Description text is the exact key passed to
    /// GetValue/SetValue; property names differ from the key only where the key has spaces, which
    /// become underscores, as with Modulus_of_Rupture.
    /// </summary>
    [Category("Standard")]
    [Description("CoordinateX")]
    public double CoordinateX
    {
      get => cElement.GetValueDouble("CoordinateX");
      set => cElement.SetValue("CoordinateX", value);
    }

    [Category("Standard")]
    [Description("Description")]
    public string Description
    {
      get => cElement.GetValueString("Description");
      set => cElement.SetValue("Description", value);
    }

    [Category("Standard")]
    [Description("Owner")]
    public string Owner
    {
      get => cElement.GetValueString("Owner");
      set => cElement.SetValue("Owner", value);
    }

    [Category("Standard")]
    [Description("CoordinateZ")]
    public double CoordinateZ
    {
      get => cElement.GetValueDouble("CoordinateZ");
      set => cElement.SetValue("CoordinateZ", value);
    }

    [Category("Standard")]
    [Description("CoordinateA")]
    public double CoordinateA
    {
      get => cElement.GetValueDouble("CoordinateA");
      set => cElement.SetValue("CoordinateA", value);
    }

    [Category("Standard")]
    [Description("Type")]
    public Type_val Type
    {
      // Reads the stored string and maps it to the enum, for example "Pole Extension" becomes
      // Type_val.Pole_Extension; the setter maps back, so reading then writing the same value
      // writes the identical string.
      get => String_to_Type_val(cElement.GetValueString("Type"));
      set => cElement.SetValue("Type", Type_val_to_String(value));
    }

    /// <summary>
    /// C# string switches compare ordinally and case-sensitively, so "normal" or "Pole_Extension"
    /// do not match; a null or empty key also falls to default and throws.
    /// </summary>
    private Type_val String_to_Type_val(string pKey)
    {
      switch (pKey)
      {
        case "Normal":
          return Type_val.Normal;

        case "Offset":
          return Type_val.Offset;

        case "Pole Extension":
          return Type_val.Pole_Extension;

        case "Full Gull":
          return Type_val.Full_Gull;

        case "Half Gull":
          return Type_val.Half_Gull;

        case "Standoff":
          return Type_val.Standoff;

        default:
          throw new System.Exception("string does not match enum value");
      }
    }

    /// <summary>
    /// The default case is reached only by a value cast outside the six declared members, such as
    /// (Type_val)6; it throws before SetValue runs, leaving the element unchanged.
    /// </summary>
    private string Type_val_to_String(Type_val pKey)
    {
      switch (pKey)
      {
        case Type_val.Normal:
          return "Normal";

        case Type_val.Offset:
          return "Offset";

        case Type_val.Pole_Extension:
          return "Pole Extension";

        case Type_val.Full_Gull:
          return "Full Gull";

        case Type_val.Half_Gull:
          return "Half Gull";

        case Type_val.Standoff:
          return "Standoff";

        default:
          throw new System.Exception("enum value unexpected");
      }
    }

    /// <summary>
    /// Read through GetValueInt, unlike the other numeric properties here, which use
    /// GetValueDouble.
    /// </summary>
    [Category("Standard")]
    [Description("Count")]
    public int Count
    {
      get => cElement.GetValueInt("Count");
      set => cElement.SetValue("Count", value);
    }

    [Category("Brace")]
    [Description("Braced")]
    public Braced_val Braced
    {
      // "None" here is a stored string value like the other two, not the absence of a value.
      get => String_to_Braced_val(cElement.GetValueString("Braced"));
      set => cElement.SetValue("Braced", Braced_val_to_String(value));
    }

    /// <summary>
    /// Unmatched input leaves the switch without a default and reaches the throw after it, which
    /// behaves the same as the default case in String_to_Type_val; null or "" throws as well.
    /// </summary>
    private Braced_val String_to_Braced_val(string pKey)
    {
      switch (pKey)
      {
        case "Double":
          return Braced_val.Double;

        case "Single":
          return Braced_val.Single;

        case "None":
          return Braced_val.None;
      }
      throw new System.Exception("string does not match enum value");
    }

    private string Braced_val_to_String(Braced_val pKey)
    {
      switch (pKey)
      {
        case Braced_val.Double:
          return "Double";

        case Braced_val.Single:
          return "Single";

        case Braced_val.None:
          return "None";

        default:
          throw new System.Exception("enum value unexpected");
      }
    }

    /// <summary>
    /// Stored as a boolean through GetValueBoolean rather than as a string like Braced.
    /// </summary>
    [Category("Brace")]
    [Description("BraceAll")]
    public bool BraceAll
    {
      get => cElement.GetValueBoolean("BraceAll");
      set => cElement.SetValue("BraceAll", value);
    }

    [Category("Brace")]
    [Description("BraceOffset")]
    public double BraceOffset
    {
      get => cElement.GetValueDouble("BraceOffset");
      set => cElement.SetValue("BraceOffset", value);
    }

    [Category("Brace")]
    [Description("BraceDrop")]
    public double BraceDrop
    {
      get => cElement.GetValueDouble("BraceDrop");
      set => cElement.SetValue("BraceDrop", value);
    }

    /// <summary>
    /// The unit appears only in the key name; values go to and from the element unconverted.
    /// </summary>
    [Category("Dimensions")]
    [Description("LengthInInches")]
    public double LengthInInches
    {
      get => cElement.GetValueDouble("LengthInInches");
      set => cElement.SetValue("LengthInInches", value);
    }

    [Category("Dimensions")]
    [Description("HeightInInches")]
    public double HeightInInches
    {
      get => cElement.GetValueDouble("HeightInInches");
      set => cElement.SetValue("HeightInInches", value);
    }

    [Category("Dimensions")]
    [Description("DepthInInches")]
    public double DepthInInches
    {
      get => cElement.GetValueDouble("DepthInInches");
      set => cElement.SetValue("DepthInInches", value);
    }

    [Category("Physical")]
    [Description("Tilt")]
    public double Tilt
    {
      get => cElement.GetValueDouble("Tilt");
      set => cElement.SetValue("Tilt", value);
    }

    [Category("Physical")]
    [Description("VerticalOffset")]
    public double VerticalOffset
    {
      get => cElement.GetValueDouble("VerticalOffset");
      set => cElement.SetValue("VerticalOffset", value);
    }

    [Category("Physical")]
    [Description("HorizontalOffset")]
    public double HorizontalOffset
    {
      get => cElement.GetValueDouble("HorizontalOffset");
      set => cElement.SetValue("HorizontalOffset", value);
    }

    [Category("Physical")]
    [Description("LateralOffset")]
    public double LateralOffset
    {
      get => cElement.GetValueDouble("LateralOffset");
      set => cElement.SetValue("LateralOffset", value);
    }

    [Category("Physical")]
    [Description("Weight")]
    public double Weight
    {
      get => cElement.GetValueDouble("Weight");
      set => cElement.SetValue("Weight", value);
    }

    /// <summary>
    /// The key keeps its spaces because the element is addressed by that string; only the C#
    /// identifier needs underscores.
    /// </summary>
    [Category("Physical")]
    [Description("Modulus of Rupture")]
    public double Modulus_of_Rupture
    {
      get => cElement.GetValueDouble("Modulus of Rupture");
      set => cElement.SetValue("Modulus of Rupture", value);
    }

    [Category("Physical")]
    [Description("Modulus of Elasticity")]
    public double Modulus_of_Elasticity
    {
      get => cElement.GetValueDouble("Modulus of Elasticity");
      set => cElement.SetValue("Modulus of Elasticity", value);
    }

    [Category("Physical")]
    [Description("PoissonsRatio")]
    public double PoissonsRatio
    {
      get => cElement.GetValueDouble("PoissonsRatio");
      set => cElement.SetValue("PoissonsRatio", value);
    }

    [Category("Physical")]
    [Description("WindDragCoef")]
    public double WindDragCoef
    {
      get => cElement.GetValueDouble("WindDragCoef");
      set => cElement.SetValue("WindDragCoef", value);
    }

    [Category("Physical")]
    [Description("ThermalCoefficient")]
    public double ThermalCoefficient
    {
      get => cElement.GetValueDouble("ThermalCoefficient");
      set => cElement.SetValue("ThermalCoefficient", value);
    }

    [Category("Analysis")]
    [Description("Analysis Mode")]
    public Analysis_Mode_val Analysis_Mode
    {
      // Uses the key "Analysis Mode" with a space; the two conversion methods below accept only
      // "Automatic" and "Manual".
      get => String_to_Analysis_Mode_val(cElement.GetValueString("Analysis Mode"));
      set => cElement.SetValue("Analysis Mode", Analysis_Mode_val_to_String(value));
    }

    /// <summary>
    /// Any string other than the two exact literals, including different casing, throws after the
    /// switch.
    /// </summary>
    private Analysis_Mode_val String_to_Analysis_Mode_val(string pKey)
    {
      switch (pKey)
      {
        case "Automatic":
          return Analysis_Mode_val.Automatic;

        case "Manual":
          return Analysis_Mode_val.Manual;
      }
      throw new System.Exception("string does not match enum value");
    }

    private string Analysis_Mode_val_to_String(Analysis_Mode_val pKey)
    {
      switch (pKey)
      {
        case Analysis_Mode_val.Automatic:
          return "Automatic";

        case Analysis_Mode_val.Manual:
          return "Manual";

        default:
          throw new System.Exception("enum value unexpected");
      }
    }

    [Category("Analysis")]
    [Description("AllowableMomentVertical")]
    public double AllowableMomentVertical
    {
      get => cElement.GetValueDouble("AllowableMomentVertical");
      set => cElement.SetValue("AllowableMomentVertical", value);
    }

    [Category("Analysis")]
    [Description("AllowableMomentLongitudinal")]
    public double AllowableMomentLongitudinal
    {
      get => cElement.GetValueDouble("AllowableMomentLongitudinal");
      set => cElement.SetValue("AllowableMomentLongitudinal", value);
    }

    [Category("Analysis")]
    [Description("AllowableLoadTransverse")]
    public double AllowableLoadTransverse
    {
      get => cElement.GetValueDouble("AllowableLoadTransverse");
      set => cElement.SetValue("AllowableLoadTransverse", value);
    }

    [Category("Analysis")]
    [Description("AllowableLoadLongitudinal")]
    public double AllowableLoadLongitudinal
    {
      get => cElement.GetValueDouble("AllowableLoadLongitudinal");
      set => cElement.SetValue("AllowableLoadLongitudinal", value);
    }

    [Category("Analysis")]
    [Description("OverrideStrength")]
    public bool OverrideStrength
    {
      get => cElement.GetValueBoolean("OverrideStrength");
      set => cElement.SetValue("OverrideStrength", value);
    }

    [Category("Analysis")]
    [Description("StrengthFactor")]
    public double StrengthFactor
    {
      get => cElement.GetValueDouble("StrengthFactor");
      set => cElement.SetValue("StrengthFactor", value);
    }

    [Category("Analysis")]
    [Description("Analysis Method")]
    public Analysis_Method_val Analysis_Method
    {
      // "Worst Axis" is stored with a space and surfaces as Worst_Axis; the setter writes the
      // spaced form back.
      get => String_to_Analysis_Method_val(cElement.GetValueString("Analysis Method"));
      set => cElement.SetValue("Analysis Method", Analysis_Method_val_to_String(value));
    }

    /// <summary>
    /// Three accepted strings; anything else drops out of the switch and throws.
    /// </summary>
    private Analysis_Method_val String_to_Analysis_Method_val(string pKey)
    {
      switch (pKey)
      {
        case "Superposition":
          return Analysis_Method_val.Superposition;

        case "Interaction":
          return Analysis_Method_val.Interaction;

        case "Worst Axis":
          return Analysis_Method_val.Worst_Axis;
      }
      throw new System.Exception("string does not match enum value");
    }

    private string Analysis_Method_val_to_String(Analysis_Method_val pKey)
    {
      switch (pKey)
      {
        case Analysis_Method_val.Superposition:
          return "Superposition";

        case Analysis_Method_val.Interaction:
          return "Interaction";

        case Analysis_Method_val.Worst_Axis:
          return "Worst Axis";

        default:
          throw new System.Exception("enum value unexpected");
      }
    }

    /// <summary>
    /// A numeric key named "Offset", separate from the "Type" key whose stored value may also be
    /// the string "Offset".
    /// </summary>
    [Category("Multi Pole")]
    [Description("Offset")]
    public double Offset
    {
      get => cElement.GetValueDouble("Offset");
      set => cElement.SetValue("Offset", value);
    }

    /// <summary>
    /// Material is validated against four fixed strings, while Species, ArmMaterial and
    /// BraceMaterial below pass any string through without checks.
    /// </summary>
    [Category("Material")]
    [Description("Material")]
    public Material_val Material
    {
      get => String_to_Material_val(cElement.GetValueString("Material"));
      set => cElement.SetValue("Material", Material_val_to_String(value));
    }

    /// <summary>
    /// Unmatched input, null included, ends at the throw after the switch.
    /// </summary>
    private Material_val String_to_Material_val(string pKey)
    {
      switch (pKey)
      {
        case "Wood":
          return Material_val.Wood;

        case "Steel":
          return Material_val.Steel;

        case "Composite":
          return Material_val.Composite;

        case "Other":
          return Material_val.Other;
      }
      throw new System.Exception("string does not match enum value");
    }

    private string Material_val_to_String(Material_val pKey)
    {
      switch (pKey)
      {
        case Material_val.Wood:
          return "Wood";

        case Material_val.Steel:
          return "Steel";

        case Material_val.Composite:
          return "Composite";

        case Material_val.Other:
          return "Other";

        default:
          throw new System.Exception("enum value unexpected");
      }
    }

    [Category("Material")]
    [Description("Species")]
    public string Species
    {
      // Free text: whatever string is given is stored as is, and the getter returns whatever the
      // element holds.
      get => cElement.GetValueString("Species");
      set => cElement.SetValue("Species", value);
    }

    [Category("Material")]
    [Description("ArmMaterial")]
    public string ArmMaterial
    {
      get => cElement.GetValueString("ArmMaterial");
      set => cElement.SetValue("ArmMaterial", value);
    }

    [Category("Material")]
    [Description("BraceMaterial")]
    public string BraceMaterial
    {
      get => cElement.GetValueString("BraceMaterial");
      set => cElement.SetValue("BraceMaterial", value);
    }

    /// <summary>
    /// The Description attributes on these enum members repeat the stored strings, but the
    /// conversion methods never read them; the switch literals alone decide what is stored, so
    /// editing an attribute changes no stored value.
    /// </summary>
    public enum Analysis_Method_val
    {
      [Description("Superposition")]
      Superposition = 0,
      [Description("Interaction")]
      Interaction,
      [Description("Worst Axis")]
      Worst_Axis,
    }

    public enum Analysis_Mode_val
    {
      [Description("Automatic")]
      Automatic = 0,
      [Description("Manual")]
      Manual,
    }

    public enum Braced_val
    {
      [Description("Double")]
      Double = 0,
      [Description("Single")]
      Single,
      [Description("None")]
      None,
    }

    public enum Material_val
    {
      [Description("Wood")]
      Wood = 0,
      [Description("Steel")]
      Steel,
      [Description("Composite")]
      Composite,
      [Description("Other")]
      Other,
    }

    /// <summary>
    /// Members are numbered 0 to 5 in declared order, but only names are mapped to strings, so
    /// these numbers never reach the element.
    /// </summary>
    public enum Type_val
    {
      [Description("Normal")]
      Normal = 0,
      [Description("Offset")]
      Offset,
      [Description("Pole Extension")]
      Pole_Extension,
      [Description("Full Gull")]
      Full_Gull,
      [Description("Half Gull")]
      Half_Gull,
      [Description("Standoff")]
      Standoff,
    }
  }
}

/*
 * Wraps a PPLSpanBundle and exposes its stored values as typed properties tagged with
 * System.ComponentModel attributes. Each getter forwards to the element's GetValueDouble,
 * GetValueString or GetValueBoolean under a string key, and each setter passes the new value to
 * SetValue under the same key. The helper keeps no state of its own beyond the element reference.
 * Five choice-valued settings are stored on the element as display text and go through paired
 * private switch methods, one pair per enum, that map text to a member and back and throw when
 * either side is not recognised.
 */
using PPL_Lib;
using System;
using System.ComponentModel;


namespace RenvoNia
{
    /// <summary>
    /// The CategoryAttribute on each property decides the group it is listed under, not the #region
    /// it sits in. The Standard, Tension Sag and Phys Const regions each appear more than once, and
    /// BundleIceMode sits inside a Standard region while being tagged Bundle Ice/Wind.
    /// </summary>
    public class PPLSpanBundleHelper
    {
        /// <summary>
        /// The only field: it is set once in the constructor, never reassigned, and every property
        /// reads and writes through it.
        /// </summary>
        private PPLSpanBundle cElement;
        /// <summary>
        /// Nothing is validated or read here, so a bad element only shows up when a property is
        /// first used.
        /// </summary>
        public PPLSpanBundleHelper(PPLSpanBundle pElement)
        {
            cElement = pElement;
        }

        /// <summary>
        /// Returns the element given to the constructor, for callers that need the raw element
        /// rather than this typed view.
        /// </summary>
        public PPLSpanBundle Element
        {
            get { return cElement; }
        }

        #region Enumerations

        /// <summary>
        /// Each member's DescriptionAttribute text is the exact string stored on the element, with
        /// underscores where the stored text has a space or slash, e.g. Min_Circle for "Min
        /// Circle". The converters below do not read these attributes and repeat the strings
        /// themselves, so a changed text must be edited in both places.
        /// </summary>
        public enum BundleIceMode_val { [DescriptionAttribute(@"Individual")] Individual, [DescriptionAttribute(@"Min Circle")] Min_Circle, [DescriptionAttribute(@"Convex Hull")] Convex_Hull, [DescriptionAttribute(@"Concave Hull")] Concave_Hull };

        /// <summary>
        /// Has the same members and texts as BundleIceMode_val but is a separate type, so an ice
        /// mode cannot be assigned to the wind mode without a cast.
        /// </summary>
        public enum BundleWindMode_val { [DescriptionAttribute(@"Individual")] Individual, [DescriptionAttribute(@"Min Circle")] Min_Circle, [DescriptionAttribute(@"Convex Hull")] Convex_Hull, [DescriptionAttribute(@"Concave Hull")] Concave_Hull };

        /// <summary>
        /// Twist_Braid stands for the stored text "Twist/Braid"; it is the only member here whose
        /// text differs from its name.
        /// </summary>
        public enum Construction_val { [DescriptionAttribute(@"Overlashed")] Overlashed, [DescriptionAttribute(@"Spacers")] Spacers, [DescriptionAttribute(@"Bonded")] Bonded, [DescriptionAttribute(@"Twist/Braid")] Twist_Braid, [DescriptionAttribute(@"Wrapped")] Wrapped, [DescriptionAttribute(@"Other")] Other };

        /// <summary>
        /// _See_Note_ stands for the stored text "(See Note)", because parentheses and spaces
        /// cannot appear in an identifier. Overlashed here is unrelated to
        /// Construction_val.Overlashed, since the two belong to different types.
        /// </summary>
        public enum Modifier_val { [DescriptionAttribute(@"Drop")] Drop, [DescriptionAttribute(@"Overlashed")] Overlashed, [DescriptionAttribute(@"Bundled")] Bundled, [DescriptionAttribute(@"Corrugated")] Corrugated, [DescriptionAttribute(@"Flexpipe")] Flexpipe, [DescriptionAttribute(@"Irregular")] Irregular, [DescriptionAttribute(@"None")] None, [DescriptionAttribute(@"(See Note)")] _See_Note_ };

        /// <summary>
        /// Two-word members map to texts with spaces, e.g. Sag_to_Tension to "Sag to Tension".
        /// </summary>
        public enum Tension_Type_val { [DescriptionAttribute(@"Static")] Static, [DescriptionAttribute(@"Slack")] Slack, [DescriptionAttribute(@"Table")] Table, [DescriptionAttribute(@"Sag to Tension")] Sag_to_Tension, [DescriptionAttribute(@"Tension to Sag")] Tension_to_Sag };

        #endregion Enumerations

        #region Standard

        /// <summary>
        /// The key string is not checked by the compiler, so it must match the element's key
        /// exactly. Here, as in most properties, it equals the property name.
        /// </summary>
        [CategoryAttribute("Standard")]
        [DescriptionAttribute("CoordinateX")]
        public double CoordinateX
        {
            get
            {
              return cElement.GetValueDouble("CoordinateX");
            }
            set
            {
              cElement.SetValue("CoordinateX", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("CoordinateZ")]
        public double CoordinateZ
        {
            get
            {
              return cElement.GetValueDouble("CoordinateZ");
            }
            set
            {
              cElement.SetValue("CoordinateZ", value);
            }
        }

        /// <summary>
        /// String properties pass text straight through, so null or empty text reaches the element
        /// unchanged.
        /// </summary>
        [CategoryAttribute("Standard")]
        [DescriptionAttribute("Owner")]
        public string Owner
        {
            get
            {
              return cElement.GetValueString("Owner");
            }
            set
            {
              cElement.SetValue("Owner", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("Type")]
        public string Type
        {
            get
            {
              return cElement.GetValueString("Type");
            }
            set
            {
              cElement.SetValue("Type", value);
            }
        }

        /// <summary>
        /// Stored on the element as text, which the getter converts on every read. A stored string
        /// outside the six known texts therefore makes reading this property throw, while the
        /// setter can only ever write one of the six.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("Construction")]
        public Construction_val Construction
        {
            get
            {
              // For example, the stored text "Twist/Braid" is returned as
              // Construction_val.Twist_Braid.
              return String_to_Construction_val(cElement.GetValueString("Construction"));
            }
            set
            {
                // Writing Construction_val.Twist_Braid stores "Twist/Braid", so a value written
                // here reads back as the same member.
                cElement.SetValue("Construction", Construction_val_to_String(value));
            }
        }

        /// <summary>
        /// Matches the six texts exactly and case-sensitively. "twist/braid", a trailing space or
        /// null all fall to the default and throw a plain Exception, which the Construction getter
        /// does not catch.
        /// </summary>
        private Construction_val String_to_Construction_val(string pKey)
        {
            switch (pKey)
            {
                case "Overlashed":
                    return Construction_val.Overlashed;
                case "Spacers":
                    return Construction_val.Spacers;
                case "Bonded":
                    return Construction_val.Bonded;
                case "Twist/Braid":
                    return Construction_val.Twist_Braid;
                case "Wrapped":
                    return Construction_val.Wrapped;
                case "Other":
                    return Construction_val.Other;
                default:
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Inverse of String_to_Construction_val. Every declared member has a case, so only a value
        /// outside them, such as (Construction_val)99, reaches the default and throws.
        /// </summary>
        private string Construction_val_to_String(Construction_val pKey)
        {
            switch (pKey)
            {
                case Construction_val.Overlashed:
                    return ("Overlashed");
                case Construction_val.Spacers:
                    return ("Spacers");
                case Construction_val.Bonded:
                    return ("Bonded");
                case Construction_val.Twist_Braid:
                    return ("Twist/Braid");
                case Construction_val.Wrapped:
                    return ("Wrapped");
                case Construction_val.Other:
                    return ("Other");
                default:
                    throw new Exception("enum value unexpected");
            }
        }

        /// <summary>
        /// Uses its own category although it sits in a Standard region. Reads and writes go through
        /// the same kind of text conversion as Construction.
        /// </summary>
        [CategoryAttribute("Bundle Ice/Wind"), DescriptionAttribute("BundleIceMode")]
        public BundleIceMode_val BundleIceMode
        {
            get
            {
              return  String_to_BundleIceMode_val(cElement.GetValueString("BundleIceMode"));
            }
            set
            {
                cElement.SetValue("BundleIceMode", BundleIceMode_val_to_String(value));
            }
        }

        /// <summary>
        /// This switch has no default. Unmatched text, including null, leaves the switch and
        /// reaches the throw after it, which gives the same result as a default branch. For
        /// example, "Min Circle" yields Min_Circle, but "MinCircle" throws.
        /// </summary>
        private BundleIceMode_val String_to_BundleIceMode_val(string pKey)
        {
            switch (pKey)
            {
                case "Individual":
                    return BundleIceMode_val.Individual;
                case "Min Circle":
                    return BundleIceMode_val.Min_Circle;
                case "Convex Hull":
                    return BundleIceMode_val.Convex_Hull;
                case "Concave Hull":
                    return BundleIceMode_val.Concave_Hull;
            }
            throw new Exception("string does not match enum value");
        }

        /// <summary>
        /// Returns the texts with spaces, the same as the enum's DescriptionAttribute values, so
        /// every declared member's result parses back through String_to_BundleIceMode_val.
        /// </summary>
        private string BundleIceMode_val_to_String(BundleIceMode_val pKey)
        {
            switch (pKey)
            {
                case BundleIceMode_val.Individual:
                    return ("Individual");
                case BundleIceMode_val.Min_Circle:
                    return ("Min Circle");
                case BundleIceMode_val.Convex_Hull:
                    return ("Convex Hull");
                case BundleIceMode_val.Concave_Hull:
                    return ("Concave Hull");
            }
            throw new Exception("enum value unexpected");
        }

        /// <summary>
        /// Uses a key separate from BundleIceMode, so the ice and wind modes are set independently
        /// even though they offer the same four choices.
        /// </summary>
        [CategoryAttribute("Bundle Ice/Wind"), DescriptionAttribute("BundleWindMode")]
        public BundleWindMode_val BundleWindMode
        {
            get
            {
              return  String_to_BundleWindMode_val(cElement.GetValueString("BundleWindMode"));
            }
            set
            {
                cElement.SetValue("BundleWindMode", BundleWindMode_val_to_String(value));
            }
        }

        /// <summary>
        /// Mirrors the ice-mode parser for the wind enum. Adding a mode means changing both enums
        /// and all four converter methods together.
        /// </summary>
        private BundleWindMode_val String_to_BundleWindMode_val(string pKey)
        {
            switch (pKey)
            {
                case "Individual":
                    return BundleWindMode_val.Individual;
                case "Min Circle":
                    return BundleWindMode_val.Min_Circle;
                case "Convex Hull":
                    return BundleWindMode_val.Convex_Hull;
                case "Concave Hull":
                    return BundleWindMode_val.Concave_Hull;
            }
            throw new Exception("string does not match enum value");
        }

        /// <summary>
        /// Inverse of String_to_BundleWindMode_val; only an undefined enum value falls out of the
        /// switch to the throw.
        /// </summary>
        private string BundleWindMode_val_to_String(BundleWindMode_val pKey)
        {
            switch (pKey)
            {
                case BundleWindMode_val.Individual:
                    return ("Individual");
                case BundleWindMode_val.Min_Circle:
                    return ("Min Circle");
                case BundleWindMode_val.Convex_Hull:
                    return ("Convex Hull");
                case BundleWindMode_val.Concave_Hull:
                    return ("Concave Hull");
            }
            throw new Exception("enum value unexpected");
        }

        /// <summary>
        /// Like CoordinateX and CoordinateZ, this is a plain double pass-through with no range
        /// check in the helper.
        /// </summary>
        [CategoryAttribute("Standard")]
        [DescriptionAttribute("CoordinateA")]
        public double CoordinateA
        {
            get
            {
              return cElement.GetValueDouble("CoordinateA");
            }
            set
            {
              cElement.SetValue("CoordinateA", value);
            }
        }

        /// <summary>
        /// The value is written exactly as given; the helper applies no conversion.
        /// </summary>
        [CategoryAttribute("Standard")]
        [DescriptionAttribute("SpanDistanceInInches")]
        public double SpanDistanceInInches
        {
            get
            {
              return cElement.GetValueDouble("SpanDistanceInInches");
            }
            set
            {
              cElement.SetValue("SpanDistanceInInches", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("SpanEndHeightDelta")]
        public double SpanEndHeightDelta
        {
            get
            {
              return cElement.GetValueDouble("SpanEndHeightDelta");
            }
            set
            {
              cElement.SetValue("SpanEndHeightDelta", value);
            }
        }

        #endregion Standard

        #region Tension Sag

        /// <summary>
        /// Opens the Tension Sag group. Values here are passed through one by one, and the helper
        /// does not relate them to each other; for example, Tension is never compared with
        /// RatedStrength.
        /// </summary>
        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("MidspanDeflection")]
        public double MidspanDeflection
        {
            get
            {
              return cElement.GetValueDouble("MidspanDeflection");
            }
            set
            {
              cElement.SetValue("MidspanDeflection", value);
            }
        }

        /// <summary>
        /// The key is "Tension Type", with a space, unlike the property name Tension_Type and
        /// unlike the other keys. Both the getter and the setter must use that spelling.
        /// </summary>
        [CategoryAttribute("Tension Sag"), DescriptionAttribute("Tension Type")]
        public Tension_Type_val Tension_Type
        {
            get
            {
              return  String_to_Tension_Type_val(cElement.GetValueString("Tension Type"));
            }
            set
            {
                cElement.SetValue("Tension Type", Tension_Type_val_to_String(value));
            }
        }

        /// <summary>
        /// Maps the five texts, e.g. "Sag to Tension" to Sag_to_Tension. Any other text, including
        /// the same words in a different case, throws.
        /// </summary>
        private Tension_Type_val String_to_Tension_Type_val(string pKey)
        {
            switch (pKey)
            {
                case "Static":
                    return Tension_Type_val.Static;
                case "Slack":
                    return Tension_Type_val.Slack;
                case "Table":
                    return Tension_Type_val.Table;
                case "Sag to Tension":
                    return Tension_Type_val.Sag_to_Tension;
                case "Tension to Sag":
                    return Tension_Type_val.Tension_to_Sag;
            }
            throw new Exception("string does not match enum value");
        }

        /// <summary>
        /// Inverse mapping: each declared member has a case, so only an out-of-range cast reaches
        /// the throw.
        /// </summary>
        private string Tension_Type_val_to_String(Tension_Type_val pKey)
        {
            switch (pKey)
            {
                case Tension_Type_val.Static:
                    return ("Static");
                case Tension_Type_val.Slack:
                    return ("Slack");
                case Tension_Type_val.Table:
                    return ("Table");
                case Tension_Type_val.Sag_to_Tension:
                    return ("Sag to Tension");
                case Tension_Type_val.Tension_to_Sag:
                    return ("Tension to Sag");
            }
            throw new Exception("enum value unexpected");
        }

        /// <summary>
        /// A plain double, read and written regardless of which Tension_Type is selected.
        /// </summary>
        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("Tension")]
        public double Tension
        {
            get
            {
              return cElement.GetValueDouble("Tension");
            }
            set
            {
              cElement.SetValue("Tension", value);
            }
        }

        /// <summary>
        /// Kept as a string; the helper does not parse or validate the table text.
        /// </summary>
        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("TensionTable")]
        public string TensionTable
        {
            get
            {
              return cElement.GetValueString("TensionTable");
            }
            set
            {
              cElement.SetValue("TensionTable", value);
            }
        }

        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("SlackTension")]
        public double SlackTension
        {
            get
            {
              return cElement.GetValueDouble("SlackTension");
            }
            set
            {
              cElement.SetValue("SlackTension", value);
            }
        }

        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("RatedStrength")]
        public double RatedStrength
        {
            get
            {
              return cElement.GetValueDouble("RatedStrength");
            }
            set
            {
              cElement.SetValue("RatedStrength", value);
            }
        }

        #endregion Tension Sag

        #region Standard

        /// <summary>
        /// Declared in a second Standard region; its CategoryAttribute still lists it under
        /// Standard.
        /// </summary>
        [CategoryAttribute("Standard")]
        [DescriptionAttribute("ConductorDiameter")]
        public double ConductorDiameter
        {
            get
            {
              return cElement.GetValueDouble("ConductorDiameter");
            }
            set
            {
              cElement.SetValue("ConductorDiameter", value);
            }
        }

        #endregion Standard

        #region Temperature

        /// <summary>
        /// Booleans are read with GetValueBoolean. The helper does not make Temperature, TempMin or
        /// TempMax depend on this flag.
        /// </summary>
        [CategoryAttribute("Temperature")]
        [DescriptionAttribute("OverrideTemp")]
        public bool OverrideTemp
        {
            get
            {
              return cElement.GetValueBoolean("OverrideTemp");
            }
            set
            {
              cElement.SetValue("OverrideTemp", value);
            }
        }

        [CategoryAttribute("Temperature")]
        [DescriptionAttribute("Temperature")]
        public double Temperature
        {
            get
            {
              return cElement.GetValueDouble("Temperature");
            }
            set
            {
              cElement.SetValue("Temperature", value);
            }
        }

        /// <summary>
        /// TempMin and TempMax are separate keys, and the helper enforces no ordering between them.
        /// </summary>
        [CategoryAttribute("Temperature")]
        [DescriptionAttribute("TempMin")]
        public double TempMin
        {
            get
            {
              return cElement.GetValueDouble("TempMin");
            }
            set
            {
              cElement.SetValue("TempMin", value);
            }
        }

        [CategoryAttribute("Temperature")]
        [DescriptionAttribute("TempMax")]
        public double TempMax
        {
            get
            {
              return cElement.GetValueDouble("TempMax");
            }
            set
            {
              cElement.SetValue("TempMax", value);
            }
        }

        #endregion Temperature

        #region Phys Const

        /// <summary>
        /// The physical constants in this group pass through unchanged, with no unit conversion or
        /// sign check in the helper.
        /// </summary>
        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("PoundsPerInch")]
        public double PoundsPerInch
        {
            get
            {
              return cElement.GetValueDouble("PoundsPerInch");
            }
            set
            {
              cElement.SetValue("PoundsPerInch", value);
            }
        }

        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("ModulusOfElasticity")]
        public double ModulusOfElasticity
        {
            get
            {
              return cElement.GetValueDouble("ModulusOfElasticity");
            }
            set
            {
              cElement.SetValue("ModulusOfElasticity", value);
            }
        }

        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("PercentSolid")]
        public double PercentSolid
        {
            get
            {
              return cElement.GetValueDouble("PercentSolid");
            }
            set
            {
              cElement.SetValue("PercentSolid", value);
            }
        }

        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("ThermalCoefficient")]
        public double ThermalCoefficient
        {
            get
            {
              return cElement.GetValueDouble("ThermalCoefficient");
            }
            set
            {
              cElement.SetValue("ThermalCoefficient", value);
            }
        }

        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("CreepCoefficient")]
        public double CreepCoefficient
        {
            get
            {
              return cElement.GetValueDouble("CreepCoefficient");
            }
            set
            {
              cElement.SetValue("CreepCoefficient", value);
            }
        }

        #endregion Phys Const

        #region Tension Sag

        /// <summary>
        /// Back in the Tension Sag category; a separate region does not change how these properties
        /// are grouped.
        /// </summary>
        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("IceAccumulationFactor")]
        public double IceAccumulationFactor
        {
            get
            {
              return cElement.GetValueDouble("IceAccumulationFactor");
            }
            set
            {
              cElement.SetValue("IceAccumulationFactor", value);
            }
        }

        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("WindTensionFactor")]
        public double WindTensionFactor
        {
            get
            {
              return cElement.GetValueDouble("WindTensionFactor");
            }
            set
            {
              cElement.SetValue("WindTensionFactor", value);
            }
        }

        [CategoryAttribute("Tension Sag")]
        [DescriptionAttribute("WindDragCoef")]
        public double WindDragCoef
        {
            get
            {
              return cElement.GetValueDouble("WindDragCoef");
            }
            set
            {
              cElement.SetValue("WindDragCoef", value);
            }
        }

        #endregion Tension Sag

        #region Phys Const

        /// <summary>
        /// VerticalOffset and HorizontalOffset are independent doubles, grouped under Phys Const by
        /// their attributes.
        /// </summary>
        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("VerticalOffset")]
        public double VerticalOffset
        {
            get
            {
              return cElement.GetValueDouble("VerticalOffset");
            }
            set
            {
              cElement.SetValue("VerticalOffset", value);
            }
        }

        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("HorizontalOffset")]
        public double HorizontalOffset
        {
            get
            {
              return cElement.GetValueDouble("HorizontalOffset");
            }
            set
            {
              cElement.SetValue("HorizontalOffset", value);
            }
        }

        /// <summary>
        /// A boolean listed under Phys Const and read with GetValueBoolean.
        /// </summary>
        [CategoryAttribute("Phys Const")]
        [DescriptionAttribute("StopAtTap")]
        public bool StopAtTap
        {
            get
            {
              return cElement.GetValueBoolean("StopAtTap");
            }
            set
            {
              cElement.SetValue("StopAtTap", value);
            }
        }

        #endregion Phys Const

        #region Standard

        /// <summary>
        /// The flag and the Box values below are independent keys. Setting HasInlineBox to false
        /// does not clear BoxOffset, BoxLength, BoxDiameter or BoxWeight in this helper.
        /// </summary>
        [CategoryAttribute("Standard")]
        [DescriptionAttribute("HasInlineBox")]
        public bool HasInlineBox
        {
            get
            {
              return cElement.GetValueBoolean("HasInlineBox");
            }
            set
            {
              cElement.SetValue("HasInlineBox", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("BoxOffset")]
        public double BoxOffset
        {
            get
            {
              return cElement.GetValueDouble("BoxOffset");
            }
            set
            {
              cElement.SetValue("BoxOffset", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("BoxLength")]
        public double BoxLength
        {
            get
            {
              return cElement.GetValueDouble("BoxLength");
            }
            set
            {
              cElement.SetValue("BoxLength", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("BoxDiameter")]
        public double BoxDiameter
        {
            get
            {
              return cElement.GetValueDouble("BoxDiameter");
            }
            set
            {
              cElement.SetValue("BoxDiameter", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("BoxWeight")]
        public double BoxWeight
        {
            get
            {
              return cElement.GetValueDouble("BoxWeight");
            }
            set
            {
              cElement.SetValue("BoxWeight", value);
            }
        }

        #endregion Standard

        #region DripLoop

        /// <summary>
        /// Follows the same pattern as the inline box. The DripLoop offset, length and height are
        /// kept whatever this flag holds.
        /// </summary>
        [CategoryAttribute("DripLoop")]
        [DescriptionAttribute("HasDripLoop")]
        public bool HasDripLoop
        {
            get
            {
              return cElement.GetValueBoolean("HasDripLoop");
            }
            set
            {
              cElement.SetValue("HasDripLoop", value);
            }
        }

        [CategoryAttribute("DripLoop")]
        [DescriptionAttribute("DripLoopOffset")]
        public double DripLoopOffset
        {
            get
            {
              return cElement.GetValueDouble("DripLoopOffset");
            }
            set
            {
              cElement.SetValue("DripLoopOffset", value);
            }
        }

        [CategoryAttribute("DripLoop")]
        [DescriptionAttribute("DripLoopLength")]
        public double DripLoopLength
        {
            get
            {
              return cElement.GetValueDouble("DripLoopLength");
            }
            set
            {
              cElement.SetValue("DripLoopLength", value);
            }
        }

        [CategoryAttribute("DripLoop")]
        [DescriptionAttribute("DripLoopHeight")]
        public double DripLoopHeight
        {
            get
            {
              return cElement.GetValueDouble("DripLoopHeight");
            }
            set
            {
              cElement.SetValue("DripLoopHeight", value);
            }
        }

        #endregion DripLoop

        #region Standard

        /// <summary>
        /// Listed under Standard. Stored text outside the eight known values makes the getter
        /// throw.
        /// </summary>
        [CategoryAttribute("Standard"), DescriptionAttribute("Modifier")]
        public Modifier_val Modifier
        {
            get
            {
              return String_to_Modifier_val(cElement.GetValueString("Modifier"));
            }
            set
            {
                cElement.SetValue("Modifier", Modifier_val_to_String(value));
            }
        }

        /// <summary>
        /// Matches the eight texts exactly. "(See Note)", with its parentheses, gives _See_Note_,
        /// and "None" gives the None member, which is an ordinary choice rather than a sign that
        /// nothing is set.
        /// </summary>
        private Modifier_val String_to_Modifier_val(string pKey)
        {
            switch (pKey)
            {
                case "Drop":
                    return Modifier_val.Drop;
                case "Overlashed":
                    return Modifier_val.Overlashed;
                case "Bundled":
                    return Modifier_val.Bundled;
                case "Corrugated":
                    return Modifier_val.Corrugated;
                case "Flexpipe":
                    return Modifier_val.Flexpipe;
                case "Irregular":
                    return Modifier_val.Irregular;
                case "None":
                    return Modifier_val.None;
                case "(See Note)":
                    return Modifier_val._See_Note_;
                default:
                    throw new Exception("string does not match enum value");
            }
        }

        /// <summary>
        /// Inverse mapping: _See_Note_ writes "(See Note)", and only an undefined enum value
        /// reaches the default.
        /// </summary>
        private string Modifier_val_to_String(Modifier_val pKey)
        {
            switch (pKey)
            {
                case Modifier_val.Drop:
                    return ("Drop");
                case Modifier_val.Overlashed:
                    return ("Overlashed");
                case Modifier_val.Bundled:
                    return ("Bundled");
                case Modifier_val.Corrugated:
                    return ("Corrugated");
                case Modifier_val.Flexpipe:
                    return ("Flexpipe");
                case Modifier_val.Irregular:
                    return ("Irregular");
                case Modifier_val.None:
                    return ("None");
                case Modifier_val._See_Note_:
                    return ("(See Note)");
                default:
                    throw new Exception("enum value unexpected");
            }
        }

        #endregion Standard

    }

}

// Stand-in for the host library's grid model: the schema's table of element kinds and their attributes.
using System;
using System.Collections.Generic;

namespace PPL_Lib
{
    // A class holding the model's types, as the host's code names them (PPLGridModel.Attribute, ...).
    public partial class PPLGridModel
    {
    public class Model
    {
        public Dictionary<string, Object> cObjects = new Dictionary<string, Object>();
    }

    public partial class Object
    {
        public string cKey;
        public System.Drawing.Color cLabelColor;
        public List<Attribute> cAttributes = new List<Attribute>();

        public Attribute AddAttrDef(string pName, string pDisplayedName, Attribute.ATTR_TYPE pType, int pWidth)
        {
            Attribute lAttr = new Attribute { cAttrName = pName, DisplayedName = pDisplayedName, cType = pType };
            cAttributes.Add(lAttr);
            return lAttr;
        }

        public Attribute Find(string pName)
        {
            return cAttributes.Find(a => a.cAttrName == pName);
        }
    }

    public partial class Attribute
    {
        public enum ATTR_TYPE
        {
            STRING, DOUBLE, INTEGER, BOOLEAN, ENUMERATION, COLOR,
            cAttrTextOneLiner, cAttrBool, cAttrYPoleNumber, cAttrDouble, cAttrComboBox, cAttrInt, cAttrDate, cAttrTime,
            cAttrDateTime, cAttrAngle, cAttrLength, cAttrLengthLarge, cAttrPressure, cAttrForce, cAttrMoment, cAttrWeight,
            cAttrArea, cAttrColor, cAttrCounty, cAttrMultiLineComment, cAttrTextMultiLine, cAttrTextMultiLineRTF,
            cAttrTextMultiLineRTFimp, cAttrImagePath, cAttrImageType, cAttrMemoMulti
        }
        public enum DISPLAY_UNITS { NONE, INCHES, FEET, DEGREES, POUNDS }
        public enum UNITS_CONVENTION { IMPERIAL, METRIC }

        public static UNITS_CONVENTION UnitsConvention = UNITS_CONVENTION.IMPERIAL;

        public string cAttrName;
        public string DisplayedName;
        public ATTR_TYPE cType;
        public object cDefaultValue;
        public bool ReadOnly;
        public DISPLAY_UNITS cDisplayUnits;
        public string cFormat;
        public List<KeyValuePair<string, string>> cEnumValues = new List<KeyValuePair<string, string>>();

        public void AddEnumValue(string pValue, string pDisplayed)
        {
            cEnumValues.Add(new KeyValuePair<string, string>(pValue, pDisplayed));
        }

        public static ATTR_TYPE TypeOf(object pDefault)
        {
            if (pDefault is double) return ATTR_TYPE.DOUBLE;
            if (pDefault is int) return ATTR_TYPE.INTEGER;
            if (pDefault is bool) return ATTR_TYPE.BOOLEAN;
            return ATTR_TYPE.STRING;
        }

        public static double FeetToInches(double p) { return p * 12.0; }
        public static double MetersToInches(double p) { return p / 0.0254; }
        public static double CentimetersToInches(double p) { return p / 2.54; }
        public static double MillimetersToInches(double p) { return p / 25.4; }
        public static double MetersToFeet(double p) { return p / 0.3048; }
        public static double RadiansToDegrees(double p) { return p * 180.0 / Math.PI; }
        public static double DegreesToRadians(double p) { return p * Math.PI / 180.0; }
        public static double PoundsToKilograms(double p) { return p * 0.45359237; }
    }
}
}

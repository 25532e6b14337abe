// Stand-in for the host library's element tree: a plain tree of elements whose attribute values are
// typed by the schema's defaults, with a working data store of strings per element.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace PPL_Lib
{
    public partial class PPLElement
    {
        public enum DISPLAY_NAME_MODE { NORMAL, WO_SIGN_VALUES, WITH_SIGN_VALUES, SHORT, STANDARD, RAW }

        public Guid Guid = Guid.NewGuid();
        public PPLElement Parent;
        public List<PPLElement> Children = new List<PPLElement>();
        public Dictionary<string, object> Data = new Dictionary<string, object>();
        public Dictionary<string, string> cWorkingDataStore = new Dictionary<string, string>();
        protected PPLSchema cSchema;

        public PPLElement() : this(null) { }

        public PPLElement(PPLSchema pSchema)
        {
            cSchema = pSchema ?? PPLSchema.Default;
            PPLGridModel.Object lObject = Object;
            if (lObject != null)
            {
                foreach (PPLGridModel.Attribute lAttr in lObject.cAttributes)
                {
                    Data[lAttr.cAttrName] = lAttr.cDefaultValue;
                }
            }
        }

        public virtual string GetSchemaKey()
        {
            return SchemaNameOf(GetType());
        }

        /// <summary>The schema's attribute list of this element's kind.</summary>
        public PPLGridModel.Object Object
        {
            get
            {
                PPLGridModel.Object lObject;
                return cSchema != null && cSchema.Model.cObjects.TryGetValue(GetSchemaKey(), out lObject) ? lObject : null;
            }
        }

        public static string SchemaNameOf(Type pType)
        {
            FieldInfo lField = pType.GetField("SchemaKey", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (lField != null && lField.DeclaringType == pType) return (string)lField.GetValue(null);
            return pType.Name.StartsWith("PPL") ? pType.Name.Substring(3) : pType.Name;
        }

        public static PPLElement ClassFactory(string pKey, PPLSchema pSchema)
        {
            Type lType = PPLSchema.TypeOf(pKey);
            if (lType == null) throw new ArgumentException("Unknown schema key " + pKey);
            return (PPLElement)Activator.CreateInstance(lType, new object[] { pSchema });
        }

        public virtual void AddChild(PPLElement pChild)
        {
            if (pChild.Parent != null && pChild.Parent != this) pChild.Parent.Children.Remove(pChild);
            pChild.Parent = this;
            if (!Children.Contains(pChild)) Children.Add(pChild);
        }

        public void RemoveChild(PPLElement pChild)
        {
            Children.Remove(pChild);
            if (pChild.Parent == this) pChild.Parent = null;
        }

        #region Values

        private Type DeclaredType(string pName)
        {
            PPLGridModel.Object lObject = Object;
            PPLGridModel.Attribute lAttr = lObject == null ? null : lObject.Find(pName);
            return lAttr == null || lAttr.cDefaultValue == null ? null : lAttr.cDefaultValue.GetType();
        }

        /// <summary>Stores the value converted to the type of the attribute's default.</summary>
        public virtual void SetValue(string pName, object pValue)
        {
            Type lType = DeclaredType(pName);
            object lValue = pValue;
            if (lType != null && pValue != null && pValue.GetType() != lType)
            {
                if (lType == typeof(bool) && pValue is string)
                    lValue = ToBool((string)pValue);
                else
                    lValue = Convert.ChangeType(pValue, lType, CultureInfo.InvariantCulture);
            }
            Data[pName] = lValue;
        }

        public object GetValue(string pName)
        {
            object lValue;
            return Data.TryGetValue(pName, out lValue) ? lValue : null;
        }

        public bool IsValueDefined(string pName)
        {
            return Data.ContainsKey(pName);
        }

        public double GetValueDouble(string pName)
        {
            object lValue = GetValue(pName);
            if (lValue == null) return 0;
            if (lValue is string)
            {
                double lResult;
                return double.TryParse((string)lValue, NumberStyles.Float, CultureInfo.InvariantCulture, out lResult) ? lResult : 0;
            }
            return Convert.ToDouble(lValue, CultureInfo.InvariantCulture);
        }

        public int GetValueInt(string pName)
        {
            object lValue = GetValue(pName);
            if (lValue is string)
            {
                int lResult;
                return int.TryParse((string)lValue, out lResult) ? lResult : 0;
            }
            return lValue == null ? 0 : Convert.ToInt32(lValue, CultureInfo.InvariantCulture);
        }

        public bool GetValueBoolean(string pName)
        {
            object lValue = GetValue(pName);
            if (lValue is string) return ToBool((string)lValue);
            return lValue != null && Convert.ToBoolean(lValue, CultureInfo.InvariantCulture);
        }

        public string GetValueString(string pName)
        {
            object lValue = GetValue(pName);
            return lValue == null ? string.Empty : Convert.ToString(lValue, CultureInfo.InvariantCulture);
        }

        public string GetValueAndConvertToString(string pName)
        {
            return GetValueString(pName);
        }

        internal static bool ToBool(string pText)
        {
            string lText = (pText ?? "").Trim().ToLowerInvariant();
            return lText == "true" || lText == "yes" || lText == "1";
        }

        #endregion

        #region Working data store

        public string ReadWorkingDataStore(string pKey)
        {
            string lValue;
            return cWorkingDataStore.TryGetValue(pKey, out lValue) ? lValue : null;
        }

        public void WriteWorkingDataStore(string pKey, string pValue)
        {
            cWorkingDataStore[pKey] = pValue;
        }

        #endregion

        public string DescriptionString
        {
            get { return IsValueDefined("Description") ? GetValueString("Description") : GetSchemaKey(); }
        }

        public virtual string DisplayedName()
        {
            return DisplayedName(DISPLAY_NAME_MODE.NORMAL);
        }

        public virtual string DisplayedName(DISPLAY_NAME_MODE pMode)
        {
            if (!string.IsNullOrEmpty(cDescriptionOverride)) return cDescriptionOverride;
            string lDescription = IsValueDefined("Description") ? GetValueString("Description") : "";
            if ((pMode == DISPLAY_NAME_MODE.SHORT || pMode == DISPLAY_NAME_MODE.RAW) && lDescription.Length > 0) return lDescription;
            return lDescription.Length > 0 ? GetSchemaKey() + ": " + lDescription : GetSchemaKey();
        }

        public override string ToString()
        {
            return DisplayedName();
        }

        /// <summary>This element and every element below it, depth first.</summary>
        public IEnumerable<PPLElement> Descendants()
        {
            yield return this;
            foreach (PPLElement lChild in Children.ToList())
                foreach (PPLElement lElem in lChild.Descendants()) yield return lElem;
        }

        public PPLElement FindByGuid(Guid pGuid)
        {
            return Descendants().FirstOrDefault(e => e.Guid == pGuid);
        }
    }
}
